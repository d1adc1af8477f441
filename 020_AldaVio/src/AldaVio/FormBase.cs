/*
 * Builds a base form whose DevExpress bar manager docks a main menu on the top row, a toolbar on
 * the row below it and a status bar at the bottom. One set of button items is linked into both the
 * toolbar and the menu's two submenus. Button images are picked by ImageIndex from
 * imageCollection2, the manager's image source, and the base attaches no click handlers.
 */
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
        private IContainer components;
        private Bar toolBar;
        private Bar mainMenuBar;
        private Bar statusBar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarSubItem barSubItem0;
        protected internal ImageList imageList1;
        /// <summary>
        /// Protected internal so derived forms, the plug-ins' forms too, can reach the bar manager, the shared buttons and submenu,
        /// the status text and the image lists.
        /// </summary>
        protected internal BarManager barManager1;
        protected internal BarSubItem bbEdit;
        protected internal BarButtonItem bbSave;
        protected internal BarButtonItem bbExit;
        protected internal BarButtonItem bbUndo;
        protected internal BarButtonItem bbRefresh;
        protected internal BarStaticItem StatusBarText;
        protected internal ImageCollection imageCollection2;
        protected internal BarButtonItem bbPrint;
        protected internal BarButtonItem bbiNew;
        protected internal BarButtonItem bbiOpen;

        public FormBase()
        {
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

        /// <summary>
        /// BeginInit and EndInit bracket the setup so the manager and image collection apply their
        /// properties together. MaxItemId 11 sits above the highest item Id, 10 for bbiOpen, so
        /// later items get unique Ids.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBase));
            this.barManager1 = new BarManager(this.components);
            this.toolBar = new Bar();
            this.bbiNew = new BarButtonItem();
            this.bbiOpen = new BarButtonItem();
            this.bbSave = new BarButtonItem();
            this.bbPrint = new BarButtonItem();
            this.bbUndo = new BarButtonItem();
            this.bbRefresh = new BarButtonItem();
            this.bbExit = new BarButtonItem();
            this.mainMenuBar = new Bar();
            this.barSubItem0 = new BarSubItem();
            this.bbEdit = new BarSubItem();
            this.statusBar = new Bar();
            this.StatusBarText = new BarStaticItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.imageCollection2 = new ImageCollection(this.components);
            this.imageList1 = new ImageList(this.components);
            ((ISupportInitialize)this.barManager1).BeginInit();
            ((ISupportInitialize)this.imageCollection2).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new Bar[] {
                this.toolBar,
                this.mainMenuBar,
                this.statusBar});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection2;
            this.barManager1.Items.AddRange(new BarItem[] {
                this.barSubItem0,
                this.bbSave,
                this.bbExit,
                this.bbEdit,
                this.bbPrint,
                this.bbUndo,
                this.bbRefresh,
                this.StatusBarText,
                this.bbiNew,
                this.bbiOpen});
            this.barManager1.MainMenu = this.mainMenuBar;
            this.barManager1.MaxItemId = 11;
            this.barManager1.StatusBar = this.statusBar;
            // 
            // toolBar
            // 
            this.toolBar.BarName = "";
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 1;
            this.toolBar.DockStyle = BarDockStyle.Top;
            this.toolBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.bbiNew),
                new LinkPersistInfo(this.bbiOpen),
                new LinkPersistInfo(this.bbSave, true),
                new LinkPersistInfo(this.bbPrint, true),
                new LinkPersistInfo(this.bbUndo, true),
                new LinkPersistInfo(this.bbRefresh, true),
                new LinkPersistInfo(this.bbExit, true)});
            this.toolBar.Text = "";
            // 
            // bbSave
            // 
            this.bbSave.Caption = "";
            this.bbSave.Id = 1;
            this.bbSave.ImageIndex = 10;
            this.bbSave.Name = "";
            // 
            // bbiNew
            // 
            this.bbiNew.Caption = "";
            this.bbiNew.Id = 9;
            this.bbiNew.Name = "";
            // 
            // bbiOpen
            // 
            this.bbiOpen.Caption = "";
            this.bbiOpen.Id = 10;
            this.bbiOpen.Name = "";
            // 
            // bbPrint
            // 
            this.bbPrint.Caption = "";
            this.bbPrint.Id = 4;
            this.bbPrint.ImageIndex = 9;
            this.bbPrint.Name = "";
            // 
            // bbUndo
            // 
            this.bbUndo.Caption = "";
            this.bbUndo.Id = 5;
            this.bbUndo.ImageIndex = 11;
            this.bbUndo.Name = "";
            // 
            // bbRefresh
            // 
            this.bbRefresh.Caption = "";
            this.bbRefresh.Id = 6;
            this.bbRefresh.ImageIndex = 29;
            this.bbRefresh.Name = "";
            // 
            // bbExit
            // 
            this.bbExit.Caption = "";
            this.bbExit.Id = 2;
            this.bbExit.ImageIndex = 22;
            this.bbExit.Name = "";
            // 
            // mainMenuBar
            // 
            this.mainMenuBar.BarName = "";
            this.mainMenuBar.DockCol = 0;
            this.mainMenuBar.DockRow = 0;
            this.mainMenuBar.DockStyle = BarDockStyle.Top;
            this.mainMenuBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barSubItem0),
                new LinkPersistInfo(this.bbEdit)});
            this.mainMenuBar.OptionsBar.MultiLine = true;
            this.mainMenuBar.OptionsBar.UseWholeRow = true;
            this.mainMenuBar.Text = "";
            // 
            // barSubItem0
            // 
            this.barSubItem0.Caption = "";
            this.barSubItem0.Id = 0;
            this.barSubItem0.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.bbiNew),
                new LinkPersistInfo(this.bbiOpen),
                new LinkPersistInfo(this.bbSave, true),
                new LinkPersistInfo(this.bbPrint, true),
                new LinkPersistInfo(this.bbExit, true)});
            this.barSubItem0.Name = "";
            // 
            // bbEdit
            // 
            this.bbEdit.Caption = "";
            this.bbEdit.Id = 3;
            this.bbEdit.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.bbUndo),
                new LinkPersistInfo(this.bbRefresh, true)});
            this.bbEdit.Name = "";
            // 
            // statusBar
            // 
            this.statusBar.BarName = "";
            this.statusBar.CanDockStyle = BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = BarDockStyle.Bottom;
            this.statusBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.StatusBarText)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = "";
            // 
            // StatusBarText
            // 
            this.StatusBarText.Caption = "";
            this.StatusBarText.Id = 8;
            this.StatusBarText.Name = "";
            this.StatusBarText.TextAlignment = StringAlignment.Near;
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageStream = (ImageCollectionStreamer)resources.GetObject("imageCollection2.ImageStream");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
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
            ((ISupportInitialize)this.barManager1).EndInit();
            ((ISupportInitialize)this.imageCollection2).EndInit();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns barManager1, imageCollection2 and imageList1, so disposing it
            // releases them, but only on an explicit Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
