/*
 * Loads the active project's bill-of-materials master and detail records into binding sources,
 * restores two saved filters and lists GoldBrush script files for selection. frmBOM_Load drives
 * everything in a fixed order: it loads and binds the master collection, then loads the detail
 * collection and binds it to both bindingSource4 and the base form's Collection, fills the script
 * combo through repoGoldInit, sets grid and validation options, restores both filter dialogs from
 * project settings, and finally refreshes master and detail. m_WorkspaceDAL is shared by every
 * step that needs the project connection or the application data folder.
 */
using System;
using System.IO;
using System.Windows.Forms;

using AldaVio.ProjectFile.DAL;


namespace AldaVio
{

	public partial class frmBOM : FormEditBase
	{

		/// <summary>
		/// Both collections are created and loaded in frmBOM_Load from the active project's
		/// connection; the detail collection also becomes the base form's Collection.
		/// </summary>
		private BOMDetailCollection BOMDetailCollection;
		private BOMMasterCollection BOMMasterCollection;
        private SystemsCollection SystemsCollection = new SystemsCollection();
		private	CablesCollection CablesCollection = new CablesCollection();

        /// <summary>
        /// Must refer to a workspace by the time Load runs, because both connection names and the
        /// GoldBrush folder path are read through it.
        /// </summary>
        private Workspace m_WorkspaceDAL;

		/// <summary>
		/// Two filter dialogs created with the form; Load titles them, hooks both to one menu
		/// handler and restores their strings from the Filter1 and Filter2 project settings.
		/// </summary>
		private frmfilter m_frmfilterFilterSelectedControl = new frmfilter();
		private frmfilter frmfilter2 = new frmfilter();

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;

        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private DevExpress.XtraGrid.GridControl gridControlMain;

        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;

        private DevExpress.XtraEditors.ButtonEdit buttonEditBreakOut;

        private DevExpress.XtraEditors.CheckEdit EditAddCableBreakout;

        private DevExpress.XtraEditors.CheckEdit checkEditMustBeChecked;

        private DevExpress.XtraEditors.SimpleButton SndRecipients;

        private DevExpress.XtraEditors.CheckEdit checkEditAddTags;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;

        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditRev;

        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;

        private System.Windows.Forms.BindingSource bindingSource4;

        private DevExpress.XtraGrid.Columns.GridColumn BOMKey;

        private DevExpress.XtraGrid.Columns.GridColumn Type;

        private DevExpress.XtraGrid.Columns.GridColumn Description;

        private DevExpress.XtraGrid.Columns.GridColumn PartNo;

        private DevExpress.XtraGrid.Columns.GridColumn ID;

        private DevExpress.XtraGrid.Columns.GridColumn Rev;

        private DevExpress.XtraGrid.Columns.GridColumn AltPartNo;

        private DevExpress.XtraGrid.Columns.GridColumn AltDescription;

        private DevExpress.XtraGrid.Columns.GridColumn ManCode;

        private DevExpress.XtraGrid.Columns.GridColumn CreatedOn;

        private DevExpress.XtraGrid.Columns.GridColumn Temp;

        private DevExpress.XtraGrid.Columns.GridColumn Notes;

        private DevExpress.XtraGrid.Columns.GridColumn CreatedBy;

        private DevExpress.XtraGrid.Columns.GridColumn LastModifiedBy;

        private DevExpress.XtraGrid.Columns.GridColumn LastModifiedOn;

        private DevExpress.XtraGrid.Columns.GridColumn SyncStatus;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        private System.Windows.Forms.BindingSource bindingSource1;

        private DevExpress.XtraGrid.Columns.GridColumn colOffRampID;

        private DevExpress.XtraGrid.Columns.GridColumn colIndex;

        private DevExpress.XtraGrid.Columns.GridColumn colHarType;

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

        private DevExpress.XtraEditors.TextEdit textBoxMacroFileName;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;

        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;

        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;

        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxDescription;

        private DevExpress.XtraEditors.ButtonEdit buttonEditWorksheet;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        private DevExpress.XtraEditors.ButtonEdit buttonEditGoldBrush;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;

        private void buttonEditWorksheet_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

