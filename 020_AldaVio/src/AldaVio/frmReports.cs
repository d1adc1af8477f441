/*
 * Hosts a DevExpress end-user report designer in a form: a design panel, a design bar manager with
 * its menus and toolbars, and dockable panels for the field list, properties, toolbox,
 * group-and-sort, error list and report explorer. Both constructors store the owning Workspace
 * before calling InitializeComponent, which builds those controls. The two-argument constructor
 * also keeps a report path and takes the form icon from the workspace. When a saved layout file
 * exists in the user's settings folder, it applies the stored bar states to the bar manager.
 */
namespace AldaVio
{
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraEditors;
    using DevExpress.XtraReports.UserDesigner;

    public partial class frmReports : XtraForm
    {
        /// <summary>
        /// Internal, so other classes in the assembly can reach the owning workspace; each
        /// constructor assigns it first.
        /// </summary>
        internal Workspace workspace;
        /// <summary>
        /// Starts as an empty string rather than null, so the one-argument constructor leaves it
        /// non-null; the two-argument constructor overwrites it with whatever the caller passes,
        /// including null.
        /// </summary>
        private string reportToLoad = string.Empty;
        private IContainer components;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Owns the design bars and bar items declared below, and the second constructor applies
        /// the saved layout to it, so renaming this field means changing that call too.
        /// </summary>
        private XRDesignBarManager xrDesignBarManager1;
        private DesignBar designBar1;
        private BarSubItem barSubItem1;
        private CommandBarItem commandBarItem1;
        private CommandBarItem commandBarItem2;
        private CommandBarItem commandBarItem3;
        private CommandBarItem commandBarItem4;
        private CommandBarItem commandBarItem5;
        private CommandBarItem commandBarItem6;
        private BarSubItem barSubItem2;
        private CommandBarItem commandBarItem7;
        private CommandBarItem commandBarItem8;
        private CommandBarItem commandBarItem9;
        private CommandBarItem commandBarItem10;
        private CommandBarItem commandBarItem11;
        private CommandBarItem commandBarItem12;
        private CommandBarItem commandBarItem13;
        private BarSubItem barSubItem3;
        private BarReportTabButtonsListItem barReportTabButtonsListItem1;
        private BarSubItem barSubItem4;
        private XRBarToolbarsListItem xrBarToolbarsListItem1;
        private BarSubItem barSubItem5;
        private BarDockPanelsListItem barDockPanelsListItem1;
        private BarSubItem barSubItem6;
        private CommandColorBarItem commandColorBarItem1;
        private CommandColorBarItem commandColorBarItem2;
        private BarSubItem barSubItem7;
        private CommandBarItem commandBarItem14;
        private CommandBarItem commandBarItem15;
        private CommandBarItem commandBarItem16;
        private BarSubItem barSubItem8;
        private CommandBarItem commandBarItem17;
        private CommandBarItem commandBarItem18;
        private CommandBarItem commandBarItem19;
        private CommandBarItem commandBarItem20;
        private BarSubItem barSubItem9;
        private CommandBarItem commandBarItem21;
        private CommandBarItem commandBarItem22;
        private CommandBarItem commandBarItem23;
        private CommandBarItem commandBarItem24;
        private CommandBarItem commandBarItem25;
        private CommandBarItem commandBarItem26;
        private CommandBarItem commandBarItem27;
        private BarSubItem barSubItem10;
        private CommandBarItem commandBarItem28;
        private CommandBarItem commandBarItem29;
        private CommandBarItem commandBarItem30;
        private CommandBarItem commandBarItem31;
        private BarSubItem barSubItem11;
        private CommandBarItem commandBarItem32;
        private CommandBarItem commandBarItem33;
        private CommandBarItem commandBarItem34;
        private CommandBarItem commandBarItem35;
        private BarSubItem barSubItem12;
        private CommandBarItem commandBarItem36;
        private CommandBarItem commandBarItem37;
        private CommandBarItem commandBarItem38;
        private CommandBarItem commandBarItem39;
        private BarSubItem barSubItem13;
        private CommandBarItem commandBarItem40;
        private CommandBarItem commandBarItem41;
        private BarSubItem barSubItem14;
        private CommandBarItem commandBarItem42;
        private CommandBarItem commandBarItem43;
        private DesignBar designBar2;
        private BarEditItem barEditItem1;
        private RecentlyUsedItemsComboBox recentlyUsedItemsComboBox1;
        private BarEditItem barEditItem2;
        private DesignRepositoryItemComboBox designRepositoryItemComboBox1;
        private DesignBar designBar3;
        private BarStaticItem barStaticItem1;
        private DesignBar designBar4;
        private CommandBarItem commandBarItem44;
        private XRZoomBarEditItem xrZoomBarEditItem1;
        private DesignRepositoryItemComboBox designRepositoryItemComboBox2;
        private CommandBarItem commandBarItem45;
        /// <summary>
        /// designBar5 and xrDesignPanel1 are internal while the other designer controls are
        /// private, so code elsewhere in the assembly can reach this bar and the design panel
        /// directly.
        /// </summary>
        internal DesignBar designBar5;
        internal XRDesignPanel xrDesignPanel1;
        private XRDesignDockManager xrDesignDockManager1;
        private BarSubItem barSubItem15;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private AutoHideContainer autoHideContainer1;
        private ErrorListDockPanel errorListDockPanel1;
        private DesignControlContainer errorListDockPanel1_Container;
        private AutoHideContainer autoHideContainer2;
        private FieldListDockPanel fieldListDockPanel1;
        private DesignControlContainer fieldListDockPanel1_Container;
        private ReportExplorerDockPanel reportExplorerDockPanel1;
        private DesignControlContainer reportExplorerDockPanel1_Container;
        private PropertyGridDockPanel propertyGridDockPanel1;
        private DesignControlContainer propertyGridDockPanel1_Container;
        private ToolBoxDockPanel toolBoxDockPanel1;
        private DesignControlContainer toolBoxDockPanel1_Container;
        private GroupAndSortDockPanel groupAndSortDockPanel1;
        private DesignControlContainer groupAndSortDockPanel1_Container;
        private BlankReport blankReport;

