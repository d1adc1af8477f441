namespace AldaVio
{
    using System.Runtime.CompilerServices;

    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;

    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using AldaVio.Translation;

    public class FormEditBase : XtraForm
    {
        
        private EntitySpaces.Core.esEntityCollection collection;
        
        private System.ComponentModel.IContainer components = null;
        
        internal BarButtonItem saveItem;
        
        private BarSubItem fileMenuItem;
        
        internal BarButtonItem closeItem;
        
        internal BarSubItem pageMenuItem;
        
        internal BarButtonItem printItem;
        
        internal BarButtonItem rejectChangesItem;
        
        internal BarButtonItem undoItem;
        
        private BarStaticItem pageStaticItem;
        
        internal BarButtonItem saveCommandItem;
        
        internal BarButtonItem refreshItem;
        
        private Bar standardBar;
        
        private Bar mainMenuBar;
        
        private Bar statusBar;
        
        private BarDockControl barDockControlTop;
        
        private BarDockControl barDockControlBottom;
        
        private BarDockControl barDockControlLeft;
        
        private BarDockControl barDockControlRight;
        
        private System.Windows.Forms.ImageList imageList;
        
        internal global::DevExpress.XtraBars.BarManager barManager;
        
        private global::DevExpress.Utils.ImageCollection imageCollection;
        
        /// <summary>
        /// The edit forms' common bars (save, reject changes, print, close) are built here.
        /// </summary>
        public FormEditBase()
        {
            InitializeComponent();
        }

        public EntitySpaces.Core.esEntityCollection Collection {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => collection;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                collection = value;
                collection.ListChanged += this.Collection_ListChanged;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Collection_ListChanged(object b, ListChangedEventArgs c)
        {
            saveItem.Enabled = collection.IsDirty;
            rejectChangesItem.Enabled = collection.IsDirty;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void saveItem_ItemClick(object b, ItemClickEventArgs c) => this.DoSave();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void DoSave()
        {
            try
            {
                collection.Save();
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(this, xlate.TR("Error while saving: ") + ex.Message);
            }

            saveItem.Enabled = collection.IsDirty;
            rejectChangesItem.Enabled = collection.IsDirty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rejectChangesItem_ItemClick(object b, ItemClickEventArgs c)
        {
            collection.RejectChanges();
            saveItem.Enabled = collection.IsDirty;
            rejectChangesItem.Enabled = collection.IsDirty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void closeItem_ItemClick(object b, ItemClickEventArgs c) => this.Close();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormEditBase_FormClosing(object b, FormClosingEventArgs c)
        {
            if (c.CloseReason == CloseReason.WindowsShutDown)
            {
                return;
            }

            if (c.CloseReason == CloseReason.TaskManagerClosing)
            {
                return;
            }

            if (collection == null)
            {
                return;
            }

            if (!collection.IsDirty)
            {
                return;
            }

            if (!collection.HasData)
            {
                return;
            }

            DialogResult result = XtraMessageBox.Show(this, "Do you want to save your changes?", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            switch (result) {
                case DialogResult.Cancel: {
                    c.Cancel = true;
                    break;
                }

                case DialogResult.Yes: {
                    this.DoSave();
                    c.Cancel = collection.IsDirty;
                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditBase));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.standardBar = new DevExpress.XtraBars.Bar();
            this.saveCommandItem = new DevExpress.XtraBars.BarButtonItem();
            this.saveItem = new DevExpress.XtraBars.BarButtonItem();
            this.printItem = new DevExpress.XtraBars.BarButtonItem();
            this.rejectChangesItem = new DevExpress.XtraBars.BarButtonItem();
            this.undoItem = new DevExpress.XtraBars.BarButtonItem();
            this.refreshItem = new DevExpress.XtraBars.BarButtonItem();
            this.closeItem = new DevExpress.XtraBars.BarButtonItem();
            this.mainMenuBar = new DevExpress.XtraBars.Bar();
            this.fileMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.pageMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.pageStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
                    this.standardBar, this.mainMenuBar, this.statusBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.imageCollection;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                    this.fileMenuItem, this.saveItem, this.closeItem, this.pageMenuItem, this.printItem, this.rejectChangesItem, this.undoItem, this.pageStaticItem, this.saveCommandItem, this.refreshItem});
            this.barManager.MainMenu = this.mainMenuBar;
            this.barManager.MaxItemId = 11;
            this.barManager.StatusBar = this.statusBar;
            // 
            // standardBar
            // 
            this.standardBar.BarName = "Temel";
            this.standardBar.DockCol = 0;
            this.standardBar.DockRow = 1;
            this.standardBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.standardBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                    new DevExpress.XtraBars.LinkPersistInfo(this.saveCommandItem), new DevExpress.XtraBars.LinkPersistInfo(this.saveItem), new DevExpress.XtraBars.LinkPersistInfo(this.printItem, true), new DevExpress.XtraBars.LinkPersistInfo(this.rejectChangesItem, true), new DevExpress.XtraBars.LinkPersistInfo(this.undoItem, true), new DevExpress.XtraBars.LinkPersistInfo(this.refreshItem, true), new DevExpress.XtraBars.LinkPersistInfo(this.closeItem, true)});
            this.standardBar.Text = "Temel";
            // 
            // saveCommandItem
            // 
            this.saveCommandItem.Caption = "&Kaydet";
            this.saveCommandItem.Id = 9;
            this.saveCommandItem.ImageIndex = 6;
            this.saveCommandItem.Name = "saveCommandItem";
            // 
            // saveItem
            // 
            this.saveItem.Caption = "&Kaydet...";
            this.saveItem.Id = 1;
            this.saveItem.ImageIndex = 10;
            this.saveItem.Name = "saveItem";
            this.saveItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveItem_ItemClick);
            // 
            // printItem
            // 
            this.printItem.Caption = "&Yazdır...";
            this.printItem.Id = 4;
            this.printItem.ImageIndex = 9;
            this.printItem.Name = "printItem";
            // 
            // rejectChangesItem
            // 
            this.rejectChangesItem.Caption = "Ö&zellikler...";
            this.rejectChangesItem.Id = 5;
            this.rejectChangesItem.ImageIndex = 11;
            this.rejectChangesItem.Name = "rejectChangesItem";
            this.rejectChangesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rejectChangesItem_ItemClick);
            // 
            // undoItem
            // 
            this.undoItem.Caption = "&Geri Al";
            this.undoItem.Id = 6;
            this.undoItem.ImageIndex = 29;
            this.undoItem.Name = "undoItem";
            // 
            // refreshItem
            // 
            this.refreshItem.Caption = "&Yenile";
            this.refreshItem.Id = 10;
            this.refreshItem.ImageIndex = 0;
            this.refreshItem.Name = "refreshItem";
            // 
            // closeItem
            // 
            this.closeItem.Caption = "Sayfayı Kapat";
            this.closeItem.Id = 2;
            this.closeItem.ImageIndex = 22;
            this.closeItem.Name = "closeItem";
            this.closeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.closeItem_ItemClick);
            // 
            // mainMenuBar
            // 
            this.mainMenuBar.BarName = "Menu";
            this.mainMenuBar.DockCol = 0;
            this.mainMenuBar.DockRow = 0;
            this.mainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                    new DevExpress.XtraBars.LinkPersistInfo(this.fileMenuItem), new DevExpress.XtraBars.LinkPersistInfo(this.pageMenuItem)});
            this.mainMenuBar.OptionsBar.MultiLine = true;
            this.mainMenuBar.OptionsBar.UseWholeRow = true;
            this.mainMenuBar.Text = "Menu";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.Caption = "&Dosya";
            this.fileMenuItem.Id = 0;
            this.fileMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                    new DevExpress.XtraBars.LinkPersistInfo(this.saveCommandItem), new DevExpress.XtraBars.LinkPersistInfo(this.saveItem), new DevExpress.XtraBars.LinkPersistInfo(this.printItem, true), new DevExpress.XtraBars.LinkPersistInfo(this.closeItem, true)});
            this.fileMenuItem.Name = "fileMenuItem";
            // 
            // pageMenuItem
            // 
            this.pageMenuItem.Caption = "&Sayfa";
            this.pageMenuItem.Id = 3;
            this.pageMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                    new DevExpress.XtraBars.LinkPersistInfo(this.rejectChangesItem), new DevExpress.XtraBars.LinkPersistInfo(this.undoItem, true), new DevExpress.XtraBars.LinkPersistInfo(this.refreshItem)});
            this.pageMenuItem.Name = "pageMenuItem";
            // 
            // statusBar
            // 
            this.statusBar.BarName = "Sayfa";
            this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                    new DevExpress.XtraBars.LinkPersistInfo(this.pageStaticItem)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = "Sayfa";
            // 
            // pageStaticItem
            // 
            this.pageStaticItem.Caption = "Sayfa";
            this.pageStaticItem.Id = 8;
            this.pageStaticItem.Name = "pageStaticItem";
            this.pageStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("CLJBFJPBKFBECGBOKNKOCEABBMNCPFCDKIIM.ImageStream")));
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("CDKIOIIPDEECOHOKGDAOPHONGMOGECMJGGIH.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "bArchives.png");
            this.imageList.Images.SetKeyName(1, "bAdd.png");
            this.imageList.Images.SetKeyName(2, "bClose.png");
            this.imageList.Images.SetKeyName(3, "bClose.png");
            this.imageList.Images.SetKeyName(4, "bNew.png");
            // 
            // FormEditBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(426, 361);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormEditBase";
            this.Text = "FormBaseEdit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditBase_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
