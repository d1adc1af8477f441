/*
 * Builds a three-page wizard form: a welcome page, an options page and a completion page. The
 * options page has a date editor and a folder picker, each paired with an enabling checkbox. The
 * completion page has a log list and two progress bars. Captions and names are looked up from a
 * string table by numeric key.
 */
namespace AldaVio
{
	public partial class frmPackUp : DevExpress.XtraEditors.XtraForm
	{

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Pages run in the order welcome, options, completion, and Cancel and Finish clicks are
        /// routed to this form's handlers.
        /// </summary>
        private DevExpress.XtraWizard.WizardControl wizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomePage;
        private DevExpress.XtraEditors.LabelControl lblWelcome;
        private DevExpress.XtraWizard.WizardPage optionsPage;
        private DevExpress.XtraLayout.LayoutControl optionsLayout;
        private DevExpress.XtraEditors.CheckEdit chkOption;
        private DevExpress.XtraEditors.ButtonEdit txtFolder;
        /// <summary>
        /// dateEdit, txtFolder and chkOption start disabled, while chkEnableDate and
        /// chkEnableFolder have CheckedChanged handlers wired.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit;
        private DevExpress.XtraEditors.CheckEdit chkEnableFolder;
        private DevExpress.XtraEditors.CheckEdit chkEnableDate;
        private DevExpress.XtraLayout.LayoutControlGroup optionsRoot;
        private DevExpress.XtraLayout.LayoutControlGroup dateGroup;
        private DevExpress.XtraLayout.LayoutControlItem dateItem;
        private DevExpress.XtraLayout.LayoutControlItem chkEnableDateItem;
        private DevExpress.XtraLayout.LayoutControlGroup folderGroup;
        private DevExpress.XtraLayout.LayoutControlItem folderItem;
        private DevExpress.XtraLayout.LayoutControlItem chkEnableFolderItem;
        private DevExpress.XtraLayout.LayoutControlItem chkOptionItem;
        private DevExpress.XtraWizard.CompletionWizardPage completionPage;
        private DevExpress.XtraLayout.LayoutControl progressLayout;
        private DevExpress.XtraEditors.ListBoxControl lstLog;
        private DevExpress.XtraEditors.ProgressBarControl prgTotal;
        private DevExpress.XtraEditors.ProgressBarControl prgFile;
        private DevExpress.XtraLayout.LayoutControlGroup progressRoot;
        private DevExpress.XtraLayout.LayoutControlItem prgFileItem;
        private DevExpress.XtraLayout.LayoutControlItem prgTotalItem;
        private DevExpress.XtraLayout.LayoutControlItem lstLogItem;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;

        private Workspace workspace;
        private bool packageComplete;

