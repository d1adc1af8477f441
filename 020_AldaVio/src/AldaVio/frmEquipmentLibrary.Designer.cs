using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using AldaVio.GlobalDataAccess;
using AldaVio.Interfaces;

namespace AldaVio
{
    // Fields and layout of the equipment library (the version built around Workspace and the global
    // database's Manufacturers/Equipment collections), and the methods its constructor and workers call.
    public partial class frmEquipmentLibrary : XtraForm, IGlobalDrawingSettingsChanged
    {
        private delegate void RefreshDelegate(object selected);

        private IContainer components;
        private Workspace _application;
        private ManufacturersCollection _manufacturers;
        private EquipmentCollection _equipment;
        private EquipmentCollection _selectedEquipment;
        private EquipmentCollection _catalogEquipment;
        private BackgroundWorker _bgWorker;
        private BackgroundWorker _asyncStockShapesLoader;
        private BackgroundWorker _mechActuatorsLoader;
        private BindingList<StockShapesInfo> _stockShapesInfos;
        private BindingList<ShapeFileInfo> _legacyShapes;
        private BindingList<ShapeFileInfo> _asyncStockShapes;
        private BindingList<ShapeFileInfo> _stockShapes;
        private BindingList<MechStencilInfo> _mechStencilInfos;
        private AldaVio.Equipment_Library.EquipmentLibraryHelpers _helper;
        private bool _autoPopulate;
        private bool _isLoading;
        private string _projectDefault;
        private string _extraEntityInformation;

