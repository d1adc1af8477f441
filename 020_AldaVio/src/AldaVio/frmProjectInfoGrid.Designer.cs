namespace AldaVio
{
    public partial class frmProjectInfoGrid : FormEditBase
    {
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.BindingSource projectInfoBindingSource;
        private global::System.Windows.Forms.BindingSource projectLocationBindingSource;
        private global::DevExpress.XtraGrid.GridControl gridControl;
        private global::DevExpress.XtraGrid.GridControl JFHMLLCPIIJJALKMAOEOMEHLPJEEOLIOFNPF;
        private global::DevExpress.XtraEditors.TextEdit txtCablesLockedBy;
        private global::DevExpress.XtraEditors.CheckEdit chkCablesLocked;
        private global::DevExpress.XtraEditors.TextEdit txtSystemsLockedBy;
        private global::DevExpress.XtraEditors.CheckEdit chkSystemsLocked;
        private global::DevExpress.XtraEditors.SimpleButton btnReleaseLocks;
        private global::DevExpress.XtraEditors.SimpleButton btnSave;
        private global::DevExpress.XtraEditors.SimpleButton btnSaveAndClose;
        private global::DevExpress.XtraEditors.SimpleButton btnUserLockRelease;
        private global::DevExpress.XtraEditors.SimpleButton btnLockRelease;
        private global::DevExpress.XtraEditors.SimpleButton btnEditLocation;
        private global::AldaVio.ucRelatedProjects relatedProjects;
        private global::AldaVio.ProjectFile.DAL.LockCablesCollection lockCablesCollection;
        private global::AldaVio.ProjectFile.DAL.LockSysCollection lockSysCollection;
        private global::AldaVio.ProjectFile.DAL.ProjectInfoCollection projectInfoCollection;

        /// <summary>
        /// Project info grid and revisions grid above a column of lock fields and buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.projectInfoBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.projectLocationBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.gridControl = new global::DevExpress.XtraGrid.GridControl();
            this.JFHMLLCPIIJJALKMAOEOMEHLPJEEOLIOFNPF = new global::DevExpress.XtraGrid.GridControl();
            this.txtCablesLockedBy = new global::DevExpress.XtraEditors.TextEdit();
            this.chkCablesLocked = new global::DevExpress.XtraEditors.CheckEdit();
            this.txtSystemsLockedBy = new global::DevExpress.XtraEditors.TextEdit();
            this.chkSystemsLocked = new global::DevExpress.XtraEditors.CheckEdit();
            this.btnReleaseLocks = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnSaveAndClose = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnUserLockRelease = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnLockRelease = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnEditLocation = new global::DevExpress.XtraEditors.SimpleButton();
            this.relatedProjects = new global::AldaVio.ucRelatedProjects();
            this.lockCablesCollection = new global::AldaVio.ProjectFile.DAL.LockCablesCollection();
            this.lockSysCollection = new global::AldaVio.ProjectFile.DAL.LockSysCollection();
            this.projectInfoCollection = new global::AldaVio.ProjectFile.DAL.ProjectInfoCollection();
            this.SuspendLayout();
            this.gridControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gridControl.UseEmbeddedNavigator = true;
            this.gridControl.EmbeddedNavigator.ButtonClick += new global::DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.bindingNavigator_ButtonClick);
            this.JFHMLLCPIIJJALKMAOEOMEHLPJEEOLIOFNPF.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.txtCablesLockedBy.Properties.ReadOnly = true;
            this.chkCablesLocked.Properties.Caption = "Cables locked";
            this.chkCablesLocked.Properties.ReadOnly = true;
            this.txtSystemsLockedBy.Properties.ReadOnly = true;
            this.chkSystemsLocked.Properties.Caption = "Systems locked";
            this.chkSystemsLocked.Properties.ReadOnly = true;
            this.btnReleaseLocks.Click += new global::System.EventHandler(this.btnReleaseLocks_Click);
            this.btnSave.Text = "Save";
            this.btnSave.Click += (s, e) => this.DoSave();
            this.btnSaveAndClose.Text = "Save and Close";
            this.btnSaveAndClose.Click += (s, e) => { this.DoSave(); this.Close(); };
            this.btnUserLockRelease.Text = "Release Cable Lock";
            this.btnUserLockRelease.Click += new global::System.EventHandler(this.bnUserLockRelease_Click);
            this.btnLockRelease.Text = "Release System Lock";
            this.btnLockRelease.Click += new global::System.EventHandler(this.bnLockRelease_Click);
            this.btnEditLocation.Text = "Edit Location";
            this.btnEditLocation.Click += new global::System.EventHandler(this.VectorDraw_toolStripButtonEdit_Click);
            this.relatedProjects.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            global::System.Windows.Forms.FlowLayoutPanel side = new global::System.Windows.Forms.FlowLayoutPanel();
            side.Dock = global::System.Windows.Forms.DockStyle.Right;
            side.FlowDirection = global::System.Windows.Forms.FlowDirection.TopDown;
            side.Width = 180;
            side.Controls.AddRange(new global::System.Windows.Forms.Control[] { this.txtCablesLockedBy, this.chkCablesLocked,
                this.btnUserLockRelease, this.txtSystemsLockedBy, this.chkSystemsLocked, this.btnLockRelease,
                this.btnReleaseLocks, this.btnEditLocation, this.btnSave, this.btnSaveAndClose });
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.JFHMLLCPIIJJALKMAOEOMEHLPJEEOLIOFNPF);
            this.Controls.Add(this.relatedProjects);
            this.Controls.Add(side);
            this.Name = "frmProjectInfoGrid";
            this.Text = "Project Info";
            this.ResumeLayout(false);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object b)
        {
            ((global::System.Windows.Forms.Control)b).SuspendLayout();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextEditProperties(object b)
        {
            return ((global::DevExpress.XtraEditors.TextEdit)b).Properties;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCheckEditProperties(object b)
        {
            return ((global::DevExpress.XtraEditors.CheckEdit)b).Properties;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboBoxEditProperties(object b)
        {
            return ((global::DevExpress.XtraEditors.ComboBoxEdit)b).Properties;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDateEditProperties(object b)
        {
            return ((global::DevExpress.XtraEditors.DateEdit)b).Properties;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVistaTimeProperties(object b)
        {
            return ((global::DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)b).VistaTimeProperties;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBindingSourceDataSource(object b, object c)
        {
            ((global::System.Windows.Forms.BindingSource)b).DataSource = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object b)
        {
            return ((global::System.Windows.Forms.Control)b).Controls;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object b, object c)
        {
            ((global::System.Windows.Forms.Control.ControlCollection)b).Add((global::System.Windows.Forms.Control)c);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataLayoutDataSource(object b, object c)
        {
            ((global::DevExpress.XtraDataLayout.DataLayoutControl)b).DataSource = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHiddenItems(object b)
        {
            return ((global::DevExpress.XtraLayout.LayoutControl)b).HiddenItems;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLayoutItems(object b, object c)
        {
            ((global::DevExpress.XtraLayout.Utils.BaseItemCollection)b).AddRange((global::DevExpress.XtraLayout.BaseLayoutItem[])c);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object b, global::System.Drawing.Point c)
        {
            ((global::System.Windows.Forms.Control)b).Location = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object b, global::System.Drawing.Size c)
        {
            ((global::System.Windows.Forms.Control)b).Size = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object b, int c)
        {
            ((global::System.Windows.Forms.Control)b).TabIndex = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object b, object c)
        {
            ((global::System.Windows.Forms.Control)b).Text = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object b, object c)
        {
            ((global::System.Windows.Forms.Control)b).Name = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckEditCaption(object b, object c)
        {
            ((global::DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)b).Caption = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleController(object b, object c)
        {
            ((global::DevExpress.XtraEditors.BaseControl)b).StyleController = (global::DevExpress.XtraEditors.IStyleController)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemReadOnly(object b, bool c)
        {
            ((global::DevExpress.XtraEditors.Repository.RepositoryItem)b).ReadOnly = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object b, object c)
        {
            ((global::System.Windows.Forms.Control)b).Click += (global::System.EventHandler)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddBinding(object b, object c)
        {
            ((global::System.Windows.Forms.ControlBindingsCollection)b).Add((global::System.Windows.Forms.Binding)c);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object b, object c)
        {
            ((global::DevExpress.XtraGrid.GridControl)b).DataSource = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEmbeddedNavigator(object b)
        {
            return ((global::DevExpress.XtraGrid.GridControl)b).EmbeddedNavigator;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNavigatorButtons(object b)
        {
            return ((global::DevExpress.XtraEditors.ControlNavigator)b).Buttons;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNavigatorButtonHint(object b, object c)
        {
            ((global::DevExpress.XtraEditors.NavigatorButtonBase)b).Hint = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCancelEditButton(object b)
        {
            return ((global::DevExpress.XtraEditors.ControlNavigatorButtons)b).CancelEdit;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNavigatorButtonVisible(object b, bool c)
        {
            ((global::DevExpress.XtraEditors.NavigatorButtonBase)b).Visible = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEditButton(object b)
        {
            return ((global::DevExpress.XtraEditors.ControlNavigatorButtons)b).Edit;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRemoveButton(object b)
        {
            return ((global::DevExpress.XtraEditors.ControlNavigatorButtons)b).Remove;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridMainView(object b, object c)
        {
            ((global::DevExpress.XtraGrid.GridControl)b).MainView = (global::DevExpress.XtraGrid.Views.Base.BaseView)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItems(object b)
        {
            return ((global::DevExpress.XtraEditors.Container.EditorContainer)b).RepositoryItems;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseEmbeddedNavigator(object b, bool c)
        {
            ((global::DevExpress.XtraGrid.GridControl)b).UseEmbeddedNavigator = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetViewCollection(object b)
        {
            return ((global::DevExpress.XtraGrid.GridControl)b).ViewCollection;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddViews(object b, object c)
        {
            ((global::DevExpress.XtraGrid.Repository.ViewRepositoryCollection)b).AddRange((global::DevExpress.XtraGrid.Views.Base.BaseView[])c);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBindingSourceDataMember(object b, object c)
        {
            ((global::System.Windows.Forms.BindingSource)b).DataMember = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object b, object c)
        {
            ((global::DevExpress.XtraGrid.Columns.GridColumnCollection)b).AddRange((global::DevExpress.XtraGrid.Columns.GridColumn[])c);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetViewGridControl(object b, object c)
        {
            ((global::DevExpress.XtraGrid.Views.Base.BaseView)b).GridControl = (global::DevExpress.XtraGrid.GridControl)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetViewName(object b, object c)
        {
            ((global::DevExpress.XtraGrid.Views.Base.BaseView)b).Name = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCardOptionsView(object b)
        {
            return ((global::DevExpress.XtraGrid.Views.Card.CardView)b).OptionsView;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowQuickCustomizeButton(object b, bool c)
        {
            ((global::DevExpress.XtraGrid.Views.Card.CardOptionsView)b).ShowQuickCustomizeButton = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object b, object c)
        {
            ((global::DevExpress.XtraGrid.Columns.GridColumn)b).Caption = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object b, object c)
        {
            ((global::DevExpress.XtraGrid.Columns.GridColumn)b).FieldName = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object b, object c)
        {
            ((global::DevExpress.XtraGrid.Columns.GridColumn)b).Name = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsColumn(object b)
        {
            return ((global::DevExpress.XtraGrid.Columns.GridColumn)b).OptionsColumn;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnAllowEdit(object b, bool c)
        {
            ((global::DevExpress.XtraGrid.Columns.OptionsColumn)b).AllowEdit = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnAllowFocus(object b, bool c)
        {
            ((global::DevExpress.XtraGrid.Columns.OptionsColumn)b).AllowFocus = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object b, bool c)
        {
            ((global::DevExpress.XtraGrid.Columns.GridColumn)b).Visible = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object b, int c)
        {
            ((global::DevExpress.XtraGrid.Columns.GridColumn)b).VisibleIndex = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnEdit(object b, object c)
        {
            ((global::DevExpress.XtraGrid.Columns.GridColumn)b).ColumnEdit = (global::DevExpress.XtraEditors.Repository.RepositoryItem)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemName(object b, object c)
        {
            ((global::DevExpress.XtraEditors.Repository.RepositoryItem)b).Name = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataBindings(object b)
        {
            return ((global::System.Windows.Forms.Control)b).DataBindings;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetButtonEditButtons(object b)
        {
            return ((global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)b).Buttons;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object b, object c)
        {
            ((global::DevExpress.XtraEditors.Controls.EditorButtonCollection)b).AddRange((global::DevExpress.XtraEditors.Controls.EditorButton[])c);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object b, bool c)
        {
            ((global::System.Windows.Forms.Control)b).Enabled = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object b, bool c)
        {
            ((global::System.Windows.Forms.Control)b).Visible = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBindingSourceAllowNew(object b, bool c)
        {
            ((global::System.Windows.Forms.BindingSource)b).AllowNew = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCustomizationFormText(object b, object c)
        {
            ((global::DevExpress.XtraLayout.BaseLayoutItem)b).CustomizationFormText = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGroupItems(object b)
        {
            return ((global::DevExpress.XtraLayout.LayoutControlGroup)b).Items;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemName(object b, object c)
        {
            ((global::DevExpress.XtraLayout.BaseLayoutItem)b).Name = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemTextVisible(object b, bool c)
        {
            ((global::DevExpress.XtraLayout.BaseLayoutItem)b).TextVisible = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemControl(object b, object c)
        {
            ((global::DevExpress.XtraLayout.LayoutControlItem)b).Control = (global::System.Windows.Forms.Control)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemSize(object b, global::System.Drawing.Size c)
        {
            ((global::DevExpress.XtraLayout.BaseLayoutItem)b).Size = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemLocation(object b, global::System.Drawing.Point c)
        {
            ((global::DevExpress.XtraLayout.BaseLayoutItem)b).Location = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemTextSize(object b, global::System.Drawing.Size c)
        {
            ((global::DevExpress.XtraLayout.BaseLayoutItem)b).TextSize = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemText(object b, object c)
        {
            ((global::DevExpress.XtraLayout.BaseLayoutItem)b).Text = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemTextToControlDistance(object b, int c)
        {
            ((global::DevExpress.XtraLayout.BaseLayoutItem)b).TextToControlDistance = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditMask(object b, object c)
        {
            ((global::DevExpress.XtraEditors.Mask.MaskProperties)b).EditMask = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextEditMask(object b)
        {
            return ((global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)b).Mask;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object b, object c)
        {
            ((global::DevExpress.XtraEditors.BaseEdit)b).EditValue = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonEditTextEditStyle(object b, global::DevExpress.XtraEditors.Controls.TextEditStyles c)
        {
            ((global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)b).TextEditStyle = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedTabPage(object b, object c)
        {
            ((global::DevExpress.XtraLayout.TabbedGroup)b).SelectedTabPage = (global::DevExpress.XtraLayout.LayoutGroup)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedTabPageIndex(object b, int c)
        {
            ((global::DevExpress.XtraLayout.TabbedGroup)b).SelectedTabPageIndex = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemTextLocation(object b, global::DevExpress.Utils.Locations c)
        {
            ((global::DevExpress.XtraLayout.BaseLayoutItem)b).TextLocation = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemVisibility(object b, global::DevExpress.XtraLayout.Utils.LayoutVisibility c)
        {
            ((global::DevExpress.XtraLayout.BaseLayoutItem)b).Visibility = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemTextAlignMode(object b, global::DevExpress.XtraLayout.TextAlignModeItem c)
        {
            ((global::DevExpress.XtraLayout.LayoutControlItem)b).TextAlignMode = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppearanceItemCaption(object b)
        {
            return ((global::DevExpress.XtraLayout.BaseLayoutItem)b).AppearanceItemCaption;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object b)
        {
            return ((global::DevExpress.Utils.AppearanceObject)b).Options;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseFont(object b, bool c)
        {
            ((global::DevExpress.Utils.AppearanceOptions)b).UseFont = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object b, bool c)
        {
            ((global::DevExpress.Utils.AppearanceOptions)b).UseTextOptions = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextOptions(object b)
        {
            return ((global::DevExpress.Utils.AppearanceObject)b).TextOptions;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWordWrap(object b, global::DevExpress.Utils.WordWrap c)
        {
            ((global::DevExpress.Utils.TextOptions)b).WordWrap = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSizeConstraintsType(object b, global::DevExpress.XtraLayout.SizeConstraintsType c)
        {
            ((global::DevExpress.XtraLayout.LayoutControlItem)b).SizeConstraintsType = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageStream(object b, object c)
        {
            ((global::DevExpress.Utils.ImageCollection)b).ImageStream = (global::DevExpress.Utils.ImageCollectionStreamer)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutRoot(object b, object c)
        {
            ((global::DevExpress.XtraLayout.LayoutControl)b).Root = (global::DevExpress.XtraLayout.LayoutControlGroup)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsItemText(object b)
        {
            return ((global::DevExpress.XtraLayout.LayoutGroup)b).OptionsItemText;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGroupTextToControlDistance(object b, int c)
        {
            ((global::DevExpress.XtraLayout.OptionsItemTextGroup)b).TextToControlDistance = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object b, global::System.Drawing.SizeF c)
        {
            ((global::System.Windows.Forms.ContainerControl)b).AutoScaleDimensions = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(object b, object c)
        {
            ((global::System.Windows.Forms.Control)b).Name = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object b, object c)
        {
            ((global::System.Windows.Forms.Form)b).Load += (global::System.EventHandler)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object b)
        {
            return ((global::System.Windows.Forms.Control)b).Controls;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetChildIndex(object b, object c, int e)
        {
            ((global::System.Windows.Forms.Control.ControlCollection)b).SetChildIndex((global::System.Windows.Forms.Control)c, e);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInit(object b)
        {
            ((global::System.ComponentModel.ISupportInitialize)b).EndInit();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object b, bool c)
        {
            ((global::System.Windows.Forms.Control)b).ResumeLayout(c);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object b, bool c)
        {
            ((global::DevExpress.XtraEditors.XtraForm)b).ResumeLayout(c);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProgramIcon(object b)
        {
            return ((Workspace)b).ProgramIcon;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddNavigatorButtonClickHandler(object b, object c)
        {
            ((global::DevExpress.XtraEditors.NavigatorBase)b).ButtonClick += (global::DevExpress.XtraEditors.NavigatorButtonClickEventHandler)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddItemClickHandler(object b, object c)
        {
            ((global::DevExpress.XtraBars.BarItem)b).ItemClick += (global::DevExpress.XtraBars.ItemClickEventHandler)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemVisibility(object b, global::DevExpress.XtraBars.BarItemVisibility c)
        {
            ((global::DevExpress.XtraBars.BarItem)b).Visibility = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetClickedButton(object b)
        {
            return ((global::DevExpress.XtraEditors.NavigatorButtonClickEventArgs)b).Button;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::DevExpress.XtraEditors.NavigatorButtonType GetButtonType(object b)
        {
            return ((global::DevExpress.XtraEditors.NavigatorButtonBase)b).ButtonType;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowMessage(object b, object c)
        {
            return global::DevExpress.XtraEditors.XtraMessageBox.Show((global::System.Windows.Forms.IWin32Window)b, (string)c);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClickHandled(object b, bool c)
        {
            ((global::DevExpress.XtraEditors.NavigatorButtonClickEventArgs)b).Handled = c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentProjectLocation(object b)
        {
            return ((Workspace)b).CurrentProjectLocation;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProjectInfoCollection(object b)
        {
            return ((DataAccess)b).ProjectInfoCollection;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataAccess(object b)
        {
            return ((Workspace)b).DataAccess;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitRelatedProjects(object b, object c)
        {
            ((ucRelatedProjects)b).InitData((Workspace)c);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEs(object b)
        {
            return ((global::EntitySpaces.Core.esEntityCollection)b).es;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConnection(object b)
        {
            return ((global::EntitySpaces.Core.IEntityCollection)b).Connection;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConnectionElementName(object b)
        {
            return ((global::EntitySpaces.Interfaces.esConnectionElement)b).Name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectionName(object b, object c)
        {
            ((global::EntitySpaces.Interfaces.esConnection)b).Name = (string)c;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMachineName()
        {
            return global::System.Environment.MachineName;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserName()
        {
            return global::System.Environment.UserName;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetLockCablesQuery(object b)
        {
            ((global::AldaVio.ProjectFile.DAL.LockCablesCollection)b).QueryReset();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool LoadAllEntities(object b)
        {
            return ((global::EntitySpaces.Core.esEntityCollection)b).LoadAll();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddNewLockCable(object b)
        {
            return ((global::AldaVio.ProjectFile.DAL.LockCablesCollection)b).AddNew();
        }
    }
}