		private void frmBOM_Load(object sender, System.EventArgs e)
		{
            int count = 0;
            string filter = null;

            // Blanks this layout item's caption and hides four bar items so they are not shown on
            // this form.
            this.layoutControlItem9.Text = "";
            this.PanelWinMsgManager.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.PanelSendReceive.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.Bar16.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.Bar19.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            this.BOMMasterCollection = new AldaVio.ProjectFile.DAL.BOMMasterCollection();
            // The connection name comes from the active project, so both collections read from
            // that project's store; CurrentProjectConnection is read once per collection, so both rely
            // on the same active project at load time.
            this.BOMMasterCollection.es.Connection.Name = this.m_WorkspaceDAL.CurrentProjectConnection.Name;
            // LoadAll reads the master rows over the connection named just above, so the name has
            // to be set before this call.
            this.BOMMasterCollection.LoadAll();
            this.bindingSource1.DataSource = this.BOMMasterCollection;
            this.gridLookUpEditRev.ShowPopup();
            this.gridLookUpEditRev.ClosePopup();

            this.BOMDetailCollection = new AldaVio.ProjectFile.DAL.BOMDetailCollection();
            this.BOMDetailCollection.es.Connection.Name = this.m_WorkspaceDAL.CurrentProjectConnection.Name;
            this.BOMDetailCollection.LoadAll();
            // The same detail collection object goes to the base form's Collection and to
            // bindingSource4, so changes through either reach one set of rows.
            this.Collection = this.BOMDetailCollection;
            this.bindingSource4.DataSource = this.BOMDetailCollection;

            this.repoGoldInit();
            AldaVio.Translation.xlate.xLateForm(this);

            this.gridViewMain.OptionsSelection.MultiSelect = true;
            this.gridViewMain.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            // Columns are found by field name; the key and ID stay in the view's rows but are not
            // shown.
            this.gridViewMain.Columns["BOMKey"].Visible = false;
            this.gridViewMain.Columns["ID"].Visible = false;

            this.InitValidationRules();

            // Adds ten choices, the strings "0" through "9": count starts at 0 and the loop stops
            // once it reaches 10. Items are appended without clearing, so the list holds exactly
            // these ten only if it started empty.
            while (count < 10) {
                this.repositoryItemComboBoxDescription.Items.Add(count.ToString());
                count = count+1;
            }

            this.frmfilter2.Text = "BOM Filter";
            this.InitializeFilters();
            this.m_frmfilterFilterSelectedControl.Text = "Selected Items Filter";
            this.InitializeFilterColumns();

            // Both filter dialogs share one menu handler, so a change to
            // filterControl1_ShowFilterControlMenu affects the two alike.
            this.m_frmfilterFilterSelectedControl.filterControl1.ShowFilterControlMenu += new DevExpress.XtraEditors.Filtering.ShowFilterControlMenuEventHandler(this.filterControl1_ShowFilterControlMenu);
            this.frmfilter2.filterControl1.ShowFilterControlMenu += new DevExpress.XtraEditors.Filtering.ShowFilterControlMenuEventHandler(this.filterControl1_ShowFilterControlMenu);

            // Filter1 falls back to an empty string when the setting is absent, leaving the
            // selected-items filter blank; the button text then mirrors what the filter control
            // holds after the assignment.
            filter = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "Filter1", string.Empty);
            this.m_frmfilterFilterSelectedControl.filterControl1.FilterString = filter;
            this.buttonEditWorksheet.Text = this.m_frmfilterFilterSelectedControl.filterControl1.FilterString;

            // Both filters are read under the keys the close handler saves them under (FrmBOM_FormClosing).
            filter = (string)SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "Filter2", string.Empty);
            this.frmfilter2.filterControl1.FilterString = filter;
            this.buttonEditGoldBrush.Text = this.frmfilter2.filterControl1.FilterString;

            // Refreshes run last, after both collections are bound and both filters restored; they
            // are called directly with null sender and arguments.
            this.RefreshBOMMaster(null, null);
            this.RefreshBOMDetail(null, null);
        }

        /// <summary>
        /// Attaches one IsNotBlank rule to buttonEditBreakOut with a translated message. In Manual
        /// mode the provider checks nothing on its own; the rule only takes effect when code calls
        /// the provider's Validate.
        /// </summary>
        private void InitValidationRules()
        {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = AldaVio.Translation.xlate.TR("Gold Brush Master Path is empty as this is Open Source please download the Gold Brush Master from opensource GIT Repository and enter the location");
            dxValidationProvider1.SetValidationRule(this.buttonEditBreakOut, conditionValidationRule1);
            dxValidationProvider1.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
        }

        /// <summary>
        /// Rebuilds the comboBoxEdit2 list from the GoldBrush folder under the application data
        /// directory. Clearing first keeps repeated calls from duplicating entries, and a missing
        /// folder leaves the list empty.
        /// </summary>
        private void repoGoldInit()
        {
            comboBoxEdit2.Properties.Items.Clear();
            string[] files;
            string syntax = "";
            if (Directory.Exists(m_WorkspaceDAL.GetApplicationDataDirectory() + @"\GoldBrush") == true)
            {
                // GetFiles without a search option returns full paths from the folder's top level
                // only, so entries are full paths and subfolders are ignored.
                files = Directory.GetFiles(m_WorkspaceDAL.GetApplicationDataDirectory() + @"\GoldBrush");
                for (int i = 0; i < files.Length; i++)
                {
                    syntax = files[i];
                    // The extension check ignores case through ToLower: "Macro.CS" is added, while
                    // "notes.txt" and "Macro.cs.bak" are skipped because GetExtension of the last
                    // gives ".bak".
                    if (Path.GetExtension(syntax).ToLower() == ".cs")
                    {
                        comboBoxEdit2.Properties.Items.Add(syntax);
                    }
                }
            }
        }
    }
}
