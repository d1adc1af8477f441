/*
 * Runs a wizard that brings the rows of a chosen file into the workspace. The user picks a file,
 * and the sheet picker is switched on only for two particular extensions. Moving forward off a
 * page runs that page's step: Processes for the first checked page, mapping checks and then the
 * preview for the second, and a timer for each of the last two. mappingTable links the mapping and
 * preview steps: column 1 of row i holds the target chosen for source column i, which becomes the
 * caption of dtImport column i. A step that returns false cancels the page change, so the user
 * stays on the page to correct the input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit.Export.Rtf;
using System.IO;
using DevExpress.XtraEditors;

namespace AldaVio.ImportTools
{
    public partial class frmImportTool : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set once in the constructor, which also copies the workspace's icon onto the form.
        /// </summary>
        Workspace workspace;
        /// <summary>
        /// Created empty here and filled elsewhere; column 1 of each row is read as the target name
        /// of one source column.
        /// </summary>
        private System.Data.DataTable mappingTable = new System.Data.DataTable();
        private System.Data.DataTable previewTable;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPage1;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.ButtonEdit txtFileName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraWizard.WizardPage wizardPage2;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraGrid.GridControl gridMapping;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraWizard.WizardPage wizardPage3;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraWizard.WizardPage wizardPage4;
        private DevExpress.XtraGrid.GridControl gridPreview;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private System.Windows.Forms.Timer timer2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.ComboBoxEdit cboSheet;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem3;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem5;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem6;

        public frmImportTool(Workspace ws)
        {
            InitializeComponent();
            workspace = ws;
            this.Icon = ws.Icon;
            // The title comes from the string table and is passed through the translation lookup
            // before it is shown.
            this.Text = AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(388806));
        }

        /// <summary>
        /// Presets the file to import (a file given on the command line), with the sheet picker
        /// enabled as for a file picked in the dialog.
        /// </summary>
        public string FileName
        {
            set
            {
                txtFileName.Text = value;
                string extension = Path.GetExtension(value);
                // Both sides are compared in lower case, so the case of the extension does not
                // matter; any other extension disables cboSheet.
                cboSheet.Enabled = extension.ToLower() == StringProtection.StringTable.Get(388900) || extension.ToLower() == StringProtection.StringTable.Get(388912);
            }
        }

        private void txtFileName_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // A new dialog is built on each click, so only the filter index and RestoreDirectory
            // set below carry over; the picker does not remember the last folder on its own.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = StringProtection.StringTable.Get(388832);
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            // On Cancel the earlier file name and sheet picker state are left as they were.
            if (dialog.ShowDialog() == DialogResult.Cancel) return;
            txtFileName.Text = dialog.FileName;
            string extension = Path.GetExtension(txtFileName.Text);
            // Uses the same test as the FileName setter, so a preset file and a picked file enable
            // the sheet picker alike.
            cboSheet.Enabled = extension.ToLower() == StringProtection.StringTable.Get(388900) || extension.ToLower() == StringProtection.StringTable.Get(388912);
        }

        private void wizardControl1_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            // The page being left decides which step runs, not the page being entered.
            string pageName = e.PrevPage.Name;
            if (pageName == null) return;

            if (pageName == StringProtection.StringTable.Get(388924))
            {
                // Going back never runs the step or blocks the move; only forward moves are
                // checked.
                if (e.Direction != DevExpress.XtraWizard.Direction.Forward) return;
                // A false from Processes keeps the wizard on this page.
                e.Cancel = !Processes();
            }
            else if (pageName == StringProtection.StringTable.Get(388956))
            {
                if (e.Direction != DevExpress.XtraWizard.Direction.Forward) return;
                // FillPreview runs only after the mapping passes, so the preview captions are
                // always complete and free of duplicates.
                e.Cancel = !ValidateMapping();
                if (!e.Cancel)
                {
                    FillPreview();
                }
            }
            else if (pageName == StringProtection.StringTable.Get(388986))
            {
                if (e.Direction != DevExpress.XtraWizard.Direction.Forward) return;
                // Only turns the timer on and does not cancel the change, so the page switch
                // finishes first and Tick fires later on the UI thread.
                timer1.Enabled = true;
            }
            else if (pageName == StringProtection.StringTable.Get(389024))
            {
                // Unlike the other branches this one does not return on a backward move; it just
                // does nothing then.
                if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
                {
                    timer2.Enabled = true;
                }
            }
        }

        private void FillPreview()
        {
            // Preview column i is matched to mapping row i by position, so both tables must list
            // the source columns in the same order; the import finds its columns by these captions.
            for (int i = 0; i < dtImport.Columns.Count; i++)
            {
                // mappingTable needs at least as many rows as dtImport has columns. For example,
                // with dtImport columns 0..2 and mapping targets A, B, C, column 1 gets the
                // caption B.
                dtImport.Columns[i].Caption = mappingTable.Rows[i][1].ToString();
            }
            // Clearing the data source first makes the grid rebind when the same dtImport
            // instance is assigned again after the user goes back and forward; assigning the same
            // object alone may not rebuild the columns or pick up the new captions.
            gridPreview.DataSource = null;
            gridPreview.DataSource = dtImport;
            gridPreview.RefreshDataSource();
        }

        /// <summary>
        /// Checks every mapping row in two passes, shows one message box for the first problem
        /// found and returns false; true means the preview may be built.
        /// </summary>
        private bool ValidateMapping()
        {
            foreach (DataRow row in mappingTable.Rows)
            {
                // First pass: any row with an empty target stops the check at once, before
                // duplicates are looked at.
                if (string.IsNullOrEmpty(row[1].ToString()))
                {
                    XtraMessageBox.Show(StringProtection.StringTable.Get(389062));
                    return false;
                }
            }

            // Holds the targets already claimed, in their stored case, so a duplicate is found by
            // exact string match.
            List<string> usedTargets = new List<string>();
            foreach (DataRow row in mappingTable.Rows)
            {
                // Rows whose lowercased target equals this table string are skipped and may repeat
                // any number of times.
                if (row[1].ToString().ToLower() == StringProtection.StringTable.Get(389190)) continue;
                // For targets A, B, A the third row finds A already listed and the message shows
                // A. Contains is case-sensitive, so Name and name both pass.
                if (usedTargets.Contains(row[1].ToString()))
                {
                    XtraMessageBox.Show(string.Format(StringProtection.StringTable.Get(389210), row[1].ToString()));
                    return false;
                }
                usedTargets.Add(row[1].ToString());
            }
            return true;
        }

        /// <summary>
        /// Cancelling keeps focus in the file box until the text names an existing file.
        /// </summary>
        private void txtFileName_Validating(object sender, CancelEventArgs e)
        {
            // An empty name cancels, and so does any path File.Exists rejects; both checks run,
            // and either one is enough.
            if (string.IsNullOrEmpty(txtFileName.Text))
            {
                e.Cancel = true;
            }
            if (!File.Exists(txtFileName.Text))
            {
                e.Cancel = true;
            }
        }
    }
}
