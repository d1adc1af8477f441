/*
 * Creates a new project on disk from the wizard's fields and logs each step to textBox1. The order
 * is fixed: the project folders, the .wcp locator file, then the database, which is either a local
 * VistaDB file or a SQL Server database built through BuildConnectionString and ExecuteSqlScript.
 * After that the project is opened through Commands.OpenProject, its first rows are seeded, and
 * the default SysName and cable number files are made. The projectLocator, workspace and command
 * fields carry state between these methods, and setOutputLine pumps the message loop so the log
 * shows while the work runs on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.ProjectFileFunctions;
using AldaVio.HelperClasses;
using System.IO;
using AldaVio.Translation;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Core;
using AldaVio.Delegates;
using EntitySpaces.Interfaces;
using DevExpress.XtraWizard;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms.Design;







namespace AldaVio
{
    public partial class frmNewProject : XtraForm
    {
        #region Private Methods (3) 

        /// <summary>
        /// Runs the whole creation synchronously on the UI thread and logs each step to textBox1.
        /// Any exception stops the remaining steps and is reported, not rethrown, so folders, the
        /// project file or the database made before the failure stay on disk.
        /// </summary>
        private void CreateProject()
        {
            // The wizard's third child control is disabled during the run; the finally block
            // enables it again on success, on a caught error and on the early return.
            wizardControl1.Controls[2].Enabled = false;
            // Clears the log left by any earlier attempt.
            textBox1.Clear();

            // The HourGlass is disposed when this block ends, whichever way the try exits.
            using (HourGlass hg = new HourGlass())
            {
                try
                {
                    setOutputLine(xlate.TR("Starting Project Creation. Please be patient."));

                    //1.-Creating project folder
                    string folderName = txtProjectFolder.Text + Path.DirectorySeparatorChar + txtProjectName.Text;
                    // With folder C:\Work and name P1, folderName is C:\Work\P1.
                    setOutputLine(xlate.TR("Creating project folder: ") + folderName);
                    // CreateDirectory raises no error when the folder already exists, so a rerun
                    // over the same path goes on.
                    Directory.CreateDirectory(folderName);

                    // The subfolder names pass through xlate.TR, so their names on disk follow the
                    // current translation.
                    string folderNameFinal = folderName + Path.DirectorySeparatorChar + xlate.TR("Drawings");
                    Directory.CreateDirectory(folderNameFinal);
                    setOutputLine(xlate.TR("Created folder: ") + folderNameFinal);

                    // folderNameFinal is reused here, and from now on holds the Database folder
                    // that DatabasePath and CreateLocalDatabase receive.
                    folderNameFinal = folderName + Path.DirectorySeparatorChar + xlate.TR("Database");
                    Directory.CreateDirectory(folderNameFinal);
                    setOutputLine(xlate.TR("Created database folder: ") + folderNameFinal);
                    setOutputLine(xlate.TR("Project folder structure has been created"));

                    //2.-Creating the project file
                    setOutputLine(xlate.TR("Creating project file."));
                    // Kept in a field because CreateLocalDatabase reads DatabaseFileName from it
                    // and OpenProject receives it.
                    projectLocator = new ProjectLocatorFile();
                    projectLocator.DatabaseName = txtDBName.Text;
                    projectLocator.Plant = txtPlant.Text;
                    projectLocator.DatabaseHost = txtDBDataSource.Text;
                    projectLocator.DatabasePassword = txtDBPass.Text;
                    projectLocator.DatabasePath = folderNameFinal;
                    projectLocator.DatabaseUser = txtDBUser.Text;
                    projectLocator.FileName = txtProjectName.Text + ".wcp";
                    projectLocator.GUID = Guid.NewGuid();
                    projectLocator.ProjectPath = folderName;
                    projectLocator.ProjectName = txtProjectName.Text;
                    projectLocator.DatabaseFileName = txtProjectName.Text + ".vdb3";
                    // cbUseWindowsAuthentication selects the file-based database, and cbDBInfo
                    // selects integrated security, as BuildConnectionString also uses it.
                    projectLocator.UseFileBasedDatabase = cbUseWindowsAuthentication.Checked;
                    projectLocator.UseWindowsSecurity = cbDBInfo.Checked;
                    projectLocator.Save(projectLocator);
                    setOutputLine(xlate.TR("Project file created: ") + projectLocator.FileName);

                    //3.-Creating the project database
                    if (cbUseWindowsAuthentication.Checked)
                    {
                        setOutputLine(xlate.TR("Creating local Project Database. Please, wait..."));
                        // The provider key is set after Save and lives on this same locator object
                        // that OpenProject receives below.
                        projectLocator.ProviderMetaDataKey = "esVistaDB";
                        CreateLocalDatabase(folderNameFinal);
                    }
                    else
                    {
                        setOutputLine(xlate.TR("Creating Project Database. Please, wait..."));
                        projectLocator.ProviderMetaDataKey = "esSqlServer";
                        // On failure the method returns here, so the folders and the .wcp file
                        // already made remain; the finally block still runs.
                        if (!CreateDatabase(projectLocator))
                        {
                            setOutputLine(xlate.TR("The Project Database could not be created. Please check the database server, user name and password and try again."));
                            setOutputLine(xlate.TR("Project Creation has been aborted."));
                            return;
                        }
                        // Only the server path stores the database name as LastDataSource.
                        SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "LastDataSource", txtDBName.Text);
                    }

                    setOutputLine(xlate.TR("Opening project."));
                    // The project must be opened first, because the collections filled below are
                    // reached through workspace.DataAccess.
                    Commands.OpenProject(workspace, projectLocator);

                    #region Fill in DataBase

                    setOutputLine(xlate.TR("Filling in Project Database."));
                    // LoadAll must come before index 0 is read; an empty collection would throw
                    // here, and the catch below reports it.
                    workspace.DataAccess.ProjectInfoCollection.LoadAll();
                    // Index 0 is the project row that opening the empty database added (with its
                    // account row); both are filled in here rather than added a second time.

                    workspace.DataAccess.ProjectInfoCollection[0].DateCreated = DateTime.Now.Date;
                    workspace.DataAccess.ProjectInfoCollection[0].DateModified = DateTime.Now.Date;
                    workspace.DataAccess.ProjectInfoCollection[0].ProejctInfoGUID = projectLocator.GUID;
                    workspace.DataAccess.ProjectInfoCollection[0].Name = txtProjectName.Text;
                    workspace.DataAccess.ProjectInfoCollection[0].Description = txtDescription.Text;
                    workspace.DataAccess.ProjectInfoCollection[0].ProjectLeadPerson = txtProjectLeadPerson.Text;

                    workspace.DataAccess.ProjectInfoCollection.Save();
                    workspace.DataAccess.ProjectInfoCollection.LoadAll();

                    setOutputLine(xlate.TR("Creating account information."));
                    // Links the account row to the project by that GUID.
                    workspace.DataAccess.AccountInfoCollection[0].ProjectID = workspace.DataAccess.ProjectInfoCollection[0].ProejctInfoGUID;
                    workspace.DataAccess.AccountInfoCollection.Save();

                    // The new row is then addressed as index 0, which holds only when the
                    // collection was empty before AddNew.
                    workspace.DataAccess.ProjectRevisionsCollections.AddNew();
                    workspace.DataAccess.ProjectRevisionsCollections[0].ProjectID = workspace.DataAccess.ProjectInfoCollection[0].ProejctInfoGUID;
                    workspace.DataAccess.ProjectRevisionsCollections[0].RevisionName = "REV. 0";
                    workspace.DataAccess.ProjectRevisionsCollections[0].RevisionDescription = "Updated First Rev.";
                    // DateTime.Now.Date drops the time part, as for the project dates above.
                    workspace.DataAccess.ProjectRevisionsCollections[0].RevisionDate = DateTime.Now.Date;
                    workspace.DataAccess.ProjectRevisionsCollections.Save();

                    setOutputLine(xlate.TR("Project Database has been filled in."));

                    #endregion

                    #region Create SysName File

                    setOutputLine(xlate.TR("Creating default SysName file."));

                    // Both helpers get the workspace in their constructor and again in the call.
                    SysNameHelper sysnamefile = new SysNameHelper(workspace);
                    sysnamefile.CreateStandardFormat(workspace);

                    #endregion

                    #region Create Cable Number file

                    setOutputLine(xlate.TR("Creating default Cable Numbers file."));

                    CableNumberHelper cablenumberfile = new CableNumberHelper(workspace);
                    cablenumberfile.PopulateCableFormatMaster(workspace);

                    #endregion

                    setOutputLine(xlate.TR("Finished Project Creation."));
                    // Raised only after every step succeeded, so listeners see the new connection
                    // only for a complete project.
                    workspace.OnCurrentProjectChanged(new WCCurrentProjectChangedEventArgs(workspace.CurrentProjectConnection));
                }
                catch (Exception ex)
                {
                    // Only ex.Message is shown; the exception is not rethrown and no created item
                    // is removed.
                    setOutputLine(xlate.TR("An error has occurred during Project Creation.\r\n"));
                    setOutputLine(ex.Message);
                }
                finally
                {
                    // Also runs after the early return for a failed server database.
                    wizardControl1.Controls[2].Enabled = true;
                }
            }
        }

        private void setOutputLine(string outputTextLine)
        {
            // Each call adds exactly one line ending in CRLF.
            textBox1.AppendText(outputTextLine + "\r\n");
            textBox1.ScrollToCaret();
            // DoEvents lets the text box repaint while the synchronous work blocks the UI thread;
            // it also handles any other queued input between steps.
            Application.DoEvents();
        }

        private bool CreateDatabase(ProjectLocatorFile projectLocatorFile)
        {
            // The connection targets master, so CREATE DATABASE can run before the project
            // database exists.
            SqlConnection conn = new SqlConnection();
            string myConnectionString = BuildConnectionString();
            conn.ConnectionString = myConnectionString;

            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                // Doubling a closing bracket keeps the name inside the bracket quoting: a]b
                // becomes [a]]b].
                string databaseName = (projectLocatorFile.DatabaseName ?? "").Replace("]", "]]");
                string sqlstatementCreateDB = "USE master CREATE DATABASE " + "[" + databaseName + "]";
                // The first call sits inside the try, so an error other than SqlException here
                // becomes a message box and false.
                if (!ExecuteSqlScript(sqlstatementCreateDB, projectLocatorFile, conn))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // The table script comes from the Reports folder under the common application path.
            string output = ApplicationPaths.GetCommonAldaVioFolderPath(AldaVioVersionNumber.NorviLix) + @"\Reports\CreateTables.sql";
            TextReader reader = new StreamReader(output);
            string AllText = null;

            try
            {
                AllText = reader.ReadToEnd();
                reader.Close();
            }
            catch (Exception)
            {
                setOutputLine(xlate.TR("You did not select an Excel file. Please select your standard Excel checker file."));
                reader.Close();
                return false;
            }

            // Every occurrence of TemplateProject in the script is replaced with the database name
            // as typed, without the bracket escaping used above.
            AllText = AllText.Replace("TemplateProject", projectLocatorFile.DatabaseName);
            // Removing the GO separators turns the script into one batch, because SqlCommand
            // cannot run GO; for example "CREATE TABLE A ...\r\nGO\r\nCREATE TABLE B ..." runs as
            // a single command.
            AllText = AllText.Replace("\r\nGO", "");

            // This call is outside any try here, so a non-SQL exception reaches the catch in
            // CreateProject.
            return ExecuteSqlScript(AllText, projectLocatorFile, conn);
        }

        /// <summary>
        /// Makes the local (VistaDB) project database file in the project's Database folder from
        /// the project schema script that ships in the Database support folder.
        /// </summary>
        private void CreateLocalDatabase(string databaseFolder)
        {
            // The file is created in the Database folder under DatabaseFileName, e.g.
            // Database\P1.vdb3.
            string databaseFile = Path.Combine(databaseFolder, projectLocator.DatabaseFileName);
            string script = File.ReadAllText(Path.Combine(AldaVio.CommonPaths.Paths.GetSupportPath("Database"), "CreateProjectDatabase.sql"));
            using (VistaDB.Provider.VistaDBConnection conn = new VistaDB.Provider.VistaDBConnection(VistaDB.DDA.VistaDBEngine.Connections.OpenDDA().CreateDatabase(databaseFile, false, null, 0, 0, false)))
            using (VistaDB.Provider.VistaDBCommand cmd = new VistaDB.Provider.VistaDBCommand(script, conn))
            {
                // The whole schema script runs as one command; the using blocks dispose the
                // command and connection even when it throws.
                cmd.ExecuteNonQuery();
            }
            setOutputLine(xlate.TR("Created local Project Database: ") + databaseFile);
        }

        /// <summary>
        /// Connection to the server's master database with the wizard's server, user and password.
        /// </summary>
        private string BuildConnectionString()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = txtDBDataSource.Text;
            builder.InitialCatalog = "master";
            // With integrated security no user name or password is set.
            builder.IntegratedSecurity = cbDBInfo.Checked;
            if (!cbDBInfo.Checked)
            {
                builder.UserID = txtDBUser.Text;
                builder.Password = txtDBPass.Text;
            }
            return builder.ConnectionString;
        }

        /// <summary>
        /// Runs one batch on the connection; a SQL error is shown and gives false.
        /// </summary>
        private bool ExecuteSqlScript(string sql, ProjectLocatorFile projectLocatorFile, SqlConnection conn)
        {
            // The connection is opened only if it is not already open, so both calls from
            // CreateDatabase can share it.
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            // The command is kept in the command field rather than a local.
            command = new SqlCommand(sql, conn);
            try
            {
                command.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                setOutputLine(ex.Message);
                return false;
            }
            return true;
        }

        private void InitializeConstants()
        {
            // Creates the list only on first use; a list that already exists is kept with its
            // contents.
            if (existingNames == null)
            {
                existingNames = new List<string>();
            }
        }

        private static string CleanFileName(string fileName)
        {
            // Every occurrence of each character in Path.GetInvalidPathChars is removed, not
            // replaced.
            foreach (char c in Path.GetInvalidPathChars())
            {
                fileName = fileName.Replace(c.ToString(), "");
            }
            return fileName;
        }

        #endregion Private Methods 

        #region Event Handlers (2) 

        private void txtDBName_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the database name field moves focus to the project name field.
            txtProjectName.Focus();
        }

        private void cbUseWindowsAuthentication_CheckedChanged(object sender, EventArgs e)
        {

        }

        #endregion Event Handlers 
    }
}
