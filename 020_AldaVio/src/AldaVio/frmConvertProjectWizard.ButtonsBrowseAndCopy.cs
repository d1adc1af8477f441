using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using AldaVio.ProjectFileFunctions;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Handlers the designer wires and helpers the other pieces call that stand in none of them,
    /// written from their callers and the controls' captions.
    /// </summary>
    public partial class frmConvertProjectWizard : XtraForm
    {
        // No dashboard control exists in any version of the form: the start-up flag that ConvertProject sets
        // once the cable numbers are rebuilt is kept here.
        private readonly ConversionDashboard dashboard1 = new ConversionDashboard();

        private sealed class ConversionDashboard
        {
            public bool bStartingup;
        }

        private void XLate()
        {
            xlate.xLateForm(this);
        }

        /// <summary>
        /// Retry Connection tests the server login, Start Import starts the conversion (as leaving
        /// the settings page does), Clear empties the log.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            if (sender == btnRetryConnect)
            {
                if (!CheckForDatabaseConnection(null))
                    XtraMessageBox.Show(this, xlate.TR("The database server could not be reached."), Text);
            }
            else if (sender == btnTestConnection)
            {
                wizardPage3.AllowFinish = false;
                wcConversionTimer.Enabled = true;
            }
            else if (sender == btnClearLog)
            {
                txtStatus.Clear();
            }
        }

        // The folder buttons of the database path and project save location boxes.
        private void OnButtonClick(object sender, ButtonPressedEventArgs e)
        {
            BrowseFolderInto((ButtonEdit)sender);
        }

        // "Use Default" boxes: the path box under each is edited only when the default is off;
        // the server settings apply only to a database that is not at the default path.
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if (sender == chkDefaultDatabasePath)
            {
                txtDefaultDatabasePath.Enabled = !chkDefaultDatabasePath.Checked;
                txtServerName.Enabled = !chkDefaultDatabasePath.Checked;
            }
            else if (sender == chkDefaultNewDatabasePath)
            {
                txtNewProjectDatabaseLocation.Enabled = !chkDefaultNewDatabasePath.Checked;
            }
        }

        // Enter in the user name or password box retries the connection.
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                OnButtonClick(btnRetryConnect, EventArgs.Empty);
        }

        // A changed login makes a retry worth offering.
        private void OnTextChanged(object sender, EventArgs e)
        {
            btnRetryConnect.Enabled = true;
        }

        private void btnSelectProjectNetworkLocation_Click(object sender, EventArgs e)
        {
            BrowseFolderInto(txtNewProjectDatabaseLocation);
        }

        private void btnSelectOldProjectDatabaseLocation1_Click(object sender, EventArgs e)
        {
            BrowseFolderInto(wcBrowseOldProjectFolder);
            PathToOldProjectFile = wcBrowseOldProjectFolder.Text;
        }

        private void BrowseFolderInto(ButtonEdit edit)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog(this) == DialogResult.OK)
                edit.Text = dlg.SelectedPath;
        }

        private bool DefaultValidate()
        {
            return dxValidationProvider1.Validate();
        }

        /// <summary>
        /// True when no project of the entered name stands at the save location yet.
        /// </summary>
        private bool VerifyExistenceOfProjects(ProjectLocatorFile file)
        {
            return !Directory.Exists(Path.Combine(txtNewProjectDatabaseLocation.Text, wcNewProjectName.Text));
        }

        /// <summary>
        /// Copies the old project's files into the new database folder and makes the locator's
        /// database file there from the project schema script, for the import to fill from the
        /// old database (Project.vdb3).
        /// </summary>
        private void CopyProjFiles(string destination, ProjectLocatorFile file)
        {
            Directory.CreateDirectory(destination);
            foreach (string source in Directory.GetFiles(PathToOldProjectFile))
            {
                string target = Path.Combine(destination, Path.GetFileName(source));
                if (!File.Exists(target))
                    File.Copy(source, target);
            }
            string newDatabase = Path.Combine(destination, file.DatabaseFileName);
            if (File.Exists(newDatabase))
                return;
            string script = File.ReadAllText(Path.Combine(AldaVio.CommonPaths.Paths.GetSupportPath("Database"), "CreateProjectDatabase.sql"));
            using (VistaDB.Provider.VistaDBConnection conn = new VistaDB.Provider.VistaDBConnection(VistaDB.DDA.VistaDBEngine.Connections.OpenDDA().CreateDatabase(newDatabase, false, null, 0, 0, false)))
            using (VistaDB.Provider.VistaDBCommand cmd = new VistaDB.Provider.VistaDBCommand(script, conn))
                cmd.ExecuteNonQuery();
        }
    }
}
