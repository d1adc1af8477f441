namespace AldaVio.ImportTools
{
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraWizard;

    partial class frmImportTool
    {
        private System.Data.DataTable dtImport;
        private TextEdit txtDelimiter;
        private SimpleButton btnSettings;

        // The wizard steps through: choose the file and its kind, map the columns, preview the
        // rows, run the import with its messages and log.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.wizardControl1 = new WizardControl();
            this.welcomeWizardPage1 = new WelcomeWizardPage();
            this.wizardPage1 = new WizardPage();
            this.wizardPage2 = new WizardPage();
            this.wizardPage4 = new WizardPage();
            this.wizardPage3 = new WizardPage();
            this.completionWizardPage1 = new CompletionWizardPage();
            this.txtFileName = new ButtonEdit();
            this.cboSheet = new ComboBoxEdit();
            this.txtDelimiter = new TextEdit();
            this.checkEdit1 = new CheckEdit();
            this.checkEdit2 = new CheckEdit();
            this.checkEdit3 = new CheckEdit();
            this.checkEdit4 = new CheckEdit();
            this.checkEdit5 = new CheckEdit();
            this.pictureBox1 = new PictureBox();
            this.gridMapping = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridPreview = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.progressBarControl1 = new ProgressBarControl();
            this.progressBarControl2 = new ProgressBarControl();
            this.listBoxControl1 = new ListBoxControl();
            this.listBoxControl2 = new ListBoxControl();
            this.btnSettings = new SimpleButton();
            this.timer1 = new Timer(this.components);
            this.timer2 = new Timer(this.components);
            this.txtFileName.Dock = DockStyle.Top;
            this.txtFileName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtFileName_ButtonClick);
            this.txtFileName.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileName_Validating);
            this.checkEdit5.Text = "Skip";
            this.txtDelimiter.Text = ",";
            this.btnSettings.Text = "Settings";
            this.btnSettings.Click += new System.EventHandler(this.tsbSettings_Click);
            foreach (Control c in new Control[] { this.btnSettings, this.checkEdit5, this.checkEdit4, this.checkEdit3, this.checkEdit2, this.checkEdit1, this.txtDelimiter, this.cboSheet, this.txtFileName })
            {
                c.Dock = DockStyle.Top;
                this.wizardPage1.Controls.Add(c);
            }
            this.pictureBox1.Dock = DockStyle.Left;
            this.welcomeWizardPage1.Controls.Add(this.pictureBox1);
            this.gridMapping.MainView = this.gridView1;
            this.gridMapping.Dock = DockStyle.Fill;
            this.gridMapping.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemComboBox1, this.repositoryItemComboBox2, this.repositoryItemComboBox3 });
            this.wizardPage2.Controls.Add(this.gridMapping);
            this.gridPreview.MainView = this.gridView3;
            this.gridPreview.Dock = DockStyle.Fill;
            this.wizardPage4.Controls.Add(this.gridPreview);
            this.listBoxControl1.Dock = DockStyle.Fill;
            this.listBoxControl2.Dock = DockStyle.Bottom;
            this.progressBarControl2.Dock = DockStyle.Top;
            this.progressBarControl1.Dock = DockStyle.Top;
            this.wizardPage3.Controls.AddRange(new Control[] { this.listBoxControl1, this.listBoxControl2, this.progressBarControl2, this.progressBarControl1 });
            this.timer1.Tick += new System.EventHandler(this.tmrStartup_Tick);
            // The page-change handler knows the pages by these names: file, mapping, preview, import.
            this.wizardPage1.Name = StringProtection.StringTable.Get(388924);
            this.wizardPage2.Name = StringProtection.StringTable.Get(388956);
            this.wizardPage4.Name = StringProtection.StringTable.Get(388986);
            this.wizardPage3.Name = StringProtection.StringTable.Get(389024);
            this.wizardControl1.Dock = DockStyle.Fill;
            this.wizardControl1.Pages.AddRange(new BaseWizardPage[] { this.welcomeWizardPage1, this.wizardPage1, this.wizardPage2, this.wizardPage4, this.wizardPage3, this.completionWizardPage1 });
            this.wizardControl1.SelectedPageChanging += new WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            this.Controls.Add(this.wizardControl1);
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Name = "frmImportTool";
            this.Load += new System.EventHandler(this.frmImportTool_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmImportTool_FormClosing);
        }
    }
}
