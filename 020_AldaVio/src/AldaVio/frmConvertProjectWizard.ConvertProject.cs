/*
 * Converts an older project into a new one from the wizard's inputs. It writes a project locator
 * file, then imports the old data into either a SQL Server database or a file-based database in
 * the project folder. It then opens the result in the host workspace, seeds its info, account and
 * revision rows, and rebuilds system names and cable numbers. Both import paths register a
 * temporary EntitySpaces connection named ESADOConnection, pass it to
 * ImportFromOldProject.ImportOld together with NewConnEntry, and remove it afterwards. Progress
 * and errors go to wcLog.
 */
namespace AldaVio
{
	using System;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using ProjectFileFunctions;
	using ProjectFile.DAL;
	using System.IO;
	using EntitySpaces.Interfaces;
	
    using AldaVio.Properties;
    using AldaVio.HelperClasses;

	public partial class frmConvertProjectWizard : XtraForm
	{
        #region Methods

        private void ConvertProject()
        {
            // Finish stays disabled during the run and is re-enabled only after the try/catch
            // below, so every early return leaves it disabled.
            wizardControl1.Pages[2].AllowFinish = false;
            // The wait cursor is held for the whole run and disposed in the finally block, so
            // early returns and exceptions restore it too.
            HourGlass CursorGuard = new HourGlass();
            try
            {
                try
                {
                    btnTestConnection.Focus();

                    //Create the datasource
                    ProjectLocatorFile projectLocFile = ProjectFileOperations.CreateNew(txtNewProjectDatabaseLocation.Text, wcNewProjectName.Text, true);
                    // A null locator ends the run before any database settings are written.
                    if (projectLocFile == null)
                    {
                        return;
                    }
                    string autosaveFile = Path.Combine(txtNewProjectDatabaseLocation.Text, Resources.AutosaveFileName);
                    // Set some properties
                    projectLocFile.DatabaseName = wcNewProjectName.Text;
                    projectLocFile.ProjectName = wcNewProjectName.Text;
                    // This is the default file name; the file-based branch and the reuse of an
                    // existing copy both overwrite it below.
                    projectLocFile.DatabaseFileName = wcNewProjectName.Text + Resources.ProjectFileExt;
                    projectLocFile.DefaultUserName = Environment.UserName;
                    projectLocFile.ProjectPath = txtNewProjectDatabaseLocation.Text;
                    // The new project's database sits in the same location.
                    projectLocFile.DatabasePath = txtNewProjectDatabaseLocation.Text;
                    projectLocFile.AutosaveFilePath = autosaveFile;
                    projectLocFile.DatabaseName = wcNewProjectName.Text;
                    // Checked selects the file-based database; unchecked means a server database
                    // reached by host name and either Windows or SQL credentials.
                    if (chkDefaultDatabasePath.Checked)
                    {
                        projectLocFile.UseFileBasedDatabase = true;
                        projectLocFile.DatabaseFileName = wcNewProjectName.Text + ".wcdbx";
                    }
                    else
                    {
                        projectLocFile.UseFileBasedDatabase = false;
                        projectLocFile.DatabaseHost = txtServerName.Text;
                        projectLocFile.DatabaseName = wcNewProjectName.Text;
                        projectLocFile.UseWindowsSecurity = chkUseWindowsSecurity.Checked;
                        // Credentials are stored only for SQL authentication; with Windows
                        // security they stay unset.
                        if (!chkUseWindowsSecurity.Checked)
                        {
                            projectLocFile.DatabaseUser = txtUserName.Text;
                            projectLocFile.DatabasePassword = txtPassword.Text;
                        }
                    }
                    // The locator is saved before any connection check, so the file exists even if
                    // a later step stops the conversion.
                    projectLocFile.Save(projectLocFile);

                    if (!chkDefaultDatabasePath.Checked)
                    {
                        // An unreachable server stops the run here.
                        if (!CheckForDatabaseConnection(projectLocFile))
                        {
                            return;
                        }
                        // If the named database cannot be opened, the user decides. No stops the
                        // run; Yes carries on and imports under that name.
                        if (!ConnectToLocalProjectDatabase(projectLocFile))
                        {
                            if (DialogResult.No == XtraMessageBox.Show(this, string.Format(Translation.xlate.TR("Database {0} Doesn't exist, would you like to create one with this name ?"),
                                projectLocFile.DatabaseName), Text, MessageBoxButtons.YesNo))
                                return;
                        }

                        esConnectionElement elem = new esConnectionElement();
                        string connectionString = string.Empty;
                        // With Windows security an integrated-security string is built from host
                        // and database name; otherwise getConnectionString builds it from the
                        // locator.
                        if (chkUseWindowsSecurity.Checked)
                            connectionString = string.Format("Persist Security Info=False;Integrated Security=SSPI;server={0};initial catalog={1}",
                                projectLocFile.DatabaseHost, projectLocFile.DatabaseName);
                        else
                            connectionString = getConnectionString(projectLocFile);

                        // Any earlier entry with this name is removed first, so the Add below does
                        // not collide with an existing key.
                        esConfigSettings.ConnectionInfo.Connections.Remove("ESADOConnection");
                        elem.Name = "ESADOConnection";
                        elem.ConnectionString = connectionString;
                        elem.Provider = "EntitySpaces.SqlClientProvider";
                        elem.ProviderClass = "DataProvider";
                        elem.SqlAccessType = esSqlAccessType.DynamicSQL;
                        elem.ProviderMetadataKey = "esDefault";
                        esConfigSettings.ConnectionInfo.Connections.Add(elem);

                        // Fine-grained import progress goes to _config_progress and coarse steps
                        // go to _backup_progress.
                        ImportFromOldProject.ImportProgressFine += new DALSyncProgressHandler(_config_progress);
                        ImportFromOldProject.ImportProgressGross += new DALSyncProgressHandler(_backup_progress);
                        ImportReturnResults resSql = ImportFromOldProject.ImportOld(elem, NewConnEntry);
                        // The temporary connection is dropped right after the import. If ImportOld
                        // throws, this line is skipped and the catch below logs the error.
                        esConfigSettings.ConnectionInfo.Connections.Remove("ESADOConnection");

                        // A null result ends the run without opening the project; otherwise the
                        // result text is logged.
                        if (resSql != null)
                        {
                            wcLog(resSql.ToString());
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // A copy named after the project with ProjectCopyFileExt may already be in
                        // the database folder. Cancel stops the run, while OK points
                        // DatabaseFileName at that copy. If no copy exists, CopyProjFiles produces
                        // the files instead.
                        if (File.Exists(Path.Combine(projectLocFile.DatabasePath, projectLocFile.ProjectName + Properties.Settings.Default.ProjectCopyFileExt)))
                        {
                            if (DialogResult.Cancel == XtraMessageBox.Show(this,
                                Translation.xlate.TR("Database already exists. Do you want to use Existing database?"),
                                Translation.xlate.TR("Existing Database"),
                                MessageBoxButtons.OKCancel))
                                return;
                            projectLocFile.DatabaseFileName = projectLocFile.ProjectName + Properties.Settings.Default.ProjectCopyFileExt;
                        }
                        else
                        {
                            CopyProjFiles(projectLocFile.DatabasePath, projectLocFile);
                        }

                        esConnectionElement elem = new esConnectionElement();

                        string databaseFile = Path.Combine(projectLocFile.DatabasePath, projectLocFile.DatabaseFileName);
                        // Whichever branch ran, the database file must exist at this point or the
                        // import is abandoned.
                        if (!File.Exists(databaseFile))
                        {
                            wcLog("Cannot import old project ");
                            return;
                        }

                        // Example: for folder D:\Work and file Demo.wcdbx the string becomes "Data
                        // Source=D:\Work\Demo.wcdbx".
                        string fileConnectionString = "Data Source=" + Path.Combine(projectLocFile.DatabasePath, projectLocFile.DatabaseFileName);
                        elem.Name = "ESADOConnection";
                        elem.ConnectionString = fileConnectionString;
                        elem.Provider = "EntitySpaces.VistaDBProvider";
                        elem.ProviderClass = "DataProvider";
                        elem.SqlAccessType = esSqlAccessType.DynamicSQL;
                        elem.ProviderMetadataKey = "esDefault";
                        esConfigSettings.ConnectionInfo.Connections.Add(elem);

                        ImportFromOldProject.ImportProgressFine += new DALSyncProgressHandler(_config_progress);
                        ImportFromOldProject.ImportProgressGross += new DALSyncProgressHandler(_backup_progress);
                        ImportReturnResults resVDB = ImportFromOldProject.ImportOld(elem, NewConnEntry);
                        esConfigSettings.ConnectionInfo.Connections.Remove("ESADOConnection");
                        if (resVDB != null)
                        {
                            wcLog(resVDB.ToString());
                        }
                        else
                        {
                            return;
                        }
                    }

                    this.hostWs.IsDirty = false;
                    Commands.OpenProject(this.hostWs, projectLocFile);

                    // Fill ProjectInfo
                    this.hostWs.DataAccess.ProjectInfoCollection.LoadAll();
                    // Index 0 is what gets filled below. When the load returned no rows, index 0
                    // is the row just added; otherwise the first existing row is updated.
                    if (CreateNewbtn.Checked)
                        this.hostWs.DataAccess.ProjectInfoCollection.AddNew();
                    this.hostWs.DataAccess.ProjectInfoCollection[0].DateCreated = System.DateTime.Now.Date;
                    this.hostWs.DataAccess.ProjectInfoCollection[0].DateModified = System.DateTime.Now.Date;
                    this.hostWs.DataAccess.ProjectInfoCollection[0].Description = projectLocFile.Description;
                    this.hostWs.DataAccess.ProjectInfoCollection[0].Name = wcNewProjectName.Text;
                    this.hostWs.DataAccess.ProjectInfoCollection.Save();
                    // Reloaded after the save, so index 0 reflects the stored row and its
                    // ProejctInfoGUID, which links the account and revision rows.
                    this.hostWs.DataAccess.ProjectInfoCollection.LoadAll();
                    // The account and revision rows are set through index 0, which is the new row
                    // only when the collection was empty before AddNew.
                    this.hostWs.DataAccess.AccountInfoCollection.AddNew();
                    this.hostWs.DataAccess.AccountInfoCollection[0].ProjectID =
                        this.hostWs.DataAccess.ProjectInfoCollection[0].ProejctInfoGUID;

                    this.hostWs.DataAccess.AccountInfoCollection.Save();
                    this.hostWs.DataAccess.ProjectRevisionsCollections.AddNew();
                    this.hostWs.DataAccess.ProjectRevisionsCollections[0].ProjectID =
                        this.hostWs.DataAccess.ProjectInfoCollection[0].ProejctInfoGUID;
                    this.hostWs.DataAccess.ProjectRevisionsCollections[0].RevisionName = "Initial";
                    this.hostWs.DataAccess.ProjectRevisionsCollections[0].RevisionDescription =
                        "The initial project revision";
                    this.hostWs.DataAccess.ProjectRevisionsCollections[0].RevisionDate = System.DateTime.Now.Date;
                    this.hostWs.DataAccess.ProjectRevisionsCollections.Save();
                    SysNameHelper sysNameHelper = new SysNameHelper(this.hostWs);
                    // System names are recomputed across the opened workspace before the cable
                    // number rebuild starts.
                    sysNameHelper.RecomputeAllSysNames(hostWs);
                    wcLog(Translation.xlate.TR("Starting Cable No rebuild."));
                    CableNumberHelper pCableNoHelper = new CableNumberHelper(this.hostWs);
                    // QueryReset clears any earlier query state, so only the SelectedFormat filter
                    // applies to this load.
                    hostWs.DataAccess.CableNoFormatMasterCollection.QueryReset();
                    // Only formats marked SelectedFormat are loaded, and the first one drives
                    // numbering. If none match, cable numbers are left as imported, but cables are
                    // still saved.
                    hostWs.DataAccess.CableNoFormatMasterCollection.Query.Where(hostWs.DataAccess.CableNoFormatMasterCollection.Query.SelectedFormat == true);
                    if (this.hostWs.DataAccess.CableNoFormatMasterCollection.Query.Load())
                    {
                        // The format's detail rows are sorted by ascending SortOrder before
                        // UpdateCableMasks applies them.
                        this.hostWs.DataAccess.CableNoFormatMasterCollection[0].CableNoFormatDetailCollectionByFKCableFormatMaster.Sort = "SortOrder ASC";
                        pCableNoHelper.UpdateCableMasks(this.hostWs, this.hostWs.DataAccess.CableNoFormatMasterCollection[0]);
                    }

                    // Cables are saved whether or not a format was loaded.
                    this.hostWs.DataAccess.CablesCollection.Save();

                    Utilities util = new Utilities(this.hostWs);
                    util.Progress += new ProgressHandler(_backup_progress);

                    wcLog("Completed Cable No rebuild.");
                    dashboard1.bStartingup = true;
                }
                catch (Exception exp)
                {
                    // Any exception from import, opening or rebuilding is logged with its message.
                    // Execution then falls through, so Finish is still re-enabled.
                    wcLog(exp.Message);
                    wcLog("Failed to create project database.");
                }
                wizardControl1.Pages[2].AllowFinish = true;
            }
            finally
            {
                if (CursorGuard != null)
                    CursorGuard.Dispose();
            }
        }
        #endregion
	}
}
