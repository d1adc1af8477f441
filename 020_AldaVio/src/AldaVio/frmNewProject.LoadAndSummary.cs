/*
 * Fills the new-project form from saved application settings when it loads, and writes a
 * translated text summary of the entered values into txtSummary. The load handler reads each
 * setting with a fallback default. UpdateSummary reads only the current control values, so it
 * shows whatever the load step or the user last set. chkIsDemo decides whether the summary
 * describes a local database file or server and authentication details.
 */
using System;
using System.Text;
using DevExpress.XtraEditors;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmNewProject : XtraForm
    {
        // load the last used new-project settings into the form
        private void frmNewProject_Load(object sender, EventArgs e)
        {
            // An empty default means a missing setting yields empty text, which the next check
            // replaces.
            txtProjectFolder.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "NewProject_Location", "");
            if (string.IsNullOrEmpty(txtProjectFolder.Text))
            {
                // SpecialFolder.Personal is the user's Documents folder, used when no location was
                // saved.
                txtProjectFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            // With no saved server, the local machine name is offered.
            txtDBDataSource.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "NewProject_WindowsAuthServerName",
                System.Environment.MachineName);
            txtDBPass.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "NewProject_WindowsAuthUser", "");
            txtDBUser.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "NewProject_SQLAuthPassword", "");

            // The TrueString default makes a missing setting check the box on first use.
            string szValue = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "NewProject_WindowsAuth", bool.TrueString);
            bool bShouldSave = false;
            // TryParse ignores case but sets false for any other text, such as "yes" or "1".
            bool.TryParse(szValue, out bShouldSave);
            cbUseWindowsAuthentication.Checked = bShouldSave;

            string szOKPasswordPolicy = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "NewProject_OKPasswordPolicy",
                    false.ToString());
            bool bOKPasswordPolicy = false;
            bool.TryParse(szOKPasswordPolicy, out bOKPasswordPolicy);
            chkCustomProDocLoc.Checked = bOKPasswordPolicy;
        }

        // build the summary of the new project parameters
        private void UpdateSummary()
        {
            StringBuilder szSummary = new StringBuilder();
            szSummary.Append(xlate.TR("New project will be created with the following parameters:"));
            szSummary.AppendLine();
            szSummary.AppendLine();
            szSummary.Append(xlate.TR("Project name") + ": " + txtProjectName.Text);
            szSummary.AppendLine(xlate.TR("Description") + ": " + txtDescription.Text);
            szSummary.AppendLine(xlate.TR("Location") + ": " + txtProjectFolder.Text);

            // The demo branch leaves out server and credential lines entirely.
            if (chkIsDemo.Checked)
            {
                szSummary.AppendLine(xlate.TR("Project data will be stored in a local database file."));
            }
            else
            {
                szSummary.AppendLine(xlate.TR("Server") + ": " + txtDBDataSource.Text);
                szSummary.Append(xlate.TR("Import project") + ": " + txtPrefix.Text);

                // Only one of the two authentication branches is written, following the checkbox.
                if (cbUseWindowsAuthentication.Checked)
                {
                    szSummary.Append(xlate.TR("With Windows authentication account"));
                }
                else
                {
                    szSummary.Append(xlate.TR("With SQL Server authentication"));
                    szSummary.AppendLine(xlate.TR("With username") + ": " + txtProjectName.Text);
                    szSummary.Append(xlate.TR("and password") + ": " + txtDBUser.Text);
                }
            }

            szSummary.AppendLine();
            szSummary.Append(xlate.TR("Press OK to create the project."));
            // The whole text is rebuilt and replaced on each call, so nothing from an earlier
            // summary carries over.
            txtSummary.Text = szSummary.ToString();
        }
    }
}
