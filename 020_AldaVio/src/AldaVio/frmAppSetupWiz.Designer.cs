namespace AldaVio
{
    public partial class frmAppSetupWiz : global::DevExpress.XtraEditors.XtraForm, global::AldaVio.Interfaces.IGlobalDrawingSettingsChanged
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PermissionsCheck_CheckedChanged(object sender, global::System.EventArgs args)
        {
            global::AldaVio.Permissions.DAL.UsersCollection users;
            global::AldaVio.Permissions.DAL.Users user;
            if (!StringProtection.StringTable.IsIntact(1980))
            {
                return;
            }
            this.btnLogin.Enabled = this.chkUsePermissions.Checked && GetComboSelectedIndex(this.cboDatabaseType) == 1;
            this.cboDatabaseType.Enabled = IsChecked(this.chkUsePermissions);
            if (!IsChecked(this.chkUsePermissions))
            {
                return;
            }
            users = new global::AldaVio.Permissions.DAL.UsersCollection();
            SetCollectionConnection(GetCollectionEs(users), GetCollectionConnection(((global::EntitySpaces.Core.esEntityCollection)GetPermsCollection(this.workspace.DataAccess)).es));
            ((global::EntitySpaces.Interfaces.esDynamicQuery)users.Query).Where(new object[] { (global::EntitySpaces.Interfaces.esQueryItem)GetUserNameItem(GetUsersQuery(users)) == global::System.Environment.UserName });
            if (LoadQuery(users.Query))
            {
                SetUserGroup(GetUserAt(users, 0), StringProtection.StringTable.Get(501126));
                SetIsAdministrator(this.workspace, true);
                ((Identity)GetIdentity(this.workspace)).MyGroup = ((global::AldaVio.Permissions.DAL.esUsers)GetUserAt(users, 0)).Group;
                SetIdentityUser(GetIdentity(this.workspace), GetUserName(GetUserAt(users, 0)));
                return;
            }
            user = users.AddNew();
            SetUserGroup(user, StringProtection.StringTable.Get(501094));
            ((global::AldaVio.Permissions.DAL.esUsers)user).UserName = global::System.Environment.UserName;
            ((global::EntitySpaces.Core.esEntityCollection)users).Save();
            SetIsAdministrator(this.workspace, true);
            ((Identity)GetIdentity(this.workspace)).MyGroup = (string)GetUserGroup(user);
            SetIdentityUser(this.workspace.Identity, GetUserName(user));
        }

        private global::System.ComponentModel.IContainer components;
        private Workspace workspace;
        private global::System.Data.DataTable drawingSettingsTable;
        private global::DevExpress.XtraWizard.WizardControl wizardControl1;
        private global::DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private global::DevExpress.XtraWizard.WizardPage wizardPageDatabase;
        private global::DevExpress.XtraWizard.WizardPage wizardPageSettings;
        private global::DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private global::DevExpress.XtraWizard.WizardPage wizardPageShortcuts;
        private ucKBShortCuts ucKBShortCuts1;
        private global::DevExpress.XtraEditors.CheckEdit chkShowAtStartup;
        private global::DevExpress.XtraEditors.CheckEdit rdoClientConnection;
        private global::DevExpress.XtraEditors.CheckEdit rdoLocalRuntimePath;
        private global::DevExpress.XtraEditors.CheckEdit rdoEnvironmentRuntimePath;
        private global::DevExpress.XtraEditors.TextEdit txtServer;
        private global::DevExpress.XtraEditors.TextEdit txtCatalog;
        private global::DevExpress.XtraEditors.TextEdit txtCredentials;
        private global::DevExpress.XtraEditors.CheckEdit chkUseFormattingStandard;
        private global::DevExpress.XtraEditors.CheckEdit chkUsePermissions;
        private global::DevExpress.XtraEditors.ComboBoxEdit cboDatabaseType;
        private global::DevExpress.XtraEditors.SimpleButton btnLogin;
        private global::DevExpress.XtraEditors.SimpleButton btnTestConnection;
        private global::DevExpress.XtraEditors.CheckEdit rdoNumberFormatDashes;
        private global::DevExpress.XtraEditors.CheckEdit rdoNumberFormatUserDefined;
        private global::DevExpress.XtraEditors.CheckEdit rdoNumberFormatDashZero;
        private global::DevExpress.XtraEditors.ButtonEdit fontFolderEdit;
        private global::DevExpress.XtraGrid.GridControl gridSettings;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridViewSettings;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemTrueFalse;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemTranslatedChoices;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemColorButton;
        private global::System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Five pages: welcome, database connection, number format/fonts/units grid, keyboard shortcuts, finish. Finish
        /// writes the choices through SaveWizardSettings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.wizardControl1 = new global::DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new global::DevExpress.XtraWizard.WelcomeWizardPage();
            this.wizardPageDatabase = new global::DevExpress.XtraWizard.WizardPage();
            this.wizardPageSettings = new global::DevExpress.XtraWizard.WizardPage();
            this.completionWizardPage1 = new global::DevExpress.XtraWizard.CompletionWizardPage();
            this.wizardPageShortcuts = new global::DevExpress.XtraWizard.WizardPage();
            this.ucKBShortCuts1 = new ucKBShortCuts();
            this.chkShowAtStartup = new global::DevExpress.XtraEditors.CheckEdit();
            this.rdoClientConnection = new global::DevExpress.XtraEditors.CheckEdit();
            this.rdoLocalRuntimePath = new global::DevExpress.XtraEditors.CheckEdit();
            this.rdoEnvironmentRuntimePath = new global::DevExpress.XtraEditors.CheckEdit();
            this.txtServer = new global::DevExpress.XtraEditors.TextEdit();
            this.txtCatalog = new global::DevExpress.XtraEditors.TextEdit();
            this.txtCredentials = new global::DevExpress.XtraEditors.TextEdit();
            this.chkUseFormattingStandard = new global::DevExpress.XtraEditors.CheckEdit();
            this.chkUsePermissions = new global::DevExpress.XtraEditors.CheckEdit();
            this.cboDatabaseType = new global::DevExpress.XtraEditors.ComboBoxEdit();
            this.btnLogin = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnTestConnection = new global::DevExpress.XtraEditors.SimpleButton();
            this.rdoNumberFormatDashes = new global::DevExpress.XtraEditors.CheckEdit();
            this.rdoNumberFormatUserDefined = new global::DevExpress.XtraEditors.CheckEdit();
            this.rdoNumberFormatDashZero = new global::DevExpress.XtraEditors.CheckEdit();
            this.fontFolderEdit = new global::DevExpress.XtraEditors.ButtonEdit();
            this.gridSettings = new global::DevExpress.XtraGrid.GridControl();
            this.gridViewSettings = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemTrueFalse = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTranslatedChoices = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemColorButton = new global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.folderBrowserDialog = new global::System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // welcome page
            this.chkShowAtStartup.Properties.Caption = "Show this wizard at start-up";
            this.welcomeWizardPage1.Text = "Application Setup";
            this.welcomeWizardPage1.Controls.Add(this.chkShowAtStartup);
            // database page: connection mode (one radio group), server, catalog, login
            SetupRadio(this.rdoClientConnection, "Client connection", 0);
            SetupRadio(this.rdoLocalRuntimePath, "Local runtime path", 0);
            SetupRadio(this.rdoEnvironmentRuntimePath, "Environment runtime path", 0);
            this.txtServer.Name = "Server";
            this.txtCatalog.Name = "Catalog";
            this.txtCredentials.Name = "Credentials";
            this.chkUseFormattingStandard.Properties.Caption = "Use formatting standard";
            this.chkUsePermissions.Properties.Caption = "Use permissions";
            this.chkUsePermissions.CheckedChanged += new global::System.EventHandler(this.PermissionsCheck_CheckedChanged);
            this.cboDatabaseType.Properties.Items.AddRange(new object[] { "Local", "SQL Server" });
            this.cboDatabaseType.SelectedIndexChanged += new global::System.EventHandler(this.UpdateLoginButton);
            this.btnLogin.Text = "Login";
            this.btnLogin.Enabled = false;
            this.btnLogin.Click += new global::System.EventHandler(this.btnLogin_Click);
            this.btnTestConnection.Text = "Test Connection";
            this.btnTestConnection.Click += new global::System.EventHandler(this.btnTestConnection_Click);
            this.wizardPageDatabase.Text = "Database";
            StackControls(this.wizardPageDatabase, this.rdoClientConnection, this.rdoLocalRuntimePath,
                this.rdoEnvironmentRuntimePath, this.txtServer, this.txtCatalog,
                this.txtCredentials, this.chkUseFormattingStandard, this.chkUsePermissions,
                this.cboDatabaseType, this.btnLogin, this.btnTestConnection);
            // settings page: number format (one radio group), font folder, units grid
            SetupRadio(this.rdoNumberFormatDashes, "Dashes", 1);
            SetupRadio(this.rdoNumberFormatUserDefined, "User defined", 1);
            SetupRadio(this.rdoNumberFormatDashZero, "Dash zero", 1);
            this.fontFolderEdit.ButtonClick += new global::DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.FontFolderEdit_ButtonClick);
            this.repositoryItemColorButton.ButtonClick += new global::DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ColorEdit_ButtonClick);
            this.gridSettings.MainView = this.gridViewSettings;
            this.gridSettings.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemTrueFalse, this.repositoryItemTranslatedChoices, this.repositoryItemColorButton });
            this.gridViewSettings.GridControl = this.gridSettings;
            this.gridSettings.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.wizardPageSettings.Text = "Settings";
            this.wizardPageSettings.Controls.Add(this.gridSettings);
            StackControls(this.wizardPageSettings, this.rdoNumberFormatDashes, this.rdoNumberFormatUserDefined,
                this.rdoNumberFormatDashZero, this.fontFolderEdit);
            // shortcuts page: the keyboard shortcut list (Finish stores it when edited)
            this.ucKBShortCuts1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ucKBShortCuts1.Load += (s, e) => this.ucKBShortCuts1.InitShortCuts(this.workspace);
            this.wizardPageShortcuts.Text = "Shortcuts";
            this.wizardPageShortcuts.Controls.Add(this.ucKBShortCuts1);
            this.completionWizardPage1.Text = "Finish";
            // wizard
            this.wizardControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPageDatabase);
            this.wizardControl1.Controls.Add(this.wizardPageSettings);
            this.wizardControl1.Controls.Add(this.wizardPageShortcuts);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Pages.AddRange(new global::DevExpress.XtraWizard.BaseWizardPage[] {
                this.welcomeWizardPage1, this.wizardPageDatabase, this.wizardPageSettings, this.wizardPageShortcuts, this.completionWizardPage1 });
            this.wizardControl1.FinishClick += (s, e) => { this.SaveWizardSettings(); this.Close(); };
            this.wizardControl1.CancelClick += (s, e) => this.Close();
            // form
            this.ClientSize = new global::System.Drawing.Size(640, 480);
            this.Controls.Add(this.wizardControl1);
            this.Name = "frmAppSetupWiz";
            this.Text = "Application Setup";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.frmAppSetupWiz_FormClosing);
            this.ResumeLayout(false);
        }

        private static void SetupRadio(global::DevExpress.XtraEditors.CheckEdit edit, string caption, int group)
        {
            edit.Properties.Caption = caption;
            edit.Properties.CheckStyle = global::DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            edit.Properties.RadioGroupIndex = group;
        }

        // Docked to the top in reverse order, so the controls show in the order given.
        private static void StackControls(global::System.Windows.Forms.Control page, params global::System.Windows.Forms.Control[] controls)
        {
            for (int i = controls.Length - 1; i >= 0; i--)
            {
                controls[i].Dock = global::System.Windows.Forms.DockStyle.Top;
                page.Controls.Add(controls[i]);
            }
        }

        internal static void DisposeObject(object b) => ((global::System.IDisposable)b).Dispose();
        internal static void BeginInitObject(object b) => ((global::System.ComponentModel.ISupportInitialize)b).BeginInit();
        internal static void SuspendControlLayout(object b) => ((global::System.Windows.Forms.Control)b).SuspendLayout();
        internal static object GetCheckEditProperties(object b) => ((global::DevExpress.XtraEditors.CheckEdit)b).Properties;
        internal static object GetButtonEditProperties(object b) => ((global::DevExpress.XtraEditors.ButtonEdit)b).Properties;
        internal static object GetPictureEditProperties(object b) => ((global::DevExpress.XtraEditors.PictureEdit)b).Properties;
        internal static object GetTextEditProperties(object b) => ((global::DevExpress.XtraEditors.TextEdit)b).Properties;
        internal static object GetComboBoxEditProperties(object b) => ((global::DevExpress.XtraEditors.ComboBoxEdit)b).Properties;
        internal static object GetControls(object b) => ((global::System.Windows.Forms.Control)b).Controls;
        internal static void AddControl(object b, object c) => ((global::System.Windows.Forms.Control.ControlCollection)b).Add((global::System.Windows.Forms.Control)c);
        internal static void SetControlName(object b, object c) => ((global::System.Windows.Forms.Control)b).Name = (string)c;
        internal static object GetWizardPages(object b) => ((global::DevExpress.XtraWizard.WizardControl)b).Pages;
        internal static void AddWizardPages(object b, object c) => ((global::DevExpress.XtraWizard.WizardPageCollection)b).AddRange((global::DevExpress.XtraWizard.BaseWizardPage[])c);
        internal static void SetControlLocation(object b, global::System.Drawing.Point c) => ((global::System.Windows.Forms.Control)b).Location = c;
        internal static void SetCheckEditCaption(object b, object c) => ((global::DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)b).Caption = (string)c;
        internal static void SetControlSize(object b, global::System.Drawing.Size c) => ((global::System.Windows.Forms.Control)b).Size = c;
        internal static void SetTabIndex(object b, int c) => ((global::System.Windows.Forms.Control)b).TabIndex = c;
        internal static void SetControlText(object b, object c) => ((global::System.Windows.Forms.Control)b).Text = (string)c;
        internal static void SetDock(object b, global::System.Windows.Forms.DockStyle c) => ((global::System.Windows.Forms.Control)b).Dock = c;
        internal static object GetLayoutOptionsView(object b) => ((global::DevExpress.XtraLayout.LayoutControl)b).OptionsView;
        internal static void SetStyleController(object b, object c) => ((global::DevExpress.XtraEditors.BaseControl)b).StyleController = (global::DevExpress.XtraEditors.IStyleController)c;
        internal static void SetCustomizationFormText(object b, object c) => ((global::DevExpress.XtraLayout.BaseLayoutItem)b).CustomizationFormText = (string)c;
        internal static object GetGroupItems(object b) => ((global::DevExpress.XtraLayout.LayoutControlGroup)b).Items;
        internal static void AddLayoutItems(object b, object c) => ((global::DevExpress.XtraLayout.Utils.BaseItemCollection)b).AddRange((global::DevExpress.XtraLayout.BaseLayoutItem[])c);
        internal static void SetLayoutItemName(object b, object c) => ((global::DevExpress.XtraLayout.BaseLayoutItem)b).Name = (string)c;
        internal static void SetShowInCustomizationForm(object b, bool c) => ((global::DevExpress.XtraLayout.BaseLayoutItem)b).ShowInCustomizationForm = c;
        internal static void SetLayoutItemSize(object b, global::System.Drawing.Size c) => ((global::DevExpress.XtraLayout.BaseLayoutItem)b).Size = c;
        internal static void SetLayoutItemText(object b, object c) => ((global::DevExpress.XtraLayout.BaseLayoutItem)b).Text = (string)c;
        internal static void SetTextVisible(object b, bool c) => ((global::DevExpress.XtraLayout.BaseLayoutItem)b).TextVisible = c;
        internal static object GetAppearanceOptions(object b) => ((global::DevExpress.Utils.AppearanceObject)b).Options;
        internal static object GetAppearanceItemCaption(object b) => ((global::DevExpress.XtraLayout.BaseLayoutItem)b).AppearanceItemCaption;
        internal static object GetTextOptions(object b) => ((global::DevExpress.Utils.AppearanceObject)b).TextOptions;
        internal static void SetWordWrap(object b, global::DevExpress.Utils.WordWrap c) => ((global::DevExpress.Utils.TextOptions)b).WordWrap = c;
        internal static void SetLayoutItemLocation(object b, global::System.Drawing.Point c) => ((global::DevExpress.XtraLayout.BaseLayoutItem)b).Location = c;
        internal static void SetTextSize(object b, global::System.Drawing.Size c) => ((global::DevExpress.XtraLayout.BaseLayoutItem)b).TextSize = c;
        internal static void SetTextToControlDistance(object b, int c) => ((global::DevExpress.XtraLayout.BaseLayoutItem)b).TextToControlDistance = c;
        internal static void SetLayoutAllowHotTrack(object b, bool c) => ((global::DevExpress.XtraLayout.OptionsView)b).AllowHotTrack = c;
        internal static void SetLayoutRoot(object b, object c) => ((global::DevExpress.XtraLayout.LayoutControl)b).Root = (global::DevExpress.XtraLayout.LayoutControlGroup)c;
        internal static void SetCheckStyle(object b, global::DevExpress.XtraEditors.Controls.CheckStyles c) => ((global::DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)b).CheckStyle = c;
        internal static void SetRadioGroupIndex(object b, int c) => ((global::DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)b).RadioGroupIndex = c;
        internal static void SetEditTabStop(object b, bool c) => ((global::DevExpress.XtraEditors.BaseEdit)b).TabStop = c;
        internal static void SetEditValue(object b, object c) => ((global::DevExpress.XtraEditors.BaseEdit)b).EditValue = c;
        internal static void SetLayoutPadding(object b, global::DevExpress.XtraLayout.Utils.Padding c) => ((global::DevExpress.XtraLayout.BaseLayoutItem)b).Padding = c;
        internal static void SetLayoutItemControl(object b, object c) => ((global::DevExpress.XtraLayout.LayoutControlItem)b).Control = (global::System.Windows.Forms.Control)c;
        internal static void SetMinSize(object b, global::System.Drawing.Size c) => ((global::DevExpress.XtraLayout.BaseLayoutItem)b).MinSize = c;
        internal static void SetSizeConstraintsType(object b, global::DevExpress.XtraLayout.SizeConstraintsType c) => ((global::DevExpress.XtraLayout.LayoutControlItem)b).SizeConstraintsType = c;
        internal static void SetTextAlignMode(object b, global::DevExpress.XtraLayout.TextAlignModeItem c) => ((global::DevExpress.XtraLayout.LayoutControlItem)b).TextAlignMode = c;
        internal static void SetAppearanceFont(object b, object c) => ((global::DevExpress.Utils.AppearanceObject)b).Font = (global::System.Drawing.Font)c;
        internal static void SetVAlignment(object b, global::DevExpress.Utils.VertAlignment c) => ((global::DevExpress.Utils.TextOptions)b).VAlignment = c;
        internal static void AddButtonClickHandler(object b, object c) => ((global::DevExpress.XtraEditors.ButtonEdit)b).ButtonClick += (global::DevExpress.XtraEditors.Controls.ButtonPressedEventHandler)c;

        internal static object GetStopImage()
        {
            return global::AldaVio.Properties.Resources.Stop14;
        }

        internal static void SetPictureSizeMode(object b, global::DevExpress.XtraEditors.Controls.PictureSizeMode c) => ((global::DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit)b).SizeMode = c;
        internal static void SetUseTextOptions(object b, bool c) => ((global::DevExpress.Utils.AppearanceOptions)b).UseTextOptions = c;
        internal static void SetTrimClientAreaToControl(object b, bool c) => ((global::DevExpress.XtraLayout.LayoutControlItem)b).TrimClientAreaToControl = c;
        internal static void SetItemAllowHotTrack(object b, bool c) => ((global::DevExpress.XtraLayout.LayoutControlItem)b).AllowHotTrack = c;
        internal static void SetPasswordChar(object b, char c) => ((global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)b).PasswordChar = c;
        internal static void AddClickHandler(object b, object c) => ((global::System.Windows.Forms.Control)b).Click += (global::System.EventHandler)c;
        internal static void SetMainView(object b, object c) => ((global::DevExpress.XtraGrid.GridControl)b).MainView = (global::DevExpress.XtraGrid.Views.Base.BaseView)c;
        internal static object GetRepositoryItems(object b) => ((global::DevExpress.XtraEditors.Container.EditorContainer)b).RepositoryItems;
        internal static void AddRepositoryItems(object b, object c) => ((global::DevExpress.XtraEditors.Repository.RepositoryItemCollection)b).AddRange((global::DevExpress.XtraEditors.Repository.RepositoryItem[])c);
        internal static object GetViewCollection(object b) => ((global::DevExpress.XtraGrid.GridControl)b).ViewCollection;
        internal static void AddViews(object b, object c) => ((global::DevExpress.XtraGrid.Repository.ViewRepositoryCollection)b).AddRange((global::DevExpress.XtraGrid.Views.Base.BaseView[])c);
        internal static object GetGridOptionsView(object b) => ((global::DevExpress.XtraGrid.Views.Grid.GridView)b).OptionsView;
        internal static void SetShowGroupPanel(object b, bool c) => ((global::DevExpress.XtraGrid.Views.Grid.GridOptionsView)b).ShowGroupPanel = c;
        internal static object GetButtons(object b) => ((global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)b).Buttons;
        internal static void SetAutoHeight(object b, bool c) => ((global::DevExpress.XtraEditors.Repository.RepositoryItem)b).AutoHeight = c;
        internal static void AddEditorButtons(object b, object c) => ((global::DevExpress.XtraEditors.Controls.EditorButtonCollection)b).AddRange((global::DevExpress.XtraEditors.Controls.EditorButton[])c);
        internal static void SetRepositoryItemName(object b, object c) => ((global::DevExpress.XtraEditors.Repository.RepositoryItem)b).Name = (string)c;
        internal static void SetGridControl(object b, object c) => ((global::DevExpress.XtraGrid.Views.Base.BaseView)b).GridControl = (global::DevExpress.XtraGrid.GridControl)c;
        internal static void SetShortCutsDirty(object b, bool value) => ((ucKBShortCuts)b).IsDirty = value;
        internal static object GetComboItems(object b) => ((global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox)b).Items;
        internal static void AddComboItems(object b, object c) => ((global::DevExpress.XtraEditors.Controls.ComboBoxItemCollection)b).AddRange((object[])c);
        internal static void AddCheckedChangedHandler(object b, object c) => ((global::DevExpress.XtraEditors.CheckEdit)b).CheckedChanged += (global::System.EventHandler)c;
        internal static void SetGroupBordersVisible(object b, bool c) => ((global::DevExpress.XtraLayout.LayoutGroup)b).GroupBordersVisible = c;
        internal static void SetSpacing(object b, global::DevExpress.XtraLayout.Utils.Padding c) => ((global::DevExpress.XtraLayout.BaseLayoutItem)b).Spacing = c;
        internal static void SetAutoScaleDimensions(object b, global::System.Drawing.SizeF c) => ((global::System.Windows.Forms.ContainerControl)b).AutoScaleDimensions = c;
        internal static void SetAutoScaleMode(object b, global::System.Windows.Forms.AutoScaleMode c) => ((global::System.Windows.Forms.ContainerControl)b).AutoScaleMode = c;
        internal static object GetControlCollection(object b) => ((global::System.Windows.Forms.Control)b).Controls;
        internal static void SetStartPosition(object b, global::System.Windows.Forms.FormStartPosition c) => ((global::System.Windows.Forms.Form)b).StartPosition = c;
        internal static void AddFormClosingHandler(object b, object c) => ((global::System.Windows.Forms.Form)b).FormClosing += (global::System.Windows.Forms.FormClosingEventHandler)c;
        internal static void EndInitObject(object b) => ((global::System.ComponentModel.ISupportInitialize)b).EndInit();
        internal static void ResumeControlLayout(object b, bool c) => ((global::System.Windows.Forms.Control)b).ResumeLayout(c);
        internal static void ResumeFormLayout(object b, bool c) => ((global::DevExpress.XtraEditors.XtraForm)b).ResumeLayout(c);
        internal static object GetProgramIcon(object b) => ((Workspace)b).ProgramIcon;
        internal static void SetFormIcon(object b, object c) => ((global::System.Windows.Forms.Form)b).Icon = (global::System.Drawing.Icon)c;

        internal static object Translate(object b)
        {
            return global::AldaVio.Translation.xlate.TR((string)b);
        }

        internal static object GetCommonFolderPath(AldaVioVersionNumber ver)
        {
            return ApplicationPaths.GetCommonAldaVioFolderPath(ver);
        }

        internal static object FormatText(object b, object c)
        {
            return string.Format((string)b, c);
        }

        internal static object FormatText(object b, object c, object e)
        {
            return string.Format((string)b, c, e);
        }

        internal static void TranslateForm(object b)
        {
            global::AldaVio.Translation.xlate.xLateForm(b);
        }

        internal static AppModes GetAppMode(object b) => ((Workspace)b).AppMode;
        internal static void SetControlEnabled(object b, bool c) => ((global::System.Windows.Forms.Control)b).Enabled = c;
        internal static bool GetIsAdministrator(object b) => ((Workspace)b).IsAdministrator;
        internal static void SetPictureImage(object b, object c) => ((global::DevExpress.XtraEditors.PictureEdit)b).Image = (global::System.Drawing.Image)c;

        internal static object GetSetupImage()
        {
            return global::AldaVio.Properties.Resources.SetupModern14;
        }
    }
}
