namespace AldaVio
{
    using System.Windows.Forms;

    /// <summary>
    /// The BOM grid fills the form; the editors and the generate controls stand above it.
    /// </summary>
    public partial class frmBOM : FormEditBase
    {
        private DevExpress.XtraEditors.CheckEdit chkSystems, chkCables, chkAMPConnectors;
        private DevExpress.XtraEditors.SimpleButton GenerateBom;
        private DevExpress.XtraEditors.TextEdit txtProjectFile;
        private DevExpress.XtraBars.BarItem PanelWinMsgManager = new DevExpress.XtraBars.BarButtonItem(), PanelSendReceive = new DevExpress.XtraBars.BarButtonItem(),
            Bar16 = new DevExpress.XtraBars.BarButtonItem(), Bar19 = new DevExpress.XtraBars.BarButtonItem();

        // The BOM filter offers the detail rows' bool, string and date columns.
        private void InitializeFilters()
        {
            foreach (EntitySpaces.Interfaces.esColumnMetadata column in AldaVio.ProjectFile.DAL.BOMDetailMetadata.Meta().Columns)
            {
                // Primary key columns stay out of the filter.
                if (column.IsInPrimaryKey) continue;
                // Only bool, string and date columns get a filter entry; columns of any other type
                // are not offered.
                if (column.Type == typeof(bool))
                    frmfilter2.filterControl1.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(column.Alias, column.Name, column.Type, new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit(), DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Generic));
                if (column.Type == typeof(string))
                    frmfilter2.filterControl1.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(column.Alias, column.Name, column.Type, new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit(), DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));
                if (column.Type == typeof(System.DateTime))
                    frmfilter2.filterControl1.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(column.Alias, column.Name, column.Type, new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit(), DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));
            }
        }

        // Reloads the BOM masters into the revision lookup.
        private void RefreshBOMMaster(object sender, System.EventArgs e)
        {
            this.BOMMasterCollection.LoadAll();
            // False tells the binding that only the rows changed, not the column schema.
            this.bindingSource1.ResetBindings(false);
        }

        // Shows the detail rows through the BOM filter.
        private void RefreshBOMDetail(object sender, System.EventArgs e)
        {
            this.BOMDetailCollection.Filter = this.frmfilter2.filterControl1.FilterString;
            // Must follow the Filter assignment so the grid rereads the filtered rows.
            this.bindingSource4.ResetBindings(false);
        }

        public frmBOM(Workspace ws)
        {
            m_WorkspaceDAL = ws;
            InitializeComponent();
        }

        /// <summary>
        /// The grid is added before the top panel; docking takes the last added first, so the panel
        /// claims the top and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridControlMain = new DevExpress.XtraGrid.GridControl();
            this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.buttonEditBreakOut = new DevExpress.XtraEditors.ButtonEdit();
            this.EditAddCableBreakout = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMustBeChecked = new DevExpress.XtraEditors.CheckEdit();
            this.SndRecipients = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditAddTags = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridLookUpEditRev = new DevExpress.XtraEditors.GridLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.BOMKey = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "BOMKey", Visible = true };
            this.Type = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Type", Visible = true };
            this.Description = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Description", Visible = true };
            this.PartNo = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "PartNo", Visible = true };
            this.ID = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "ID", Visible = true };
            this.Rev = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Rev", Visible = true };
            this.AltPartNo = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "AltPartNo", Visible = true };
            this.AltDescription = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "AltDescription", Visible = true };
            this.ManCode = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "ManCode", Visible = true };
            this.CreatedOn = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "CreatedOn", Visible = true };
            this.Temp = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Temp", Visible = true };
            this.Notes = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Notes", Visible = true };
            this.CreatedBy = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "CreatedBy", Visible = true };
            this.LastModifiedBy = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "LastModifiedBy", Visible = true };
            this.LastModifiedOn = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "LastModifiedOn", Visible = true };
            this.SyncStatus = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "SyncStatus", Visible = true };
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.colOffRampID = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "colOffRampID", Visible = true };
            this.colIndex = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "colIndex", Visible = true };
            this.colHarType = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "colHarType", Visible = true };
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxMacroFileName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.repositoryItemComboBoxDescription = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.buttonEditWorksheet = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.buttonEditGoldBrush = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chkSystems = new DevExpress.XtraEditors.CheckEdit { Text = "Systems", Checked = true };
            this.chkCables = new DevExpress.XtraEditors.CheckEdit { Text = "Cables", Checked = true };
            this.chkAMPConnectors = new DevExpress.XtraEditors.CheckEdit { Text = "AMP Connectors" };
            this.txtProjectFile = new DevExpress.XtraEditors.TextEdit();
            this.GenerateBom = new DevExpress.XtraEditors.SimpleButton { Text = "Generate BOM" };
            this.GenerateBom.Click += new System.EventHandler(this.btnGenerate_Click);
            FlowLayoutPanel editors = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 64 };
            editors.Controls.AddRange(new Control[] { this.buttonEditBreakOut, this.EditAddCableBreakout, this.checkEditMustBeChecked, this.SndRecipients, this.checkEditAddTags, this.gridLookUpEditRev, this.comboBoxEdit2, this.textBoxMacroFileName, this.progressBarControl1, this.buttonEditWorksheet, this.buttonEditGoldBrush, this.txtProjectFile, this.chkSystems, this.chkCables, this.chkAMPConnectors, this.GenerateBom });
            this.gridControlMain.MainView = this.gridViewMain;
            this.gridControlMain.DataSource = this.bindingSource4;
            this.gridControlMain.Dock = DockStyle.Fill;
            this.gridViewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.BOMKey, this.Type, this.Description, this.PartNo, this.ID, this.Rev, this.AltPartNo, this.AltDescription, this.ManCode, this.CreatedOn, this.Temp, this.Notes, this.CreatedBy, this.LastModifiedBy, this.LastModifiedOn, this.SyncStatus, this.colOffRampID, this.colIndex, this.colHarType });
            this.gridLookUpEditRev.Properties.DataSource = this.bindingSource1;
            this.buttonEditWorksheet.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditWorksheet_ButtonClick);
            this.Controls.Add(this.gridControlMain);
            this.Controls.Add(editors);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "frmBOM";
            this.Text = "Bill of Materials";
            this.Load += new System.EventHandler(this.frmBOM_Load);
            this.FormClosing += new FormClosingEventHandler(this.FrmBOM_FormClosing);
        }
    }
}
