/*
 * The main application window, as one part of a partial XtraForm class that also implements
 * IGlobalDrawingSettingsChanged and IMainForm. It holds the window's state flags, the lists that
 * group toolbars by purpose, and the designer-created bar, docking, status and editor components.
 * Public accessors hand those components to other code by role, so callers reach the live objects
 * through stable names rather than the generic designer fields. A few helpers turn a stored
 * countdown time into seconds, build the project explorer's layout path, move a status-bar reset
 * onto the UI thread, show the project panels, and switch the drawing toolbars on or off. The bar
 * lists, apart from _toolbarBars, start out null and must be assigned before the helpers that walk
 * them run.
 */
using System.Windows;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using CSScriptLibrary;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Generics;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Serialize;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using VectorDraw.Professional.vdCollections;

using DevExpress.Skins;
using DevExpress.Utils.Drawing;

using AldaVio.Interfaces;
using GlobalDAL;

using DevExpress.XtraEditors.Repository;


using VectorDraw.Professional.vdPrimaries;
using vdFigures = VectorDraw.Professional.vdFigures;



using EntitySpaces.Core;



namespace AldaVio
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged, IMainForm
    {
        #region 1. Attributes

        /// <summary>
        /// _initialized is internal rather than private, so any class in the assembly can read or
        /// change it; isBusy, isRestoringLayout and the bar lists below are shared the same way.
        /// </summary>
        internal bool _initialized;
        private bool _openedFromCommandLine;
        private bool _updateAvailable;
        private bool _firstDrawingActivated;
        private string _autoSaveTime;
        private string _autoSaveCaption;
        private string _autoSaveOffCaption;
        /// <summary>
        /// These are compile-time string constants, so any match against them is exact text; a
        /// case-sensitive comparison with SpecialFormName needs its all-lower-case spelling.
        /// </summary>
        private const string DrawingFormName = "frmDraw";
        private const string SpecialFormName = "frmreports";
        /// <summary>
        /// SetupMenuText starts as an empty string rather than null, so string operations on it
        /// before it is assigned do not throw.
        /// </summary>
        private string SetupMenuText = string.Empty;
        /// <summary>
        /// Set by the new-project wizard while it may close the main window.
        /// </summary>
        internal static bool AllowFormClose;
        private System.Windows.Forms.Timer timer1;
        private string _msiGuid;
        private string _msiPath;
        private frmCheckForUpdates _frmCheckForUpdates;
        private bool _isCopyDWGWC6ToAppDataFolderReady;
        private Workspace _workspace;
        private bool _CBCheckFlag;
        /// <summary>
        /// Created in frmMain_Load with the workspace; null before the form loads.
        /// </summary>
        private Utilities ob;
        /// <summary>
        /// The dictionary is keyed by Bar reference, so each bar holds at most one entry; Add
        /// throws ArgumentException for a bar that is already a key, while the indexer overwrites
        /// the stored flag.
        /// </summary>
        private Dictionary<Bar, bool> visibleBars = new Dictionary<Bar, bool>();
        private List<BarCheckItem> _menuDockPanelCheckItems;
        internal bool isBusy;
        internal bool isRestoringLayout;
        private BarCheckItem _menuSelectableCColumnsCheckItem;
        /// <summary>
        /// Only _toolbarBars starts as an empty list. _drawBars, _modifyBars, _viewBars,
        /// _projectBars and _customBars stay null until they are assigned, so any code that
        /// enumerates them, such as SetDrawingToolsState, needs them set first or it throws
        /// NullReferenceException.
        /// </summary>
        internal List<Bar> _toolbarBars = new List<Bar>();
        internal List<Bar> _drawBars;
        internal List<Bar> _modifyBars;
        internal List<Bar> _viewBars;
        internal List<Bar> _projectBars;
        internal List<Bar> _customBars;
        /// <summary>
        /// The proxy bars of the active tab's kind (drawing, special form or grid); null for other tabs.
        /// </summary>
        private List<Bar> _proxyBarsToWorkWith;
        public long StartTime;
        public long EndTime;
        private string _lastFileName;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The designer gives these components generic numbered names, so the role of each one
        /// shows only where it is used. The accessors below make some of them plain: barStaticItem1
        /// is the status text, barEditItem2 the progress bar, barStaticItem4 the project status,
        /// lblCoord the coordinates and barStaticItem5 the pixel coordinates.
        /// </summary>
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.Bar barStatus;
        private DevExpress.XtraPrinting.Preview.PrintBarManager printBarManager1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        internal DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        internal DevExpress.XtraBars.Docking.DockPanel dockPanel2;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ZoomTrackBarControl zoomTrackBarControl1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        internal DevExpress.XtraBars.Docking.DockPanel dockPanel3;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        public DevExpress.XtraBars.BarStaticItem lblCoord;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarMdiChildrenListItem barMdiChildrenListItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarToolbarsListItem barToolbarsListItem1;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        public DevExpress.XtraBars.BarEditItem cboInserts;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox InsertsCombo;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        private DevExpress.XtraBars.BarCheckItem barCheckItem3;
        private DevExpress.XtraBars.BarCheckItem barCheckItem4;
        private DevExpress.XtraBars.BarCheckItem barCheckItem5;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup2;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        internal DevExpress.XtraBars.Docking.DockPanel dockPanel4;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel4_Container;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ImageList imageList3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar2;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar3;
        internal DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        internal DevExpress.XtraBars.BarStaticItem barStaticItem2;
        internal DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarEditItem barEditItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit repositoryItemMRUEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarSubItem barSubItem7;
        private DevExpress.XtraBars.BarEditItem barEditItem4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraBars.BarSubItem barSubItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        /// <summary>
        /// TabManager is a public field and is also returned by TheTabManager, so both routes give
        /// the same object. CommandLine, dockManager1, barManager1, ucProjectExplorer1 and
        /// vdPropertyGrid1 are paired with accessors in the same way.
        /// </summary>
        public DevExpress.XtraTabbedMdi.XtraTabbedMdiManager TabManager;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarSubItem barSubItem9;
        private DevExpress.XtraBars.BarCheckItem barCheckItem6;
        internal DevExpress.XtraBars.BarEditItem barEditItem5;
        private DevExpress.XtraBars.BarSubItem barSubItem10;
        private DevExpress.XtraBars.BarToolbarsListItem barToolbarsListItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        private DevExpress.XtraBars.BarSubItem barSubItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private DevExpress.XtraBars.BarButtonItem barButtonItem29;
        private DevExpress.XtraBars.BarButtonItem barButtonItem30;
        private DevExpress.XtraBars.BarButtonItem barButtonItem31;
        internal DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarSubItem barSubItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem32;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private System.Windows.Forms.Timer timer2;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem33;
        private DevExpress.XtraBars.BarSubItem barSubItem13;
        private DevExpress.XtraBars.BarSubItem barSubItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem34;
        private DevExpress.XtraBars.BarButtonItem barButtonItem35;
        private DevExpress.XtraBars.BarButtonItem barButtonItem36;
        private DevExpress.XtraBars.BarButtonItem barButtonItem37;
        private DevExpress.XtraBars.BarButtonItem barButtonItem38;
        private DevExpress.XtraBars.BarButtonItem barButtonItem39;
        private DevExpress.XtraBars.BarButtonItem barButtonItem40;
        private DevExpress.XtraBars.BarSubItem barSubItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem41;
        private DevExpress.XtraBars.BarButtonItem barButtonItem42;
        private DevExpress.XtraBars.BarSubItem barSubItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem43;
        private DevExpress.XtraBars.BarButtonItem barButtonItem44;
        private DevExpress.XtraBars.BarButtonItem barButtonItem45;
        private DevExpress.XtraBars.BarButtonItem barButtonItem46;
        private DevExpress.XtraBars.BarButtonItem barButtonItem47;
        private DevExpress.XtraBars.BarButtonItem barButtonItem48;
        private DevExpress.XtraBars.BarButtonItem barButtonItem49;
        private DevExpress.XtraBars.BarSubItem barSubItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem50;
        private DevExpress.XtraBars.BarButtonItem barButtonItem51;
        private DevExpress.XtraBars.BarButtonItem barButtonItem52;
        private DevExpress.XtraBars.BarButtonItem barButtonItem53;
        private DevExpress.XtraBars.BarButtonItem barButtonItem54;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        private System.Windows.Forms.Timer timer3;
        public DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem55;
        private DevExpress.XtraBars.BarButtonItem barButtonItem56;
        private DevExpress.XtraBars.BarButtonItem barButtonItem57;
        private DevExpress.XtraBars.BarButtonItem barButtonItem58;
        private DevExpress.XtraBars.BarSubItem barSubItem18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem59;
        internal DevExpress.XtraBars.BarCheckItem barCheckItem7;
        private DevExpress.XtraBars.BarCheckItem barCheckItem8;
        public ucCommandLine CommandLine;
        private DevExpress.XtraBars.BarButtonItem barButtonItem60;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel5;
        internal ucProjectExplorer ucProjectExplorer1;
        internal ucDrawCables ucDrawCables1;
        public System.Windows.Forms.ImageList ilToolWindow;
        internal DevExpress.XtraBars.Docking.DockManager dockManager1;
        internal DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem61;
        private DevExpress.XtraBars.BarSubItem barSubItem19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem62;
        private DevExpress.XtraBars.BarButtonItem barButtonItem63;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem64;
        private System.Windows.Forms.Timer timer4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem65;
        internal vdPropertyGrid.vdPropertyGrid vdPropertyGrid1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem6;
        private System.Windows.Forms.Timer timer5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem66;
        private DevExpress.XtraBars.BarButtonItem barButtonItem67;
        private DevExpress.XtraBars.BarButtonItem barButtonItem68;
        #endregion 1. Attributes

        #region 4. Definitions

        /// <summary>
        /// Each accessor returns the form's own component instance on every call, not a new or
        /// copied one, so a caller that changes its settings changes the main window directly.
        /// </summary>
        public DevExpress.XtraBars.BarManager TheBarManager
        {
            get { return this.barManager1; }
        }
        public DevExpress.XtraBars.Docking.DockManager TheDockManager
        {
            get { return this.dockManager1; }
        }

        public ucCommandLine TheCommandLine
        {
            get { return CommandLine; }
        }

        public ucProjectExplorer TheProjectExplorer
        {
            get { return this.ucProjectExplorer1; }
        }

        public DevExpress.XtraTabbedMdi.XtraTabbedMdiManager TheTabManager
        {
            get { return this.TabManager; }
        }

        /// <summary>
        /// These getters link role names to numbered designer fields. If a designer field is
        /// renamed or replaced, the matching getter has to follow, because code outside the form
        /// finds the status and progress items only through these names.
        /// </summary>
        public DevExpress.XtraBars.BarStaticItem BarStatus { get { return this.barStaticItem1; } }
        public DevExpress.XtraBars.BarEditItem BarProgress { get { return this.barEditItem2; } }
        public DevExpress.XtraBars.BarStaticItem ProjectStatusItem { get { return this.barStaticItem4; } }
        public DevExpress.XtraBars.BarStaticItem CoordinateStatus { get { return this.lblCoord; } }
        public DevExpress.XtraBars.BarStaticItem PixelCoordinateItem { get { return this.barStaticItem5; } }
        public vdPropertyGrid.vdPropertyGrid MainPropGrid { get { return this.vdPropertyGrid1; } }

        /// <summary>
        /// Turns a stored time into seconds for the countdown: "mm:ss", or whole minutes ("010" is
        /// ten minutes).
        /// </summary>
        public long ConvertSetTime(string theTime)
        {
            // Splitting on ':' gives one part for whole minutes and two for mm:ss. For "02:30" the
            // parts are "02" and "30", giving 2 * 60 + 30 = 150 seconds; "010" gives one part, 10
            // * 60 = 600.
            string[] parts = theTime.Split(':');
            // long.Parse accepts leading zeros but throws FormatException for a part with no
            // digits, so malformed input fails here rather than yielding a default. A null theTime
            // already fails at Split with NullReferenceException.
            long seconds = long.Parse(parts[0]) * 60;
            // Only the first two parts are read, so "1:2:3" gives 60 + 2 = 62 seconds. The seconds
            // part is not limited to 0–59: "1:90" gives 60 + 90 = 150.
            if (parts.Length > 1) seconds += long.Parse(parts[1]);
            return seconds;
        }

        /// <summary>
        /// The project explorer's layout file, beside the toolbar and docking layouts.
        /// </summary>
        private string GetProjectExplorerLayout()
        {
            // Path.Combine only joins the folder path and the file name. Nothing is created or
            // checked for existence here, and the path is rebuilt on every call from
            // ApplicationPaths.GetUserAppSettingsFolderPath with AldaVioVersionNumber.NorviLix. If
            // that folder call returns null, Path.Combine throws ArgumentNullException.
            return System.IO.Path.Combine(ApplicationPaths.GetUserAppSettingsFolderPath(AldaVioVersionNumber.NorviLix), "ProjectExplorer.xml");
        }

        /// <summary>
        /// Puts the status bar message back on the UI thread once tmrMessage has fired.
        /// </summary>
        private void InvokeShowMessage1()
        {
            // Control.Invoke runs the anonymous delegate on the thread that owns the form's handle
            // and blocks the caller until it finishes. Called from the UI thread, it runs the
            // delegate at once. It throws InvalidOperationException if the form's handle has not
            // been created yet. The parameterless anonymous method converts to InvokeDelegate
            // whatever that type's parameters are, provided it has no out parameters.
            this.Invoke(new InvokeDelegate(delegate { ShowInStatusBar(null); }));
        }

        /// <summary>
        /// Shows the project panels once a project is loaded at start-up.
        /// </summary>
        private void InitializeProjectUI()
        {
            // The panel switch is delegated entirely to SetPanelMode with ShowPanels; this helper
            // adds no checks of its own.
            SetPanelMode(AldaVio.PanelMode.ShowPanels);
        }

        /// <summary>
        /// SetDrawingToolsState turns Enabled into true and Disabled into false.
        /// </summary>
        internal enum DrawingToolsState { Enabled, Disabled }

        /// <summary>
        /// Enables or disables the items of the drawing toolbars.
        /// </summary>
        internal void SetDrawingToolsState(DrawingToolsState state)
        {
            // Enabled is set on each link's BarItem rather than on the link. An item that also
            // appears in a menu or another bar is therefore switched there too, and an item linked
            // twice is simply set twice to the same value. A bar with no links leaves nothing
            // changed.
            foreach (Bar bar in _drawBars)
                foreach (BarItemLink link in bar.ItemLinks)
                    link.Item.Enabled = state == DrawingToolsState.Enabled;
        }

        #endregion 4. Definitions

        }
}
