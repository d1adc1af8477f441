/*
 * Converts an old project into a new one for the wizard form, with the shared state kept in
 * private fields. The constructor fills newLocatorFile from the workspace SQL settings.
 * ImportOldProject saves that file, hands the old project file to the workspace importer, then
 * builds a locator file from the local database and registers its connection. AddConnection,
 * RemoveConnection and ResetProjectWizard all find a connection by the same "ProjectName
 * (DatabasePath)" name, so that format must stay the same in all three. SaveProject then writes a
 * project info row and an account info row through the workspace data access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using QWhale.Common;
using AldaVio.Interfaces;
using QWhale.Editor;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;
using AldaVio.Translation;
using AldaVio.ProjectFile;
using AldaVio.ProjectFileFunctions;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using QWhale.Syntax;
using VectorDraw.Generics;
using VectorDraw.Professional;
using AldaVio.OldProject.DAL;
using VectorDraw.Professional.vdObjects;
using DevExpress.XtraWizard;
using DevExpress.XtraNavBar;


namespace AldaVio
{
    public partial class frmConvertProjectWizard : XtraForm
    {
        #region Fields (14)

        private bool configure = true;
        private bool dialogResult = true;
        /// <summary>
        /// When true, ResetProjectWizard deletes the new locator file and its registered connection
        /// before it clears this flag.
        /// </summary>
        private bool fileConnection = false;
        private string filename = null;
        private DateTime modified;
        /// <summary>
        /// Settings for the project being created: filled in the constructor, saved as a locator
        /// file by ImportOldProject and reopened by ResetProjectWizard.
        /// </summary>
        private ProjectLocatorFile newLocatorFile;
        private string oldProjectExtractPath = null;
        /// <summary>
        /// The old project path. ImportOldProject appends "|name|name" to it before passing it to
        /// the importer, and SaveProject writes it into the project description.
        /// </summary>
        private string oldProjectFileName = null;
        private ProjectLocatorFile oldProjectLocatorFile;
        private string projectExtractPath = null;
        private string projectFileName = null;
        /// <summary>
        /// Stays null until ImportOldProject gets a locator file back from the local database, so
        /// the ProjectLocatorFile property is null after an aborted import.
        /// </summary>
        private ProjectLocatorFile projectLocatorFile;
        private string projectName = null;
        private bool writeIn = true;

        #endregion Fields
        #region Properties (4)

        public string FileName
        {
            get { return filename; }
        }

        public bool FileConnectionExists
        {
            get { return fileConnection; }
        }

        public ProjectLocatorFile ProjectLocatorFile
        {
            get { return projectLocatorFile; }
        }

        public string ProjectName
        {
            get { return projectName; }
        }

        #endregion Properties

        #region Constructors (1)

        public frmConvertProjectWizard()
        {
            InitializeComponent();
            // The handlers are attached after InitializeComponent because wizardControl1 does not
            // exist before that call.
            wizardControl1.CancelClick += new CancelEventHandler(wcWizardControl_CancelClick);
            wizardControl1.SelectedPageChanging += new WizardPageChangingEventHandler(wcWizardControlFirstPage_PageChanging);

            this.Icon = (Icon)ProjectWizardGlobals.Workspace.ProgramIcon;

            newLocatorFile = new ProjectLocatorFile();
                        
            // The default location is the application settings directory, and the same value goes
            // to both the text box and the locator file.
            txtNewProjectDatabaseLocation.Text = newLocatorFile.DatabasePath = GetDefaultNewProjectDirectory();

            newLocatorFile.DatabaseHost = ProjectWizardGlobals.Workspace.SQLServerName;
            // A null or empty configured server name falls back to this machine's name.
            if (string.IsNullOrEmpty(newLocatorFile.DatabaseHost))
                newLocatorFile.DatabaseHost = Environment.MachineName;
            newLocatorFile.UseWindowsSecurity = ProjectWizardGlobals.Workspace.SQLServerUsesWindowsSecurity;
            newLocatorFile.DatabaseUser = ProjectWizardGlobals.Workspace.SQLServerUserName;
            newLocatorFile.DatabasePassword = ProjectWizardGlobals.Workspace.SQLServerPassword;
        }
        #endregion Constructors

        #region Methods

        #region Internal Methods (2)

        /// <summary>
        /// Registers an EntitySpaces connection named "ProjectName (DatabasePath)", for example
        /// "Plant (C:\Data)". Its connection string is built from the database path alone.
        /// RemoveConnection and ResetProjectWizard look the entry up by this same name.
        /// </summary>
        internal void AddConnection(ProjectLocatorFile lf)
        {
            esConfigSettings sett = esConfigSettings.ConnectionInfo;
            string connname = lf.ProjectName + " (" + lf.DatabasePath + ")";

            esConnectionElement e = new esConnectionElement();
            e.Name = connname;
            e.Provider = "MyGeneration.dOOdads.SqlClientProvider";
            e.ProviderClass = "EntitySpaces.SqlClientProvider.SqlClientProvider, EntitySpaces.SqlClientProvider";
            e.ProviderMetadataKey = @"esDefault";
            e.SqlAccessType = esSqlAccessType.DynamicSQL;
            e.ConnectionString =
                SettingsUtilities.GetProjectDatabaseConnectionString(lf.DatabasePath);

            sett.Connections.Add(e);
        }

        internal void RemoveConnection(ProjectLocatorFile lf)
        {
            esConfigSettings sett = esConfigSettings.ConnectionInfo;
            string connname = lf.ProjectName + " (" + lf.DatabasePath + ")";

            // Removal is by name only, so it finds the entry only if ProjectName and DatabasePath
            // have not changed since AddConnection ran.
            sett.Connections.Remove(connname);
        }

        #endregion Internal Methods

        #region Private Methods (4)

        private string GetDefaultNewProjectDirectory()
        {
            string applicationsettinsglocation =
                ApplicationPaths.AppSettingsDir;

            return applicationsettinsglocation;
        }

        private void ImportOldProject()
        {
            bool cancel = false;

            this.lblProgressStatus.Text = "Determining Old Project File Adress ...";

            this.Refresh();

            overAllProgress.Visible = true;    //设置全局进度条显示
            overAllProgress.Dock = DockStyle.Fill;
            overAllProgress.BringToFront();
            overAllProgress.Update();

            // label1 is stretched over the page and brought to the front, like the progress bar,
            // while the import runs.
            label1.Visible = true;
            label1.Dock = DockStyle.Fill;
            label1.BringToFront();
            label1.Update();

            // The importer's globals are cleared and pointed at the current workspace before the
            // import reads them.
            ProjectImporter.ProjectWizardGlobals.Clear();
            ProjectImporter.ProjectWizardGlobals.Workspace = AldaVio.Workspace.Current;

            // The importer takes one string of the form "path|name|name". For example,
            // "C:\Old\a.prj" with project name "Plant" becomes "C:\Old\a.prj|Plant|Plant". The log
            // lines below keep only the text before the first "|", which shows the path alone.
            oldProjectFileName += "|" + this.ProjectName + "|" + this.ProjectName;
            if (newLocatorFile != null)
                newLocatorFile.Save(Path.Combine(this.ProjectName, this.ProjectName + ApplicationSpecifics.ProjectFileExtension));

            this.txtStatus.AppendText(DateTime.Now.ToString() + " - Importing Old Project \"" + this.ProjectName + "\" From File \"" + this.oldProjectFileName.Substring(0, this.oldProjectFileName.IndexOf("|")) + "\"..." + Environment.NewLine);
            this.xlate1.WriteToConsole("Importing Old Project Data From \"" + this.oldProjectFileName.Substring(0, this.oldProjectFileName.IndexOf("|")) + "\"");
            try
            {
                cancel = AldaVio.Workspace.Current.ImportProjectFromFile(oldProjectFileName);  //开始转换工程
            }
            catch (Exception ex)
            {
                throw new Exception("Import failed.", ex);
            }

            // A false result from the importer is treated as a failure. The log records the abort,
            // and the method returns before any locator file is built.
            if (!cancel)
            {
                overAllProgress.Visible = false;
                label1.Visible = false;
                this.txtStatus.AppendText(DateTime.Now.ToString() + " - ERROR During Import Operation. Import Aborted." + Environment.NewLine);
                this.xlate1.WriteToConsole("Error: Could Not Finish Import");
                this.Refresh();
                return;
            }
            else
            {
                overAllProgress.Visible = false;
                label1.Visible = false;
            }

            this.lblProgressStatus.Text = "Creating LocatorFile ...";
            this.Refresh();

            this.txtStatus.AppendText(DateTime.Now.ToString() + " - Creating Locator File ..." + Environment.NewLine);
            this.xlate1.WriteToConsole("Creating Locator File");

            ProjectLocatorFile plFile = null;
            try
            {
                plFile = AldaVio.Workspace.Current.GetProjectLocatorFileFromLocalDBForDevEnvironment();
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to Create Project Locator File", ex);
            }

            // If a locator file came back, its connection is registered before the file is saved.
            // If none came back, the form closes and the locator file saved at the start of the
            // import is deleted.
            if (plFile != null)
            {
                try
                {
                    //Add Connection Strings
                    AddConnection(plFile);

                    //Save File
                    plFile.Save(plFile);
                }
                catch { throw; }
            }
            else
            {
                this.txtStatus.AppendText(DateTime.Now.ToString() + " - ERROR During Locator File Creation Operation. Import Aborted." + Environment.NewLine);
                this.xlate1.WriteToConsole("Error: Could Not Create Locator File");
                this.Refresh();
                this.Close();

                if (File.Exists(Path.Combine(this.ProjectName, this.ProjectName + ApplicationSpecifics.ProjectFileExtension)))
                { File.Delete(Path.Combine(this.ProjectName, this.ProjectName + ApplicationSpecifics.ProjectFileExtension)); }

                return;
            }
            this.Refresh();

            this.projectLocatorFile = plFile;

            // Folder for exports: <user data directory>\Projects\<ProjectName>\Wirelists\Google
            // Earth Export.
            this.projectExtractPath = Path.Combine(AldaVio.Workspace.Current.GetUserDataDirectory(),
                        Path.Combine("Projects",
                            Path.Combine(plFile.ProjectName,
                            Path.Combine("Wirelists", "Google Earth Export"))));
        }

        /// <summary>
        /// Removes a previously recorded connection if there is one, closes the active project,
        /// reopens the workspace on newLocatorFile and checks that its database file exists.
        /// </summary>
        private void ResetProjectWizard()
        {
            if (fileConnection)
            {
                ProjectLocatorFile lf = newLocatorFile;

                if (File.Exists(lf.ProjectNameAndLocatorFilename))
                    File.Delete(lf.ProjectNameAndLocatorFilename);

                esConfigSettings sett = esConfigSettings.ConnectionInfo;
                string connname = lf.ProjectName + " (" + lf.DatabasePath + ")";
                sett.Connections.Remove(connname);
            }

            fileConnection = false;
            filename = null;

            // Errors from closing the active project are swallowed, so the reopen below still
            // runs.
            try
            {
                Commands.CloseActiveProjectEx(AldaVio.Workspace.Current, false); //关闭已打开的项目

                this.Refresh();
                Application.DoEvents();
            }
            catch (Exception)
            {
            }

            Commands.OpenProject(AldaVio.Workspace.Current, newLocatorFile);
            // The database file name is tried as given first, then under DatabasePath. If the name
            // is rooted, Path.Combine returns it unchanged. An exception is thrown only when
            // neither path exists.
            if (!File.Exists(newLocatorFile.DatabaseFileName))
            {
                string databasepath = newLocatorFile.DatabasePath;
                string filesystemdatabase = Path.Combine(databasepath, newLocatorFile.DatabaseFileName);

                if (!File.Exists(filesystemdatabase))
                {
                    throw new Exception("Database Could not be created");
                }
            }
        }

        /// <summary>
        /// Appends a project info row that names the source file, then an account info row whose
        /// revision count is one more than the number of loaded revisions.
        /// </summary>
        private void SaveProject()
        {
            DataAccess local = AldaVio.Workspace.Current.DataAccess;

            try
            {
                local.ProjectInfoCollection.LoadAll();   //加载项目记录到相应对象

                esProjectInfo projectinfo = local.ProjectInfoCollection.AddNew();

                projectinfo.Description = "Data Imported From Project File " + this.oldProjectFileName;

                local.ProjectInfoCollection.Save(); //将对象更新至数据库

                local.AccountInfoCollection.LoadAll();    //加载帐户或其他详细信息

                esAccountInfo accountinfo =
                    local.AccountInfoCollection.AddNew();

                // For example, 3 revision records give a revision count of 4.
                accountinfo.ProjectRevisionCount = local.ProjectRevisionsCollections.Count + 1;

                accountinfo.CreatedOn = DateTime.Now;

                accountinfo.ModifiedOn = DateTime.Now;
            }
            catch (Exception ex)
            {
                throw new Exception("Databse Insert Operation Failed", ex);
            }
            // This save sits outside the try block, so its failures reach the caller unwrapped
            // rather than as "Databse Insert Operation Failed".
            local.AccountInfoCollection.Save();
        }
        #endregion Private Methods

        #endregion
    }
}
