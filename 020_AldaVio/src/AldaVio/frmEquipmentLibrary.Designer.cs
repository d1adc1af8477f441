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
        private GridView gridViewInputs;
        private BindingSource inputsBindingSource;
        private GridControl gridControlOutputs;
        private GridView gridViewOutputs;
        private BindingSource outputsBindingSource;
        private GridControl stockShapeFilesGridControl;
        private BindingSource stockShapeFilesBindingSource;
        private GridControl legacyShapesGridControl;
        private BindingSource legacyShapesBindingSource;
        private VectorDraw.Professional.Control.VectorDrawBaseControl previewVdControl;
        private DevExpress.XtraVerticalGrid.PropertyGridControl displayPropertyGrid;
        private CheckEdit chkShowPreview;
        private TextEdit txtSearch;
        private LabelControl lblStatus;
        private LookUpEdit iStockShapesLookUpEdit;
        private bool _suppressPreview;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.barManager1 = new BarManager(this.components);
            this.barManager1.Form = this;
            this.barTools = new Bar(this.barManager1, "Tools");
            this.bbiFinishEdit = new BarButtonItem(this.barManager1, "Finish Edit");
            this.barTools.AddItem(this.bbiFinishEdit);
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
            this.gridViewInputs = (GridView)this.gridControlInputs.MainView;
            this.outputsBindingSource = new BindingSource(this.components);
            this.gridControlOutputs = NewGrid(this.outputsBindingSource);
            this.gridViewOutputs = (GridView)this.gridControlOutputs.MainView;
            this.stockShapeFilesBindingSource = new BindingSource(this.components);
            this.stockShapeFilesGridControl = NewGrid(this.stockShapeFilesBindingSource);
            this.legacyShapesBindingSource = new BindingSource(this.components);
            this.legacyShapesGridControl = NewGrid(this.legacyShapesBindingSource);
            this.previewVdControl = new VectorDraw.Professional.Control.VectorDrawBaseControl();
            this.previewVdControl.Dock = DockStyle.Fill;
            this.displayPropertyGrid = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.displayPropertyGrid.Dock = DockStyle.Right;
            this.displayPropertyGrid.Width = 260;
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
            this.xtraTabControl1 = new XtraTabControl();
            this.xtraTabControl1.TabPages.Add("Library").Controls.Add(this.equipmentGridControl);
            this.xtraTabControl1.TabPages.Add("Community library").Controls.Add(this.catalogGridControl);
            this.xtraTabControl1.TabPages.Add("Stock shapes").Controls.Add(this.stockShapesGridControl);
            this.xtraTabControl1.TabPages.Add("Mechanical stencils").Controls.Add(this.mechStencilsGridControl);
            this.xtraTabControl1.TabPages.Add("Cards").Controls.Add(this.equipmentCardsGridControl);
            this.xtraTabControl1.TabPages.Add("Inputs").Controls.Add(this.gridControlInputs);
            this.xtraTabControl1.TabPages.Add("Outputs").Controls.Add(this.gridControlOutputs);
            this.xtraTabControl1.TabPages.Add("Shape files").Controls.Add(this.stockShapeFilesGridControl);
            this.xtraTabControl1.TabPages.Add("Preset shapes").Controls.Add(this.legacyShapesGridControl);
            XtraTabPage previewPage = this.xtraTabControl1.TabPages.Add("Preview");
            previewPage.Controls.Add(this.previewVdControl);
            previewPage.Controls.Add(this.displayPropertyGrid);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControl1.Root.AddItem("Search", this.txtSearch);
            this.layoutControl1.Root.AddItem("", this.checkEdit1);
            this.layoutControl1.Root.AddItem("", this.chkShowPreview);
            this.layoutControl1.Root.AddItem("Stock shape", this.iStockShapesLookUpEdit);
            this.layoutControlItemEquipment = this.layoutControl1.Root.AddItem("Equipment", this.xtraTabControl1);
            this.layoutControl1.Root.AddItem("", this.lblStatus);
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.manufacturersTreeList);
            this.Name = "frmEquipmentLibrary";
            this.Text = "Equipment Library";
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

        // The header panel is 85 pixels high: captions are drawn bottom-up.
        private void gridView1_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null)
                return;
            e.Graphics.FillRectangle(SystemBrushes.Control, e.Bounds);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, e.Bounds);
            e.Graphics.TranslateTransform(e.Bounds.Left, e.Bounds.Bottom);
            e.Graphics.RotateTransform(-90);
            e.Graphics.DrawString(e.Column.GetTextCaption(), SystemFonts.DefaultFont, SystemBrushes.ControlText, 2, 2);
            e.Graphics.ResetTransform();
            e.Handled = true;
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
            catalogBindingSource.DataSource = _catalogEquipment;
        }

        // Loads the community library's equipment off the UI thread.
        private void _mechActuatorsLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            _catalogEquipment.Load(BuildEquipmentQuery(null));
        }

        private void _mechActuatorsLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _bgWorker_RunWorkerCompleted(sender, e);
        }
    }
}
