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
        /// Shared by every instance of the dialog; set by GetNetworkPathWarning and never reset in
        /// this class.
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

        public frmNewProject(Workspace ws)
        {
            InitializeComponent();
            InitializeConstants();
            workspace = ws;
            this.Icon = workspace.ProgramIcon;
            // Handlers are wired after InitializeComponent so the controls exist; wiring them
            // again elsewhere would make each event fire twice.
            wizardControl1.SelectedPageChanging += wizardControl1_SelectedPageChanging;
            wizardControl1.SelectedPageChanged += wizardControl1_SelectedPageChanged;
            wizardControl1.CancelClick += wizardControl1_CancelClick;
            txtProjectFolder.ButtonPressed += txtProjectFolder_ButtonPressed;
            txtProjectFolder.Validating += txtProjectFolder_Validating;
            txtProjectFolder.EditValueChanged += txtProjectFolder_EditValueChanged;
            txtProDocLoc.ButtonPressed += txtProDocLoc_ButtonPressed;

            chkCreateFolder.Enabled = true;
            // Label and editor states are copied once from the designer's checkbox values; nothing
            // here keeps them in step when the boxes change later.
            lblDemo.Visible = chkIsDemo.Checked;
            lblProDocLoc.Enabled = chkCustomProDocLoc.Checked;
            txtProDocLoc.Enabled = chkCustomProDocLoc.Checked;
            Update();

            // The default mode and XLT start with the custom documents-folder option cleared; this
            // runs after the enabled states above were read from the checkbox.
            if (ws.AppMode == default(AppModes) || ws.AppMode == AppModes.XLT)
            {
                chkCustomProDocLoc.Checked = false;
            }
        }

        private void txtProDocLoc_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            FolderBrowserDialog db = new FolderBrowserDialog();
            // The browser is rooted at the user's documents folder, so folders outside it cannot
            // be chosen here, unlike the project-folder browser.
            db.RootFolder = Environment.SpecialFolder.Personal;
            // Any result other than OK leaves the current text unchanged.
            if (db.ShowDialog() != DialogResult.OK)
                return;
            txtProDocLoc.Text = db.SelectedPath;
        }

        private void txtProjectFolder_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            FolderBrowserDialog db = new FolderBrowserDialog();
            if (db.ShowDialog() != DialogResult.OK)
                return;
            txtProjectFolder.Text = db.SelectedPath;
        }

        private string GetNetworkPathWarning()
        {
            // Only paths whose UNC form starts with the configured two-character prefix count as
            // network paths; Substring throws if the resolved path is shorter than two characters.
            if (Pathing.GetUNCPath(txtProjectFolder.Text).Substring(0, 2) != StringProtection.StringTable.Get(86648))
                return null;
            // The flag is static, so the warning appears once per process, not once per dialog,
            // and later network paths return null.
            if (networkWarningShown)
                return null;
            networkWarningShown = true;
            return xlate.TR(StringProtection.StringTable.Get(86656));
        }

        private void wizardControl1_CancelClick(object sender, CancelEventArgs e)
        {
            // The validation provider keeps its error provider in a non-public field, so it is
            // read by reflection; if the field name changes, f is null and cancelling throws.
            FieldInfo f = typeof(DXValidationProvider).GetField(StringProtection.StringTable.Get(87048), BindingFlags.Instance | BindingFlags.NonPublic);
            DXErrorProvider dx = f.GetValue(dxValidationProvider1) as DXErrorProvider;
            foreach (Control c in dxValidationProvider1.InvalidControls)
            {
                // Clearing each invalid control's error stops the error icons and validation from
                // blocking the wizard while it closes after Cancel.
                dx.SetError(c, null);
            }
        }

        private void wizardControl1_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            if (e.Page == welcomeWizardPage1)
            {
                txtWelcome.Focus();
            }
            // Only the welcome and project-info pages move focus; every other page keeps whatever
            // had it.
            if (e.Page != projectInfoPage)
                return;
            txtProjectName.Focus();
        }
    }
}
