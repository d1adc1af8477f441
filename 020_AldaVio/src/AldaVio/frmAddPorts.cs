/*
 * Dialog that creates input and/or output port records for one piece of equipment. The constructor
 * stores the workspace, the equipment key and the library form. Load points both port collections
 * at the workspace's global equipment connection, fills the combos and lookups, sets which
 * numbering controls are enabled and restores the filter text from user settings; closing writes
 * that text back. Adding validates the fields, builds a single unnumbered name or a numbered
 * series, creates one record per name in the chosen collection(s), saves both collections and
 * closes when the sender is simpleButton3.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using EntitySpaces.Interfaces;
using System.Drawing.Design;
using AldaVio.GlobalDataAccess;


namespace AldaVio
{
    public partial class frmAddPorts : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Workspace passed to the constructor; it supplies the form icon, the equipment connection
        /// name and the connector and signal-type collections bound in LoadLookups.
        /// </summary>
        Workspace Ws;

        /// <summary>
        /// Written into every new input and output record, so all ports created by this dialog
        /// belong to the equipment passed to the constructor.
        /// </summary>
        System.Guid EquipmentFK;

        /// <summary>
        /// Created fresh per form instance and kept for its lifetime, so rows added on earlier
        /// clicks stay in these collections between Add clicks.
        /// </summary>
        InputsCollection GlobalInputs;
        OutputsCollection GlobalOutputs;

        /// <summary>
        /// Hold only the most recently added record; each loop pass in btnAdd_Click reassigns them.
        /// </summary>
        Inputs GlobalInput;
        Outputs GlobalOuput;


        /// <summary>
        /// Stored by the constructor; nothing shown here reads it.
        /// </summary>
        frmEquipmentLibrary frme ;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit cboSignificanceType;
        private DevExpress.XtraEditors.ComboBoxEdit cboDataType;
        private DevExpress.XtraEditors.LookUpEdit lookUpSignalType;
        private DevExpress.XtraEditors.LookUpEdit lookUpConnector;
        private DevExpress.XtraEditors.ButtonEdit btnEditName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// spinEdit1 is the first number and spinEdit2 the count of numbered ports, read by
        /// btnAdd_Click when Add Type is checked.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.CheckEdit chkAddType;
        /// <summary>
        /// In btnAdd_Click, checkEdit2 adds inputs, checkEdit3 adds outputs and checkEdit4 adds
        /// both.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private System.Windows.Forms.BindingSource connectorsBindingSource;
        private System.Windows.Forms.BindingSource signalTypesBindingSource;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.TextEdit txtFilter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.SimpleLabelItem lblPreview;
        
        /// <summary>
        /// Create a new page for add ports.
        /// </summary>
        /// <param name="ws"> AldaVio Workspace wrapper class </param>
        public frmAddPorts(Workspace ws, System.Guid EquipmentPK, frmEquipmentLibrary frm)
        {
            EquipmentFK = System.Guid.Empty;
            // New, empty collections per dialog, so records from another open dialog never mix
            // with these.
            GlobalInputs = new InputsCollection();
            GlobalOutputs = new OutputsCollection();
            InitializeComponent();

            Ws = ws;
            Icon = ws.ProgramIcon;
            // The caption is a translated string-table entry, as are the combo items and preview
            // prefixes below.
            Text = AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(297500));
            EquipmentFK = EquipmentPK;
            frme = frm;
        }

        /// <summary>
        /// Loads the lists and the saved filter and remembers the filter on closing
        /// </summary>
        private void frmAddPorts_Load(object sender, EventArgs e)
        {
            // SetConnections runs first so both collections target the global equipment connection
            // before any save goes through them.
            SetConnections();
            FillComboBoxes();
            LoadLookups();
            // Called directly with nulls because the handler ignores its arguments; this applies
            // the initial enabled state of the numbering controls.
            chkAddType_CheckedChanged(null, null);

            txtFilter.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(297522), StringProtection.StringTable.Get(297572));
            // Attached here rather than in the constructor, so the filter is saved only for forms
            // that finished loading.
            FormClosing += new FormClosingEventHandler(frmAddPorts_FormClosing);
        }

        private void frmAddPorts_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the one triggered after adding with simpleButton3.
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(297582), txtFilter.Text);
        }

        /// <summary>
        /// Sets the connections of the port collections
        /// </summary>
        private void SetConnections()
        {
            // Only the connection name is copied; both collections then save through the
            // workspace's equipment connection.
            GlobalInputs.es.Connection.Name = Ws.GlobalEquipmentConnection.Name;
            GlobalOutputs.es.Connection.Name = Ws.GlobalEquipmentConnection.Name;
        }

        /// <summary>
        /// Loads the signal types and the connectors
        /// </summary>
        private void LoadLookups()
        {
            // The binding sources are detached while the collections are reset and reloaded, then
            // rebound once loading and sorting are done.
            connectorsBindingSource.DataSource = null;
            signalTypesBindingSource.DataSource = null;

            // QueryReset clears any earlier query on the workspace collections, so LoadAll fetches
            // every row rather than a previously filtered set.
            Ws.DataAccess.GlobalConnectorsCollection.QueryReset();
            Ws.DataAccess.GlobalSignalTypesCollection.QueryReset();
            Ws.DataAccess.GlobalSignalTypesCollection.LoadAll();
            Ws.DataAccess.GlobalConnectorsCollection.LoadAll();

            // The sort is set after loading, so the lookups show the reloaded rows in sorted
            // order.
            Ws.DataAccess.GlobalSignalTypesCollection.Sort = StringProtection.StringTable.Get(297632);
            Ws.DataAccess.GlobalConnectorsCollection.Sort = StringProtection.StringTable.Get(297652);

            connectorsBindingSource.DataSource = Ws.DataAccess.GlobalConnectorsCollection;
            signalTypesBindingSource.DataSource = Ws.DataAccess.GlobalSignalTypesCollection;
        }

        /// <summary>
        /// Fills the data type and significance type choices
        /// </summary>
        private void FillComboBoxes()
        {
            // Index 0 is preselected. btnAdd_Click stores cboDataType.Text, the translated display
            // text, as PinType on each port.
            cboDataType.Properties.Items.Add(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(297682)));
            cboDataType.Properties.Items.Add(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(297698)));
            cboDataType.SelectedIndex = 0;

            cboSignificanceType.Properties.Items.Add(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(297710)));
            cboSignificanceType.Properties.Items.Add(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(297726)));
            cboSignificanceType.SelectedIndex = 0;
        }

        /// <summary>
        /// Updates the preview label
        /// </summary>
        private void UpdatePreview(object sender, EventArgs e)
        {
            if (chkAddType.Checked)
            {
                // With Add Type checked the preview passes 1 to MakeName; otherwise it
                // passes null. That is the only difference between the two branches apart from the
                // label prefix.
                lblPreview.Text = AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(297744)) + MakeName(1);
            }
            else
            {
                lblPreview.Text = AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(297772)) + MakeName(null);
            }
        }

        /// <summary>
        /// If Add Type check edit was changed
        /// </summary>
        /// <param name="sender"> Sender obj </param>
        /// <param name="e"> Event Arguments </param>
        private void chkAddType_CheckedChanged(object sender, EventArgs e)
        {
            // Start number, count and filter only matter for a numbered series, so they are
            // disabled when Add Type is unchecked.
            spinEdit1.Enabled = chkAddType.Checked;
            spinEdit2.Enabled = chkAddType.Checked;
            txtFilter.Enabled = chkAddType.Checked;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which saves the filter text.
            Close();
        }

        /// <summary>
        /// Check if we can add it
        /// </summary>
        /// <returns> True or False </returns>
        private bool CanAdd()
        {
            // Stays false unless every check below passes.
            bool ds = false;
            // Checks run in order and stop at the first failure: name length limit 32, connector
            // and signal type present, each at most 10, then the selection.
            if (!TestResultLength(btnEditName, 32))
                return false;
            // Because of ||, the signal type is not tested when the connector test already failed.
            if (!TestString(lookUpConnector, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning, StringProtection.StringTable.Get(297800)) || !TestString(lookUpSignalType, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning, StringProtection.StringTable.Get(297874)))
                return false;
            if (!TestStringLength(lookUpConnector, 10))
                return false;
            if (!TestStringLength(lookUpSignalType, 10))
                return false;
            if (!CheckSelection())
                return false;
            // The numbering template check runs last, only after every field check has passed.
            ds = CheckStartNumber();
            return ds;
        }

        /// <summary>
        /// Adds the named port, or with Add Type checked the numbered series starting at spinEdit1
        /// (spinEdit2 ports), to the equipment as inputs (checkEdit2), outputs (checkEdit3) or both
        /// (checkEdit4), and saves them. simpleButton3 closes the form after adding.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!CanAdd())
                return;
            // Nullable so that a single null entry stands for one unnumbered port. Example: start
            // 5 and count 3 give 5, 6, 7, and each becomes one MakeName call per record.
            System.Collections.Generic.List<int?> numbers = new System.Collections.Generic.List<int?>();
            if (chkAddType.Checked)
            {
                // A count of 0 leaves the list empty, so no records are created, though both Save
                // calls below still run.
                for (int i = 0; i < Convert.ToInt32(spinEdit2.EditValue); i++)
                    numbers.Add(Convert.ToInt32(spinEdit1.EditValue) + i);
            }
            else
            {
                numbers.Add(null);
            }
            foreach (int? no in numbers)
            {
                // With checkEdit4 checked, each number gets exactly one input and one output, even
                // if checkEdit2 or checkEdit3 is also checked.
                if (checkEdit2.Checked || checkEdit4.Checked)
                {
                    // AddNew appends a pending row to the collection; nothing reaches the database
                    // until Save.
                    GlobalInput = GlobalInputs.AddNew();
                    GlobalInput.FKEquip = EquipmentFK;
                    GlobalInput.Name = MakeName(no);
                    // Connector and signal type are stored as the text of the lookups' EditValue.
                    GlobalInput.Conn = lookUpConnector.EditValue.ToString();
                    GlobalInput.Type = lookUpSignalType.EditValue.ToString();
                    GlobalInput.PinType = cboDataType.Text;
                }
                if (checkEdit3.Checked || checkEdit4.Checked)
                {
                    GlobalOuput = GlobalOutputs.AddNew();
                    // The output record names its equipment key property FkEquipment, but it
                    // receives the same key as the input's FKEquip.
                    GlobalOuput.FkEquipment = EquipmentFK;
                    GlobalOuput.Name = MakeName(no);
                    GlobalOuput.Conn = lookUpConnector.EditValue.ToString();
                    GlobalOuput.Type = lookUpSignalType.EditValue.ToString();
                    GlobalOuput.PinType = cboDataType.Text;
                }
            }
            // Both collections are saved on every click, whether or not each received new rows.
            GlobalInputs.Save();
            GlobalOutputs.Save();
            // Add buttons share this handler; only simpleButton3 closes the form, so another
            // sender leaves it open for further additions.
            if (sender == simpleButton3)
                Close();
        }

    }
}
