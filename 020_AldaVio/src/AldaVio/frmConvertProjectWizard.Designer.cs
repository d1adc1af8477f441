using DevExpress.XtraEditors;
namespace AldaVio
{
    partial class frmConvertProjectWizard
    {
        #region Fields

        private DevExpress.XtraEditors.CheckEdit chkImportAutomatically;
        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage wizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPage2;
        private DevExpress.XtraWizard.CompletionWizardPage wizardPage3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Panel pnlDatabaseServer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraEditors.CheckEdit chkDefaultDatabasePath;
        private DevExpress.XtraEditors.CheckEdit chkDefaultNewDatabasePath;
        private System.Windows.Forms.TableLayoutPanel tblPanelWindowsUserPassword;
        private DevExpress.XtraEditors.SimpleButton btnRetryConnect;
        private DevExpress.XtraEditors.ButtonEdit txtDefaultDatabasePath;
        private DevExpress.XtraEditors.ButtonEdit txtNewProjectDatabaseLocation;
        private System.Windows.Forms.Panel pnlVisualOuput;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit chkUseWindowsSecurity;
        private DevExpress.XtraEditors.CheckEdit chkPromptImport;
        private DevExpress.XtraEditors.TextEdit totalDB;
        private DevExpress.XtraEditors.TextEdit usedDB;
        private System.Windows.Forms.Label label4;
        private system.Xlate xlate1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblDatabasePath;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton btnClearLog;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1;
        private DevExpress.XtraEditors.SimpleButton btnTestConnection;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnDone;
        private DevExpress.XtraEditors.ProgressBarControl overAllProgress;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblProgressText;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpProjectSettings;
        private DevExpress.XtraEditors.SimpleButton btnSelectOldProjectDatabaseLocation1;
        private DevExpress.XtraEditors.SimpleButton btnNewProjectNetworkBrowse;
        private System.Windows.Forms.Label centerLabel1;
        private System.Windows.Forms.Label centerLabel2;
        private System.Windows.Forms.Label centerLabel3;
        private System.Windows.Forms.Label lblProgressStatus;
        private DevExpress.Utils.ToolTipController toolTipController1;
        // Conversion settings the other pieces read (old project folder, new project name, existing
        // database and its name, new project info row); the fields of the first four are in the .cs piece.
        private System.Windows.Forms.FlowLayoutPanel pnlConvertSettings;
        private DevExpress.XtraEditors.CheckEdit CreateNewbtn;

        #endregion Fields