		/// <summary>
		/// Creates every component first, then calls BeginInit or SuspendLayout on each. After that
		/// it sets properties, and finally calls the matching EndInit or ResumeLayout, so layout
		/// runs once the whole tree is configured.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			this.wizardControl = new DevExpress.XtraWizard.WizardControl();
			this.welcomePage = new DevExpress.XtraWizard.WelcomeWizardPage();
			this.lblWelcome = new DevExpress.XtraEditors.LabelControl();
			this.optionsPage = new DevExpress.XtraWizard.WizardPage();
			this.optionsLayout = new DevExpress.XtraLayout.LayoutControl();
			this.chkOption = new DevExpress.XtraEditors.CheckEdit();
			this.txtFolder = new DevExpress.XtraEditors.ButtonEdit();
			this.dateEdit = new DevExpress.XtraEditors.DateEdit();
			this.chkEnableFolder = new DevExpress.XtraEditors.CheckEdit();
			this.chkEnableDate = new DevExpress.XtraEditors.CheckEdit();
			this.optionsRoot = new DevExpress.XtraLayout.LayoutControlGroup();
			this.dateGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.dateItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.chkEnableDateItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.folderGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.folderItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.chkEnableFolderItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.chkOptionItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.completionPage = new DevExpress.XtraWizard.CompletionWizardPage();
			this.progressLayout = new DevExpress.XtraLayout.LayoutControl();
			this.lstLog = new DevExpress.XtraEditors.ListBoxControl();
			this.prgTotal = new DevExpress.XtraEditors.ProgressBarControl();
			this.prgFile = new DevExpress.XtraEditors.ProgressBarControl();
			this.progressRoot = new DevExpress.XtraLayout.LayoutControlGroup();
			this.prgFileItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.prgTotalItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.lstLogItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)this.wizardControl).BeginInit();
			this.wizardControl.SuspendLayout();
			this.welcomePage.SuspendLayout();
			this.optionsPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.optionsLayout).BeginInit();
			this.optionsLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.chkOption.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtFolder.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dateEdit.Properties.VistaTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dateEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.chkEnableFolder.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.chkEnableDate.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.optionsRoot).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dateGroup).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dateItem).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.chkEnableDateItem).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.folderGroup).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.folderItem).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.chkEnableFolderItem).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.chkOptionItem).BeginInit();
			this.completionPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.progressLayout).BeginInit();
			this.progressLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.lstLog).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.prgTotal.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.prgFile.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.progressRoot).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.prgFileItem).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.prgTotalItem).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lstLogItem).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.Controls.Add(this.welcomePage);
			this.wizardControl.Controls.Add(this.optionsPage);
			this.wizardControl.Controls.Add(this.completionPage);
			this.wizardControl.Name = StringProtection.StringTable.Get(719248);
			this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
				this.welcomePage,
				this.optionsPage,
				this.completionPage});
			this.wizardControl.Text = StringProtection.StringTable.Get(719280);
			this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
			this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelClick);
			this.wizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishClick);
			// 
			// welcomePage
			// 
			this.welcomePage.Controls.Add(this.lblWelcome);
			this.welcomePage.Name = StringProtection.StringTable.Get(719314);
			this.welcomePage.Size = new System.Drawing.Size(517, 219);
			this.welcomePage.Text = StringProtection.StringTable.Get(719354);
			// 
			// lblWelcome
			// 
			this.lblWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblWelcome.Location = new System.Drawing.Point(0, 0);
			this.lblWelcome.Name = StringProtection.StringTable.Get(719432);
			this.lblWelcome.Size = new System.Drawing.Size(22, 13);
			this.lblWelcome.TabIndex = 0;
			this.lblWelcome.Text = StringProtection.StringTable.Get(719446);
			// 
			// optionsPage
			// 
			this.optionsPage.Controls.Add(this.optionsLayout);
			this.optionsPage.Name = StringProtection.StringTable.Get(719460);
			this.optionsPage.Size = new System.Drawing.Size(517, 219);
			this.optionsPage.Text = StringProtection.StringTable.Get(719486);
			// 
			// optionsLayout
			// 
			this.optionsLayout.Controls.Add(this.chkOption);
			this.optionsLayout.Controls.Add(this.txtFolder);
			this.optionsLayout.Controls.Add(this.dateEdit);
			this.optionsLayout.Controls.Add(this.chkEnableFolder);
			this.optionsLayout.Controls.Add(this.chkEnableDate);
			this.optionsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.optionsLayout.Location = new System.Drawing.Point(0, 0);
			this.optionsLayout.Name = StringProtection.StringTable.Get(719506);
			this.optionsLayout.Root = this.optionsRoot;
			this.optionsLayout.Size = new System.Drawing.Size(517, 219);
			this.optionsLayout.TabIndex = 0;
			this.optionsLayout.Text = StringProtection.StringTable.Get(719538);
			// 
			// chkOption
			// 
			this.chkOption.Enabled = false;
			this.chkOption.Location = new System.Drawing.Point(260, 134);
			this.chkOption.Name = StringProtection.StringTable.Get(719570);
			this.chkOption.Properties.Caption = StringProtection.StringTable.Get(719606);
			this.chkOption.Size = new System.Drawing.Size(233, 18);
			this.chkOption.StyleController = this.optionsLayout;
			toolTipTitleItem1.Text = StringProtection.StringTable.Get(719694);
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = StringProtection.StringTable.Get(719776);
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			this.chkOption.SuperTip = superToolTip1;
			this.chkOption.TabIndex = 9;
			// 
			// txtFolder
			// 
			this.txtFolder.Enabled = false;
			this.txtFolder.Location = new System.Drawing.Point(139, 156);
			this.txtFolder.Name = StringProtection.StringTable.Get(720052);
			this.txtFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtFolder.Size = new System.Drawing.Size(354, 20);
			this.txtFolder.StyleController = this.optionsLayout;
			this.txtFolder.TabIndex = 8;
			this.txtFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.packageLocationBtn_Click);
			// 
			// dateEdit
			// 
			this.dateEdit.EditValue = null;
			this.dateEdit.Enabled = false;
			this.dateEdit.Location = new System.Drawing.Point(139, 66);
			this.dateEdit.Name = StringProtection.StringTable.Get(720068);
			this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit.Size = new System.Drawing.Size(354, 20);
			this.dateEdit.StyleController = this.optionsLayout;
			this.dateEdit.TabIndex = 7;
			// 
			// chkEnableFolder
			// 
			this.chkEnableFolder.Location = new System.Drawing.Point(24, 134);
			this.chkEnableFolder.Name = StringProtection.StringTable.Get(720092);
			this.chkEnableFolder.Properties.Caption = StringProtection.StringTable.Get(720106);
			this.chkEnableFolder.Size = new System.Drawing.Size(232, 18);
			this.chkEnableFolder.StyleController = this.optionsLayout;
			this.chkEnableFolder.TabIndex = 5;
			this.chkEnableFolder.CheckedChanged += new System.EventHandler(this.useLocation_CheckedChanged);
			// 
			// chkEnableDate
			// 
			this.chkEnableDate.Location = new System.Drawing.Point(24, 44);
			this.chkEnableDate.Name = StringProtection.StringTable.Get(720140);
			this.chkEnableDate.Properties.Caption = StringProtection.StringTable.Get(720164);
			this.chkEnableDate.Size = new System.Drawing.Size(469, 18);
			this.chkEnableDate.StyleController = this.optionsLayout;
			this.chkEnableDate.TabIndex = 4;
			this.chkEnableDate.CheckedChanged += new System.EventHandler(this.customDateRadio_CheckedChanged);
			// 
			// optionsRoot
			// 
			this.optionsRoot.CustomizationFormText = StringProtection.StringTable.Get(720202);
			this.optionsRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.optionsRoot.GroupBordersVisible = false;
			this.optionsRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.dateGroup,
				this.folderGroup});
			this.optionsRoot.Location = new System.Drawing.Point(0, 0);
			this.optionsRoot.Name = StringProtection.StringTable.Get(720244);
			this.optionsRoot.Size = new System.Drawing.Size(517, 219);
			this.optionsRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.optionsRoot.Text = StringProtection.StringTable.Get(720286);
			this.optionsRoot.TextVisible = false;
			// 
			// dateGroup
			// 
			this.dateGroup.CustomizationFormText = StringProtection.StringTable.Get(720328);
			this.dateGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.dateItem,
				this.chkEnableDateItem});
			this.dateGroup.Location = new System.Drawing.Point(0, 0);
			this.dateGroup.Name = StringProtection.StringTable.Get(720366);
			this.dateGroup.Size = new System.Drawing.Size(497, 90);
			this.dateGroup.Text = StringProtection.StringTable.Get(720408);
			// 
			// dateItem
			// 
			this.dateItem.Control = this.dateEdit;
			this.dateItem.CustomizationFormText = StringProtection.StringTable.Get(720446);
			this.dateItem.Location = new System.Drawing.Point(0, 22);
			this.dateItem.Name = StringProtection.StringTable.Get(720492);
			this.dateItem.Size = new System.Drawing.Size(473, 24);
			this.dateItem.Text = StringProtection.StringTable.Get(720530);
			this.dateItem.TextSize = new System.Drawing.Size(111, 13);
			// 
			// chkEnableDateItem
			// 
			this.chkEnableDateItem.Control = this.chkEnableDate;
			this.chkEnableDateItem.CustomizationFormText = StringProtection.StringTable.Get(720576);
			this.chkEnableDateItem.Location = new System.Drawing.Point(0, 0);
			this.chkEnableDateItem.Name = StringProtection.StringTable.Get(720616);
			this.chkEnableDateItem.Size = new System.Drawing.Size(473, 22);
			this.chkEnableDateItem.Text = StringProtection.StringTable.Get(720656);
			this.chkEnableDateItem.TextSize = new System.Drawing.Size(0, 0);
			this.chkEnableDateItem.TextToControlDistance = 0;
			this.chkEnableDateItem.TextVisible = false;
			// 
			// folderGroup
			// 
			this.folderGroup.CustomizationFormText = StringProtection.StringTable.Get(720696);
			this.folderGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.folderItem,
				this.chkEnableFolderItem,
				this.chkOptionItem});
			this.folderGroup.Location = new System.Drawing.Point(0, 90);
			this.folderGroup.Name = StringProtection.StringTable.Get(720724);
			this.folderGroup.Size = new System.Drawing.Size(497, 109);
			this.folderGroup.Text = StringProtection.StringTable.Get(720766);
			// 
			// folderItem
			// 
			this.folderItem.Control = this.txtFolder;
			this.folderItem.CustomizationFormText = StringProtection.StringTable.Get(720794);
			this.folderItem.Location = new System.Drawing.Point(0, 22);
			this.folderItem.Name = StringProtection.StringTable.Get(720834);
			this.folderItem.Size = new System.Drawing.Size(473, 43);
			this.folderItem.Text = StringProtection.StringTable.Get(720874);
			this.folderItem.TextSize = new System.Drawing.Size(111, 13);
			// 
			// chkEnableFolderItem
			// 
			this.chkEnableFolderItem.Control = this.chkEnableFolder;
			this.chkEnableFolderItem.CustomizationFormText = StringProtection.StringTable.Get(720914);
			this.chkEnableFolderItem.Location = new System.Drawing.Point(0, 0);
			this.chkEnableFolderItem.Name = StringProtection.StringTable.Get(720954);
			this.chkEnableFolderItem.Size = new System.Drawing.Size(236, 22);
			this.chkEnableFolderItem.Text = StringProtection.StringTable.Get(720994);
			this.chkEnableFolderItem.TextSize = new System.Drawing.Size(0, 0);
			this.chkEnableFolderItem.TextToControlDistance = 0;
			this.chkEnableFolderItem.TextVisible = false;
			// 
			// chkOptionItem
			// 
			this.chkOptionItem.Control = this.chkOption;
			this.chkOptionItem.CustomizationFormText = StringProtection.StringTable.Get(721034);
			this.chkOptionItem.Location = new System.Drawing.Point(236, 0);
			this.chkOptionItem.Name = StringProtection.StringTable.Get(721074);
			this.chkOptionItem.Size = new System.Drawing.Size(237, 22);
			this.chkOptionItem.Text = StringProtection.StringTable.Get(721114);
			this.chkOptionItem.TextSize = new System.Drawing.Size(0, 0);
			this.chkOptionItem.TextToControlDistance = 0;
			this.chkOptionItem.TextVisible = false;
			// 
			// completionPage
			// 
			this.completionPage.Controls.Add(this.progressLayout);
			this.completionPage.Name = StringProtection.StringTable.Get(721154);
			this.completionPage.Size = new System.Drawing.Size(517, 219);
			this.completionPage.Text = StringProtection.StringTable.Get(721200);
			// 
			// progressLayout
			// 
			this.progressLayout.Controls.Add(this.lstLog);
			this.progressLayout.Controls.Add(this.prgTotal);
			this.progressLayout.Controls.Add(this.prgFile);
			this.progressLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.progressLayout.Location = new System.Drawing.Point(0, 0);
			this.progressLayout.Name = StringProtection.StringTable.Get(721286);
			this.progressLayout.Root = this.progressRoot;
			this.progressLayout.Size = new System.Drawing.Size(517, 219);
			this.progressLayout.TabIndex = 0;
			this.progressLayout.Text = StringProtection.StringTable.Get(721318);
			// 
			// lstLog
			// 
			this.lstLog.Location = new System.Drawing.Point(12, 12);
			this.lstLog.Name = StringProtection.StringTable.Get(721350);
			this.lstLog.Size = new System.Drawing.Size(493, 151);
			this.lstLog.StyleController = this.progressLayout;
			this.lstLog.TabIndex = 6;
			// 
			// prgTotal
			// 
			this.prgTotal.Location = new System.Drawing.Point(12, 189);
			this.prgTotal.Name = StringProtection.StringTable.Get(721370);
			this.prgTotal.Size = new System.Drawing.Size(493, 18);
			this.prgTotal.StyleController = this.progressLayout;
			this.prgTotal.TabIndex = 5;
			// 
			// prgFile
			// 
			this.prgFile.Location = new System.Drawing.Point(12, 167);
			this.prgFile.Name = StringProtection.StringTable.Get(721386);
			this.prgFile.Size = new System.Drawing.Size(493, 18);
			this.prgFile.StyleController = this.progressLayout;
			this.prgFile.TabIndex = 4;
			// 
			// progressRoot
			// 
			this.progressRoot.CustomizationFormText = StringProtection.StringTable.Get(721404);
			this.progressRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.progressRoot.GroupBordersVisible = false;
			this.progressRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.prgFileItem,
				this.prgTotalItem,
				this.lstLogItem});
			this.progressRoot.Location = new System.Drawing.Point(0, 0);
			this.progressRoot.Name = StringProtection.StringTable.Get(721446);
			this.progressRoot.Size = new System.Drawing.Size(517, 219);
			this.progressRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.progressRoot.Text = StringProtection.StringTable.Get(721488);
			this.progressRoot.TextVisible = false;
			// 
			// prgFileItem
			// 
			this.prgFileItem.Control = this.prgFile;
			this.prgFileItem.CustomizationFormText = StringProtection.StringTable.Get(721530);
			this.prgFileItem.Location = new System.Drawing.Point(0, 155);
			this.prgFileItem.Name = StringProtection.StringTable.Get(721570);
			this.prgFileItem.Size = new System.Drawing.Size(497, 22);
			this.prgFileItem.Text = StringProtection.StringTable.Get(721610);
			this.prgFileItem.TextSize = new System.Drawing.Size(0, 0);
			this.prgFileItem.TextToControlDistance = 0;
			this.prgFileItem.TextVisible = false;
			// 
			// prgTotalItem
			// 
			this.prgTotalItem.Control = this.prgTotal;
			this.prgTotalItem.CustomizationFormText = StringProtection.StringTable.Get(721650);
			this.prgTotalItem.Location = new System.Drawing.Point(0, 177);
			this.prgTotalItem.Name = StringProtection.StringTable.Get(721690);
			this.prgTotalItem.Size = new System.Drawing.Size(497, 22);
			this.prgTotalItem.Text = StringProtection.StringTable.Get(721730);
			this.prgTotalItem.TextSize = new System.Drawing.Size(0, 0);
			this.prgTotalItem.TextToControlDistance = 0;
			this.prgTotalItem.TextVisible = false;
			// 
			// lstLogItem
			// 
			this.lstLogItem.Control = this.lstLog;
			this.lstLogItem.CustomizationFormText = StringProtection.StringTable.Get(721770);
			this.lstLogItem.Location = new System.Drawing.Point(0, 0);
			this.lstLogItem.Name = StringProtection.StringTable.Get(721810);
			this.lstLogItem.Size = new System.Drawing.Size(497, 155);
			this.lstLogItem.Text = StringProtection.StringTable.Get(721850);
			this.lstLogItem.TextSize = new System.Drawing.Size(0, 0);
			this.lstLogItem.TextToControlDistance = 0;
			this.lstLogItem.TextVisible = false;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// frmPackUp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(577, 381);
			this.Controls.Add(this.wizardControl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringProtection.StringTable.Get(721890);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StringProtection.StringTable.Get(721912);
			this.Load += new System.EventHandler(this.frmPackUp_Load);
			((System.ComponentModel.ISupportInitialize)this.wizardControl).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.welcomePage.ResumeLayout(false);
			this.welcomePage.PerformLayout();
			this.optionsPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.optionsLayout).EndInit();
			this.optionsLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.chkOption.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtFolder.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dateEdit.Properties.VistaTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dateEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkEnableFolder.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkEnableDate.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.optionsRoot).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dateGroup).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dateItem).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkEnableDateItem).EndInit();
			((System.ComponentModel.ISupportInitialize)this.folderGroup).EndInit();
			((System.ComponentModel.ISupportInitialize)this.folderItem).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkEnableFolderItem).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkOptionItem).EndInit();
			this.completionPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.progressLayout).EndInit();
			this.progressLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.lstLog).EndInit();
			((System.ComponentModel.ISupportInitialize)this.prgTotal.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.prgFile.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.progressRoot).EndInit();
			((System.ComponentModel.ISupportInitialize)this.prgFileItem).EndInit();
			((System.ComponentModel.ISupportInitialize)this.prgTotalItem).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lstLogItem).EndInit();
			((System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
			this.ResumeLayout(false);
		}
	}
}
