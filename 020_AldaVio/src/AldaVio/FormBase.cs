namespace AldaVio
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public partial class FormBase : XtraForm
    {
        /// <summary>
        /// Everything created with this container (bar manager, image collection, image list) is
        /// disposed through it in Dispose.
        /// </summary>
        private IContainer components;
        private Bar toolBar;
        private Bar mainMenuBar;
        private Bar statusBar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarSubItem barSubItem0;
        private ImageList imageList;
        /// <summary>
        /// Internal so derived forms can reach the bar manager and the shared buttons and submenu.
        /// </summary>
        internal BarManager barManager;
        internal BarSubItem barSubItem3;
        internal BarButtonItem barButtonItem1;
        internal BarButtonItem barButtonItem2;
        internal BarButtonItem barButtonItem5;
        internal BarButtonItem barButtonItem6;
        private BarStaticItem statusItem;
        private ImageCollection imageCollection;
        internal BarButtonItem barButtonItem4;

        public FormBase()
        {
            // bnc runs before InitializeComponent, so the bars, items and images do not exist yet
            // when it is called.
            bnc(this);
            InitializeComponent();
        }

        /// <summary>
        /// Proxy of the base-constructor call made before InitializeComponent; the base form's
        /// constructor has already run, so there is nothing left to do.
        /// </summary>
        internal static void bnc(object b)
        {
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBase));
            this.barManager = new BarManager(this.components);
            this.toolBar = new Bar();
            this.barButtonItem1 = new BarButtonItem();
            this.barButtonItem4 = new BarButtonItem();
            this.barButtonItem5 = new BarButtonItem();
            this.barButtonItem6 = new BarButtonItem();
            this.barButtonItem2 = new BarButtonItem();
            this.mainMenuBar = new Bar();
            this.barSubItem0 = new BarSubItem();
            this.barSubItem3 = new BarSubItem();
            this.statusBar = new Bar();
            this.statusItem = new BarStaticItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.imageCollection = new ImageCollection(this.components);
            this.imageList = new ImageList(this.components);
            ((ISupportInitialize)this.barManager).BeginInit();
            ((ISupportInitialize)this.imageCollection).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new Bar[] {
                this.toolBar,
                this.mainMenuBar,
                this.statusBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.imageCollection;
            this.barManager.Items.AddRange(new BarItem[] {
                this.barSubItem0,
                this.barButtonItem1,
                this.barButtonItem2,
                this.barSubItem3,
                this.barButtonItem4,
                this.barButtonItem5,
                this.barButtonItem6,
                this.statusItem});
            this.barManager.MainMenu = this.mainMenuBar;
            this.barManager.MaxItemId = 9;
            this.barManager.StatusBar = this.statusBar;
            // 
            // toolBar
            // 
            this.toolBar.BarName = "";
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 1;
            this.toolBar.DockStyle = BarDockStyle.Top;
            this.toolBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barButtonItem1),
                new LinkPersistInfo(this.barButtonItem4, true),
                new LinkPersistInfo(this.barButtonItem5, true),
                new LinkPersistInfo(this.barButtonItem6, true),
                new LinkPersistInfo(this.barButtonItem2, true)});
            this.toolBar.Text = "";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "";
            this.barButtonItem1.Id = 1;
            this.barButtonItem1.ImageIndex = 10;
            this.barButtonItem1.Name = "";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "";
            this.barButtonItem4.Id = 4;
            this.barButtonItem4.ImageIndex = 9;
            this.barButtonItem4.Name = "";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "";
            this.barButtonItem5.Id = 5;
            this.barButtonItem5.ImageIndex = 11;
            this.barButtonItem5.Name = "";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "";
            this.barButtonItem6.Id = 6;
            this.barButtonItem6.ImageIndex = 29;
            this.barButtonItem6.Name = "";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "";
            this.barButtonItem2.Id = 2;
            this.barButtonItem2.ImageIndex = 22;
            this.barButtonItem2.Name = "";
            // 
            // mainMenuBar
            // 
            this.mainMenuBar.BarName = "";
            this.mainMenuBar.DockCol = 0;
            this.mainMenuBar.DockRow = 0;
            this.mainMenuBar.DockStyle = BarDockStyle.Top;
            this.mainMenuBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barSubItem0),
                new LinkPersistInfo(this.barSubItem3)});
            this.mainMenuBar.OptionsBar.MultiLine = true;
            this.mainMenuBar.OptionsBar.UseWholeRow = true;
            this.mainMenuBar.Text = "";
            // 
            // barSubItem0
            // 
            this.barSubItem0.Caption = "";
            this.barSubItem0.Id = 0;
            this.barSubItem0.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barButtonItem1),
                new LinkPersistInfo(this.barButtonItem4, true),
                new LinkPersistInfo(this.barButtonItem2, true)});
            this.barSubItem0.Name = "";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "";
            this.barSubItem3.Id = 3;
            this.barSubItem3.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barButtonItem5),
                new LinkPersistInfo(this.barButtonItem6, true)});
            this.barSubItem3.Name = "";
            // 
            // statusBar
            // 
            this.statusBar.BarName = "";
            this.statusBar.CanDockStyle = BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = BarDockStyle.Bottom;
            this.statusBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.statusItem)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = "";
            // 
            // statusItem
            // 
            this.statusItem.Caption = "";
            this.statusItem.Id = 8;
            this.statusItem.Name = "";
            this.statusItem.TextAlignment = StringAlignment.Near;
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject("");
            // 
            // imageList
            // 
            this.imageList.ImageStream = (ImageListStreamer)resources.GetObject("");
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            // 
            // FormBase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(503, 264);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "";
            this.Text = "";
            ((ISupportInitialize)this.barManager).EndInit();
            ((ISupportInitialize)this.imageCollection).EndInit();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // When called from a finalizer, disposing is false and the managed components are left
            // alone.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
