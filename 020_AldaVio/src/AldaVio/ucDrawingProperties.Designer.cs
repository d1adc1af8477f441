namespace AldaVio {
    partial class ucDrawingProperties {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDrawingProperties));
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControl();
            this.propertyDescription = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.propertyGrid = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.EditorBool = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ItemSel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.PSel = new DevExpress.XtraLayout.LayoutControlItem();
            this.Bar3 = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.btnCategorized = new DevExpress.XtraBars.BarCheckItem();
            this.btnAlphabetical = new DevExpress.XtraBars.BarCheckItem();
            this.btnShowDesc = new DevExpress.XtraBars.BarCheckItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageList1 = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            this.layoutRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditorBool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemSel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PSel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageList1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutRoot
            // 
            this.layoutRoot.Controls.Add(this.propertyDescription);
            this.layoutRoot.Controls.Add(this.propertyGrid);
            this.layoutRoot.Controls.Add(this.ItemSel);
            this.layoutRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutRoot.Location = new System.Drawing.Point(0, 26);
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Root = this.Root;
            this.layoutRoot.Size = new System.Drawing.Size(371, 371);
            this.layoutRoot.TabIndex = 0;
            this.layoutRoot.Text = "layoutRoot";
            // 
            // propertyDescription
            // 
            this.propertyDescription.Location = new System.Drawing.Point(8, 286);
            this.propertyDescription.Name = "propertyDescription";
            this.propertyDescription.PropertyGrid = this.propertyGrid;
            this.propertyDescription.Size = new System.Drawing.Size(355, 77);
            this.propertyDescription.TabIndex = 6;
            this.propertyDescription.TabStop = false;
            // 
            // propertyGrid
            // 
            this.propertyGrid.AutoGenerateRows = true;
            this.propertyGrid.DefaultEditors.AddRange(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor[] {
            new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(typeof(bool), this.EditorBool)});
            this.propertyGrid.Location = new System.Drawing.Point(8, 32);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.OptionsBehavior.AutoSelectAllInEditor = false;
            this.propertyGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.EditorBool});
            this.propertyGrid.Size = new System.Drawing.Size(355, 244);
            this.propertyGrid.TabIndex = 5;
            this.propertyGrid.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.OnGrid_CellValueChanged);
            this.propertyGrid.CustomDrawRowHeaderCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventHandler(this.OnGrid_CustomDrawRowHeaderCell);
            // 
            // EditorBool
            // 
            this.EditorBool.AutoHeight = false;
            this.EditorBool.Name = "EditorBool";
            // 
            // ItemSel
            // 
            this.ItemSel.Location = new System.Drawing.Point(8, 8);
            this.ItemSel.Name = "ItemSel";
            this.ItemSel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ItemSel.Size = new System.Drawing.Size(355, 20);
            this.ItemSel.StyleController = this.layoutRoot;
            this.ItemSel.TabIndex = 4;
            this.ItemSel.SelectedIndexChanged += new System.EventHandler(this.OnSelChange);
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "Root";
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemDescription,
            this.layoutItemGrid,
            this.splitterItem1,
            this.PSel});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(371, 371);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;
            // 
            // layoutItemDescription
            // 
            this.layoutItemDescription.Control = this.propertyDescription;
            this.layoutItemDescription.CustomizationFormText = "layoutItemDescription";
            this.layoutItemDescription.Location = new System.Drawing.Point(0, 278);
            this.layoutItemDescription.Name = "layoutItemDescription";
            this.layoutItemDescription.Size = new System.Drawing.Size(359, 81);
            this.layoutItemDescription.Text = "layoutItemDescription";
            this.layoutItemDescription.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemDescription.TextToControlDistance = 0;
            this.layoutItemDescription.TextVisible = false;
            // 
            // layoutItemGrid
            // 
            this.layoutItemGrid.Control = this.propertyGrid;
            this.layoutItemGrid.CustomizationFormText = "layoutItemGrid";
            this.layoutItemGrid.Location = new System.Drawing.Point(0, 24);
            this.layoutItemGrid.Name = "layoutItemGrid";
            this.layoutItemGrid.Size = new System.Drawing.Size(359, 248);
            this.layoutItemGrid.Text = "layoutItemGrid";
            this.layoutItemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemGrid.TextToControlDistance = 0;
            this.layoutItemGrid.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(0, 272);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(359, 6);
            // 
            // PSel
            // 
            this.PSel.Control = this.ItemSel;
            this.PSel.CustomizationFormText = "PSel";
            this.PSel.Location = new System.Drawing.Point(0, 0);
            this.PSel.Name = "PSel";
            this.PSel.Size = new System.Drawing.Size(359, 24);
            this.PSel.Text = "PSel";
            this.PSel.TextSize = new System.Drawing.Size(0, 0);
            this.PSel.TextToControlDistance = 0;
            this.PSel.TextVisible = false;
            // 
            // Bar3
            // 
            this.Bar3.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.Bar3.DockControls.Add(this.barDockControlTop);
            this.Bar3.DockControls.Add(this.barDockControlBottom);
            this.Bar3.DockControls.Add(this.barDockControlLeft);
            this.Bar3.DockControls.Add(this.barDockControlRight);
            this.Bar3.Form = this;
            this.Bar3.Images = this.imageList1;
            this.Bar3.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAlphabetical,
            this.btnCategorized,
            this.btnShowDesc});
            this.Bar3.MaxItemId = 4;
            // 
            // barMain
            // 
            this.barMain.BarName = "barMain";
            this.barMain.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCategorized, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAlphabetical),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowDesc, true)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DisableClose = true;
            this.barMain.OptionsBar.DisableCustomization = true;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            // 
            // btnCategorized
            // 
            this.btnCategorized.Checked = true;
            this.btnCategorized.GroupIndex = 1;
            this.btnCategorized.Id = 2;
            this.btnCategorized.ImageIndex = 0;
            this.btnCategorized.Name = "btnCategorized";
            this.btnCategorized.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCategorizedCheckedChanged);
            // 
            // btnAlphabetical
            // 
            this.btnAlphabetical.GroupIndex = 1;
            this.btnAlphabetical.Id = 1;
            this.btnAlphabetical.ImageIndex = 1;
            this.btnAlphabetical.Name = "btnAlphabetical";
            this.btnAlphabetical.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAlphabeticalCheckedChanged);
            // 
            // btnShowDesc
            // 
            this.btnShowDesc.Checked = true;
            this.btnShowDesc.Id = 3;
            this.btnShowDesc.ImageIndex = 2;
            this.btnShowDesc.Name = "btnShowDesc";
            this.btnShowDesc.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnER_ShowDescCheckedChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageList1.ImageStream")));
            // 
            // ucDrawingProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutRoot);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucDrawingProperties";
            this.Size = new System.Drawing.Size(371, 397);
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            this.layoutRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditorBool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemSel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PSel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageList1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutRoot;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit ItemSel;
        private DevExpress.XtraLayout.LayoutControlItem PSel;
        private DevExpress.XtraBars.BarManager Bar3;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescription;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemDescription;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraBars.BarCheckItem btnAlphabetical;
        private DevExpress.XtraBars.BarCheckItem btnCategorized;
        private DevExpress.XtraBars.BarCheckItem btnShowDesc;
        private DevExpress.Utils.ImageCollection imageList1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit EditorBool;
    }
}