        /// <summary>
        /// Plain pass-through to blankReport with no checks or side effects; being private, only
        /// this class reads or replaces the current report through it.
        /// </summary>
        private BlankReport CurrentReport
        {
            get
            {
                return this.blankReport;
            }
            set
            {
                this.blankReport = value;
            }
        }

        /// <summary>
        /// Minimal construction: unlike the two-argument overload, it does not copy the workspace
        /// icon or restore the saved toolbar layout, and reportToLoad stays empty.
        /// </summary>
        public frmReports(Workspace Application)
        {
            this.workspace = Application;
            this.InitializeComponent();
        }

        public frmReports(Workspace Application, string ReportToLoad)
        {
            BarStates states;
            string contextPath;
            this.workspace = Application;
            this.reportToLoad = ReportToLoad;
            this.InitializeComponent();
            // Runs after InitializeComponent, so this icon replaces any icon set while building
            // the form. It also dereferences the workspace, so a null Application throws here,
            // while the one-argument constructor accepts it.
            this.Icon = this.workspace.Icon;
            string settingsFolder = ApplicationPaths.GetUserAppSettingsFolderPath(AldaVioVersionNumber.NorviLix);
            // Path.Combine inserts the directory separator, so a settings folder F yields
            // F\ReportDesignerLayout.xml on Windows; this is the file the designer's bar layout is
            // read from.
            contextPath = Path.Combine(settingsFolder, "ReportDesignerLayout.xml");
            // Without the file, the bars stay exactly as InitializeComponent built them, so a
            // first run or a deleted layout file is not an error. File.Exists also returns false
            // for an invalid path or one the caller lacks permission to check.
            if (File.Exists(contextPath))
            {
                states = new BarStates();
                // A file that cannot be opened is not caught here, so the exception leaves the
                // constructor and the form is not created; unreadable contents are ignored.
                states.LoadFromFile(contextPath);
                // Must follow InitializeComponent: xrDesignBarManager1 has no initializer among
                // the fields, so before that call it would still be null.
                states.SyncToBarManager(this.xrDesignBarManager1);
            }
        }
    }
}
