/*
 * Lets the user choose an equipment data source, either an XML file or a central database
 * described by name/value text, and synchronizes equipment data from it into the open project.
 * OnFormLoad shows an error and sets DialogResult when the database role is local, the project
 * connection is closed or it holds no projects. Otherwise it fills the category checklist,
 * validates the inputs to enable Proceed, and restores the last choices from a pipe-separated
 * project setting. OnPropose_Click sends control to File_Sync_Equipment or Central_Sync_Equipment
 * by the selected connection type, then saves the choices back to that setting. The sync objects
 * report progress through event handlers that drive pbrProgress. Status messages build up in one
 * shared frmStatusReport.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Security.Cryptography;


using Microsoft.Win32;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;

using AldaVio.GlobalDataAccess;
using AldaVio.Translation;
using VectorDraw.Generics;

using VectorDraw.Serialize;
using AldaVio.Controls;
using AldaVio.CommonPaths;


using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.Loader;

namespace AldaVio
{
    public partial class frmSyncEquip : XtraForm
    {
        #region Variables

        /// <summary>
        /// Project names loaded in OnFormLoad; assigned only after the load reaches the category
        /// fill, so it stays null on the early-exit paths.
        /// </summary>
        List<String> _arlProjects;
        /// <summary>
        /// Shared status report window, created on demand by _OnFSEquipInfo and OnSyncProgressGross
        /// and created again if it was disposed; its text keeps growing across messages until a new
        /// instance is made.
        /// </summary>
        frmStatusReport _frmStatus;

        #endregion

        #region Constructors and Destructors

        public frmSyncEquip()
        {
            // Layout is suspended around InitializeComponent so the designer-built controls are
            // laid out once rather than after each one is added.
            SuspendLayout();
            InitializeComponent();
            ResumeLayout();
        }

        #endregion

        #region Methods

        void OnFormLoad(Object obj, EventArgs we)
        {
            this.Icon = this.Workspace.ProgramIcon;

            // Local DB Setup
            if ((this.Workspace.DataAccess.DatabaseRoleMask & DatabaseROLEMask.Local) != 0)
            {
                // Any set Local bit in the role mask counts as stand-alone; DialogResult is set
                // and the handler exits only when the box returns OK, and setting it closes the
                // form when it is shown modally.
                DialogResult drAns = XtraMessageBox.Show("AldaVio is operating in Stand-Alone mode. Exiting... ", "Error");
                if (drAns == DialogResult.OK)
                {
                    this.DialogResult = drAns;
                    return;
                }
            }

            lciFileLocation.Visibility = LayoutVisibility.Always;

            pbrProgress.Hide();

            {
                // The project list is read only over an already open project connection; a closed
                // one takes the "not connected" branch below.
                bool retVal = this.Workspace.ProjectDataAccess.ProjectConnection.State == System.Data.ConnectionState.Open;

                if (retVal)
                {
                    List<String> arlProjects;

                    arlProjects = this.Workspace.ProjectDataAccess.LoadProjectsIn_SPList();

                    // An empty list gets the same show-and-exit treatment as the stand-alone case.
                    if (arlProjects.Count <= 0)
                    {
                        DialogResult drAns = XtraMessageBox.Show(String.Format(
                            xlate.TR("The database {0} does not contain any projects. Exiting... "),
                            (this.Workspace.DataAccess.DatabaseName)), "Error");
                        if (drAns == DialogResult.OK)
                        {
                            this.DialogResult = drAns;
                            return;
                        }
                    }

                    // The checklist is filled before the project list is stored, so both stay
                    // unset on an exit path.
                    LoadEquipResource();

                    this._arlProjects = arlProjects;
                }
                else
                {
                    DialogResult drAns = XtraMessageBox.Show(String.Format(
                        xlate.TR("You are not connected to {0}. Exiting... "),
                        (this.Workspace.DataAccess.DatabaseName)), "Error");
                    if (drAns == DialogResult.OK)
                    {
                        this.DialogResult = drAns;
                        return;
                    }
                }
            }

            // Hidden controls are left out of validation so that fields the layout hides cannot
            // keep Proceed disabled.
            dxValidationProvider1.ValidateHiddenControls = false;

            bool bolRetVal = dxValidationProvider1.Validate(this);

            if (bolRetVal)
            {
                btnProceed.Enabled = true;
            }
            else
            {
                btnProceed.Enabled = false;
            }

            lciFileLocation.Visibility = LayoutVisibility.Always;

            string bytStateInfo;

            // Saved state has the form "version|connection type|file path|database type", as
            // written by OnPropose_Click; for example "1|0|C:\data\eq.xml|1" selects file mode,
            // fills the path and picks database type 1, while "1|1||0" selects central mode with
            // no path.
            bytStateInfo = SettingsUtilities.GetProjectSetting(
                new SettingsPaths(this.Workspace.ProjectWorkspace), "GlobalEquipmentSync.ini");

            if (!String.IsNullOrEmpty(bytStateInfo))
            {
                int intBytStateInfoVer;

                // Only version 1 is understood; any other number leaves the controls at their
                // designer defaults, and a non-numeric first field makes int.Parse throw.
                intBytStateInfoVer = int.Parse(bytStateInfo.Split('|')[0]);

                if (intBytStateInfoVer == 1)
                {
                    String[] arlBytStateInfo;
                    arlBytStateInfo = bytStateInfo.Split('|');

                    this.rgConnectionType.SelectedIndex = Int32.Parse(arlBytStateInfo[1]);
                    // The path is restored only for file mode, since central mode saves an empty
                    // path field.
                    if (this.rgConnectionType.SelectedIndex==0)
                        this.flSelectData.Text = arlBytStateInfo[2];

                    rgDBType.SelectedIndex = Int32.Parse(arlBytStateInfo[3]);
                }
            }
        }

        /// <summary>
        /// Clears and rebuilds the fixed list of 41 translated equipment categories, so calling it
        /// again does not duplicate items; the label "Connectors" appears twice, so items are told
        /// apart by position rather than text.
        /// </summary>
        void LoadEquipResource()
        {
            this.cl0.Items.Clear();

            this.cl0.Items.AddRange(
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem[]{
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Cable Terminals")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Passive Devices")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Active Devices")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Coaxial Devices")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Coaxial Ports")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Connectors")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Antenna Devices")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Coaxial Port Groups")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Pinout Sides")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Ports")), 

            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Port Groups")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Power Supplies")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Power Ports")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Power Cords")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Function Groups")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Power Cord Types")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Component Connections")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Models")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Power Consumptions")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Max Charges")),

            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Names")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Manufacturer")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Autonomy Classification")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Connectors")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Descriptions")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Antenna Bandwidths")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Antenna Frequency Ranges")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Antenna Ports")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Antenna Gains")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Antenna Polarities")), 

            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Antenna Voltages")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Beamwidth Horizontal")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Beamwidth Vertical")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Dish Backings")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Mechanical Specifications")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Tilt ESC Locations")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Time Creaateds")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Cable Connector Left")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Cable Connector Right")), 
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Cable Connectors")),
            
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(xlate.TR("Coaxial Cables"))});
        }

        /// <summary>
        /// The browse button opens a different picker for each connection type, and both write
        /// their result into flSelectData.
        /// </summary>
        void OnBrowse_Click(Object obj, EventArgs we)
        {
            switch (this.rgConnectionType.SelectedIndex)
            {
                case 0: // File Systems
                    {
                        DialogResult drResult;

                        OpenFileDialog dlgOpenData = new OpenFileDialog();

                        dlgOpenData.CheckFileExists = true;

                        // Only one filter is defined, so FilterIndex 1 selects it.
                        dlgOpenData.Filter = "XML File(*.XML)|*.XML";

                        dlgOpenData.FilterIndex = 1;

                        // The dialog starts in the application data folder on every browse, not in
                        // the folder of the current path.
                        dlgOpenData.InitialDirectory = Paths.GetAppDataDir();

                        dlgOpenData.Multiselect = false;

                        drResult = dlgOpenData.ShowDialog(this);

                        if (drResult == DialogResult.OK)
                        {
                            this.flSelectData.Text = dlgOpenData.FileName;
                        }
                    }
                    break;
                case 1: // AldaVioCentral
                    {
                        // AldaVio Search Dialog

                        DialogResult res;

                        // The text this search dialog returns is later parsed by
                        // Central_Sync_Equipment as name/value settings, not used as a file path.
                        frmEquipSearch fg = new frmEquipSearch();

                        res = fg.ShowDialog(this);

                        if (res == DialogResult.OK)
                        {
                            flSelectData.Text = fg.SelectedPath;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Ctrl+Up selects file mode and Ctrl+Down selects central mode; returning true marks the
        /// key as handled so no other control also acts on it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys kkey)
        {
            if (kkey == (Keys.Up | Keys.Control))
            {
                rgConnectionType.SelectedIndex = 0;

                return (true);
            }
            else if (kkey == (Keys.Down | Keys.Control))
            {
                rgConnectionType.SelectedIndex = 1;

                return (true);
            }

            return (base.ProcessCmdKey(ref msg, kkey));
        }

        /// <summary>
        /// Handler for input changes: re-running validation keeps btnProceed in step with the
        /// current field values.
        /// </summary>
        void _OnRemoteSettings_Change(Object obj, EventArgs we)
        {
            bool bolRetVal = dxValidationProvider1.Validate(this);

            if (bolRetVal)
            {
                btnProceed.Enabled = true;
            }
            else
            {
                btnProceed.Enabled = false;
            }
        }

        /// <summary>
        /// Both sync methods catch their own exceptions, so the state below is saved after a failed
        /// or rejected run as well.
        /// </summary>
        void OnPropose_Click(Object obj, EventArgs we)
        {
            switch (rgConnectionType.SelectedIndex)
            {
                case 0: // File Systems Sync.
                    File_Sync_Equipment();
                    break;
                case 1: // AldaVioCentral Sync.
                    Central_Sync_Equipment();
                    break;
            }

            // Save State

            String bytStateInfo = "1" // Version
                        + "|" + rgConnectionType.SelectedIndex.ToString() // Connectin Type
                        + "|" + ((rgConnectionType.SelectedIndex == 0)? flSelectData.Text: null) // Import File Path
                        + "|" + rgDBType.SelectedIndex.ToString() // Local DB Type to Use
                        ;

            // Concatenating a null path yields an empty field, so central mode saves as for
            // example "1|1||0"; OnFormLoad reads this same key back.
            SettingsUtilities.SetProjectSetting(new SettingsPaths(this.Workspace.ProjectWorkspace),
                "GlobalEquipmentSync.ini", bytStateInfo);
        }

        /// <summary>
        /// Sets only the bar's Maximum, not its value, and swallows any exception so a progress
        /// update cannot end the sync; DoEvents lets the bar repaint while the sync runs on the UI
        /// thread.
        /// </summary>
        void OnEquipProgress(object Sender, DALProgressEventArgs xargsProgress)
        {
            try
            {
                pbrProgress.Properties.Maximum = xargsProgress.max;

                pbrProgress.Refresh();

                Application.DoEvents();
            }
            catch
            {
            }
        }


        /// <summary>
        /// Unlike OnEquipProgress, this sets both Maximum and the current value from the event.
        /// </summary>
        void OnFSEquipProgress(object Sender, FSDALProgressEventArgs xargsProgress)
        {
            try
            {
                pbrProgress.Properties.Maximum = xargsProgress.max;

                pbrProgress.EditValue = xargsProgress.val;

                pbrProgress.Refresh();

                Application.DoEvents();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the file-based sync on the UI thread, with controls locked from the start until the
        /// finally block.
        /// </summary>
        void File_Sync_Equipment()
        {
            lbiFilePath.Visibility = LayoutVisibility.Never;

            this.pbrProgress.Show();

            btnSaveSettings.Enabled = false;

            btnProceed.Enabled = false;

            // Pumps messages so the disabled buttons and the shown bar are painted before the long
            // sync call blocks the thread.
            Application.DoEvents();

            try
            {
                if (this.Workspace.ProjectDataAccess.ProjectConnection.State != System.Data.ConnectionState.Open)
                    this.Workspace.ProjectDataAccess.ProjectConnection.Open();

                // The data access object is built from the selected file path and the database
                // type index chosen in rgDBType.
                FSEqDataAccess xEqDataAccess = new FSEqDataAccess(flSelectData.Text, rgDBType.SelectedIndex);

                xEqDataAccess.OnEquipProgressInfo += new ProgressInfo(OnFSEquipProgress);

                // The file is checked before any sync; a file that fails the check is reported
                // through the status window, and the return still passes through finally, which
                // re-enables the buttons.
                xEqDataAccess.CheckIfComplete();

                if (xEqDataAccess == null || !xEqDataAccess.IsComplete)
                {
                    xEqDataAccess = null;

                    _OnFSEquipInfo("File Synchronize: referenced file has unexpected format");

                    // Shown modally, so the user has to close the report before the form can be
                    // used again.
                    _frmStatus.ShowDialog(this);

                    return;
                }

                // Progress during this call arrives through OnFSEquipProgress; afterwards the bar
                // is reset to zero.
                bool bRetVal = xEqDataAccess.Synchronize();

                pbrProgress.EditValue = 0;
                Application.DoEvents();
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message, xlate.TR("Error"));
            }
            finally
            {
                // Runs on success, early return and exception alike, so the buttons never stay
                // disabled.
                btnSaveSettings.Enabled = true;

                btnProceed.Enabled = true;
            }
        }

        /// <summary>
        /// Same button and progress handling as File_Sync_Equipment, but the source is a central
        /// database built from name/value settings.
        /// </summary>
        void Central_Sync_Equipment()
        {
            lbiFilePath.Visibility = LayoutVisibility.Never;

            this.pbrProgress.Show();

            btnSaveSettings.Enabled = false;

            btnProceed.Enabled = false;

            Application.DoEvents();

            try
            {
                if (this.Workspace.ProjectDataAccess.ProjectConnection.State != System.Data.ConnectionState.Open)
                    this.Workspace.ProjectDataAccess.ProjectConnection.Open();

                AldaVio.Whale.Core.WhlNV whlNV;

                // The name/value text must supply db_hostname, db_name, user_id and password; for
                // example host "srv" and name "eq" give "Server=srv;Initial Catalog=eq;User
                // ID=...;Password=...".
                whlNV = AldaVio.Whale.Core.WhlNVParser.ParseNV(this.flSelectData.Text);

                wcSynchronizer xEqDataAccess = new wcSynchronizer(String.Format(
                    "Server={0};Initial Catalog={1};User ID={2};Password={3}", whlNV.Get<String>("db_hostname"), whlNV.Get<String>("db_name"), whlNV.Get<String>("user_id"), whlNV.Get<String>("password")), rgDBType.SelectedIndex);

                // Three handlers split the work: OnEquipProgress sets the bar's range,
                // OnSyncProgressFine moves it, and OnSyncProgressGross moves it and shows the
                // status window.
                xEqDataAccess.OnEquipProgress += new DALSyncProgressHandler(OnEquipProgress);

                xEqDataAccess.SyncProgressFine += new DALSyncProgressHandler(OnSyncProgressFine);

                xEqDataAccess.SyncProgressGross += new DALSyncProgressHandler(OnSyncProgressGross);

                bool bRetVal = xEqDataAccess.Synchronize();

                pbrProgress.EditValue = 0;

                Application.DoEvents();
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message, xlate.TR("Error"));
            }
            finally
            {
                btnSaveSettings.Enabled = true;

                btnProceed.Enabled = true;
            }
        }

        /// <summary>
        /// Appends a message and a CRLF to the shared status text without showing the window;
        /// callers decide when to show it.
        /// </summary>
        void _OnFSEquipInfo(String msg)
        {
            StringBuilder sbSpool = new StringBuilder();

            sbSpool.Append(msg);

            sbSpool.Append("\r\n");

            if (_frmStatus == null || _frmStatus.IsDisposed)
            {
                _frmStatus = new frmStatusReport();
            }

            _frmStatus.StatusText = _frmStatus.StatusText + sbSpool.ToString();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Turns off plugin safety if it is on and reopens the project connection if it has been
        /// closed, so the project stays usable during the central sync.
        /// </summary>
        void OnSyncProgressFine(Object Obj, DALProgressEventArgs xargsDALProgress)
        {
            if (this.Workspace.ParentPlugin.PluginSafety)
            {
                this.Workspace.ParentPlugin.SetSafetyStatus(false);
            }

            if (this.Workspace.ProjectDataAccess.ProjectConnection.State != System.Data.ConnectionState.Open)
                this.Workspace.ProjectDataAccess.ProjectConnection.Open();

            // The bar shows what remains: max 100 and val 30 set it to 70, so it counts down as
            // val grows.
            pbrProgress.EditValue = xargsDALProgress.max - xargsDALProgress.val;

            Application.DoEvents();
        }

        /// <summary>
        /// Sets the same remaining-work value as the fine handler, then shows the status report
        /// modally on each call, which holds the sync until the user closes it.
        /// </summary>
        void OnSyncProgressGross(Object Obj, DALProgressEventArgs xargsDALProgress)
        {
            pbrProgress.EditValue = xargsDALProgress.max - xargsDALProgress.val;

            if (_frmStatus == null || _frmStatus.IsDisposed)
            {
                _frmStatus = new frmStatusReport();
            }

            // Cancel only adds a message to the status text and skips the DoEvents call; no other
            // action is taken here.
            if (DialogResult.Cancel == _frmStatus.ShowDialog(this))
            {
                this._OnFSEquipInfo(xlate.TR("User canceled operation"));
                return;
            }

            Application.DoEvents();
        }
        #endregion
    }
}
