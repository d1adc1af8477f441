/*
 * Runs a DevExpress wizard that packages the current project, optionally into a chosen zip path
 * and with a chosen date. The constructor fills the path box from the workspace's project path.
 * Load attaches the page-changing handler, which checks the options page when moving forward: it
 * asks before creating a missing target folder and rejects empty or past dates. Checkbox handlers
 * enable or disable the editors that depend on them. The first Finish click runs SetUp, and a
 * later click closes the form once packageComplete is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.ProjectFileFunctions;
using AldaVio.Translation;
using System.IO;

namespace AldaVio
{
    public partial class frmPackUp : DevExpress.XtraEditors.XtraForm
    {
        public frmPackUp(Workspace ws)
        {
            InitializeComponent();
            workspace = ws;
            this.Text = xlate.TR("Pack Up Wizard");
            txtFolder.Text = ws.CurrentProjectLocation.ProjectPath ;
        }
        
        private void frmPackUp_Load(object sender, EventArgs e)
        {
            // Every options-page check depends on this subscription. Without it, Next would
            // advance with no checks.
            wizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(wizardControl_SelectedPageChanging);
            lblWelcome.Text = xlate.TR("The next step will close any open project, the package may take several minutes to complete!");
        }

        private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            switch (e.Direction)
            {
                case DevExpress.XtraWizard.Direction.Forward:
                    // Only a forward move off the options page is checked. Back moves and other
                    // pages pass through.
                    if (e.PrevPage == optionsPage)
                    {
                        // With no braces, the if/else-if chain below belongs to this checkbox.
                        // Each break leaves the switch, so the date checks are skipped once a
                        // folder error is set.
                        if (chkEnableFolder.Checked)
                            if (String.IsNullOrEmpty(txtFolder.Text))
                            {
                                e.Cancel = true;
                                errorProvider.SetError(txtFolder, xlate.TR("Package location may not be empty!"));
                                break;
                            }
                            else if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(txtFolder.Text))))
                            {
                                if (DialogResult.No == XtraMessageBox.Show(xlate.TR("The specified path does not exist! Would you like to create it?"), xlate.TR("Create Directory"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    e.Cancel = true;
                                    errorProvider.SetError(txtFolder, xlate.TR("The specified path does not exist!  Press \"Browse\" to set the proper path."));
                                    break;
                                }
                                // Answering Yes creates the parent folder and lets the page
                                // advance.
                                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(txtFolder.Text)));
                            }
                            else
                                errorProvider.ClearErrors();

                        if (chkEnableDate.Checked)
                        {
                            if (String.IsNullOrEmpty(dateEdit.Text))
                            {
                                errorProvider.SetError(dateEdit, xlate.TR("Date may not be empty!"));
                                e.Cancel = true;
                                break;
                            }
                            // Non-empty text is taken to mean EditValue holds a DateTime. Only the
                            // date parts are compared, so today passes and yesterday is rejected.
                            DateTime date = (DateTime)dateEdit.EditValue;
                            if (date.Date < DateTime.Now.Date)
                            {
                                errorProvider.SetError(dateEdit, xlate.TR("Date is out of range!"));
                                e.Cancel = true;
                            }
                            else
                            {                  
                                errorProvider.ClearErrors();
                            }
                        }
                        else
                            errorProvider.ClearErrors();
                    }
                    break;
            }
        }

        private void wizardControl_CancelClick(object sender, CancelEventArgs e)
        {
            this.Close();
        }

        private void packageLocationBtn_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis:
                    {
                        // The open dialog is used to choose a save target. Turning off the
                        // existence and name checks allows a zip file that does not exist yet.
                        OpenFileDialog ofd = new OpenFileDialog();
                        ofd.AddExtension = false;
                        ofd.CheckFileExists = false;
                        ofd.ValidateNames = false;
                        ofd.CheckPathExists = false;
                        ofd.RestoreDirectory = true;
                        ofd.FileName = workspace.CurrentProjectLocation.ProjectPath;
                        ofd.DefaultExt = "Zip Archives (*.zip) |*.zip";
                        ofd.Filter = "Zip Archives (*.zip) |*.zip";
                        // Cancelling leaves the current path text unchanged.
                        if (ofd.ShowDialog() == DialogResult.Cancel) return;
                            txtFolder.Text = ofd.FileName;
                        break;
                    }
            }
        }

        private void useLocation_CheckedChanged(object sender, EventArgs e)
        {
            // chkOption is enabled only while a custom folder is in use.
            txtFolder.Enabled = chkEnableFolder.Checked;
            chkOption.Enabled = chkEnableFolder.Checked;
            if (chkEnableFolder.Checked)
            {
                String path = workspace.CurrentProjectLocation.ProjectPath;
                // For example, ProjectPath C:\Work and ProjectName Alpha give
                // C:\Work\Alpha_Update.zip. Unchecking clears the text, and the folder checks are
                // then skipped.
                txtFolder.Text = path + @"\" + workspace.CurrentProjectLocation.ProjectName + "_Update.zip";
            }
            else
                txtFolder.Text = null;
        }

        private void customDateRadio_CheckedChanged(object sender, EventArgs e)
        {
            // The date editor is enabled only while its checkbox is checked, and the forward check
            // reads it only then.
            dateEdit.Enabled = chkEnableDate.Checked;
        }

        private void wizardControl_FinishClick(object sender, CancelEventArgs e)
        {
            // A Finish click after packaging closes the form instead of packaging again.
            if (packageComplete)
            {
                this.Close();
                return;
            }

            optionsPage.Text = xlate.TR("Creating Package...");
            // Child control 2 is disabled while SetUp runs on the UI thread, so it cannot be used
            // until packaging returns. The page text reports progress before and after.
            wizardControl.Controls[2].Enabled = false;
            SetUp();
            wizardControl.Controls[2].Enabled = true;
            optionsPage.Text = xlate.TR("Package Complete...");
        }

    }
}
