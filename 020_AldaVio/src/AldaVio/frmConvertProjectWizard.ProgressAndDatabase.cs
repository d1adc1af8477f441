/*
 * Handles the database and progress side of a project conversion wizard form. Backup and
 * configuration operations report progress here, which drives two progress bars and a log. The
 * form also builds SQL Server connection strings, creates the project database and checks that the
 * database can be reached. Connection strings come either from a project locator file or from the
 * server, user and password fields on the form. Every SQL statement runs through PerformQuery,
 * which reopens the connection it is given before each command. On load, the form fills its server
 * fields from application settings and looks for an existing local project.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraWizard;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.Utils;

using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;
using AldaVio.CommonPaths;
using AldaVio.OldProject.DAL;

namespace AldaVio
{
    public partial class frmConvertProjectWizard : XtraForm
    {
        private void _backup_progress(object sender, ProgressEventArgs e)
        {
            // An update whose value is above its maximum is dropped, so the bar never goes out of
            // range; for example, val 12 with max 10 changes nothing.
            if (e.val > e.max)
                return;
            overAllProgress.Properties.Maximum = e.max;
            overAllProgress.EditValue = e.val;
            overAllProgress.Refresh();
            if (!string.IsNullOrEmpty(e.message))
                wcLog(e.message);
            // DoEvents lets the form repaint and handle input while the caller keeps the UI thread
            // busy with long work.
            Application.DoEvents();
        }

        /// <summary>
        /// This overload handles the DAL progress event, whose max and message need casts; it logs
        /// the message even when it is empty, unlike the overload above.
        /// </summary>
        private void _backup_progress(object sender, DALProgressEventArgs e)
        {
            if (e.val > e.max)
                return;
            this.overAllProgress.Properties.Maximum = (int)e.max;
            overAllProgress.EditValue = e.val;
            overAllProgress.Refresh();
            wcLog((string)e.message);
            Application.DoEvents();
        }

        /// <summary>
        /// Configuration progress drives the file I/O bar instead of the overall bar and writes
        /// nothing to the log.
        /// </summary>
        private void _config_progress(object sender, DALProgressEventArgs e)
        {
            if (e.val > e.max)
                return;
            ((DevExpress.XtraEditors.Repository.RepositoryItemProgressBar)this.wcProgresspbFileIO.Properties).Maximum = (int)e.max;
            wcProgresspbFileIO.EditValue = e.val;
            wcProgresspbFileIO.Refresh();
            Application.DoEvents();
        }

        private void copyProjectLocatorFile(string destination, ProjectFileFunctions.ProjectLocatorFile file)
        {
            // The target path comes only from the locator's ProjectPath and FileName, and any
            // existing file there is overwritten by the wizard's support copy.
            File.Copy(Path.Combine(AldaVio.CommonPaths.Paths.GetSupportPath("Wizards"), "ConvertSettingsFile.xml"), Path.Combine(file.ProjectPath, file.FileName), true);
        }

        private string getConnectionString(ProjectFileFunctions.ProjectLocatorFile file)
        { return getConnectionString(file, file.DatabaseName); }

        private string getConnectionString(ProjectFileFunctions.ProjectLocatorFile file, string databaseName)
        {
            // With UseWindowsSecurity set, the locator's own password is ignored and the fixed
            // default is used for its user name.
            return string.Format("server={0};", file.DatabaseHost)
                + string.Format("database={0};", databaseName)
                + string.Format(file.UseWindowsSecurity ? "User ID={0};Password=<default password>" : "User ID={0};Password={1}", file.DatabaseUser, file.DatabasePassword);
        }

        /// <summary>
        /// The SELECT 1 probe proves that the locator's credentials can open the project database;
        /// any exception is shown to the user and gives false.
        /// </summary>
        private bool ConnectToLocalProjectDatabase(ProjectFileFunctions.ProjectLocatorFile file)
        {
            SqlConnection connection = new SqlConnection();
            string connetionString;

            connetionString = getConnectionString(file);
            connection.ConnectionString = connetionString;

            try
            {
                string txt;

                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                txt = "SELECT 1";

                PerformQuery(txt, file, connection);

                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        private bool ConnectToProjectDatabase(ProjectFileFunctions.ProjectLocatorFile file)
        {
            SqlConnection connection = new SqlConnection();
            string connectionString;
            string query;
            string scriptPath;
            string script;
            TextReader reader;

            // This connects to master because the project database does not exist until the CREATE
            // DATABASE below succeeds.
            connectionString = string.Format("server={0};", txtServerName.Text)
                + "database=master;"
                + string.Format(chkUseWindowsSecurity.Checked ? "User ID={0};Password=<default password>" : "User ID={0};Password={1}", txtUserName.Text, txtPassword.Text);
            connection.ConnectionString = connectionString;

            try
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                query = string.Format("CREATE DATABASE {0}", file.DatabaseName);

                if (!PerformQuery(query, file, connection))
                    return false;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // The creation script is read from the support folder named after the NorviLix version
            // value; a read failure is logged and ends with false.
            scriptPath = Path.Combine(AldaVio.CommonPaths.Paths.GetSupportPath(AldaVioVersionNumber.NorviLix.ToString()), "CreateProjectDatabase.sql");
            reader = new StreamReader(scriptPath);
            try
            {
                script = reader.ReadToEnd();
                reader.Close();
            }
            catch (Exception)
            {
                wcLog(AldaVio.Translation.xlate.TR("The database script could not be read."));
                reader.Close();
                return false;
            }

            script = script.Replace("<DatabaseName>", file.DatabaseName);
            // GO is a batch separator understood by client tools, not by SQL Server, so it is
            // stripped and the script is sent as one batch; only GO followed by CRLF is removed.
            script = script.Replace("GO\r\n", "");

            // The connection opened above is reused, and PerformQuery closes and reopens it before
            // running the script.
            return PerformQuery(script, file, connection);
        }

        private bool PerformQuery(string query, ProjectFileFunctions.ProjectLocatorFile file, SqlConnection connection)
        {
            SqlCommand command;

            // Closing first means each command starts on a freshly opened connection, whatever
            // state the caller left it in.
            if (connection.State == ConnectionState.Open)
            {
                connection.Close();
            }
            // Only SqlException from running the command is caught here; an exception from Open
            // goes up to the caller.
            connection.Open();

            command = new SqlCommand(query, connection);
            try
            {
                command.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                XtraMessageBox.Show(this, ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This only checks that master can be opened with the credentials typed into the form; any
        /// exception gives false without a message.
        /// </summary>
        private bool CheckForDatabaseConnection(ProjectFileFunctions.ProjectLocatorFile file)
        {
            SqlConnection connection = new SqlConnection();
            string connetionString;
            bool result;

            connetionString = string.Format("server={0};", txtServerName.Text)
                + "database=master;"
                + string.Format(chkUseWindowsSecurity.Checked ? "User ID={0};Password=<default password>" : "User ID={0};Password={1}", txtUserName.Text, txtPassword.Text);
            connection.ConnectionString = connetionString;

            try
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        private bool CheckForTableExistance()
        {
            // The rows are loaded through the connection entry named by NewConnEntry, and the
            // first row's project name fills the wizard field.
            TblLocalProjectCollection projects = new TblLocalProjectCollection();

            projects.es.Connection.Name = NewConnEntry.Name;

            if (!projects.LoadAll())
                return false;

            wcNewProjectName.Text = projects[0].ProjectName;
            wcBrowseOldProjectFolder.Text = PathToOldProjectFile;

            return true;
        }

        private void frmConvertProjectWizard_Load(object sender, EventArgs e)
        {
            string useDefaultPasswordSetting;
            bool useDefaultPassword;

            // A missing local project only produces a message; loading still goes on to fill the
            // server fields.
            if (!CheckForTableExistance())
            {
                XtraMessageBox.Show(this, AldaVio.Translation.xlate.TR("No local project could be found."));
            }

            txtServerName.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "LocalServerName", "(local)");
            txtUserName.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "LocalServerUserName", "");
            txtPassword.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "LocalServerPassword", "");

            // This setting defaults to true; if its text does not parse, TryParse leaves false, so
            // the Windows security box is left unchecked.
            useDefaultPasswordSetting = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "UseNewSAPassword", bool.TrueString);
            useDefaultPassword = false;
            bool.TryParse(useDefaultPasswordSetting, out useDefaultPassword);

            chkUseWindowsSecurity.Checked = useDefaultPassword;
        }
    }
}
