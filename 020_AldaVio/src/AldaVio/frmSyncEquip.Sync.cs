/*
 * Synchronizes the workspace's global database with a second database, which is either a SQL
 * server reached by connection string or a local .wcg file chosen from disk. The checkbox switches
 * the form between those two modes. Saving validates the path box and calls DoSync, which
 * registers a temporary EntitySpaces connection, runs wcSynchronizer in the selected direction,
 * removes the connection and reports the per-table statistics. Progress events from the
 * synchronizer drive two progress bars and the status caption. A separate button only checks
 * whether the remote connection string can be opened.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntitySpaces.Interfaces;
using AldaVio.Translation;
using AldaVio.ProjectFileFunctions;

// Custom classes
using AldaVio.GlobalDataAccess;

namespace AldaVio
{
    public partial class frmSyncEquip : DevExpress.XtraEditors.XtraForm
    {
        public frmSyncEquip(Workspace ws)
        {
            InitializeComponent();

            // The workspace must be stored before its icon is read on the next line, and the title
            // is set before xLateForm runs over the form.
            workspace = ws;
            this.Icon = workspace.ProgramIcon;
            this.Text = xlate.TR("Sincronizar equipamiento");

            xlate.xLateForm(this);
        }

        private void chkSyncGlobalDB_CheckedChanged(object sender, EventArgs e)
        {
            txtCompareType.Enabled = chkSyncGlobalDB.Checked;
            lblCompareType.Enabled = chkSyncGlobalDB.Checked;
            grpEmail.Enabled = chkSyncGlobalDB.Checked;
            // In server mode the box holds a connection string, so the file-picker button is
            // hidden.
            btnSyncDB.Properties.Buttons[0].Visible = !chkSyncGlobalDB.Checked;

            if (chkSyncGlobalDB.Checked)
            {
                lblSyncDB.Text = xlate.TR("Ruta de la base de datos global:");
                btnSyncDB.Text = xlate.TR("Cadena de conexión");
            }
            else
            {
                lblSyncDB.Text = xlate.TR("Ruta de la base de datos global remota:");
                // Switching to file mode clears the box so that a connection string is never
                // treated as a file path.
                btnSyncDB.Text = null;
            }
        }

        private void btnSyncDB_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The button does nothing in server mode, where no file is picked.
            if (chkSyncGlobalDB.Checked) return;

            openFileDialog1.Filter = "Local Database File (*.wcg)|*.wcg";
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.InitialDirectory = Application.StartupPath;
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog(this) == DialogResult.Cancel) return;
            btnSyncDB.Text = openFileDialog1.FileName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The sync runs only when the box passes validation, and it runs verbosely so that the
            // report dialog is shown.
            if (dxValidationProvider1.Validate(btnSyncDB))
            {
                DoSync(chkSyncGlobalDB.Checked, GetRemoteConnectionString(), true);
            }
        }

        /// <summary>
        /// IsServer picks the provider: the SQL data provider when true, VistaDB when false.
        /// remoteConnStr becomes the remote connection string. verbose decides whether the report
        /// dialog is shown. On success the method sets DialogResult to OK.
        /// </summary>
        public void DoSync(bool IsServer, string remoteConnStr, bool verbose)
        {
            EntitySpaces.Interfaces.esConnectionElement remoteConn;

            SyncDirection direction = new SyncDirection();
            wcSynchronizer synchronizer;
            List<SyncStats> syncStats;

            remoteConn = new EntitySpaces.Interfaces.esConnectionElement();

            if (IsServer)
            {
                remoteConn.Name = "LocalSQLDataProvider";
                remoteConn.Provider = "AldaVio.DataAccess.LocalSQLDataProvider";
                remoteConn.ProviderClass = "DataProvider";
                remoteConn.SqlAccessType = EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL;
                remoteConn.ConnectionString = remoteConnStr;
                remoteConn.ProviderMetadataKey = "esDefault";
                remoteConn.DatabaseVersion = "2005";
            }
            else
            {
                remoteConn.Name = "VistaDBConnection";
                remoteConn.Provider = "EntitySpaces.VistaDBProvider";
                remoteConn.ProviderClass = "VistaDBProvider";
                remoteConn.SqlAccessType = EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL;
                remoteConn.ConnectionString = remoteConnStr;
                remoteConn.ProviderMetadataKey = "esDefault";
            }

            // The connection is added to the global EntitySpaces configuration so the synchronizer
            // can use it, and it is removed again once SynchronizeAll returns.
            EntitySpaces.Interfaces.esConfigSettings.ConnectionInfo.Connections.Add(remoteConn);

            // Radio index 0 means import, 1 means export and 2 means bidirectional. Any other
            // index leaves direction at the enum's zero value.
            switch (rgSyncDirection.SelectedIndex)
            {
                case 0:
                    direction = SyncDirection.Import;
                    break;
                case 1:
                    direction = SyncDirection.Export;
                    break;
                case 2:
                    direction = SyncDirection.Bidirectional;
                    break;
                default:
                    break;
            }

            synchronizer = new wcSynchronizer();
            // Gross progress moves the local bar and the status caption, while fine progress moves
            // the remote bar.
            synchronizer.SyncProgressGross += new DALSyncProgressHandler(btnSync_OnLocalDBProgress);
            synchronizer.SyncProgressFine += new DALSyncProgressHandler(btnSync_OnRemoteDBProgress);

            string selVal = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "wcServerConfig", "InflictPriority");
            
            // Every value other than exactly "Server" after trimming selects the remote
            // configuration. For example, "server" or an empty setting gives true.
            bool isRemoteConfig = (selVal.Trim() != "Server") ? true : false;

            syncStats = synchronizer.SynchronizeAll(
                this.workspace.DataAccess.GetGlobalConnection(isRemoteConfig), 
                remoteConn, 
                null,
                null,
                direction,
                ConflictDirective.Fail);

            EntitySpaces.Interfaces.esConfigSettings.ConnectionInfo.Connections.Remove(remoteConn);

            // With null statistics the method returns before showing a report or setting
            // DialogResult, so the form stays open.
            if (syncStats == null)
            {
                return;
            }

            StringBuilder b = new StringBuilder();
            // The statistics strings are joined with no separator, so any line breaks must come
            // from SyncStats.ToString.
            foreach (SyncStats s in syncStats)
            {
                b.Append(s.ToString());
            }
            frmStatusReport frm = new frmStatusReport(this.workspace);
            frm.StatusText = b.ToString();
            frm.Owner = this;

            if (verbose)
            {
                // Display the conflicts and errors
                frm.ShowDialog();
            }

            // Setting DialogResult closes the form when it was shown modally, even if the report
            // was not displayed.
            DialogResult = DialogResult.OK;

            return;
        }

        void btnSync_OnLocalDBProgress(object sender, DALProgressEventArgs e)
        {
            // Updates where val exceeds max are ignored. Maximum is assigned before EditValue, so
            // the bar never holds a value above its limit. For example, val 7 with max 5 is
            // skipped.
            if (e.val <= e.max)
            {
                pbLocal.Properties.Maximum = e.max;
                pbLocal.EditValue = e.val;
                pbLocal.Refresh();
                applicationStatus(e.message);
                // The sync runs on the UI thread, so DoEvents is needed to let the bar and caption
                // repaint between events.
                Application.DoEvents();
            }
        }

        void btnSync_OnRemoteDBProgress(object sender, DALProgressEventArgs e)
        {
            if (e.val <= e.max)
            {
                pbRemote.Properties.Maximum = e.max;
                pbRemote.EditValue = e.val;
                pbRemote.Refresh();
                // This does the same as the local handler but does not touch the status caption.
                Application.DoEvents();
            }
        }

        private void applicationStatus(string message)
        {
            bsiStatus.Caption = message;
        }

        private void btnImportGlobal_Click(object sender, EventArgs e)
        {
            string message = xlate.TR("La conexión con la base de datos se realizó correctamente.");
            // The check only tests whether a connection can be opened; it does not compare the two
            // databases.
            if (!IsDBsSynchronized())
            {
                message = xlate.TR("No se pudo conectar con la base de datos.");
            }

            XtraMessageBox.Show(this, message, xlate.TR("Probar conexión"));
        }

        /// <summary>
        /// Returns true only when a SqlConnection built from GetRemoteConnectionString opens. Any
        /// exception, including a malformed string, gives false.
        /// </summary>
        private bool IsDBsSynchronized()
        {
            System.Data.SqlClient.SqlConnection conn;
            bool synchronized = false;

            conn = new System.Data.SqlClient.SqlConnection();

            try
            {
                conn.ConnectionString = GetRemoteConnectionString();
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                synchronized = true;
            }
            catch (System.Exception)
            {
                synchronized = false;
            }

            return synchronized;
        }
        
        /// <summary>
        /// Any open connection is closed and reopened so the command always runs on a freshly
        /// opened connection. A SqlException from the command is shown to the user and the method
        /// returns false; otherwise it returns true.
        /// </summary>
        private bool ExecuteCommand(string command, ProjectLocatorFile projLoc, SqlConnection conn)
        {
            SqlCommand cmd;
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
            conn.Open();

            cmd = new SqlCommand(command, conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException e)
            {
                XtraMessageBox.Show(this, e.Message.ToString());
                return false;
            }

            return true;
        }
    }
}
