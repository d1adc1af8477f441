/*
 * Copies project data between databases through the DAL synchronizers and shows their progress on
 * the form's bars. DoSync exports global data to a remote connection string.
 * CreateLocalProjectDatabase copies a template database file to the project's database path,
 * exports the current project into it, then saves a clone of the project locator marked as local.
 * Both register a temporary esConnectionElement in the shared EntitySpaces configuration for the
 * length of the sync and remove it afterwards. The two progress handlers feed the file and total
 * bars from the project synchronizer's events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.IO;
using DevExpress.XtraEditors.Repository;
using EntitySpaces.Interfaces;
using DevExpress.XtraWizard;
using AldaVio.CommonPaths;
using ICSharpCode.SharpZipLib;
using System.Windows.Forms;

        using EntitySpaces.Core;
        using EntitySpaces.Interfaces;
        using EntitySpaces.DynamicQuery;
namespace AldaVio
{
    public partial class frmPackUp : DevExpress.XtraEditors.XtraForm
    {
        public void DoSync(string remoteConnStr)
        {
            esConnectionElement remoteConn = new esConnectionElement();
            remoteConn.Name = "";
            remoteConn.ConnectionString = remoteConnStr;
            remoteConn.Provider = "";
            remoteConn.ProviderClass = "";
            remoteConn.SqlAccessType = esSqlAccessType.DynamicSQL;
            remoteConn.ProviderMetadataKey = "";
            esConfigSettings.ConnectionInfo.Connections.Add(remoteConn);

            AldaVio.GlobalDataAccess.SyncDirection direction = AldaVio.GlobalDataAccess.SyncDirection.Export;
            AldaVio.GlobalDataAccess.wcSynchronizer synchronizer = new AldaVio.GlobalDataAccess.wcSynchronizer();
            synchronizer.SyncProgressGross += new AldaVio.GlobalDataAccess.DALSyncProgressHandler(mainProgressBar);
            synchronizer.SyncProgressFine += new AldaVio.GlobalDataAccess.DALSyncProgressHandler(messageProgressBar);

            string setting = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "", "");
            bool useLocal = setting.Trim().Equals("");

            // The source is the global connection, chosen by passing the negation of useLocal.
            // remoteConn is the target, both filter arguments are null, and conflicts use
            // ConflictDirective.Fail.
            synchronizer.SynchronizeAll(((DataAccess)workspace.DataAccess).GetGlobalConnection(!useLocal), remoteConn, null, null, direction, AldaVio.GlobalDataAccess.ConflictDirective.Fail);

            esConfigSettings.ConnectionInfo.Connections.Remove(remoteConn);
        }

        private void CreateLocalProjectDatabase()
        {
            // A project already stored locally needs no copy, so the method returns before
            // touching any file or connection.
            if (workspace.CurrentProjectLocation.IsLocal)
                return;

            string templatePath = Path.Combine(Paths.GetSupportPath(""), "");
            // Overwrite is true, so any existing file at the project's database path is replaced
            // by the template before the export fills it.
            File.Copy(templatePath, Path.Combine(workspace.CurrentProjectLocation.DatabasePath, workspace.CurrentProjectLocation.DatabaseName), true);

            string localConnStr = string.Concat("", Path.Combine(workspace.CurrentProjectLocation.DatabasePath, workspace.CurrentProjectLocation.DatabaseName));

            esConnectionElement localConn = new esConnectionElement();
            localConn.Name = "";
            localConn.ConnectionString = localConnStr;
            localConn.Provider = "";
            localConn.ProviderClass = "";
            localConn.SqlAccessType = esSqlAccessType.DynamicSQL;
            localConn.ProviderMetadataKey = "";
            esConfigSettings.ConnectionInfo.Connections.Add(localConn);

            AldaVio.ProjectFile.DAL.SyncDirection direction = AldaVio.ProjectFile.DAL.SyncDirection.Export;
            AldaVio.ProjectFile.DAL.wcSynchronizer synchronizer = new AldaVio.ProjectFile.DAL.wcSynchronizer();
            synchronizer.SyncProgressGross += new AldaVio.ProjectFile.DAL.DALSyncProgressHandler(OnOverallSyncProgress);
            synchronizer.SyncProgressFine += new AldaVio.ProjectFile.DAL.DALSyncProgressHandler(OnTableSyncProgress);

            // The export reads from the workspace's current project connection and writes into the
            // freshly copied file through localConn.
            synchronizer.SynchronizeAll(workspace.CurrentProjectConnection, localConn, null, null, direction, AldaVio.ProjectFile.DAL.ConflictDirective.Fail);

            synchronizer = null;
            esConfigSettings.ConnectionInfo.Connections.Remove(localConn);
            localConn = null;

            // The locator is cloned rather than edited in place, so
            // workspace.CurrentProjectLocation keeps its old values while only the saved copy
            // records IsLocal as true.
            AldaVio.ProjectFileFunctions.ProjectLocatorFile locator = (AldaVio.ProjectFileFunctions.ProjectLocatorFile)workspace.CurrentProjectLocation.Clone();
            locator.IsLocal = true;
            locator.ProviderMetaDataKey = "";
            locator.Save();
        }

        private void OnTableSyncProgress(object sender, AldaVio.ProjectFile.DAL.DALProgressEventArgs e)
        {
            // Events whose value exceeds the maximum are dropped: val 11 with max 10 leaves the
            // bar unchanged, while val 3 with max 10 shows 3 of 10.
            if (e.val > e.max)
                return;

            prgFile.Properties.Maximum = e.max;
            prgFile.EditValue = e.val;
            prgFile.Refresh();
            AddToProgressBars(e.message);
            // DoEvents handles pending window messages so the bar and progress text repaint while
            // the synchronizer still holds control.
            Application.DoEvents();
        }

        private void OnOverallSyncProgress(object sender, AldaVio.ProjectFile.DAL.DALProgressEventArgs e)
        {
            if (e.val > e.max)
                return;

            // Maximum is set before EditValue so the new value is judged against the new range;
            // unlike the table handler, no message text is added here.
            prgTotal.Properties.Maximum = e.max;
            prgTotal.EditValue = e.val;
            prgTotal.Refresh();
            Application.DoEvents();
        }
    }

}
