/*
 * Sets up an equipment library form whose main grid shows equipment loaded from the global
 * equipment database; a separate catalog collection is tied to the community database. The
 * constructor builds the collections and binding lists, configures the grids, reads two on/off
 * settings, wires up the background workers and loads the shape and stencil lists, then applies
 * group permissions. When the form loads, it reads the project default only if a project is open.
 * One worker pushes a fixed sequence of UI setup steps onto the UI thread with `_isLoading`
 * raised. Another regenerates electrical stencils for stored equipment, depending on an
 * application setting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
//DevExpress
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio;
using AldaVio.Interfaces;

using AldaVio.GlobalDataAccess;
using AldaVio.Helpers;
using AldaVio.Permissions;
using System.Reflection;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using System.Xml.Serialization;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Render;

namespace AldaVio
{
    public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, AldaVio.Interfaces.IGlobalDrawingSettingsChanged
    {
        #region public members

        public EquipmentLibraryEditModes EditMode { get; set; }

        public AldaVio.GlobalDataAccess.Equipment EquipmentToEdit { get; set; }
        public AldaVio.GlobalDataAccess.InputsCollection InputsToEdit { get; set; }
        public AldaVio.GlobalDataAccess.OutputsCollection OutputsToEdit { get; set; }

        public AldaVio.ProjectFile.DAL.Systems SystemToEdit { get; set; }

        public VectorDraw.Professional.vdFigures.vdInsert FinishedEditedInsert { get; set; }

        public AldaVio.ProjectFile.DAL.Systems SysInfoToEdit { get; set; }


        #endregion

        #region constructors

        /// <summary>
        /// Reads the icon, connections, data access and identity from `application` right away, so
        /// the workspace must already be fully set up when the form is built.
        /// </summary>
        public frmEquipmentLibrary(Workspace application)
        {
            this._bgWorker = new BackgroundWorker();
            this._stockShapesInfos = new BindingList<StockShapesInfo>();
            this._legacyShapes = new BindingList<ShapeFileInfo>();
            this._asyncStockShapes = new System.ComponentModel.BindingList<ShapeFileInfo>();
            this._stockShapes = new BindingList<ShapeFileInfo>();
            this._mechStencilInfos = new BindingList<MechStencilInfo>();
            this._asyncStockShapesLoader = new BackgroundWorker();

            InitializeComponent();

            this.bbiFinishEdit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // Standard is the starting mode, and the finish-edit bar button starts hidden
            // alongside it.
            this.EditMode = EquipmentLibraryEditModes.Standard;

            this._application = application;
            this.Icon = application.Icon;
            this._manufacturers = application.DataAccess.GlobalManufacturersCollection;

            // The connection name must be set before the collection is loaded, or the query would
            // run against the default connection rather than the global equipment database.
            this._equipment = new AldaVio.GlobalDataAccess.EquipmentCollection();
            ((esEntityCollection)this._equipment).es.Connection.Name = application.GlobalEquipmentConnection.Name;
            this._equipment.ListChanged += new ListChangedEventHandler(equipment_ListChanged);

            this._selectedEquipment = new AldaVio.GlobalDataAccess.EquipmentCollection();
            ((esEntityCollection)this._selectedEquipment).es.Connection.Name = application.GlobalEquipmentConnection.Name;

            // The catalog collection points at the community connection, not the equipment one,
            // and nothing loads it here.
            this._catalogEquipment = new AldaVio.GlobalDataAccess.EquipmentCollection();
            ((esEntityCollection)this._catalogEquipment).es.Connection.Name = _application.GlobalCommunityConnection.Name;

            // Loaded synchronously before it is bound, so the grid already has rows on its first
            // display.
            this._equipment.Load(BuildEquipmentQuery(null));
            this.equipmentBindingSource.DataSource = this._equipment;
            this._manufacturers.ListChanged += new ListChangedEventHandler(equipment_ListChanged);
            this._equipment.ListChanged += new ListChangedEventHandler(equipment_ListChanged);
            this.equipmentBindingSource.CurrentChanged += new EventHandler(equipmentBindingSource_CurrentChanged);
            this.equipmentBindingSource.PositionChanged += new EventHandler(equipmentBindingSource_PositionChanged);

            this.gridView1.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(gridView1_CustomDrawColumnHeader);
            this.gridView2.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(gridView2_CustomDrawColumnHeader);
            // The extra header height leaves room for the custom-drawn column headers handled just
            // above.
            this.gridView1.ColumnPanelRowHeight = 85;
            this.gridView2.ColumnPanelRowHeight = 85;
            InitGridColumns();

            // `bool.Parse` accepts only "True" or "False", in any case. With no stored value, the
            // default `false.ToString()` yields "False", which leaves the box unchecked.
            this.checkEdit1.Checked = bool.Parse(SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "EquipmentLibraryOption", false.ToString()).ToString());

            // A project setting: read only when a project is open (as the Load handler reads the project default).
            this._autoPopulate = application.CurrentProjectLocation != null && Convert.ToBoolean(SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "EquipmentLibraryAutoPopulate", false.ToString()));

            // Only the wiring happens here; this worker does nothing until something calls
            // `RunWorkerAsync` on it.
            _mechActuatorsLoader = new BackgroundWorker();
            _mechActuatorsLoader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_mechActuatorsLoader_RunWorkerCompleted);
            _mechActuatorsLoader.DoWork += new DoWorkEventHandler(_mechActuatorsLoader_DoWork);

            this._bgWorker = new BackgroundWorker();
            _bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgWorker_RunWorkerCompleted);
            _bgWorker.DoWork += new DoWorkEventHandler(_bgWorker_DoWork);
            // This worker gets only a DoWork handler, so nothing is notified when stencil
            // generation ends.
            _asyncStockShapesLoader.DoWork += new DoWorkEventHandler(_asyncStockShapesLoader_DoWork);

            this.layoutControl1.Dock = DockStyle.Fill;
            this.contextMenuStrip1.Opening += new CancelEventHandler(contextMenuStrip1_Opening);
            LoadShapeLists();
            InitMechStencilInfos();

            this.xtraTabControl1.SelectedTabPageIndex = 0;
            this._helper = new AldaVio.Equipment_Library.EquipmentLibraryHelpers(application);

            // This static setting is process-wide and makes touching controls from a non-UI thread
            // throw while debugging, which is why the loader's DoWork goes through `Invoke`.
            Control.CheckForIllegalCrossThreadCalls = true;

            AldaVio.Translation.xlate.xLateBarManager(barManager1);

            this.Load += new EventHandler(frmEquipmentLibrary_Load);

            //check permissions
            application.DataAccess.PermissionsFunctions.SetPermissionsOnCollection(application.Identity.MyGroup, _manufacturers);
            // Permissions are applied after `_equipment` has been loaded, so the loaded entities
            // are included.
            application.DataAccess.PermissionsFunctions.SetPermissionsOnCollection(application.Identity.MyGroup, _equipment);
        }

        
        /// <summary>
        /// Runs on a worker thread and loads every equipment record before checking the setting, so
        /// the load also happens when the setting turns generation off.
        /// </summary>
        void _asyncStockShapesLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            EquipmentCollection allEquipment = new EquipmentCollection();
            ((esEntityCollection)allEquipment).es.Connection.Name = _application.GlobalEquipmentConnection.Name;
            ((esEntityCollection)allEquipment).LoadAll();

            int numEquipmentWithError = 0;
            // "activeshapes": 0 means generate nothing, 1 means every record, 2 means approved
            // records only. With no stored value the default is 1, and any other value loops
            // without saving.
            int optionSetting = Convert.ToInt32(SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "activeshapes", "1"));

            if (optionSetting == 0) return;

            foreach (Equipment equipment in allEquipment)
            {
                // The return value of `SaveElectricalStencil` is added to the error count. For
                // example, three records returning 0, 1 and 1 print a total of 2.
                if (optionSetting == 1)
                    numEquipmentWithError += equipment.SaveElectricalStencil(true);
                else if (optionSetting == 2 && (equipment.Approved ?? false)) //if approved
                    numEquipmentWithError += equipment.SaveElectricalStencil(true);
            }

            // Write the DONE CREATING Message 
            System.Console.WriteLine("Done Creating Circuits... " + numEquipmentWithError.ToString() + "Had Errors! ");
        }


        #endregion

        #region Programmatic eventhandlers

        /// <summary>
        /// Without an open project, `_projectDefault` keeps whatever value it already has.
        /// </summary>
        private void frmEquipmentLibrary_Load(object sender, EventArgs e)
        {
            if (_application.CurrentProjectLocation != null)
                _projectDefault = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "EquipmentLibraryDefault", string.Empty, _application);
        }

        /// <summary>
        /// Each `Invoke` call blocks until its step finishes on the UI thread, so the steps run
        /// strictly in this order: bind the grids, build the tree, refresh, fill stock shapes, then
        /// translate. `_isLoading` stays true for the whole sequence.
        /// </summary>
        void _bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _isLoading = true;

            this.Invoke(new MethodInvoker(BindShapeLists));
            this.Invoke(new MethodInvoker(PopulateManufacturerTree));
            // `new object[1]` passes one null argument to the single-parameter refresh delegate.
            this.Invoke(new RefreshDelegate(RefreshManufacturers), new object[1]);
            this.Invoke(new RefreshDelegate(RefreshEquipment), new object[1]);
            this.Invoke(new MethodInvoker(PopulateStockShapesCollection));
            this.Invoke(new MethodInvoker(TranslateCaptions));

            _isLoading = false;
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// Must run on the UI thread, since it assigns grid data sources; the loader reaches it
        /// through `Invoke`.
        /// </summary>
        private void BindShapeLists()
        {
            this.stockShapesBindingSource.DataSource = this._stockShapesInfos;
            this.stockShapesGridControl.DataSource = this.stockShapesBindingSource;
            this.mechStencilsBindingSource.DataSource = this._mechStencilInfos;
            this.mechStencilsGridControl.DataSource = this.mechStencilsBindingSource;
        }

        /// <summary>
        /// Only the equipment layout item is translated here, and the bar manager was handled in
        /// the constructor.
        /// </summary>
        private void TranslateCaptions()
        {
            this.layoutControlItemEquipment.Text = AldaVio.Translation.xlate.TR("Equipment");
        }

        #endregion

    }
}