        private BarManager barManager1;
        private Bar barTools;
        private BarButtonItem bbiFinishEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEquipment;
        private CheckEdit checkEdit1;
        private TreeList manufacturersTreeList;
        private XtraTabControl xtraTabControl1;
        private GridControl equipmentGridControl;
        private GridView gridView1;
        private GridControl catalogGridControl;
        private GridView gridView2;
        private GridControl stockShapesGridControl;
        private GridControl mechStencilsGridControl;
        private BindingSource equipmentBindingSource;
        private BindingSource catalogBindingSource;
        private BindingSource stockShapesBindingSource;
        private BindingSource mechStencilsBindingSource;
        private ContextMenuStrip contextMenuStrip1;
        private GridControl equipmentCardsGridControl;
        private GridControl gridControlInputs;
        private GridView gridViewPinsInput;
        private BindingSource inputsBindingSource;
        private GridControl gridControlOutputs;
        private GridView gridViewPinsOutput;
        private BindingSource outputsBindingSource;
        private GridControl stockShapeFilesGridControl;
        private BindingSource stockShapeFilesBindingSource;
        private GridControl legacyShapesGridControl;
        private BindingSource legacyShapesBindingSource;
        private VectorDraw.Professional.Control.VectorDrawBaseControl equipmentLibraryPreviewScrollableControl;
        private DevExpress.XtraVerticalGrid.PropertyGridControl equipmentLibraryLookPropertyGrid;
        private CheckEdit chkShowPreview;
        private TextEdit txtSearch;
        private LabelControl lblStatus;
        private LookUpEdit iStockShapesLookUpEdit;
        private bool _suppressPreview;
        private bool _communityAvailable;
        private bool _bulkSelecting;
        private bool isDirty;
        private CheckEdit chkCommunityLibrary;
        private CheckEdit chkLocalLibrary;
        private RadioGroup rdFileType;
        private XtraTabPage tabPageLibrary;
        private XtraTabPage tabPageEditInPlace;
        private XtraTabPage tabPageBlockReference;
        private XtraTabPage tabPageBlockMapping;
        private XtraTabPage xtraTabPage_MappedBlock;
        private XtraTabControl grpControlLook;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCommunity;
        private SimpleButton btnOK;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutViewShapes;
        private CheckEdit useCustomBlockCheckBox;
        private string LastUserSelectedShapeMode;
        private bool HasBeenShownAndPreviewUpdated;
        private bool IsPreviewUpdating;
        private bool _FreezePropertyChange;
        private bool _isRefreshing;
        private bool _isRenumbering;
        private bool _syncingSelection;
        private Timer refreshTimer;
        private BarButtonItem bbiSave;
        private BarButtonItem bbiCancel;
        private CheckEdit chkShowFloatingPreview;
        private SimpleButton btnShowLocal;
        private SimpleButton btnShowCommunity;
        private TreeList tlEquipment;
        private TreeListNode _shapesRootNode;
        private VectorDraw.Professional.Control.VectorDrawBaseControl vectorDrawBaseControl1;
        private PopupContainerControl popupContainerControl1;
        private XtraTabControl tabPanel1;
        private XtraTabPage tabDrawing;
        private XtraTabPage tabOptions;
        private XtraTabPage tabPreview;
        private XtraTabPage tabProperties;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOK;
        private Timer statusTimer;
        // Colour rows of the look property grid: the button opens the colour dialog.
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repColorButtonEdit;
        // Buttons the library and edit modes enable and disable; their captions and handlers are not
        // known (obfuscated names), so they are created but not placed.
        private SimpleButton EGIOHHHHMEICLPKLNBBNKHBPGJKPFGGPKJJC;
        private SimpleButton HJBFELOEOJMGKEAPHEEEPJACGEDCEHKJDFLP;
        private SimpleButton EHKAAFGHFJFJAEJAKPLMMDCFGNIHPNIFDINN;
        private SimpleButton ICKMBOENDAOLAOAAHLGLFGEMELHCBEAGFJCD;
        private SimpleButton FGFOCKAKAFFKOMMKIGMDMDIGAJMONIOLPEFC;
        private SimpleButton PAINMHPLLCPLMOEIJJINKDAEFILFEAPPDKMN;
        private SimpleButton FCBHCAHFNPPGDEFNJIFFJHDMCPCCDCHIPKEM;
        private SimpleButton CHFOBGMLPIGHJMILAJPLBCAOLGBOKLMIPHDP;
        private SimpleButton OMGMFDLCCOHOKGGIBOOJACIFJOGNHOLFCJMF;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.barManager1 = new BarManager(this.components);
            this.barManager1.Form = this;
            this.barTools = new Bar(this.barManager1, "Tools");
            this.bbiFinishEdit = new BarButtonItem(this.barManager1, "Finish Edit");
            this.barTools.AddItem(this.bbiFinishEdit);
            this.bbiSave = new BarButtonItem(this.barManager1, "Save");
            this.bbiSave.ItemClick += new ItemClickEventHandler(this.btnSave_ItemClick);
            this.barTools.AddItem(this.bbiSave);
            this.bbiCancel = new BarButtonItem(this.barManager1, "Cancel");
            this.bbiCancel.ItemClick += new ItemClickEventHandler(this.BtnCancel_ItemClick);
            this.barTools.AddItem(this.bbiCancel);
            this.refreshTimer = new Timer(this.components);
            this.refreshTimer.Tick += new EventHandler(this.refreshTimer_Tick);
            this.equipmentBindingSource = new BindingSource(this.components);
            this.catalogBindingSource = new BindingSource(this.components);
            this.stockShapesBindingSource = new BindingSource(this.components);
            this.mechStencilsBindingSource = new BindingSource(this.components);
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.checkEdit1 = new CheckEdit();
            this.checkEdit1.Text = "Show all";
            this.manufacturersTreeList = new TreeList();
            this.manufacturersTreeList.Dock = DockStyle.Left;
            this.manufacturersTreeList.Width = 220;
            this.manufacturersTreeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "Manufacturer", FieldName = "ManufacturerName", Visible = true, VisibleIndex = 0 });
            this.manufacturersTreeList.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.manufacturersTreeList_FocusedNodeChanged);
            this.equipmentGridControl = new GridControl();
            this.gridView1 = new GridView(this.equipmentGridControl);
            this.equipmentGridControl.MainView = this.gridView1;
            this.equipmentGridControl.DataSource = this.equipmentBindingSource;
            this.equipmentGridControl.ContextMenuStrip = this.contextMenuStrip1;
            this.equipmentGridControl.Dock = DockStyle.Fill;
            this.catalogGridControl = new GridControl();
            this.gridView2 = new GridView(this.catalogGridControl);
            this.catalogGridControl.MainView = this.gridView2;
            this.catalogGridControl.DataSource = this.catalogBindingSource;
            this.catalogGridControl.Dock = DockStyle.Fill;
            this.stockShapesGridControl = new GridControl();
            this.stockShapesGridControl.MainView = new GridView(this.stockShapesGridControl);
            this.stockShapesGridControl.Dock = DockStyle.Fill;
            this.mechStencilsGridControl = new GridControl();
            this.mechStencilsGridControl.MainView = new GridView(this.mechStencilsGridControl);
            this.mechStencilsGridControl.Dock = DockStyle.Fill;
            this.equipmentCardsGridControl = NewGrid(this.equipmentBindingSource);
            this.inputsBindingSource = new BindingSource(this.components);
            this.gridControlInputs = NewGrid(this.inputsBindingSource);
            this.gridViewPinsInput = (GridView)this.gridControlInputs.MainView;
            this.outputsBindingSource = new BindingSource(this.components);
            this.gridControlOutputs = NewGrid(this.outputsBindingSource);
            this.gridViewPinsOutput = (GridView)this.gridControlOutputs.MainView;
            this.stockShapeFilesBindingSource = new BindingSource(this.components);
            this.stockShapeFilesGridControl = NewGrid(this.stockShapeFilesBindingSource);
            this.layoutViewShapes = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.stockShapeFilesGridControl.MainView = this.layoutViewShapes;
            this.layoutViewShapes.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.layoutViewShapes_FocusedRowChanged);
            this.useCustomBlockCheckBox = new CheckEdit();
            this.useCustomBlockCheckBox.Text = "Use custom block";
            this.legacyShapesBindingSource = new BindingSource(this.components);
            this.legacyShapesGridControl = NewGrid(this.legacyShapesBindingSource);
            this.equipmentLibraryPreviewScrollableControl = new VectorDraw.Professional.Control.VectorDrawBaseControl();
            this.equipmentLibraryPreviewScrollableControl.Dock = DockStyle.Fill;
            this.equipmentLibraryLookPropertyGrid = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.equipmentLibraryLookPropertyGrid.Dock = DockStyle.Right;
            this.equipmentLibraryLookPropertyGrid.Width = 260;
            this.chkShowPreview = new CheckEdit();
            this.chkShowPreview.Text = "Show preview";
            this.chkShowPreview.Checked = true;
            this.txtSearch = new TextEdit();
            this.lblStatus = new LabelControl();
            this.iStockShapesLookUpEdit = new LookUpEdit();
            this.iStockShapesLookUpEdit.Properties.DataSource = this.stockShapesBindingSource;
            this.iStockShapesLookUpEdit.Properties.DisplayMember = "Description";
            this.iStockShapesLookUpEdit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            this.iStockShapesLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.iStockShapesLookUpEdit_ButtonClick);
            this.iStockShapesLookUpEdit.EditValueChanged += new EventHandler(this.GraphicPropGrid_SelectedObjectsChanged);
            this.chkCommunityLibrary = new CheckEdit();
            this.chkCommunityLibrary.Text = "Community library";
            this.chkLocalLibrary = new CheckEdit();
            this.chkLocalLibrary.Text = "Local library";
            this.chkLocalLibrary.Checked = true;
            this.rdFileType = new RadioGroup();
            this.grpControlLook = new XtraTabControl();
            this.grpControlLook.Dock = DockStyle.Top;
            this.grpControlLook.TabPages.Add("Stock Shapes").Tag = "Stock";
            this.xtraTabPage_MappedBlock = this.grpControlLook.TabPages.Add("Mappable Terminals");
            this.xtraTabPage_MappedBlock.Name = "xtraTabPage_MappedBlock";
            this.xtraTabPage_MappedBlock.Tag = "Terminal";
            this.grpControlLook.TabPages.Add("Custom Shapes").Tag = "Custom";
            this.chkShowFloatingPreview = new CheckEdit();
            this.chkShowFloatingPreview.Text = "Show floating preview";
            this.chkShowFloatingPreview.CheckedChanged += new EventHandler(this.chkShowFloatingPreview_CheckedChanged);
            this.btnShowLocal = new SimpleButton();
            this.btnShowLocal.Text = "Local library";
            this.btnShowLocal.Click += new EventHandler(this.OnLibraryViewChanged);
            this.btnShowCommunity = new SimpleButton();
            this.btnShowCommunity.Text = "Community library";
            this.btnShowCommunity.Click += new EventHandler(this.OnLibraryViewChanged);
            this.chkLocalLibrary.CheckedChanged += new EventHandler(this.OnLibraryViewChanged);
            this.chkCommunityLibrary.CheckedChanged += new EventHandler(this.OnLibraryViewChanged);
            this.btnOK = new SimpleButton();
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.statusTimer = new Timer(this.components);
            this.statusTimer.Tick += new EventHandler(this.statusTimer_Tick);
            this.repColorButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repColorButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonGrid_PropertyGrid_ButtonClick);
            this.EGIOHHHHMEICLPKLNBBNKHBPGJKPFGGPKJJC = new SimpleButton();
            this.HJBFELOEOJMGKEAPHEEEPJACGEDCEHKJDFLP = new SimpleButton();
            this.EHKAAFGHFJFJAEJAKPLMMDCFGNIHPNIFDINN = new SimpleButton();
            this.ICKMBOENDAOLAOAAHLGLFGEMELHCBEAGFJCD = new SimpleButton();
            this.FGFOCKAKAFFKOMMKIGMDMDIGAJMONIOLPEFC = new SimpleButton();
            this.PAINMHPLLCPLMOEIJJINKDAEFILFEAPPDKMN = new SimpleButton();
            this.FCBHCAHFNPPGDEFNJIFFJHDMCPCCDCHIPKEM = new SimpleButton();
            this.CHFOBGMLPIGHJMILAJPLBCAOLGBOKLMIPHDP = new SimpleButton();
            this.OMGMFDLCCOHOKGGIBOOJACIFJOGNHOLFCJMF = new SimpleButton();
            this.tlEquipment = new TreeList();
            this.tlEquipment.Dock = DockStyle.Fill;
            this.vectorDrawBaseControl1 = new VectorDraw.Professional.Control.VectorDrawBaseControl();
            this.vectorDrawBaseControl1.Dock = DockStyle.Fill;
            this.popupContainerControl1 = new PopupContainerControl();
            this.tabPanel1 = new XtraTabControl();
            this.tabPanel1.Dock = DockStyle.Fill;
            this.tabDrawing = this.tabPanel1.TabPages.Add("Drawing");
            this.tabDrawing.Controls.Add(this.vectorDrawBaseControl1);
            this.tabOptions = this.tabPanel1.TabPages.Add("Options");
            this.tabOptions.Controls.Add(this.tlEquipment);
            this.tabPreview = this.tabPanel1.TabPages.Add("Preview");
            this.tabProperties = this.tabPanel1.TabPages.Add("Properties");
            this.xtraTabControl1 = new XtraTabControl();
            this.tabPageLibrary = this.xtraTabControl1.TabPages.Add("Library");
            this.tabPageLibrary.Controls.Add(this.equipmentGridControl);
            this.xtraTabControl1.TabPages.Add("Community library").Controls.Add(this.catalogGridControl);
            this.xtraTabControl1.TabPages.Add("Stock shapes").Controls.Add(this.stockShapesGridControl);
            this.xtraTabControl1.TabPages.Add("Mechanical stencils").Controls.Add(this.mechStencilsGridControl);
            this.xtraTabControl1.TabPages.Add("Cards").Controls.Add(this.equipmentCardsGridControl);
            this.xtraTabControl1.TabPages.Add("Inputs").Controls.Add(this.gridControlInputs);
            this.xtraTabControl1.TabPages.Add("Outputs").Controls.Add(this.gridControlOutputs);
            this.xtraTabControl1.TabPages.Add("Shape files").Controls.Add(this.stockShapeFilesGridControl);
            this.xtraTabControl1.TabPages.Add("Preset shapes").Controls.Add(this.legacyShapesGridControl);
            XtraTabPage previewPage = this.xtraTabControl1.TabPages.Add("Preview");
            previewPage.Controls.Add(this.equipmentLibraryPreviewScrollableControl);
            previewPage.Controls.Add(this.equipmentLibraryLookPropertyGrid);
            previewPage.Controls.Add(this.grpControlLook);
            this.tabPageEditInPlace = this.xtraTabControl1.TabPages.Add("Edit block");
            this.tabPageBlockReference = this.xtraTabControl1.TabPages.Add("Block reference");
            this.tabPageBlockMapping = this.xtraTabControl1.TabPages.Add("Block mapping");
            this.tabPageEditInPlace.Controls.Add(this.tabPanel1);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControl1.Root.AddItem("Search", this.txtSearch);
            this.layoutControl1.Root.AddItem("", this.checkEdit1);
            this.layoutControl1.Root.AddItem("", this.chkShowPreview);
            this.layoutControl1.Root.AddItem("Stock shape", this.iStockShapesLookUpEdit);
            this.layoutControl1.Root.AddItem("", this.chkLocalLibrary);
            this.layoutControlItemCommunity = this.layoutControl1.Root.AddItem("", this.chkCommunityLibrary);
            this.layoutControl1.Root.AddItem("Drawing style", this.rdFileType);
            this.layoutControlItemOK = this.layoutControl1.Root.AddItem("", this.btnOK);
            this.layoutControl1.Root.AddItem("", this.useCustomBlockCheckBox);
            this.layoutControl1.Root.AddItem("", this.chkShowFloatingPreview);
            this.layoutControl1.Root.AddItem("", this.btnShowLocal);
            this.layoutControl1.Root.AddItem("", this.btnShowCommunity);
            this.grpControlLook.SelectedPageChanged += new TabPageChangedEventHandler(this.grpControlLook_SelectedPageChanged);
            this.Shown += new EventHandler(this.frmEquipmentLibrary_Shown);
            this.Closing += new CancelEventHandler(this.frmEquipmentLibrary_Closing);
            this.txtSearch.EditValueChanged += new EventHandler(this.cmbEquipments_EditValueChanged);
            this.chkShowPreview.CheckedChanged += new EventHandler(this.chkShowPreview_CheckedChanged);
            this.useCustomBlockCheckBox.CheckedChanged += new EventHandler(this.useCustomBlockCheckBox_CheckedChanged);
            this.equipmentLibraryLookPropertyGrid.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGrid1_CellValueChanged);
            this.tlEquipment.MouseDown += new MouseEventHandler(this.tlEquipment_MouseDown);
            this.tlEquipment.MouseUp += new MouseEventHandler(this.tlEquipment_MouseUp);
            this.xtraTabControl1.SelectedPageChanging += new TabPageChangingEventHandler(this.xtraTabControl1_SelectedPageChanging);
            this.equipmentLibraryPreviewScrollableControl.MouseDown += new MouseEventHandler(this.OnPreviewMouseDown);
            this.equipmentLibraryPreviewScrollableControl.MouseUp += new MouseEventHandler(this.OnPreviewMouseUp);
            this.equipmentLibraryPreviewScrollableControl.Click += new EventHandler(this.OnPreviewClick);
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grvEquipments_SelectionChanged);
            this.gridView2.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grvLibraryEquipments_SelectionChanged);
            AddBarItem("Refresh", this.mnuRefreshEquipmentLibrary_ItemClick);
            AddBarItem("Update preview", this.bPreviewUpdate_ItemClick);
            AddBarItem("Apply", this.bApply_ItemClick);
            AddBarItem("Delete", this.DeleteButton_ItemClick);
            AddBarItem("Edit ports", (s, e) => this.btnEditPorts_Click(s, e));
            this.layoutControlItemEquipment = this.layoutControl1.Root.AddItem("Equipment", this.xtraTabControl1);
            this.layoutControl1.Root.AddItem("", this.lblStatus);
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.manufacturersTreeList);
            this.Name = "frmEquipmentLibrary";
            this.Text = "Equipment Library";
        }

        private void AddBarItem(string caption, ItemClickEventHandler handler)
        {
            BarButtonItem item = new BarButtonItem(this.barManager1, caption);
            item.ItemClick += handler;
            this.barTools.AddItem(item);
        }

        private GridControl NewGrid(BindingSource source)
        {
            GridControl grid = new GridControl();
            grid.MainView = new GridView(grid);
            grid.DataSource = source;
            grid.Dock = DockStyle.Fill;
            return grid;
        }

        /// <summary>
        /// The button map (ucButtonMap) saves the extra entity captions under this user setting and
        /// then has the library read them again.
        /// </summary>
        internal void LoadTextInformation()
        {
            _extraEntityInformation = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "ItemlibraryExtraEntityData", string.Empty);
        }

        private void LoadShapeLists()
        {
            LoadAllDevices(null);
            PrepareTreeView(null);
        }

        /// <summary>
        /// The equipment of one manufacturer, or of all when none is given, by name.
        /// </summary>
        private EquipmentQuery BuildEquipmentQuery(Manufacturers manufacturer)
        {
            EquipmentQuery query = new EquipmentQuery();
            if (manufacturer != null)
                query.Where(query.FKManufacturer == manufacturer.ManuGUID);
            query.OrderBy(query.EquipmentName.Ascending);
            return query;
        }

        private void InitGridColumns()
        {
            foreach (GridView view in new GridView[] { gridView1, gridView2 })
            {
                view.Columns.AddVisible("EquipmentName", "Equipment");
                view.Columns.AddVisible("EquipmentType", "Type");
                view.Columns.AddVisible("EquipmentDescription", "Description");
                view.Columns.AddVisible("ManufacturerID", "Manufacturer");
            }
        }

        private void PopulateManufacturerTree()
        {
            manufacturersTreeList.ClearNodes();
            foreach (Manufacturers manufacturer in _manufacturers)
                manufacturersTreeList.AppendNode(new object[] { manufacturer.ManufacturerName }, null, manufacturer);
        }

        /// <summary>
        /// Loads the manufacturers and fills the product (manufacturer) tree.
        /// </summary>
        public void RefreshProductTreeList()
        {
            RefreshManufacturers(null);
        }

        private void RefreshManufacturers(object selected)
        {
            _manufacturers.QueryReset();
            _manufacturers.LoadAll();
            PopulateManufacturerTree();
        }

        private void RefreshEquipment(object selected)
        {
            _equipment.Load(BuildEquipmentQuery(selected as Manufacturers));
            equipmentBindingSource.ResetBindings(false);
        }

        private void manufacturersTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (!_isLoading)
                RefreshEquipment(e.Node == null ? null : e.Node.Tag);
        }

        private void equipment_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!_isLoading)
                gridView1.RefreshData();
            // An edited row leaves changes to save.
            if (e.ListChangedType == ListChangedType.ItemChanged)
                bbiSave.Enabled = isDirty = true;
        }

        private void equipmentBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            Equipment current = equipmentBindingSource.Current as Equipment;
            if (current == null)
                return;
            EquipmentQuery query = new EquipmentQuery();
            query.Where(query.EquipmentGUID == current.EquipmentGUID);
            _selectedEquipment.Load(query);
        }

        private void equipmentBindingSource_PositionChanged(object sender, EventArgs e)
        {
            bbiFinishEdit.Enabled = equipmentBindingSource.Position >= 0;
        }

        private void gridView1_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            DrawColumnHeader(e);
        }

        private void gridView2_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            gridView1_CustomDrawColumnHeader(sender, e);
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            e.Cancel = equipmentBindingSource.Current == null;
        }

        private void _bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                _application.ShowErrorMessage(e.Error.Message);
            // The window has been shown (its Shown handler starts this worker): previews may be built.
            HasBeenShownAndPreviewUpdated = true;
            UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
        }

        // Loads the community library's equipment off the UI thread.
        private void _mechActuatorsLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            _catalogEquipment.Load(BuildEquipmentQuery(null));
        }

        private void _mechActuatorsLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                _application.ShowErrorMessage(e.Error.Message);
            catalogBindingSource.DataSource = _catalogEquipment;
        }

        /// <summary>
        /// Reloads the current equipment's inputs and outputs (the port dialog saves through its own
        /// collections) and shows them.
        /// </summary>
        private void RefreshPorts()
        {
            Equipment equipment = equipmentBindingSource.Current as Equipment;
            if (equipment == null)
                return;
            equipment.InputsCollectionByFKEquip = null;
            equipment.OutputsCollectionByFkEquipment = null;
            inputsBindingSource.DataSource = equipment.InputsCollectionByFKEquip;
            outputsBindingSource.DataSource = equipment.OutputsCollectionByFkEquipment;
        }

        private void UpdateButtonsState()
        {
            bool hasEquipment = equipmentBindingSource.Current != null;
            btnOK.Enabled = hasEquipment;
            bbiFinishEdit.Enabled = hasEquipment && EditMode != EquipmentLibraryEditModes.Standard;
            equipmentLibraryPreviewScrollableControl.Visible = chkShowPreview.Checked;
        }

        /// <summary>
        /// Loads the equipment whose name matches the LIKE pattern.
        /// </summary>
        private void FilterEquipments(string pattern)
        {
            EquipmentQuery query = new EquipmentQuery();
            query.Where(query.EquipmentName.Like(pattern));
            query.OrderBy(query.EquipmentName.Ascending);
            _equipment.Load(query);
            equipmentBindingSource.DataSource = _equipment;
        }

        /// <summary>
        /// The equipment whose stock number (Sku) matches the LIKE pattern; all equipment when the
        /// pattern is null.
        /// </summary>
        private EquipmentQuery EquipmentFromBarcode(string pattern)
        {
            EquipmentQuery query = new EquipmentQuery();
            if (pattern != null)
                query.Where(query.Sku.Like(pattern));
            return query;
        }

        private System.Drawing.Image GetDefaultShapeImage()
        {
            return (System.Drawing.Image)GetNoPreviewImage();
        }

        /// <summary>
        /// A spin on the port editors moves the focus one row up or down in the port grid.
        /// </summary>
        private void SpinGridRow(GridView view, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            int row = view.FocusedRowHandle + (e.IsSpinUp ? -1 : 1);
            if (row >= 0 && row < view.RowCount)
                view.FocusedRowHandle = row;
            e.Handled = true;
        }

        private void RefreshPinGrids()
        {
            gridViewPinsInput.RefreshData();
            gridViewPinsOutput.RefreshData();
        }

        private void RefreshMenuItem()
        {
            reloadData(null, null);
        }

        private void reloadData(object sender, EventArgs e)
        {
            RefreshManufacturers(null);
            RefreshEquipment(null);
        }

        // A port added to the edited block's equipment leaves changes to save.
        private void UpdateEquipment(Equipment equipment)
        {
            isDirty = true;
        }

        private void propsGrid_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            isDirty = true;
            refreshDisplayShape(sender, e);
        }

        private void DeleteARow(GridView view)
        {
            view.DeleteSelectedRows();
            isDirty = true;
        }

        /// <summary>
        /// Sets the creation mode and shows only the display tab pages tagged with it (pages not tagged
        /// with a creation mode always show).
        /// </summary>
        private void setDisplayTabPageVisibility(DisplayPropertyInfo source, CreationModes mode)
        {
            source.CreationMode = mode;
            foreach (XtraTabPage page in grpControlLook.TabPages)
                page.PageVisible = !(page.Tag is CreationModes) || page.Tag.Equals(mode);
        }

        private void refreshDisplayShape(object sender, EventArgs e)
        {
            equipmentLibraryLookPropertyGrid.Refresh();
            if (!_suppressPreview && chkShowPreview.Checked)
                UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
        }

        private void RefreshShapePreview(object sender, EventArgs e)
        {
            refreshDisplayShape(sender, e);
        }

        private void setFormPermissions()
        {
            _application.DataAccess.PermissionsFunctions.SetPermissionsOnCollection(_application.Identity.MyGroup, _selectedEquipment);
        }

        private void updatePreviewButton_Click(object sender, EventArgs e)
        {
            UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
        }

        /// <summary>
        /// Stores the shown look (display properties) with the current equipment and redraws the preview.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            Equipment equipment = equipmentBindingSource.Current as Equipment;
            DisplayPropertyInfo info = equipmentLibraryLookPropertyGrid.SelectedObject as DisplayPropertyInfo;
            if (equipment == null || info == null)
                return;
            equipment.DisplayParams = info.ToString();
            equipment.Save();
            UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
        }

        // Global drawing settings (units, colours) changed: the preview is drawn again.
        public void SettingsChanged()
        {
            bDrawingSettingsChanged(null, null);
        }

        // Only the stock shape list applies to stock shapes, and only the custom block choice to custom shapes.
        private void ApplyShapeMode(ShapeModes mode)
        {
            iStockShapesLookUpEdit.Enabled = mode == ShapeModes.StockShape;
            useCustomBlockCheckBox.Enabled = mode == ShapeModes.CustomShape;
        }

        // Shows every layer of the preview drawing again.
        private void setLayerVisibility(object sender, EventArgs e)
        {
            VectorDraw.Professional.vdObjects.vdDocument document = equipmentLibraryPreviewScrollableControl.ActiveDocument;
            if (document == null)
                return;
            foreach (VectorDraw.Professional.vdPrimaries.vdLayer layer in document.Layers)
            {
                layer.Frozen = false;
                layer.Visible = true;
            }
            equipmentLibraryPreviewScrollableControl.Redraw();
        }

        // The equipment grid's layout (columns, sorting, filters) is kept per user in this file.
        private string GridStateFileName
        {
            get { return System.IO.Path.Combine(_application.GetUserDataDirectory(), Name + ".xml"); }
        }

        private void SaveGridState(object sender, EventArgs e)
        {
            gridView1.SaveLayoutToXml(GridStateFileName);
        }

        private void RestoreGridState()
        {
            if (System.IO.File.Exists(GridStateFileName))
                gridView1.RestoreLayoutFromXml(GridStateFileName);
        }

        /// <summary>
        /// Shows a message in the status label for time milliseconds; a new message restarts the time.
        /// </summary>
        private void ShowStatus(string text, int time)
        {
            lblStatus.Text = text;
            lblStatus.Visible = true;
            statusTimer.Enabled = false;
            statusTimer.Interval = time;
            statusTimer.Enabled = true;
        }

        private void statusTimer_Tick(object sender, EventArgs e)
        {
            statusTimer.Enabled = false;
            lblStatus.Text = string.Empty;
        }

        // Port grids: rows are picked whole (several at once) and edited in place.
        private static void PrepareGridView(GridView view)
        {
            view.OptionsSelection.MultiSelect = true;
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsBehavior.Editable = true;
        }

        // Drops the sorting, filter and selection a port grid was left with.
        private static void ResetGridView(GridView view)
        {
            view.ClearSorting();
            view.ClearColumnsFilter();
            view.ClearSelection();
        }
    }
}
