/*
 * Builds a two-tab DevExpress dialog for managing users, groups and permissions. The first tab
 * holds a users grid and a groups grid, each with entry fields above it. The second tab holds a
 * permissions grid. OK and Cancel sit below, and a menu bar offers save and close. The users
 * grid's group column edits through a lookup fed by the groups binding source, so both grids share
 * one group list, and the form's load, click and navigator handlers supply the data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars.Helpers;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace AldaVio.Permissions
{
	using System.ComponentModel.Design;
	using System.ComponentModel;
	using DevExpress.XtraEditors.Mask;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraLayout;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraEditors.DXErrorProvider;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraBars;


    public partial class frmUGPerms : DevExpress.XtraEditors.XtraForm
    {

        private System.ComponentModel.Container components;
        private Workspace workspace;
        private AldaVio.Permissions.DAL.PermissionsCollection AllowedPermissions;
        private AldaVio.Permissions.DAL.GroupsCollection GroupsCollection;
        private AldaVio.Permissions.DAL.UsersCollection UsersCollection;
        private AldaVio.Permissions.DAL.PermissionsFunctions PermsFunctions;
        private LayoutControl layoutControl;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnBrowseUsers;
        private DevExpress.XtraEditors.TextEdit txtGroupDescription;
        private DevExpress.XtraEditors.ButtonEdit txtGroupName;
        private DevExpress.XtraEditors.ComboBoxEdit cboGroup;
        private DevExpress.XtraEditors.ButtonEdit txtUserName;
        private DevExpress.XtraGrid.GridControl gridGroups;
        private BindingSource groupsBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewGroups;
        private GridColumn colGroupPk;
        private GridColumn colGroupName;
        private GridColumn colGroupDescription;
        private DevExpress.XtraGrid.GridControl gridUsers;
        private BindingSource usersBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUsers;
        private GridColumn colUserPk;
        private GridColumn colUserName;
        private GridColumn colUserGroup;
        /// <summary>
        /// Drop-down editor for the users grid's group column; it reads groupsBindingSource, so a
        /// user's group is chosen from the same rows the groups grid shows.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemGroupLookUp;
        private DevExpress.XtraGrid.GridControl gridPermissions;
        /// <summary>
        /// Backs the permissions grid, whose view forbids adding or deleting rows; only the three
        /// allow columns are editable, while the GUID and group-key columns are read-only and never
        /// set visible.
        /// </summary>
        private BindingSource permissionsBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPermissions;
        private GridColumn colPermName;
        private GridColumn colPermAllowEdit;
        private GridColumn colPermAllowDelete;
        private GridColumn colPermAllowAddNew;
        private GridColumn colPermGroupName;
        private GridColumn colPermGUID;
        private GridColumn colPermFKGroups;
        private LayoutControlGroup layoutGroupRoot;
        private TabbedControlGroup tabbedGroupPages;
        private LayoutControlGroup layoutGroupUsersAndGroups;
        private LayoutControlItem layoutItemUsersGrid;
        private LayoutControlItem layoutItemGroupsGrid;
        private LayoutControlGroup layoutGroupNewUser;
        private LayoutControlItem layoutItemGroupCombo;
        private LayoutControlItem layoutItemUserName;
        private LayoutControlGroup layoutGroupNewGroup;
        private LayoutControlItem layoutItemGroupDescription;
        private LayoutControlItem layoutItemGroupName;
        private LayoutControlItem layoutItemBrowseUsers;
        private EmptySpaceItem emptySpaceBelowBrowse;
        private LayoutControlGroup layoutGroupPermissions;
        private LayoutControlItem layoutItemPermissionsGrid;
        private LayoutControlItem layoutItemOK;
        private LayoutControlItem layoutItemCancel;
        private EmptySpaceItem emptySpaceBeforeButtons;
        /// <summary>
        /// Owns the main menu; its MaxItemId of 9 stays above the Ids 6 to 8 given to the three bar
        /// items.
        /// </summary>
        private BarManager barManager;
        private Bar barMainMenu;
        private BarSubItem barSubMenu;
        private BarButtonItem barSave;
        private BarButtonItem barBtnClose;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;

		/// <summary>
		/// Calls BeginInit and SuspendLayout on the components before setting properties and the
		/// matching EndInit and ResumeLayout afterwards, so no control lays out or binds with
		/// half-set values. The layout control is added before the bar dock controls, so WinForms
		/// docks the bars first and the filling layout control takes the remaining area. Cancel
		/// closes the dialog through its DialogResult alone; OK relies on its click handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			SuperToolTip superToolTip = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem = new ToolTipTitleItem();
			ToolTipItem toolTipItem = new ToolTipItem();
			this.layoutControl = new LayoutControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnBrowseUsers = new DevExpress.XtraEditors.SimpleButton();
			this.txtGroupDescription = new DevExpress.XtraEditors.TextEdit();
			this.txtGroupName = new DevExpress.XtraEditors.ButtonEdit();
			this.cboGroup = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtUserName = new DevExpress.XtraEditors.ButtonEdit();
			this.gridGroups = new DevExpress.XtraGrid.GridControl();
			this.groupsBindingSource = new BindingSource(this.components);
			this.gridViewGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colGroupPk = new GridColumn();
			this.colGroupName = new GridColumn();
			this.colGroupDescription = new GridColumn();
			this.gridUsers = new DevExpress.XtraGrid.GridControl();
			this.usersBindingSource = new BindingSource(this.components);
			this.gridViewUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colUserPk = new GridColumn();
			this.colUserName = new GridColumn();
			this.colUserGroup = new GridColumn();
			this.repositoryItemGroupLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridPermissions = new DevExpress.XtraGrid.GridControl();
			this.permissionsBindingSource = new BindingSource(this.components);
			this.gridViewPermissions = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colPermName = new GridColumn();
			this.colPermAllowEdit = new GridColumn();
			this.colPermAllowDelete = new GridColumn();
			this.colPermAllowAddNew = new GridColumn();
			this.colPermGroupName = new GridColumn();
			this.colPermGUID = new GridColumn();
			this.colPermFKGroups = new GridColumn();
			this.layoutGroupRoot = new LayoutControlGroup();
			this.tabbedGroupPages = new TabbedControlGroup();
			this.layoutGroupUsersAndGroups = new LayoutControlGroup();
			this.layoutItemUsersGrid = new LayoutControlItem();
			this.layoutItemGroupsGrid = new LayoutControlItem();
			this.layoutGroupNewUser = new LayoutControlGroup();
			this.layoutItemGroupCombo = new LayoutControlItem();
			this.layoutItemUserName = new LayoutControlItem();
			this.layoutGroupNewGroup = new LayoutControlGroup();
			this.layoutItemGroupDescription = new LayoutControlItem();
			this.layoutItemGroupName = new LayoutControlItem();
			this.layoutItemBrowseUsers = new LayoutControlItem();
			this.emptySpaceBelowBrowse = new EmptySpaceItem();
			this.layoutGroupPermissions = new LayoutControlGroup();
			this.layoutItemPermissionsGrid = new LayoutControlItem();
			this.layoutItemOK = new LayoutControlItem();
			this.layoutItemCancel = new LayoutControlItem();
			this.emptySpaceBeforeButtons = new EmptySpaceItem();
			this.barManager = new BarManager(this.components);
			this.barMainMenu = new Bar();
			this.barSubMenu = new BarSubItem();
			this.barSave = new BarButtonItem();
			this.barBtnClose = new BarButtonItem();
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlLeft = new BarDockControl();
			this.barDockControlRight = new BarDockControl();
			((ISupportInitialize)this.layoutControl).BeginInit();
			this.layoutControl.SuspendLayout();
			((ISupportInitialize)this.txtGroupDescription.Properties).BeginInit();
			((ISupportInitialize)this.txtGroupName.Properties).BeginInit();
			((ISupportInitialize)this.cboGroup.Properties).BeginInit();
			((ISupportInitialize)this.txtUserName.Properties).BeginInit();
			((ISupportInitialize)this.gridGroups).BeginInit();
			((ISupportInitialize)this.groupsBindingSource).BeginInit();
			((ISupportInitialize)this.gridViewGroups).BeginInit();
			((ISupportInitialize)this.gridUsers).BeginInit();
			((ISupportInitialize)this.usersBindingSource).BeginInit();
			((ISupportInitialize)this.gridViewUsers).BeginInit();
			((ISupportInitialize)this.repositoryItemGroupLookUp).BeginInit();
			((ISupportInitialize)this.gridPermissions).BeginInit();
			((ISupportInitialize)this.permissionsBindingSource).BeginInit();
			((ISupportInitialize)this.gridViewPermissions).BeginInit();
			((ISupportInitialize)this.layoutGroupRoot).BeginInit();
			((ISupportInitialize)this.tabbedGroupPages).BeginInit();
			((ISupportInitialize)this.layoutGroupUsersAndGroups).BeginInit();
			((ISupportInitialize)this.layoutItemUsersGrid).BeginInit();
			((ISupportInitialize)this.layoutItemGroupsGrid).BeginInit();
			((ISupportInitialize)this.layoutGroupNewUser).BeginInit();
			((ISupportInitialize)this.layoutItemGroupCombo).BeginInit();
			((ISupportInitialize)this.layoutItemUserName).BeginInit();
			((ISupportInitialize)this.layoutGroupNewGroup).BeginInit();
			((ISupportInitialize)this.layoutItemGroupDescription).BeginInit();
			((ISupportInitialize)this.layoutItemGroupName).BeginInit();
			((ISupportInitialize)this.layoutItemBrowseUsers).BeginInit();
			((ISupportInitialize)this.emptySpaceBelowBrowse).BeginInit();
			((ISupportInitialize)this.layoutGroupPermissions).BeginInit();
			((ISupportInitialize)this.layoutItemPermissionsGrid).BeginInit();
			((ISupportInitialize)this.layoutItemOK).BeginInit();
			((ISupportInitialize)this.layoutItemCancel).BeginInit();
			((ISupportInitialize)this.emptySpaceBeforeButtons).BeginInit();
			((ISupportInitialize)this.barManager).BeginInit();
			base.SuspendLayout();
			this.layoutControl.Controls.Add(this.btnCancel);
			this.layoutControl.Controls.Add(this.btnOK);
			this.layoutControl.Controls.Add(this.btnBrowseUsers);
			this.layoutControl.Controls.Add(this.txtGroupDescription);
			this.layoutControl.Controls.Add(this.txtGroupName);
			this.layoutControl.Controls.Add(this.cboGroup);
			this.layoutControl.Controls.Add(this.txtUserName);
			this.layoutControl.Controls.Add(this.gridGroups);
			this.layoutControl.Controls.Add(this.gridUsers);
			this.layoutControl.Controls.Add(this.gridPermissions);
			this.layoutControl.Dock = DockStyle.Fill;
			this.layoutControl.Location = new Point(0, 24);
			this.layoutControl.Name = StringProtection.StringTable.Get(782604);
			this.layoutControl.Root = this.layoutGroupRoot;
			this.layoutControl.Size = new Size(780, 412);
			this.layoutControl.TabIndex = 0;
			this.layoutControl.Text = StringProtection.StringTable.Get(782636);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(690, 378);
			this.btnCancel.Name = StringProtection.StringTable.Get(782668);
			this.btnCancel.Size = new Size(78, 22);
			this.btnCancel.StyleController = this.layoutControl;
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = StringProtection.StringTable.Get(782690);
			this.btnOK.Location = new Point(608, 378);
			this.btnOK.Name = StringProtection.StringTable.Get(782706);
			this.btnOK.Size = new Size(78, 22);
			this.btnOK.StyleController = this.layoutControl;
			this.btnOK.TabIndex = 12;
			this.btnOK.Text = StringProtection.StringTable.Get(782720);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnBrowseUsers.Location = new Point(343, 45);
			this.btnBrowseUsers.Name = StringProtection.StringTable.Get(782728);
			this.btnBrowseUsers.Size = new Size(98, 22);
			this.btnBrowseUsers.StyleController = this.layoutControl;
			toolTipTitleItem.Text = StringProtection.StringTable.Get(782754);
			toolTipItem.LeftIndent = 6;
			toolTipItem.Text = StringProtection.StringTable.Get(782804);
			superToolTip.Items.Add(toolTipTitleItem);
			superToolTip.Items.Add(toolTipItem);
			this.btnBrowseUsers.SuperTip = superToolTip;
			this.btnBrowseUsers.TabIndex = 11;
			this.btnBrowseUsers.Text = StringProtection.StringTable.Get(782874);
			this.btnBrowseUsers.Click += new EventHandler(this.btnBrowseUsers_Click);
			this.txtGroupDescription.Location = new Point(520, 101);
			this.txtGroupDescription.Name = StringProtection.StringTable.Get(782900);
			this.txtGroupDescription.Size = new Size(224, 20);
			this.txtGroupDescription.StyleController = this.layoutControl;
			this.txtGroupDescription.TabIndex = 10;
			this.txtGroupName.Location = new Point(520, 77);
			this.txtGroupName.Name = StringProtection.StringTable.Get(782932);
			this.txtGroupName.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Ellipsis)
			});
			this.txtGroupName.Size = new Size(224, 20);
			this.txtGroupName.StyleController = this.layoutControl;
			this.txtGroupName.TabIndex = 9;
			this.txtGroupName.ButtonClick += new ButtonPressedEventHandler(this.txtGroupName_ButtonClick);
			this.cboGroup.Location = new Point(99, 101);
			this.cboGroup.Name = StringProtection.StringTable.Get(782956);
			this.cboGroup.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.cboGroup.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.cboGroup.Size = new Size(228, 20);
			this.cboGroup.StyleController = this.layoutControl;
			this.cboGroup.TabIndex = 8;
			this.txtUserName.Location = new Point(99, 77);
			this.txtUserName.Name = StringProtection.StringTable.Get(782978);
			this.txtUserName.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Ellipsis)
			});
			this.txtUserName.Size = new Size(228, 20);
			this.txtUserName.StyleController = this.layoutControl;
			this.txtUserName.TabIndex = 7;
			this.txtUserName.ButtonClick += new ButtonPressedEventHandler(this.txtUserName_ButtonClick);
			this.gridGroups.DataSource = this.groupsBindingSource;
			this.gridGroups.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.gridGroups.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gridGroups.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gridGroups.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gridGroups.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.gridGroups.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.gridGroups.EmbeddedNavigator.ButtonClick += new NavigatorButtonClickEventHandler(this.gridNavigator_ButtonClick);
			this.gridGroups.Location = new Point(445, 137);
			this.gridGroups.MainView = this.gridViewGroups;
			this.gridGroups.Name = StringProtection.StringTable.Get(783000);
			this.gridGroups.ShowOnlyPredefinedDetails = true;
			this.gridGroups.Size = new Size(311, 225);
			this.gridGroups.TabIndex = 6;
			this.gridGroups.UseEmbeddedNavigator = true;
			this.gridGroups.ViewCollection.AddRange(new BaseView[]
			{
				this.gridViewGroups
			});
			this.gridViewGroups.Columns.AddRange(new GridColumn[]
			{
				this.colGroupPk,
				this.colGroupName,
				this.colGroupDescription
			});
			this.gridViewGroups.GridControl = this.gridGroups;
			this.gridViewGroups.Name = StringProtection.StringTable.Get(783028);
			this.gridViewGroups.OptionsCustomization.AllowGroup = false;
			this.gridViewGroups.OptionsView.ShowAutoFilterRow = true;
			this.gridViewGroups.OptionsView.ShowGroupPanel = false;
			this.colGroupPk.FieldName = StringProtection.StringTable.Get(783050);
			this.colGroupPk.Name = StringProtection.StringTable.Get(783058);
			this.colGroupName.FieldName = StringProtection.StringTable.Get(783074);
			this.colGroupName.Name = StringProtection.StringTable.Get(783096);
			this.colGroupName.OptionsColumn.AllowEdit = false;
			this.colGroupName.OptionsColumn.ReadOnly = true;
			this.colGroupName.Visible = true;
			this.colGroupName.VisibleIndex = 0;
			this.colGroupDescription.FieldName = StringProtection.StringTable.Get(783124);
			this.colGroupDescription.Name = StringProtection.StringTable.Get(783150);
			this.colGroupDescription.Visible = true;
			this.colGroupDescription.VisibleIndex = 1;
			this.gridUsers.DataSource = this.usersBindingSource;
			this.gridUsers.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.gridUsers.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.gridUsers.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.gridUsers.Location = new Point(24, 137);
			this.gridUsers.MainView = this.gridViewUsers;
			this.gridUsers.Name = StringProtection.StringTable.Get(783182);
			this.gridUsers.RepositoryItems.AddRange(new RepositoryItem[]
			{
				this.repositoryItemGroupLookUp
			});
			this.gridUsers.Size = new Size(315, 225);
			this.gridUsers.TabIndex = 5;
			this.gridUsers.UseEmbeddedNavigator = true;
			this.gridUsers.ViewCollection.AddRange(new BaseView[]
			{
				this.gridViewUsers
			});
			this.gridViewUsers.Columns.AddRange(new GridColumn[]
			{
				this.colUserPk,
				this.colUserName,
				this.colUserGroup
			});
			this.gridViewUsers.GridControl = this.gridUsers;
			this.gridViewUsers.Name = StringProtection.StringTable.Get(783210);
			this.gridViewUsers.OptionsCustomization.AllowGroup = false;
			this.gridViewUsers.OptionsView.ShowAutoFilterRow = true;
			this.gridViewUsers.OptionsView.ShowGroupPanel = false;
			this.gridViewUsers.ViewCaption = StringProtection.StringTable.Get(783232);
			this.gridViewUsers.ViewCaptionHeight = 20;
			this.colUserPk.FieldName = StringProtection.StringTable.Get(783246);
			this.colUserPk.Name = StringProtection.StringTable.Get(783254);
			this.colUserName.FieldName = StringProtection.StringTable.Get(783268);
			this.colUserName.Name = StringProtection.StringTable.Get(783288);
			this.colUserName.Visible = true;
			this.colUserName.VisibleIndex = 0;
			this.colUserGroup.ColumnEdit = this.repositoryItemGroupLookUp;
			this.colUserGroup.FieldName = StringProtection.StringTable.Get(783314);
			this.colUserGroup.Name = StringProtection.StringTable.Get(783328);
			this.colUserGroup.Visible = true;
			this.colUserGroup.VisibleIndex = 1;
			this.repositoryItemGroupLookUp.AutoHeight = false;
			this.repositoryItemGroupLookUp.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.repositoryItemGroupLookUp.Columns.AddRange(new LookUpColumnInfo[]
			{
				new LookUpColumnInfo(StringProtection.StringTable.Get(783348), StringProtection.StringTable.Get(783370), 69, FormatType.None, null, true, HorzAlignment.Near),
				new LookUpColumnInfo(StringProtection.StringTable.Get(783394), StringProtection.StringTable.Get(783420), 63, FormatType.None, null, true, HorzAlignment.Near)
			});
			this.repositoryItemGroupLookUp.DataSource = this.groupsBindingSource;
			this.repositoryItemGroupLookUp.DisplayMember = StringProtection.StringTable.Get(783446);
			this.repositoryItemGroupLookUp.ImmediatePopup = true;
			this.repositoryItemGroupLookUp.Name = StringProtection.StringTable.Get(783468);
			this.repositoryItemGroupLookUp.ValueMember = StringProtection.StringTable.Get(783496);
			this.gridPermissions.DataSource = this.permissionsBindingSource;
			this.gridPermissions.Location = new Point(24, 45);
			this.gridPermissions.MainView = this.gridViewPermissions;
			this.gridPermissions.Name = StringProtection.StringTable.Get(783518);
			this.gridPermissions.Size = new Size(732, 317);
			this.gridPermissions.TabIndex = 4;
			this.gridPermissions.ViewCollection.AddRange(new BaseView[]
			{
				this.gridViewPermissions
			});
			this.gridViewPermissions.Columns.AddRange(new GridColumn[]
			{
				this.colPermName,
				this.colPermAllowEdit,
				this.colPermAllowDelete,
				this.colPermAllowAddNew,
				this.colPermGroupName,
				this.colPermGUID,
				this.colPermFKGroups
			});
			this.gridViewPermissions.GridControl = this.gridPermissions;
			this.gridViewPermissions.Name = StringProtection.StringTable.Get(783546);
			this.gridViewPermissions.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
			this.gridViewPermissions.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
			this.gridViewPermissions.OptionsView.ShowAutoFilterRow = true;
			this.colPermName.FieldName = StringProtection.StringTable.Get(783568);
			this.colPermName.Name = StringProtection.StringTable.Get(783580);
			this.colPermName.OptionsColumn.AllowEdit = false;
			this.colPermName.OptionsColumn.ReadOnly = true;
			this.colPermName.Visible = true;
			this.colPermName.VisibleIndex = 0;
			this.colPermAllowEdit.FieldName = StringProtection.StringTable.Get(783598);
			this.colPermAllowEdit.Name = StringProtection.StringTable.Get(783620);
			this.colPermAllowEdit.Visible = true;
			this.colPermAllowEdit.VisibleIndex = 1;
			this.colPermAllowDelete.FieldName = StringProtection.StringTable.Get(783648);
			this.colPermAllowDelete.Name = StringProtection.StringTable.Get(783674);
			this.colPermAllowDelete.Visible = true;
			this.colPermAllowDelete.VisibleIndex = 2;
			this.colPermAllowAddNew.FieldName = StringProtection.StringTable.Get(783706);
			this.colPermAllowAddNew.Name = StringProtection.StringTable.Get(783732);
			this.colPermAllowAddNew.Visible = true;
			this.colPermAllowAddNew.VisibleIndex = 3;
			this.colPermGroupName.FieldName = StringProtection.StringTable.Get(783764);
			this.colPermGroupName.Name = StringProtection.StringTable.Get(783786);
			this.colPermGroupName.OptionsColumn.AllowEdit = false;
			this.colPermGroupName.OptionsColumn.ReadOnly = true;
			this.colPermGroupName.Visible = true;
			this.colPermGroupName.VisibleIndex = 4;
			this.colPermGUID.FieldName = StringProtection.StringTable.Get(783816);
			this.colPermGUID.Name = StringProtection.StringTable.Get(783836);
			this.colPermGUID.OptionsColumn.AllowEdit = false;
			this.colPermGUID.OptionsColumn.ReadOnly = true;
			this.colPermFKGroups.FieldName = StringProtection.StringTable.Get(783862);
			this.colPermFKGroups.Name = StringProtection.StringTable.Get(783882);
			this.colPermFKGroups.OptionsColumn.AllowEdit = false;
			this.colPermFKGroups.OptionsColumn.ReadOnly = true;
			this.layoutGroupRoot.CustomizationFormText = StringProtection.StringTable.Get(783908);
			this.layoutGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutGroupRoot.GroupBordersVisible = false;
			this.layoutGroupRoot.Items.AddRange(new BaseLayoutItem[]
			{
				this.tabbedGroupPages,
				this.layoutItemOK,
				this.layoutItemCancel,
				this.emptySpaceBeforeButtons
			});
			this.layoutGroupRoot.Location = new Point(0, 0);
			this.layoutGroupRoot.Name = StringProtection.StringTable.Get(783920);
			this.layoutGroupRoot.Size = new Size(780, 412);
			this.layoutGroupRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutGroupRoot.Text = StringProtection.StringTable.Get(783932);
			this.layoutGroupRoot.TextVisible = false;
			this.tabbedGroupPages.CustomizationFormText = StringProtection.StringTable.Get(783944);
			this.tabbedGroupPages.Location = new Point(0, 0);
			this.tabbedGroupPages.Name = StringProtection.StringTable.Get(783986);
			this.tabbedGroupPages.SelectedTabPage = this.layoutGroupUsersAndGroups;
			this.tabbedGroupPages.SelectedTabPageIndex = 0;
			this.tabbedGroupPages.Size = new Size(760, 366);
			this.tabbedGroupPages.TabPages.AddRange(new BaseLayoutItem[]
			{
				this.layoutGroupUsersAndGroups,
				this.layoutGroupPermissions
			});
			this.tabbedGroupPages.Text = StringProtection.StringTable.Get(784028);
			this.layoutGroupUsersAndGroups.CustomizationFormText = StringProtection.StringTable.Get(784070);
			this.layoutGroupUsersAndGroups.Items.AddRange(new BaseLayoutItem[]
			{
				this.layoutItemUsersGrid,
				this.layoutItemGroupsGrid,
				this.layoutGroupNewUser,
				this.layoutGroupNewGroup,
				this.layoutItemBrowseUsers,
				this.emptySpaceBelowBrowse
			});
			this.layoutGroupUsersAndGroups.Location = new Point(0, 0);
			this.layoutGroupUsersAndGroups.Name = StringProtection.StringTable.Get(784106);
			this.layoutGroupUsersAndGroups.Size = new Size(736, 321);
			this.layoutGroupUsersAndGroups.Text = StringProtection.StringTable.Get(784148);
			this.layoutItemUsersGrid.Control = this.gridUsers;
			this.layoutItemUsersGrid.CustomizationFormText = StringProtection.StringTable.Get(784184);
			this.layoutItemUsersGrid.Location = new Point(0, 92);
			this.layoutItemUsersGrid.Name = StringProtection.StringTable.Get(784224);
			this.layoutItemUsersGrid.Size = new Size(319, 229);
			this.layoutItemUsersGrid.Text = StringProtection.StringTable.Get(784264);
			this.layoutItemUsersGrid.TextSize = new Size(0, 0);
			this.layoutItemUsersGrid.TextToControlDistance = 0;
			this.layoutItemUsersGrid.TextVisible = false;
			this.layoutItemGroupsGrid.Control = this.gridGroups;
			this.layoutItemGroupsGrid.CustomizationFormText = StringProtection.StringTable.Get(784304);
			this.layoutItemGroupsGrid.Location = new Point(421, 92);
			this.layoutItemGroupsGrid.Name = StringProtection.StringTable.Get(784344);
			this.layoutItemGroupsGrid.Size = new Size(315, 229);
			this.layoutItemGroupsGrid.Text = StringProtection.StringTable.Get(784384);
			this.layoutItemGroupsGrid.TextSize = new Size(0, 0);
			this.layoutItemGroupsGrid.TextToControlDistance = 0;
			this.layoutItemGroupsGrid.TextVisible = false;
			this.layoutGroupNewUser.CustomizationFormText = StringProtection.StringTable.Get(784424);
			this.layoutGroupNewUser.Items.AddRange(new BaseLayoutItem[]
			{
				this.layoutItemGroupCombo,
				this.layoutItemUserName
			});
			this.layoutGroupNewUser.Location = new Point(0, 0);
			this.layoutGroupNewUser.Name = StringProtection.StringTable.Get(784444);
			this.layoutGroupNewUser.Size = new Size(319, 92);
			this.layoutGroupNewUser.Text = StringProtection.StringTable.Get(784486);
			this.layoutItemGroupCombo.Control = this.cboGroup;
			this.layoutItemGroupCombo.CustomizationFormText = StringProtection.StringTable.Get(784506);
			this.layoutItemGroupCombo.Location = new Point(0, 24);
			this.layoutItemGroupCombo.Name = StringProtection.StringTable.Get(784520);
			this.layoutItemGroupCombo.Size = new Size(295, 24);
			this.layoutItemGroupCombo.Text = StringProtection.StringTable.Get(784560);
			this.layoutItemGroupCombo.TextSize = new Size(59, 13);
			this.layoutItemUserName.Control = this.txtUserName;
			this.layoutItemUserName.CustomizationFormText = StringProtection.StringTable.Get(784574);
			this.layoutItemUserName.Location = new Point(0, 0);
			this.layoutItemUserName.Name = StringProtection.StringTable.Get(784596);
			this.layoutItemUserName.Size = new Size(295, 24);
			this.layoutItemUserName.Text = StringProtection.StringTable.Get(784636);
			this.layoutItemUserName.TextSize = new Size(59, 13);
			this.layoutGroupNewGroup.CustomizationFormText = StringProtection.StringTable.Get(784658);
			this.layoutGroupNewGroup.Items.AddRange(new BaseLayoutItem[]
			{
				this.layoutItemGroupDescription,
				this.layoutItemGroupName
			});
			this.layoutGroupNewGroup.Location = new Point(421, 0);
			this.layoutGroupNewGroup.Name = StringProtection.StringTable.Get(784680);
			this.layoutGroupNewGroup.Size = new Size(315, 92);
			this.layoutGroupNewGroup.Text = StringProtection.StringTable.Get(784722);
			this.layoutItemGroupDescription.Control = this.txtGroupDescription;
			this.layoutItemGroupDescription.CustomizationFormText = StringProtection.StringTable.Get(784744);
			this.layoutItemGroupDescription.Location = new Point(0, 24);
			this.layoutItemGroupDescription.Name = StringProtection.StringTable.Get(784770);
			this.layoutItemGroupDescription.Size = new Size(291, 24);
			this.layoutItemGroupDescription.Text = StringProtection.StringTable.Get(784810);
			this.layoutItemGroupDescription.TextSize = new Size(59, 13);
			this.layoutItemGroupName.Control = this.txtGroupName;
			this.layoutItemGroupName.CustomizationFormText = StringProtection.StringTable.Get(784836);
			this.layoutItemGroupName.Location = new Point(0, 0);
			this.layoutItemGroupName.Name = StringProtection.StringTable.Get(784860);
			this.layoutItemGroupName.Size = new Size(291, 24);
			this.layoutItemGroupName.Text = StringProtection.StringTable.Get(784900);
			this.layoutItemGroupName.TextSize = new Size(59, 13);
			this.layoutItemBrowseUsers.Control = this.btnBrowseUsers;
			this.layoutItemBrowseUsers.CustomizationFormText = StringProtection.StringTable.Get(784924);
			this.layoutItemBrowseUsers.Location = new Point(319, 0);
			this.layoutItemBrowseUsers.Name = StringProtection.StringTable.Get(784964);
			this.layoutItemBrowseUsers.Size = new Size(102, 26);
			this.layoutItemBrowseUsers.Text = StringProtection.StringTable.Get(785004);
			this.layoutItemBrowseUsers.TextSize = new Size(0, 0);
			this.layoutItemBrowseUsers.TextToControlDistance = 0;
			this.layoutItemBrowseUsers.TextVisible = false;
			this.emptySpaceBelowBrowse.CustomizationFormText = StringProtection.StringTable.Get(785044);
			this.emptySpaceBelowBrowse.Location = new Point(319, 26);
			this.emptySpaceBelowBrowse.Name = StringProtection.StringTable.Get(785078);
			this.emptySpaceBelowBrowse.Size = new Size(102, 295);
			this.emptySpaceBelowBrowse.Text = StringProtection.StringTable.Get(785112);
			this.emptySpaceBelowBrowse.TextSize = new Size(0, 0);
			this.layoutGroupPermissions.CustomizationFormText = StringProtection.StringTable.Get(785146);
			this.layoutGroupPermissions.Items.AddRange(new BaseLayoutItem[]
			{
				this.layoutItemPermissionsGrid
			});
			this.layoutGroupPermissions.Location = new Point(0, 0);
			this.layoutGroupPermissions.Name = StringProtection.StringTable.Get(785172);
			this.layoutGroupPermissions.Size = new Size(736, 321);
			this.layoutGroupPermissions.Text = StringProtection.StringTable.Get(785214);
			this.layoutItemPermissionsGrid.Control = this.gridPermissions;
			this.layoutItemPermissionsGrid.CustomizationFormText = StringProtection.StringTable.Get(785240);
			this.layoutItemPermissionsGrid.Location = new Point(0, 0);
			this.layoutItemPermissionsGrid.Name = StringProtection.StringTable.Get(785280);
			this.layoutItemPermissionsGrid.Size = new Size(736, 321);
			this.layoutItemPermissionsGrid.Text = StringProtection.StringTable.Get(785320);
			this.layoutItemPermissionsGrid.TextSize = new Size(0, 0);
			this.layoutItemPermissionsGrid.TextToControlDistance = 0;
			this.layoutItemPermissionsGrid.TextVisible = false;
			this.layoutItemOK.Control = this.btnOK;
			this.layoutItemOK.CustomizationFormText = StringProtection.StringTable.Get(785360);
			this.layoutItemOK.Location = new Point(596, 366);
			this.layoutItemOK.Name = StringProtection.StringTable.Get(785400);
			this.layoutItemOK.Size = new Size(82, 26);
			this.layoutItemOK.Text = StringProtection.StringTable.Get(785440);
			this.layoutItemOK.TextSize = new Size(0, 0);
			this.layoutItemOK.TextToControlDistance = 0;
			this.layoutItemOK.TextVisible = false;
			this.layoutItemCancel.Control = this.btnCancel;
			this.layoutItemCancel.CustomizationFormText = StringProtection.StringTable.Get(785480);
			this.layoutItemCancel.Location = new Point(678, 366);
			this.layoutItemCancel.Name = StringProtection.StringTable.Get(785522);
			this.layoutItemCancel.Size = new Size(82, 26);
			this.layoutItemCancel.Text = StringProtection.StringTable.Get(785564);
			this.layoutItemCancel.TextSize = new Size(0, 0);
			this.layoutItemCancel.TextToControlDistance = 0;
			this.layoutItemCancel.TextVisible = false;
			this.emptySpaceBeforeButtons.CustomizationFormText = StringProtection.StringTable.Get(785606);
			this.emptySpaceBeforeButtons.Location = new Point(0, 366);
			this.emptySpaceBeforeButtons.Name = StringProtection.StringTable.Get(785640);
			this.emptySpaceBeforeButtons.Size = new Size(596, 26);
			this.emptySpaceBeforeButtons.Text = StringProtection.StringTable.Get(785674);
			this.emptySpaceBeforeButtons.TextSize = new Size(0, 0);
			this.barManager.Bars.AddRange(new Bar[]
			{
				this.barMainMenu
			});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new BarItem[]
			{
				this.barSubMenu,
				this.barSave,
				this.barBtnClose
			});
			this.barManager.MainMenu = this.barMainMenu;
			this.barManager.MaxItemId = 9;
			this.barMainMenu.BarName = StringProtection.StringTable.Get(785708);
			this.barMainMenu.DockCol = 0;
			this.barMainMenu.DockRow = 0;
			this.barMainMenu.DockStyle = BarDockStyle.Top;
			this.barMainMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(this.barSubMenu)
			});
			this.barMainMenu.OptionsBar.MultiLine = true;
			this.barMainMenu.OptionsBar.UseWholeRow = true;
			this.barMainMenu.Text = StringProtection.StringTable.Get(785730);
			this.barSubMenu.Caption = StringProtection.StringTable.Get(785752);
			this.barSubMenu.Id = 6;
			this.barSubMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(this.barSave),
				new LinkPersistInfo(this.barBtnClose, true)
			});
			this.barSubMenu.Name = StringProtection.StringTable.Get(785766);
			this.barSave.Caption = StringProtection.StringTable.Get(785784);
			this.barSave.Id = 7;
			this.barSave.Name = StringProtection.StringTable.Get(785798);
			this.barSave.ItemClick += new ItemClickEventHandler(this.barSave_ItemClick);
			this.barBtnClose.Caption = StringProtection.StringTable.Get(785816);
			this.barBtnClose.Id = 8;
			this.barBtnClose.Name = StringProtection.StringTable.Get(785830);
			this.barBtnClose.ItemClick += new ItemClickEventHandler(this.barBtnClose_ItemClick);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(780, 436);
			this.Controls.Add(this.layoutControl);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = StringProtection.StringTable.Get(785848);
			this.Text = StringProtection.StringTable.Get(785872);
			this.Load += new EventHandler(this.frmUGPerms_Load);
			((ISupportInitialize)this.layoutControl).EndInit();
			this.layoutControl.ResumeLayout(false);
			((ISupportInitialize)this.txtGroupDescription.Properties).EndInit();
			((ISupportInitialize)this.txtGroupName.Properties).EndInit();
			((ISupportInitialize)this.cboGroup.Properties).EndInit();
			((ISupportInitialize)this.txtUserName.Properties).EndInit();
			((ISupportInitialize)this.gridGroups).EndInit();
			((ISupportInitialize)this.groupsBindingSource).EndInit();
			((ISupportInitialize)this.gridViewGroups).EndInit();
			((ISupportInitialize)this.gridUsers).EndInit();
			((ISupportInitialize)this.usersBindingSource).EndInit();
			((ISupportInitialize)this.gridViewUsers).EndInit();
			((ISupportInitialize)this.repositoryItemGroupLookUp).EndInit();
			((ISupportInitialize)this.gridPermissions).EndInit();
			((ISupportInitialize)this.permissionsBindingSource).EndInit();
			((ISupportInitialize)this.gridViewPermissions).EndInit();
			((ISupportInitialize)this.layoutGroupRoot).EndInit();
			((ISupportInitialize)this.tabbedGroupPages).EndInit();
			((ISupportInitialize)this.layoutGroupUsersAndGroups).EndInit();
			((ISupportInitialize)this.layoutItemUsersGrid).EndInit();
			((ISupportInitialize)this.layoutItemGroupsGrid).EndInit();
			((ISupportInitialize)this.layoutGroupNewUser).EndInit();
			((ISupportInitialize)this.layoutItemGroupCombo).EndInit();
			((ISupportInitialize)this.layoutItemUserName).EndInit();
			((ISupportInitialize)this.layoutGroupNewGroup).EndInit();
			((ISupportInitialize)this.layoutItemGroupDescription).EndInit();
			((ISupportInitialize)this.layoutItemGroupName).EndInit();
			((ISupportInitialize)this.layoutItemBrowseUsers).EndInit();
			((ISupportInitialize)this.emptySpaceBelowBrowse).EndInit();
			((ISupportInitialize)this.layoutGroupPermissions).EndInit();
			((ISupportInitialize)this.layoutItemPermissionsGrid).EndInit();
			((ISupportInitialize)this.layoutItemOK).EndInit();
			((ISupportInitialize)this.layoutItemCancel).EndInit();
			((ISupportInitialize)this.emptySpaceBeforeButtons).EndInit();
			((ISupportInitialize)this.barManager).EndInit();
			base.ResumeLayout(false);
		}
	}
}
