/*
 * A wizard form collects a project name and a folder, checks both, and then saves from a timer
 * tick. The constructor stores the workspace and wires the wizard events, the validation rules and
 * the folder button. A forward move off the first page validates both editors. If they pass, it
 * starts the timer, whose tick disables it and calls OnSave. ShowStatus writes formatted messages
 * into a text box.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraWizard;
using AldaVio.CustomDXValidationRules;
using AldaVio.Properties;

namespace AldaVio
{
    public partial class frmSaveProjectAsWizard : XtraForm
    {
        public frmSaveProjectAsWizard(Workspace ws)
        {
            this.InitializeComponent();
            // The page-changing handler must be attached here because it is the only place that
            // starts the timer.
            this.wizardControl1.SelectedPageChanging += new WizardPageChangingEventHandler(this.OnWizardSelectedPageChanging);
            this.wizardControl1.CancelClick += new System.ComponentModel.CancelEventHandler(this.OnWizardCancelClick);
            // Finish and Cancel both just close the form without setting Cancel.
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.OnWizardFinishClick);
            this.workspace = ws;
            this.SetupValidation();
            this.btnEditPath.ButtonClick += new ButtonPressedEventHandler(this.OnFolderButtonClick);
            this.Icon = Resources.newicon;
        }

        private void OnWizardFinishClick(object sender, System.ComponentModel.CancelEventArgs e) => this.Close();

        private void OnWizardCancelClick(object sender, System.ComponentModel.CancelEventArgs e) => this.Close();

        private void OnWizardSelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // Only a forward move away from this page enables the control. Going back, or leaving
            // any other page, leaves its state unchanged. A name or folder that breaks its rule
            // keeps the user on the page.
            if (e.PrevPage != this.wizardPage1 || e.Direction != Direction.Forward)
                return;
            if (!this.dxValidationProvider1.Validate())
            {
                e.Page = this.wizardPage1;
                return;
            }
            // The timer fires from the message loop, so OnSave runs only after the page change has
            // completed.
            this.timer1.Enabled = true;
        }

        private void SetupValidation()
        {
            // Each editor gets its own rule object with error text from the string table, and
            // Validate checks both together.
            NotEmptyNoIllegalPathAndFileChars noIllegalPathAndFileChars = new NotEmptyNoIllegalPathAndFileChars();
            noIllegalPathAndFileChars.ErrorText = StringProtection.StringTable.Get(82246);
            NotEmptyNoIllegalPathCharsMustExist pathCharsMustExist = new NotEmptyNoIllegalPathCharsMustExist();
            pathCharsMustExist.ErrorText = StringProtection.StringTable.Get(82390);
            this.dxValidationProvider1.SetValidationRule(this.txtProjectName, noIllegalPathAndFileChars);
            this.dxValidationProvider1.SetValidationRule(this.btnEditPath, pathCharsMustExist);
        }

        private void OnFolderButtonClick(object sender, ButtonPressedEventArgs e)
        {
            FolderBrowserDialog browserDialog = new FolderBrowserDialog();
            // If the dialog is cancelled, the folder already typed stays unchanged.
            if (browserDialog.ShowDialog() != DialogResult.OK)
                return;
            this.btnEditPath.Text = browserDialog.SelectedPath;
        }

        private void ShowStatus(string message)
        {
            // The message is a format string whose placeholder is filled with a string-table
            // entry, and Refresh repaints at once instead of waiting for the message loop.
            this.textBox1.Text = string.Format(message, (object) StringProtection.StringTable.Get(82462));
            this.textBox1.Refresh();
        }

        private void ShowStatus(string message, bool append)
        {
            // This replaces the whole text, like the other overload, but uses a different table
            // entry as the argument.
            this.textBox1.Text = string.Format(message, (object) StringProtection.StringTable.Get(82468));
            this.textBox1.Refresh();
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            // Disabling the timer first means OnSave runs once per forward move, not on every
            // interval.
            this.timer1.Enabled = false;
            this.OnSave();
        }
    }
}