        #region Methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConvertProjectWizard));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.wizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.chkUseWindowsSecurity = new DevExpress.XtraEditors.CheckEdit();
            this.pnlDatabaseServer = new System.Windows.Forms.Panel();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.btnRetryConnect = new DevExpress.XtraEditors.SimpleButton();
            this.centerLabel3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblDatabasePath = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtDefaultDatabasePath = new DevExpress.XtraEditors.ButtonEdit();
            this.centerLabel2 = new System.Windows.Forms.Label();
            this.chkDefaultDatabasePath = new DevExpress.XtraEditors.CheckEdit();
            this.tblPanelWindowsUserPassword = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.grpProjectSettings = new System.Windows.Forms.GroupBox();
            this.btnNewProjectNetworkBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectOldProjectDatabaseLocation1 = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkDefaultNewDatabasePath = new DevExpress.XtraEditors.CheckEdit();
            this.centerLabel1 = new System.Windows.Forms.Label();
            this.xlate1 = new AldaVio.system.Xlate(this.components);
            this.txtNewProjectDatabaseLocation = new DevExpress.XtraEditors.ButtonEdit();
            this.wizardPage2 = new DevExpress.XtraWizard.WizardPage();
            this.btnTestConnection = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chkPromptImport = new DevExpress.XtraEditors.CheckEdit();
            this.chkImportAutomatically = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnClearLog = new DevExpress.XtraEditors.SimpleButton();
            this.pnlVisualOuput = new System.Windows.Forms.Panel();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblProgressText = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.overAllProgress = new DevExpress.XtraEditors.ProgressBarControl();
            this.wizardPage3 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.usedDB = new DevExpress.XtraEditors.TextEdit();
            this.totalDB = new DevExpress.XtraEditors.TextEdit();
            this.btnDone = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.lblProgressStatus = new System.Windows.Forms.Label();
            this.wcProgresspbFileIO = new DevExpress.XtraEditors.ProgressBarControl();
            this.wcConversionTimer = new System.Windows.Forms.Timer(this.components);
            this.wcConversionTimer.Tick += new System.EventHandler(this.tmrPreventProcess_Tick);
            this.pnlConvertSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.wcBrowseOldProjectFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.wcNewProjectName = new DevExpress.XtraEditors.TextEdit();
            this.chkUseExistingDatabase = new DevExpress.XtraEditors.CheckEdit();
            this.txtDatabase = new DevExpress.XtraEditors.TextEdit();
            this.CreateNewbtn = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseWindowsSecurity.Properties)).BeginInit();
            this.pnlDatabaseServer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultDatabasePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultDatabasePath.Properties)).BeginInit();
            this.tblPanelWindowsUserPassword.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpProjectSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultNewDatabasePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xlate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewProjectDatabaseLocation.Properties)).BeginInit();
            this.wizardPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPromptImport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkImportAutomatically.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.pnlVisualOuput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overAllProgress.Properties)).BeginInit();
            this.wizardPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usedDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.CancelText = "";
            this.wizardControl1.Controls.Add(this.wizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPage2);
            this.wizardControl1.Controls.Add(this.wizardPage3);
            this.wizardControl1.FinishText = "Close";
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.NextText = "It looks good, continue conversion.";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3});
            this.wizardControl1.PrevText = "Go back and fix project settings.";
            this.wizardControl1.Size = new System.Drawing.Size(672, 547);
            this.wizardControl1.Text = "wizardControl1";
            // 
            // wizardPage1
            // 
            this.wizardPage1.AllowBack = false;
            this.wizardPage1.Controls.Add(this.chkUseWindowsSecurity);
            this.wizardPage1.Controls.Add(this.pnlDatabaseServer);
            this.wizardPage1.Controls.Add(this.tableLayoutPanel1);
            this.wizardPage1.Controls.Add(this.tblPanelWindowsUserPassword);
            this.wizardPage1.Controls.Add(this.grpProjectSettings);
            this.wizardPage1.Controls.Add(this.pnlConvertSettings);
            // 
            // pnlConvertSettings
            // 
            this.pnlConvertSettings.AutoSize = true;
            this.pnlConvertSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConvertSettings.Name = "pnlConvertSettings";
            this.pnlConvertSettings.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.wcBrowseOldProjectFolder, this.wcNewProjectName, this.chkUseExistingDatabase, this.txtDatabase, this.CreateNewbtn});
            this.wcBrowseOldProjectFolder.Name = "wcBrowseOldProjectFolder";
            this.wcBrowseOldProjectFolder.Size = new System.Drawing.Size(300, 20);
            this.wcNewProjectName.Name = "wcNewProjectName";
            this.wcNewProjectName.Size = new System.Drawing.Size(200, 20);
            this.chkUseExistingDatabase.Name = "chkUseExistingDatabase";
            this.chkUseExistingDatabase.Properties.Caption = "Use existing database";
            this.chkUseExistingDatabase.Size = new System.Drawing.Size(150, 19);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(150, 20);
            this.CreateNewbtn.Name = "CreateNewbtn";
            this.CreateNewbtn.Properties.Caption = "Create new project info";
            this.CreateNewbtn.Size = new System.Drawing.Size(160, 19);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new System.Drawing.Size(637, 357);
            this.wizardPage1.Text = "Configure new Project";
            // 
            // chkUseWindowsSecurity
            // 
            this.chkUseWindowsSecurity.EditValue = true;
            this.chkUseWindowsSecurity.Location = new System.Drawing.Point(3, 172);
            this.chkUseWindowsSecurity.Name = "chkUseWindowsSecurity";
            this.chkUseWindowsSecurity.Properties.Caption = "Use windows authentication";
            this.chkUseWindowsSecurity.Size = new System.Drawing.Size(268, 19);
            this.chkUseWindowsSecurity.TabIndex = 4;
            this.chkUseWindowsSecurity.CheckedChanged += new System.EventHandler(this.idtDefaultLocation_CheckedChanged);
            // 
            // pnlDatabaseServer
            // 
            this.pnlDatabaseServer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDatabaseServer.Controls.Add(this.txtServerName);
            this.pnlDatabaseServer.Controls.Add(this.btnRetryConnect);
            this.pnlDatabaseServer.Controls.Add(this.centerLabel3);
            this.pnlDatabaseServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDatabaseServer.Location = new System.Drawing.Point(0, 0);
            this.pnlDatabaseServer.Name = "pnlDatabaseServer";
            this.pnlDatabaseServer.Size = new System.Drawing.Size(637, 33);
            this.pnlDatabaseServer.TabIndex = 1;
            // 
            // txtServerName
            // 
            this.txtServerName.Enabled = false;
            this.txtServerName.Location = new System.Drawing.Point(148, 4);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(345, 24);
            this.txtServerName.TabIndex = 5;
            // 
            // btnRetryConnect
            // 
            this.btnRetryConnect.Image = ((System.Drawing.Image) (resources.GetObject("btnRetryConnect.ImageOptions.Image")));
            this.btnRetryConnect.ImageIndex = 13;
            this.btnRetryConnect.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnRetryConnect.Location = new System.Drawing.Point(497, 0);
            this.btnRetryConnect.Name = "btnRetryConnect";
            this.btnRetryConnect.Size = new System.Drawing.Size(139, 32);
            this.btnRetryConnect.TabIndex = 4;
            this.btnRetryConnect.Text = "Retry Connection";
            this.btnRetryConnect.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // centerLabel3
            // 
            this.centerLabel3.Location = new System.Drawing.Point(3, 4);
            this.centerLabel3.Name = "centerLabel3";
            this.centerLabel3.Size = new System.Drawing.Size(145, 29);
            this.centerLabel3.TabIndex = 0;
            this.centerLabel3.Text = "Database Server:";
            this.centerLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(637, 70);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.Controls.Add(this.lblDatabasePath);
            this.panel3.Controls.Add(this.chkDefaultDatabasePath);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(631, 23);
            this.panel3.TabIndex = 0;
            // 
            // lblDatabasePath
            // 
            this.lblDatabasePath.AutoSize = true;
            this.lblDatabasePath.Location = new System.Drawing.Point(3, 3);
            this.lblDatabasePath.Name = "lblDatabasePath";
            this.lblDatabasePath.Size = new System.Drawing.Size(84, 13);
            this.lblDatabasePath.TabIndex = 3;
            this.lblDatabasePath.Text = "Database Path:";
            this.lblDatabasePath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel4.Controls.Add(this.txtDefaultDatabasePath);
            this.panel4.Controls.Add(this.centerLabel2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 32);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(631, 35);
            this.panel4.TabIndex = 0;
            // 
            // txtDefaultDatabasePath
            // 
            this.txtDefaultDatabasePath.EditValue = "Projects";
            this.txtDefaultDatabasePath.Location = new System.Drawing.Point(342, 4);
            this.txtDefaultDatabasePath.Name = "txtDefaultDatabasePath";
            this.txtDefaultDatabasePath.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txtDefaultDatabasePath.Properties.Appearance.Options.UseBackColor = true;
            this.txtDefaultDatabasePath.Properties.AppearanceFocused.BackColor = System.Drawing.SystemColors.Control;
            this.txtDefaultDatabasePath.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtDefaultDatabasePath.Properties.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.Control;
            this.txtDefaultDatabasePath.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtDefaultDatabasePath.Properties.Buttons.Clear();
            this.txtDefaultDatabasePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Context, ((System.Drawing.Image) (resources.GetObject("txtDefaultDatabasePath.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, ((System.Drawing.Image) (resources.GetObject("txtDefaultDatabasePath.Properties.Buttons1"))))});
            this.txtDefaultDatabasePath.Size = new System.Drawing.Size(294, 28);
            this.toolTipController1.SetSuperTip(this.txtDefaultDatabasePath, new DevExpress.Utils.SuperToolTip());
            this.txtDefaultDatabasePath.TabIndex = 1;
            this.txtDefaultDatabasePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnButtonClick);
            // 
            // centerLabel2
            // 
            this.centerLabel2.Location = new System.Drawing.Point(39, 4);
            this.centerLabel2.Name = "centerLabel2";
            this.centerLabel2.Size = new System.Drawing.Size(300, 29);
            this.centerLabel2.TabIndex = 0;
            this.centerLabel2.Text = "Default database path:";
            this.centerLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDefaultDatabasePath
            // 
            this.chkDefaultDatabasePath.EditValue = true;
            this.chkDefaultDatabasePath.Location = new System.Drawing.Point(342, 2);
            this.chkDefaultDatabasePath.Name = "chkDefaultDatabasePath";
            this.chkDefaultDatabasePath.Properties.Caption = "Use Default";
            this.chkDefaultDatabasePath.Size = new System.Drawing.Size(289, 19);
            this.chkDefaultDatabasePath.TabIndex = 2;
            this.chkDefaultDatabasePath.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // tblPanelWindowsUserPassword
            // 
            this.tblPanelWindowsUserPassword.AutoSize = true;
            this.tblPanelWindowsUserPassword.ColumnCount = 2;
            this.tblPanelWindowsUserPassword.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblPanelWindowsUserPassword.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPanelWindowsUserPassword.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblPanelWindowsUserPassword.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPanelWindowsUserPassword.Controls.Add(this.panel2, 0, 0);
            this.tblPanelWindowsUserPassword.Controls.Add(this.panel1, 2, 0);
            this.tblPanelWindowsUserPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblPanelWindowsUserPassword.Location = new System.Drawing.Point(0, 104);
            this.tblPanelWindowsUserPassword.Name = "tblPanelWindowsUserPassword";
            this.tblPanelWindowsUserPassword.RowCount = 1;
            this.tblPanelWindowsUserPassword.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPanelWindowsUserPassword.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblPanelWindowsUserPassword.Size = new System.Drawing.Size(637, 36);
            this.tblPanelWindowsUserPassword.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.lblUsername);
            this.panel2.Controls.Add(this.txtUserName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(312, 30);
            this.panel2.TabIndex = 0;
            // 
            // lblUsername
            // 
            this.lblUsername.Enabled = false;
            this.lblUsername.Location = new System.Drawing.Point(64, 2);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(80, 13);
            this.lblUsername.TabIndex = 2;
            this.lblUsername.Text = "Username:";
            this.lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserName
            // 
            this.txtUserName.Enabled = false;
            this.txtUserName.Location = new System.Drawing.Point(150, 0);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(100, 21);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.txtUserName.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.lblPassword);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(321, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(313, 30);
            this.panel1.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.Enabled = false;
            this.lblPassword.Location = new System.Drawing.Point(44, 2);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(100, 13);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "Password:";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPassword
            // 
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new System.Drawing.Point(150, 0);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(100, 21);
            this.txtPassword.TabIndex = 0;
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.txtPassword.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // grpProjectSettings
            // 
            this.grpProjectSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpProjectSettings.Controls.Add(this.btnNewProjectNetworkBrowse);
            this.grpProjectSettings.Controls.Add(this.btnSelectOldProjectDatabaseLocation1);
            this.grpProjectSettings.Controls.Add(this.label1);
            this.grpProjectSettings.Controls.Add(this.label2);
            this.grpProjectSettings.Controls.Add(this.chkDefaultNewDatabasePath);
            this.grpProjectSettings.Controls.Add(this.centerLabel1);
            this.grpProjectSettings.Controls.Add(this.txtNewProjectDatabaseLocation);
            this.grpProjectSettings.Location = new System.Drawing.Point(3, 140);
            this.grpProjectSettings.Name = "grpProjectSettings";
            this.grpProjectSettings.Size = new System.Drawing.Size(623, 205);
            this.grpProjectSettings.TabIndex = 5;
            this.grpProjectSettings.TabStop = false;
            this.grpProjectSettings.Text = "Project Settings";
            // 
            // btnNewProjectNetworkBrowse
            // 
            this.btnNewProjectNetworkBrowse.Image = ((System.Drawing.Image) (resources.GetObject("btnNewProjectNetworkBrowse.ImageOptions.Image")));
            this.btnNewProjectNetworkBrowse.ImageIndex = 3;
            this.btnNewProjectNetworkBrowse.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnNewProjectNetworkBrowse.Location = new System.Drawing.Point(480, 138);
            this.btnNewProjectNetworkBrowse.Name = "btnNewProjectNetworkBrowse";
            this.btnNewProjectNetworkBrowse.Size = new System.Drawing.Size(135, 23);
            this.btnNewProjectNetworkBrowse.TabIndex = 14;
            this.btnNewProjectNetworkBrowse.Text = "Browse Network";
            toolTipTitleItem1.Appearance.ForeColor = System.Drawing.Color.MediumBlue;
            toolTipTitleItem1.Appearance.Options.UseForeColor = true;
            toolTipTitleItem1.Appearance.Options.UseTextOptions = true;
            toolTipTitleItem1.Text = "Browse Network";
            toolTipTitleItem1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            toolTipTitleItem2.Text = "This can be on your computer.\r\n";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.toolTipController1.SetSuperTip(this.btnNewProjectNetworkBrowse, superToolTip1);
            this.btnNewProjectNetworkBrowse.Click += new System.EventHandler(this.btnSelectProjectNetworkLocation_Click);
            // 
            // btnSelectOldProjectDatabaseLocation1
            // 
            this.btnSelectOldProjectDatabaseLocation1.Image = ((System.Drawing.Image) (resources.GetObject("btnSelectOldProjectDatabaseLocation1.ImageOptions.Image")));
            this.btnSelectOldProjectDatabaseLocation1.ImageIndex = 13;
            this.btnSelectOldProjectDatabaseLocation1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnSelectOldProjectDatabaseLocation1.Location = new System.Drawing.Point(198, 57);
            this.btnSelectOldProjectDatabaseLocation1.Name = "btnSelectOldProjectDatabaseLocation1";
            this.btnSelectOldProjectDatabaseLocation1.Size = new System.Drawing.Size(135, 23);
            this.btnSelectOldProjectDatabaseLocation1.TabIndex = 13;
            this.btnSelectOldProjectDatabaseLocation1.Text = "Browse Project Log";


            this.btnSelectOldProjectDatabaseLocation1.Click += new System.EventHandler(this.btnSelectOldProjectDatabaseLocation1_Click);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(3, 170);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(473, 28);
            this.label1.TabIndex = 12;
            this.label1.Text = "This is the location on your system where <project name> and its associated Phant" +
                "om.exe.config files will be saved by the Project Wizard.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Project Save Location:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDefaultNewDatabasePath
            // 
            this.chkDefaultNewDatabasePath.EditValue = true;
            this.chkDefaultNewDatabasePath.Location = new System.Drawing.Point(198, 86);
            this.chkDefaultNewDatabasePath.Name = "chkDefaultNewDatabasePath";
            this.chkDefaultNewDatabasePath.Properties.Caption = "Use Default";
            this.chkDefaultNewDatabasePath.Size = new System.Drawing.Size(298, 18);
            this.chkDefaultNewDatabasePath.TabIndex = 7;
            this.chkDefaultNewDatabasePath.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // centerLabel1
            // 
            this.centerLabel1.AutoSize = true;
            this.centerLabel1.Location = new System.Drawing.Point(22, 57);
            this.centerLabel1.Name = "centerLabel1";
            this.centerLabel1.Size = new System.Drawing.Size(1, 0);
            this.centerLabel1.TabIndex = 4;
            this.centerLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xlate1
            // 
            this.xlate1.ConsoleForm = null;
            this.xlate1.fileName = null;
            this.xlate1.TranslationFolder = "Translation\\Release";
            // 
            // txtNewProjectDatabaseLocation
            // 
            this.txtNewProjectDatabaseLocation.EditValue = "Projects";
            this.txtNewProjectDatabaseLocation.Location = new System.Drawing.Point(198, 110);
            this.txtNewProjectDatabaseLocation.Name = "txtNewProjectDatabaseLocation";
            this.txtNewProjectDatabaseLocation.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txtNewProjectDatabaseLocation.Properties.Appearance.Options.UseBackColor = true;
            this.txtNewProjectDatabaseLocation.Properties.AppearanceFocused.BackColor = System.Drawing.SystemColors.Control;
            this.txtNewProjectDatabaseLocation.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtNewProjectDatabaseLocation.Properties.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.Control;
            this.txtNewProjectDatabaseLocation.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtNewProjectDatabaseLocation.Properties.Buttons.Clear();
            this.txtNewProjectDatabaseLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Context, ((System.Drawing.Image) (resources.GetObject("txtNewProjectDatabaseLocation.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, ((System.Drawing.Image) (resources.GetObject("txtNewProjectDatabaseLocation.Properties.Buttons1"))))});
            this.txtNewProjectDatabaseLocation.Size = new System.Drawing.Size(294, 28);
            this.toolTipController1.SetSuperTip(this.txtNewProjectDatabaseLocation, new DevExpress.Utils.SuperToolTip());
            this.txtNewProjectDatabaseLocation.TabIndex = 1;
            this.txtNewProjectDatabaseLocation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnButtonClick);
            // 
            // wizardPage2
            // 
            this.wizardPage2.AllowBack = false;
            this.wizardPage2.Controls.Add(this.lblProgressStatus);
            this.wizardPage2.Controls.Add(this.wcProgresspbFileIO);
            this.wizardPage2.Controls.Add(this.btnTestConnection);
            this.wizardPage2.Controls.Add(this.chkPromptImport);
            this.wizardPage2.Controls.Add(this.chkImportAutomatically);
            this.wizardPage2.Controls.Add(this.overAllProgress);
            this.wizardPage2.Controls.Add(this.lblProgressText);
            this.wizardPage2.Controls.Add(this.label5);
            this.wizardPage2.Controls.Add(this.label6);
            this.wizardPage2.Controls.Add(this.pnlVisualOuput);
            this.wizardPage2.Controls.Add(this.btnClearLog);
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Size = new System.Drawing.Size(637, 357);
            this.wizardPage2.Text = "Ready to Convert";
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Image = ((System.Drawing.Image) (resources.GetObject("btnTestConnection.ImageOptions.Image")));
            this.btnTestConnection.ImageIndex = 13;
            this.btnTestConnection.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnTestConnection.Location = new System.Drawing.Point(456, 32);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(150, 20);
            this.btnTestConnection.TabIndex = 5;
            this.btnTestConnection.Text = "Start Import";
            this.btnTestConnection.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem4.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem4.Location = new System.Drawing.Point(870, 10);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(87, 0);
            // 
            // chkPromptImport
            // 
            this.chkPromptImport.EditValue = true;
            this.chkPromptImport.Location = new System.Drawing.Point(147, 57);
            this.chkPromptImport.Name = "chkPromptImport";
            this.chkPromptImport.Properties.Caption = "Prompt before importing.";
            this.chkPromptImport.Size = new System.Drawing.Size(459, 19);
            this.chkPromptImport.TabIndex = 8;
            // 
            // chkImportAutomatically
            // 
            this.chkImportAutomatically.EditValue = true;
            this.chkImportAutomatically.Location = new System.Drawing.Point(147, 32);
            this.chkImportAutomatically.Name = "chkImportAutomatically";
            this.chkImportAutomatically.Properties.Caption = "Automatically Import/Convert with this configuration.";
            this.chkImportAutomatically.Enabled = false;
            this.chkImportAutomatically.Size = new System.Drawing.Size(305, 19);
            this.chkImportAutomatically.TabIndex = 2;
            // 
            // groupControl1
            // 
            this.groupControl1.ClientSize = new System.Drawing.Size(486, 5);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.TabIndex = 7;
            // 
            // btnClearLog
            // 
            this.btnClearLog.Enabled = false;
            this.btnClearLog.Location = new System.Drawing.Point(550, 285);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(57, 20);
            this.btnClearLog.TabIndex = 3;
            this.btnClearLog.Text = "Clear";
            this.btnClearLog.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // pnlVisualOuput
            // 
            this.pnlVisualOuput.BackColor = System.Drawing.Color.Transparent;
            this.pnlVisualOuput.Controls.Add(this.txtStatus);
            this.pnlVisualOuput.Location = new System.Drawing.Point(28, 112);
            this.pnlVisualOuput.Name = "pnlVisualOuput";
            this.pnlVisualOuput.Size = new System.Drawing.Size(578, 167);
            this.pnlVisualOuput.TabIndex = 3;
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.Color.White;
            this.txtStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStatus.Location = new System.Drawing.Point(0, 0);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatus.Size = new System.Drawing.Size(578, 167);
            this.txtStatus.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(30, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Live Visual Output:";
            // 
            // lblProgressText
            // 
            this.lblProgressText.AutoSize = true;
            this.lblProgressText.BackColor = System.Drawing.Color.Transparent;
            this.lblProgressText.Location = new System.Drawing.Point(31, 63);
            this.lblProgressText.Name = "lblProgressText";
            this.lblProgressText.Size = new System.Drawing.Size(95, 13);
            this.lblProgressText.TabIndex = 6;
            this.lblProgressText.Text = "Overall Progress:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(99, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 19);
            this.label5.TabIndex = 0;
            this.label5.Text = "Options:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // overAllProgress
            // 
            this.overAllProgress.Location = new System.Drawing.Point(30, 80);
            this.overAllProgress.Name = "overAllProgress";
            this.overAllProgress.Size = new System.Drawing.Size(576, 24);
            this.overAllProgress.TabIndex = 4;
            // 
            // wizardPage3
            // 
            this.wizardPage3.AllowBack = false;
            this.wizardPage3.Controls.Add(this.btnPreview);
            this.wizardPage3.Controls.Add(this.btnDone);
            this.wizardPage3.Controls.Add(this.label7);
            this.wizardPage3.Controls.Add(this.usedDB);
            this.wizardPage3.Controls.Add(this.label4);
            this.wizardPage3.Controls.Add(this.totalDB);
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.Size = new System.Drawing.Size(637, 357);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "Label";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 20);
            this.label7.TabIndex = 1;
            this.label7.Text = "Label";
            // 
            // usedDB
            // 
            this.usedDB.Location = new System.Drawing.Point(136, 64);
            this.usedDB.Name = "usedDB";
            this.usedDB.Size = new System.Drawing.Size(136, 26);
            this.usedDB.TabIndex = 7;
            // 
            // totalDB
            // 
            this.totalDB.Location = new System.Drawing.Point(136, 32);
            this.totalDB.Name = "totalDB";
            this.totalDB.Size = new System.Drawing.Size(136, 26);
            this.totalDB.TabIndex = 6;
            // 
            // btnDone
            // 
            this.btnDone.Image = ((System.Drawing.Image) (resources.GetObject("btnDone.Image")));
            this.btnDone.ImageIndex = 15;
            this.btnDone.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnDone.Location = new System.Drawing.Point(0, 0);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(130, 114);
            this.btnDone.TabIndex = 8;
            this.btnDone.Text = "Done! Close";
            // 
            // btnPreview
            // 
            this.btnPreview.Image = ((System.Drawing.Image) (resources.GetObject("btnPreview.Image")));
            this.btnPreview.ImageIndex = 16;
            this.btnPreview.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnPreview.Location = new System.Drawing.Point(138, 0);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(130, 114);
            this.btnPreview.TabIndex = 9;
            this.btnPreview.Text = "Preview Dialog";
            // 
            // conditionValidationRule1
            // 
            this.conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            this.conditionValidationRule1.ErrorText = "This value cannot be empty.";
            // 
            // lblProgressStatus
            // 
            this.lblProgressStatus.AutoSize = true;
            this.lblProgressStatus.BackColor = System.Drawing.Color.FromName("Control");
            this.lblProgressStatus.Location = new System.Drawing.Point(159, 65);
            this.lblProgressStatus.Name = "lblProgressStatus";
            this.lblProgressStatus.Size = new System.Drawing.Size(10, 13);
            this.lblProgressStatus.TabIndex = 9;
            this.lblProgressStatus.Text = " ";
            // 
            // frmConvertProjectWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 547);
            this.Controls.Add(this.wizardControl1);
            this.Name = "frmConvertProjectWizard";
            this.Text = "Project Import Wizard";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmConvertProjectWizard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseWindowsSecurity.Properties)).EndInit();
            this.pnlDatabaseServer.ResumeLayout(false);
            this.pnlDatabaseServer.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultDatabasePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultDatabasePath.Properties)).EndInit();
            this.tblPanelWindowsUserPassword.ResumeLayout(false);
            this.tblPanelWindowsUserPassword.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpProjectSettings.ResumeLayout(false);
            this.grpProjectSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultNewDatabasePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xlate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewProjectDatabaseLocation.Properties)).EndInit();
            this.wizardPage2.ResumeLayout(false);
            this.wizardPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPromptImport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkImportAutomatically.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.pnlVisualOuput.ResumeLayout(false);
            this.pnlVisualOuput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overAllProgress.Properties)).EndInit();
            this.wizardPage3.ResumeLayout(false);
            this.wizardPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usedDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
