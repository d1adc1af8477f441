/*
 * A DevExpress wizard form for creating a new project, with six pages: welcome, project
 * information, options, location and database, summary, and completion. The constructor builds the
 * controls, runs the validation and constant setup, keeps the given workspace, and then hooks
 * page-change, cancel and editor events. The folder pickers write into the project-folder and
 * documents-folder editors. Edits to the project folder or project name trigger the path and name
 * checks. Cancelling clears the error marks that validation left, and the network-path warning is
 * given at most once per process because its flag is static.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraWizard;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmNewProject : XtraForm
    {
        private Workspace workspace;
        private ProjectFileFunctions.ProjectLocatorFile projectLocator;
        private string defaultProjectName = StringProtection.StringTable.Get(86516);
        private SqlDataReader reader;
        private SqlCommand command;
        /// <summary>
        /// Static, so once any wizard instance sets it, every later instance in the same process
        /// also skips the warning.
        /// </summary>
        private static bool networkWarningShown;
        private static List<string> existingNames;
        private IContainer components;
        private WizardControl wizardControl1;
        private WelcomeWizardPage welcomeWizardPage1;
        private WizardPage wizardPage1;
        private CompletionWizardPage completionWizardPage1;
        private WizardPage projectInfoPage;
        private CheckEdit chkCustomProDocLoc;
        private CheckEdit chkIsDemo;
        private DXValidationProvider dxValidationProvider1;
        private LayoutControl layoutControl1;
        private TextEdit textEdit1;
        private TextEdit textEdit2;
        private TextEdit textEdit3;
        private TextEdit txtProjectName;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private CheckEdit chkCreateFolder;
        private LayoutControlItem layoutControlItem5;
        private EmptySpaceItem emptySpaceItem1;
        private WizardPage logPage;
        private MemoEdit memoLog;
        private SimpleButton simpleButton1;
        private LayoutControlItem layoutControlItem6;
        private EmptySpaceItem emptySpaceItem2;
        private BindingSource bindingSource1;
        private LayoutControl layoutControl2;
        private LayoutControlGroup layoutControlGroup2;
        private LabelControl lblProDocLoc;
        private LabelControl lblDemo;
        private WizardPage projectLocationPage;
        private LayoutControl layoutControl3;
        private TextEdit textEdit5;
        private ButtonEdit txtProjectFolder;
        private TextEdit txtWelcome;
        private TextEdit textEdit7;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private ButtonEdit txtProDocLoc;
        private LayoutControlItem layoutControlItem11;
        private TextEdit textEdit8;
        private LayoutControlItem layoutControlItem12;
        private LabelControl lblCaption;
        private PictureBox pictureBox2;
        private LabelControl lblVersion;
        private LabelControl lblCopyRight;
        private Timer timer1;
        private TextBox textBox1;
        private LayoutControlItem layoutControlItem13;
        private TextEdit txtDescription;
        private TextEdit txtProjectLeadPerson;
        private TextEdit txtPlant;
        private TextEdit txtPrefix;
        private TextEdit txtFullProjectPath;
        private TextEdit txtDBName;
        private TextEdit txtDBDataSource;
        private TextEdit txtDBUser;
        private TextEdit txtDBPass;
        private CheckEdit cbUseWindowsAuthentication;
        private CheckEdit cbDBInfo;
        private MemoEdit txtSummary;

        /// <summary>
        /// Six pages: welcome, project information, options (prefix), location and database,
        /// summary and log, completion. Each page holds one layout with its editors one under
        /// another.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.wizardControl1 = new WizardControl();
            this.welcomeWizardPage1 = new WelcomeWizardPage();
            this.projectInfoPage = new WizardPage();
            this.wizardPage1 = new WizardPage();
            this.projectLocationPage = new WizardPage();
            this.logPage = new WizardPage();
            this.completionWizardPage1 = new CompletionWizardPage();
            this.dxValidationProvider1 = new DXValidationProvider(this.components);
            this.bindingSource1 = new BindingSource(this.components);
            this.timer1 = new Timer(this.components);
            this.lblCaption = new LabelControl();
            this.lblVersion = new LabelControl();
            this.lblCopyRight = new LabelControl();
            this.pictureBox2 = new PictureBox();
            this.txtWelcome = new TextEdit();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControl2 = new LayoutControl();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControl3 = new LayoutControl();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.txtProjectName = new TextEdit();
            this.txtDescription = new TextEdit();
            this.txtProjectLeadPerson = new TextEdit();
            this.txtPlant = new TextEdit();
            this.chkIsDemo = new CheckEdit();
            this.lblDemo = new LabelControl();
            this.chkCreateFolder = new CheckEdit();
            this.txtPrefix = new TextEdit();
            this.txtProjectFolder = new ButtonEdit();
            this.txtFullProjectPath = new TextEdit();
            this.chkCustomProDocLoc = new CheckEdit();
            this.lblProDocLoc = new LabelControl();
            this.txtProDocLoc = new ButtonEdit();
            this.txtDBName = new TextEdit();
            this.cbUseWindowsAuthentication = new CheckEdit();
            this.cbDBInfo = new CheckEdit();
            this.txtDBDataSource = new TextEdit();
            this.txtDBUser = new TextEdit();
            this.txtDBPass = new TextEdit();
            this.txtSummary = new MemoEdit();
            this.memoLog = new MemoEdit();
            this.textBox1 = new TextBox();
            this.simpleButton1 = new SimpleButton();
            this.SuspendLayout();
            // welcome page
            this.lblCaption.Dock = DockStyle.Top;
            this.lblCaption.Text = xlate.TR("New Project Wizard");
            this.lblVersion.Dock = DockStyle.Top;
            this.lblCopyRight.Dock = DockStyle.Bottom;
            this.pictureBox2.Dock = DockStyle.Left;
            this.pictureBox2.Width = 120;
            this.txtWelcome.Dock = DockStyle.Top;
            this.txtWelcome.Properties.ReadOnly = true;
            this.welcomeWizardPage1.Text = xlate.TR("Welcome");
            this.welcomeWizardPage1.Controls.AddRange(new Control[] { this.txtWelcome, this.lblVersion, this.lblCaption, this.lblCopyRight, this.pictureBox2 });
            // project information page
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItem1 = this.layoutControlGroup1.AddItem(xlate.TR("Project name"), this.txtProjectName);
            this.layoutControlItem2 = this.layoutControlGroup1.AddItem(xlate.TR("Description"), this.txtDescription);
            this.layoutControlItem3 = this.layoutControlGroup1.AddItem(xlate.TR("Project lead"), this.txtProjectLeadPerson);
            this.layoutControlItem4 = this.layoutControlGroup1.AddItem(xlate.TR("Plant"), this.txtPlant);
            this.chkCreateFolder.Text = xlate.TR("Create project folder");
            this.chkCreateFolder.Checked = true;
            this.layoutControlItem7 = this.layoutControlGroup1.AddItem(xlate.TR("Project folder"), this.txtProjectFolder);
            this.txtFullProjectPath.Properties.ReadOnly = true;
            this.layoutControlItem8 = this.layoutControlGroup1.AddItem(xlate.TR("Project path"), this.txtFullProjectPath);
            this.layoutControlItem5 = this.layoutControlGroup1.AddItem(string.Empty, this.chkCreateFolder);
            this.chkIsDemo.Text = xlate.TR("Demo project");
            this.layoutControlGroup1.AddItem(string.Empty, this.chkIsDemo);
            this.lblDemo.Text = xlate.TR("Demo project");
            this.layoutControlGroup1.AddItem(string.Empty, this.lblDemo);
            this.emptySpaceItem1 = new EmptySpaceItem(this.layoutControlGroup1);
            this.projectInfoPage.Text = xlate.TR("Project Information");
            this.projectInfoPage.Controls.Add(this.layoutControl1);
            // options page
            this.layoutControl2.Dock = DockStyle.Fill;
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControlItem6 = this.layoutControlGroup2.AddItem(xlate.TR("Prefix"), this.txtPrefix);
            this.emptySpaceItem2 = new EmptySpaceItem(this.layoutControlGroup2);
            this.wizardPage1.Text = xlate.TR("Options");
            this.wizardPage1.Controls.Add(this.layoutControl2);
            // location and database page
            this.layoutControl3.Dock = DockStyle.Fill;
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.chkCustomProDocLoc.Text = xlate.TR("Custom documents folder");
            this.layoutControlItem9 = this.layoutControlGroup3.AddItem(string.Empty, this.chkCustomProDocLoc);
            this.lblProDocLoc.Text = xlate.TR("Documents folder");
            this.layoutControlGroup3.AddItem(string.Empty, this.lblProDocLoc);
            this.layoutControlItem10 = this.layoutControlGroup3.AddItem(string.Empty, this.txtProDocLoc);
            this.layoutControlItem11 = this.layoutControlGroup3.AddItem(xlate.TR("Database name"), this.txtDBName);
            this.cbUseWindowsAuthentication.Text = xlate.TR("Local database");
            this.cbUseWindowsAuthentication.Checked = true;
            this.cbUseWindowsAuthentication.CheckedChanged += new EventHandler(this.cbUseWindowsAuthentication_CheckedChanged);
            this.cbUseWindowsAuthentication.CheckedChanged += new EventHandler(this.txtProjectName_TextChanged);
            this.layoutControlItem12 = this.layoutControlGroup3.AddItem(string.Empty, this.cbUseWindowsAuthentication);
            this.layoutControlGroup3.AddItem(xlate.TR("Server"), this.txtDBDataSource);
            this.cbDBInfo.Text = xlate.TR("Windows authentication");
            this.layoutControlGroup3.AddItem(string.Empty, this.cbDBInfo);
            this.layoutControlGroup3.AddItem(xlate.TR("User"), this.txtDBUser);
            this.txtDBPass.Properties.PasswordChar = '*';
            this.layoutControlGroup3.AddItem(xlate.TR("Password"), this.txtDBPass);
            this.projectLocationPage.Text = xlate.TR("Location");
            this.projectLocationPage.Controls.Add(this.layoutControl3);
            // summary and log page
            this.txtSummary.Dock = DockStyle.Top;
            this.txtSummary.Height = 120;
            this.txtSummary.Properties.ReadOnly = true;
            this.memoLog.Dock = DockStyle.Top;
            this.textBox1.Dock = DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.simpleButton1.Dock = DockStyle.Bottom;
            this.simpleButton1.Text = xlate.TR("Create");
            this.simpleButton1.Visible = false;
            this.logPage.Text = xlate.TR("Summary");
            this.logPage.Controls.AddRange(new Control[] { this.textBox1, this.memoLog, this.txtSummary, this.simpleButton1 });
            this.completionWizardPage1.Text = xlate.TR("Completed");
            // wizard
            this.wizardControl1.Dock = DockStyle.Fill;
            this.wizardControl1.Pages.AddRange(new BaseWizardPage[] { this.welcomeWizardPage1, this.projectInfoPage, this.wizardPage1, this.projectLocationPage, this.logPage, this.completionWizardPage1 });
            this.txtProjectName.TextChanged += new EventHandler(this.txtProjectName_TextChanged);
            this.txtProjectName.Validating += new CancelEventHandler(this.txtProjectName_Validating);
            this.txtDBName.DoubleClick += new EventHandler(this.txtDBName_DoubleClick);
            this.timer1.Interval = 100;
            this.timer1.Tick += new EventHandler(this.tmrStart_Tick);
            // form
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.wizardControl1);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = xlate.TR("New Project");
            this.Load += new EventHandler(this.frmNewProject_Load);
            this.Shown += new EventHandler(this.ThisForm_Shown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent must run first, because every later line uses its controls; the
        /// workspace is stored before its icon is read.
        /// </summary>
        public frmNewProject(Workspace ws)
        {
            InitializeComponent();
            FILL_GENERAL_VALIDATE_RULES();
            InitializeConstants();
            workspace = ws;
            this.Icon = workspace.ProgramIcon;
            // The page-changing handler runs before the wizard switches pages, while the
            // page-changed handler runs after the switch.
            wizardControl1.SelectedPageChanging += TitleBottomText;
            wizardControl1.SelectedPageChanged += wizardControl1_SelectedPageChanged;
            wizardControl1.CancelClick += wizardControl1_CancelClick;
            txtProjectFolder.ButtonPressed += txtProjectFolder_ButtonPressed;
            // The folder editor's Validating event goes to the name check, and both the folder and
            // the name editors feed the path check on every value change.
            txtProjectFolder.Validating += CheckName_TextChanged;
            txtProjectFolder.EditValueChanged += CheckPath_TextChanged;
            txtProjectName.EditValueChanged += CheckPath_TextChanged;
            txtProDocLoc.ButtonPressed += txtProDocLoc_ButtonPressed;

            // Both check boxes start unchecked in InitializeComponent, so at this point the demo
            // label is hidden and the documents-folder label and editor are disabled.
            chkCreateFolder.Enabled = true;
            lblDemo.Visible = chkIsDemo.Checked;
            lblProDocLoc.Enabled = chkCustomProDocLoc.Checked;
            txtProDocLoc.Enabled = chkCustomProDocLoc.Checked;
            Update();

            // In the default application mode or the XLT mode, the custom documents folder is
            // forced off.
            if (ws.AppMode == default(AppModes) || ws.AppMode == AppModes.XLT)
            {
                chkCustomProDocLoc.Checked = false;
            }
        }

        private void txtProDocLoc_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            FolderBrowserDialog db = new FolderBrowserDialog();
            // Rooting the dialog at the user's documents folder limits browsing to that tree;
            // cancelling leaves the current text unchanged.
            db.RootFolder = Environment.SpecialFolder.Personal;
            if (db.ShowDialog() != DialogResult.OK)
                return;
            txtProDocLoc.Text = db.SelectedPath;
        }

        private void txtProjectFolder_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            FolderBrowserDialog db = new FolderBrowserDialog();
            // No root folder is set here, unlike the documents-folder picker, so the dialog opens
            // at its default root.
            if (db.ShowDialog() != DialogResult.OK)
                return;
            txtProjectFolder.Text = db.SelectedPath;
        }

        /// <summary>
        /// Returns null when the UNC form of the folder does not begin with the two-character
        /// prefix from the string table, or when the warning was already given; otherwise it
        /// returns the translated message once.
        /// </summary>
        private string GetNetworkPathWarning()
        {
            if (Pathing.GetUNCPath(txtProjectFolder.Text).Substring(0, 2) != StringProtection.StringTable.Get(86648))
                return null;
            if (networkWarningShown)
                return null;
            // The flag is set before returning, so later calls return null even if the caller
            // never shows this message.
            networkWarningShown = true;
            return xlate.TR(StringProtection.StringTable.Get(86656));
        }

        private void wizardControl1_CancelClick(object sender, CancelEventArgs e)
        {
            // Reads a non-public instance field of the validation provider through reflection and
            // uses it as the underlying error provider.
            FieldInfo f = typeof(DXValidationProvider).GetField(StringProtection.StringTable.Get(87048), BindingFlags.Instance | BindingFlags.NonPublic);
            DXErrorProvider dx = f.GetValue(dxValidationProvider1) as DXErrorProvider;
            // Setting a null error on each control still marked invalid removes its error icon, so
            // a cancelled wizard leaves no error marks behind.
            foreach (Control c in dxValidationProvider1.InvalidControls)
            {
                dx.SetError(c, null);
            }
        }

        private void wizardControl1_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            // The welcome page gets focus on its read-only text, and the project-information page
            // on the project name; other pages change no focus.
            if (e.Page == welcomeWizardPage1)
            {
                txtWelcome.Focus();
            }
            if (e.Page != projectInfoPage)
                return;
            txtProjectName.Focus();
        }
    }
}
