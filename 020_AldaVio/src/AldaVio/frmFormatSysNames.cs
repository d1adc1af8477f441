/*
 * Lets the user choose one system-name format from the workspace's format master collection and
 * store that choice as the single selected format. The constructor translates captions, then calls
 * FillFormatCombos to load the collection, bind it to lookUpEditFormat and pick up the currently
 * selected record. If that load fails, AssignCaptions reloads the data and rebinds the lookup; the
 * import menu item also calls AssignCaptions. NewInsertFormat finds the record whose name matches
 * the lookup text and shows its description in memoEdit1. Apply calls UpdateSysNameForm, which
 * rewrites SelectedFormat on every record to match the lookup text, saves, and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using EntitySpaces.Interfaces;
using System.IO;

namespace AldaVio
{
    public partial class frmFormatSysNames : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Workspace passed to the constructor; all data access goes through its DataAccess, whose
        /// ProjectSysNameFormatMasterCollection is the shared list that FillFormatCombos and
        /// AssignCaptions reload and that NewInsertFormat and UpdateSysNameForm walk.
        /// </summary>
        private Workspace _ws;

        /// <summary>
        /// Maps each format name to its GUID as a string; it is filled in FillFormatCombos and must
        /// exist before that call.
        /// </summary>
        Dictionary<String, String> dictFormatGUIDs;
        Dictionary<String, String> dictFormatSelections;                

        /// <summary>
        /// FormatGUID holds the GUID of the selected or looked-up format as a string, starting
        /// empty; DoUpdate becomes true only at the end of AssignCaptions.
        /// </summary>
        String FormatDescription = "";
        String FormatGUID = "";
        Boolean DoUpdate = false;

        /// <summary>
        /// Designer-created controls; the hand-written code touches only lookUpEditFormat,
        /// memoEdit1, labelControl3 and labelControl5.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton applyButton;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditFormat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditFormat;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.BindingSource bindingSource2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

        public frmFormatSysNames(Workspace ws)
        {
            // Must run first, because every following line reads or writes designer controls.
            InitializeComponent();

            _ws = ws;

            //Translation Procedure
            this.Text = xlate.TR(this.Text);
            // xlate.TR is given the designer text and its result replaces it; NewInsertFormat
            // later overwrites the memo with a record's description.
            this.memoEdit1.Text = xlate.TR(this.memoEdit1.Text);

            //Initialize general variables
            labelControl5.Text = String.Empty;
            FormatGUID = String.Empty;

            //Create dictionaries 
            dictFormatGUIDs = new Dictionary<String, String>();
            // Both dictionaries are created before FillFormatCombos, which writes into
            // dictFormatGUIDs; a null dictionary there would throw inside its try and send control
            // to AssignCaptions instead.
            dictFormatSelections = new Dictionary<string, string>();

            //Get format-related information from assignment and save in structure for later updating
            FillFormatCombos();
            // Runs after FillFormatCombos, so the FormatName column is added to the lookup once
            // the data source is already bound.
            ConfigureLookUp();
        }

        /// <summary>
        /// Reloads the collection, binds it to the lookup, sets display and value members, rebuilds
        /// the dropdown columns and then takes text and GUID from the record marked selected.
        /// </summary>
        private void AssignCaptions(object sender, EventArgs e)
        {
            // Configure Lookup to Select Format and Populate Format Description
            // Retreive Draft Data
            _ws.DataAccess.ProjectSysNameFormatMasterCollection.LoadAll();
            lookUpEditFormat.Properties.DataSource = _ws.DataAccess.ProjectSysNameFormatMasterCollection;

            // Set Look Up Captions
            lookUpEditFormat.Properties.DisplayMember = (string)_ws.DataAccess.ProjectSysNameFormatMasterCollection.Query.FormatName;
            // The Query column objects are cast to string to get the column names used as member
            // names, so the lookup shows FormatName and returns FormatGUID as its value.
            lookUpEditFormat.Properties.ValueMember = (string)_ws.DataAccess.ProjectSysNameFormatMasterCollection.Query.FormatGUID;

            // Clearing first stops columns from earlier calls, including the one ConfigureLookUp
            // adds, from piling up when this method runs again.
            lookUpEditFormat.Properties.Columns.Clear();

            lookUpEditFormat.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                    new LookUpColumnInfo(_ws.DataAccess.ProjectSysNameFormatMasterCollection.Query.FormatName)});

            lookUpEditFormat.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                    new LookUpColumnInfo(_ws.DataAccess.ProjectSysNameFormatMasterCollection.Query.FormatDescription)});

            lookUpEditFormat.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                    new LookUpColumnInfo(_ws.DataAccess.ProjectSysNameFormatMasterCollection.Query.FormatName)});

            //Only retrieve selected format from master: view of a single record
            foreach (SysNameFormatMaster format in _ws.DataAccess.ProjectSysNameFormatMasterCollection)
            {
                // A null SelectedFormat counts as not selected, as in the null-checked test in
                // UpdateSysNameForm. If several formats are marked selected, the last one in
                // collection order sets the text and GUID.
                if (format.SelectedFormat == true)
                {
                    lookUpEditFormat.Text = format.FormatName;
                    FormatDescription = format.FormatName;
                    FormatGUID = Convert.ToString(format.FormatGUID);
                }
            }

            // The only place DoUpdate is set.
            DoUpdate = true;
        }

        /// <summary>
        /// Populate UI combo boxes and structures for updating Format Masters
        /// </summary>
        private void FillFormatCombos()
        {
            // Any exception from loading, saving, binding or the loop lands in the catch below; it
            // is not reported, and AssignCaptions reloads and rebinds in its place.
            try
            {
                // Retreive MasterFormat Data
                _ws.DataAccess.ProjectSysNameFormatMasterCollection.LoadAll();
                // The save runs straight after LoadAll, before any record has been changed in this
                // form.
                _ws.DataAccess.SaveProjectDataIfChanged();

                // Retrieve Parameterization Data, and fill combo box with values and  key/value pair for updating Master File
                lookUpEditFormat.Properties.DataSource = _ws.DataAccess.ProjectSysNameFormatMasterCollection;
                
                //Comboboxes Populated with Initial Data
                foreach (SysNameFormatMaster format in _ws.DataAccess.ProjectSysNameFormatMasterCollection)
                {
                    //Fill Dictionary to Map GUID
                    dictFormatGUIDs[format.FormatName] = Convert.ToString(format.FormatGUID);

                    //Toggle format selection
                    if (format.SelectedFormat == true)
                    {
                        // Comparing with == true treats a null SelectedFormat as not selected;
                        // when several are selected, the last one in collection order sets
                        // FormatGUID and the lookup text.
                        FormatGUID = Convert.ToString(format.FormatGUID);
                        lookUpEditFormat.Text = format.FormatName;
                    }
                }
            }catch(Exception err)
            {
                AssignCaptions(this, new EventArgs());
            }
        }

        private void ConfigureLookUp()
           {
            // Properties is taken as the repository item so columns are added to the editor's own
            // settings.
            RepositoryItemLookUpEdit ripLue = lookUpEditFormat.Properties;

            ripLue.Columns.AddRange(new LookUpColumnInfo[] {
                        new LookUpColumnInfo(_ws.DataAccess.ProjectSysNameFormatMasterCollection.Query.FormatName)});
           }

        /// <summary>
        /// Selection Event for Changing Format
        /// </summary>
        private void FormatSelection(object sender, EventArgs e)
        {
               
           
            
        }

        private void InitializewithRecord()
        {
        }

        private void AddFormatParameterRecords()
        {
        }

        private void btnAddFormat_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void cmFormatParams_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Initialize UI and populate with combo box controls and text fields with related format data
        /// </summary>
        private void NewInsertFormat(object Sender, EventArgs e)
        {            
            // index stays 0 when no name matches, so the first record's GUID and description are
            // used; with an empty collection there is no element 0 to read.
            int index = 0, i = 0;                         

            //Check which formats are entered in lookupedit box
            foreach (SysNameFormatMaster format in _ws.DataAccess.ProjectSysNameFormatMasterCollection)
            {
                // Exact string comparison; every match overwrites index, so names X, Y, X with
                // text "X" give index 2.
                if ((string)lookUpEditFormat.Text == (string)format.FormatName)
                {
                    index = i;
                }

                i++;
            }

            // Captions
            FormatGUID = Convert.ToString(
                _ws.DataAccess.ProjectSysNameFormatMasterCollection[index].FormatGUID);

            // The chosen record's description replaces the memo text.
            memoEdit1.Text = (string)
                _ws.DataAccess.ProjectSysNameFormatMasterCollection[index].FormatDescription;                                  
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {

        }

        private void cancelButton_Click(object sender, EventArgs e)
        {            

        }

        private void treeListFormatParams_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {

        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            // UpdateSysNameForm also saves and closes the form, so Apply ends the dialog.
            UpdateSysNameForm();
        }                              

        /// <summary>
        /// Update selected format all other formats set to not selected in Database
        /// </summary>
        private void UpdateSysNameForm()
        {
            //Update ProjectFormatMaster Table
            foreach (SysNameFormatMaster format in _ws.DataAccess.ProjectSysNameFormatMasterCollection)
            {
                //Check if value is true
                if (format.SelectedFormat != null &&(bool)format.SelectedFormat == true)
                {
                    //Check if nullable type is true, if so set to false
                        format.SelectedFormat = false;
                }
               
                //If selected Format matches combobox string, update SelectedFormat field to true
                if ((string)format.FormatName == (string)lookUpEditFormat.Text)
                {
                    // The clear step runs before this one for each record, so a record that was
                    // selected and matches ends true and every other record ends false: with A
                    // selected, B not, and text "B", A becomes false and B true. Any record
                    // sharing the name also becomes true. The save after it runs once per record,
                    // and Close runs only after the loop.
                    format.SelectedFormat = true;
                }

                //Save changes to database
                _ws.DataAccess.SaveProjectDataIfChanged();
            }

            //Close and Save Configurations
            this.Close();
        }        

        private void btnRemoveParameterChoice_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Every change of the lookup's value calls ShowFormat.
            ShowFormat();
        }

        private void repositoryItemButtonEditFormat_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            SysNameFormatMaster _fDraft;
            // sender is cast to LookUpEdit, so this handler expects to be raised by a lookup
            // editor; its selected row is cast to the entity type bound as the data source.
            _fDraft = (SysNameFormatMaster)((LookUpEdit)sender).GetSelectedDataRow();

            if (e.Button.ButtonStyle == DevExpress.XtraEditors.Controls.BorderStyles.Flat)
            {
                // Only the OK button, and only when drawn flat, copies the selected format's name
                // into labelControl3.
                if (e.Button.Kind ==DevExpress.XtraEditors.Controls.ButtonPredefines.OK)
                {  
                    labelControl3.Text = (String)_fDraft.FormatName;
                }
            }
        }

        private void importParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Load lookupedit1 with selected database
            AssignCaptions(this, new EventArgs());
        }        
    }
}
