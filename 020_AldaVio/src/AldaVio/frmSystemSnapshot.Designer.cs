namespace AldaVio
{
    using System.Drawing;
    using System.Windows.Forms;

    // Constructor and designer of the snapshot dialog, written from the fields the other pieces use
    // (Commands.SystemSnapshot opens it with the workspace).
    public partial class frmSystemSnapshot
    {
        public frmSystemSnapshot(Workspace ws)
        {
            InitializeComponent();
            this.workspace = ws;
            this.utilities = new Utilities(ws);
            this.utilities.SBMessage += new AldaVio.Delegates.WCGenericEventHandler(this.OnStatusChanged);
            this.snapshotLog = new System.Text.StringBuilder();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.systemsBindingSource = new BindingSource(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mainMenuBar = new DevExpress.XtraBars.Bar();
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.statusItem = new DevExpress.XtraBars.BarStaticItem();
            this.progressBarItem = new DevExpress.XtraBars.BarEditItem();
            this.marqueeProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.previewControl = new VectorDraw.Professional.Control.VectorDrawBaseControl();
            this.systemLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.templateComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.spinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit = new DevExpress.XtraEditors.CheckEdit();
            this.snapshotButton = new DevExpress.XtraEditors.SimpleButton();
            this.insertButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.toolStripMenuItem = new ToolStripMenuItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // menu and status bars
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.mainMenuBar, this.statusBar });
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barSubItem1, this.barButtonItem1, this.barSubItem2, this.barButtonItem2, this.statusItem, this.progressBarItem });
            this.barManager.MainMenu = this.mainMenuBar;
            this.barManager.StatusBar = this.statusBar;
            this.barManager.RepositoryItems.Add(this.marqueeProgressBar);
            this.barSubItem1.Caption = "&File";
            this.barSubItem1.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2));
            this.barButtonItem2.Caption = "&Close";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CloseItem_ItemClick);
            this.barSubItem2.Caption = "&Edit";
            this.barSubItem2.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1));
            this.barButtonItem1.Caption = "&Copy";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyItem_ItemClick);
            this.mainMenuBar.BarName = "Main menu";
            this.mainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1), new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2) });
            this.statusBar.BarName = "Status bar";
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.statusItem), new DevExpress.XtraBars.LinkPersistInfo(this.progressBarItem) });
            this.progressBarItem.Edit = this.marqueeProgressBar;
            this.progressBarItem.Width = 120;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlRight.Dock = DockStyle.Right;
            // editors: system, template, recursion mode (0 None, 1 Circuits, 2 Guess), block width
            this.systemLookUp.Properties.DataSource = this.systemsBindingSource;
            this.systemLookUp.Properties.DisplayMember = "Sysname";
            this.systemLookUp.Properties.ValueMember = "SysNameGUID";
            this.radioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "None"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Circuits"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Guess") });
            this.radioGroup.EditValue = 0;
            this.spinEdit.EditValue = 1m;
            this.checkEdit.Properties.Caption = "Sort display order";
            this.snapshotButton.Text = "Snapshot";
            this.snapshotButton.Click += new System.EventHandler(this.CreateSnapshot_Click);
            this.insertButton.Text = "Copy";
            this.insertButton.Click += new System.EventHandler(this.CopySnapshot_Click);
            this.closeButton.Text = "Close";
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.toolStripMenuItem.Text = "Print...";
            this.toolStripMenuItem.Click += new System.EventHandler(this.PrintSnapshot_Click);
            this.contextMenuStrip.Items.Add(this.toolStripMenuItem);
            this.previewControl.ContextMenuStrip = this.contextMenuStrip;
            // layout: preview on the left, options and buttons on the right
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Size = new Size(900, 552);
            this.previewControl.Bounds = new Rectangle(4, 4, 620, 544);
            this.previewControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.systemLookUp.Bounds = new Rectangle(696, 8, 196, 20);
            this.templateComboBox.Bounds = new Rectangle(696, 36, 196, 20);
            this.radioGroup.Bounds = new Rectangle(696, 64, 196, 76);
            this.spinEdit.Bounds = new Rectangle(696, 148, 196, 20);
            this.checkEdit.Bounds = new Rectangle(636, 176, 256, 20);
            this.snapshotButton.Bounds = new Rectangle(636, 464, 256, 24);
            this.insertButton.Bounds = new Rectangle(636, 494, 256, 24);
            this.closeButton.Bounds = new Rectangle(636, 524, 256, 24);
            foreach (Control c in new Control[] { this.systemLookUp, this.templateComboBox, this.radioGroup, this.spinEdit, this.checkEdit })
                c.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            foreach (Control c in new Control[] { this.snapshotButton, this.insertButton, this.closeButton })
                c.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.layoutControl.Controls.AddRange(new Control[] { this.previewControl, this.systemLookUp, this.templateComboBox, this.radioGroup, this.spinEdit, this.checkEdit, this.snapshotButton, this.insertButton, this.closeButton });
            this.layoutControl.Root = this.layoutControlGroupRoot;
            this.layoutControlItem1.Control = this.previewControl;
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem8.Control = this.systemLookUp;
            this.layoutControlItem8.Text = "System";
            this.layoutControlItem7.Control = this.templateComboBox;
            this.layoutControlItem7.Text = "Template";
            this.layoutControlItem6.Control = this.radioGroup;
            this.layoutControlItem6.Text = "Follow";
            this.layoutControlItem9.Control = this.spinEdit;
            this.layoutControlItem9.Text = "Width";
            this.layoutControlItem5.Control = this.checkEdit;
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem2.Control = this.snapshotButton;
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem3.Control = this.insertButton;
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem4.Control = this.closeButton;
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlGroup1.Text = "Options";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem8, this.layoutControlItem7, this.layoutControlItem6, this.layoutControlItem9, this.layoutControlItem5,
                this.emptySpaceItem2, this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem4 });
            this.layoutControlGroupRoot.TextVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem1, this.splitterItem1, this.layoutControlGroup1, this.emptySpaceItem1 });
            // form
            this.CancelButton = this.closeButton;
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "frmSystemSnapshot";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "System Snapshot";
            this.Load += new System.EventHandler(this.frmSystemSnapshot_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
