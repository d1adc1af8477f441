using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio.Delegates;
using AldaVio.Interfaces;
using AldaVio.Plugins;
using AldaVio.ProjectFileFunctions;
using EntitySpaces.Interfaces;
using VectorDraw.Professional.vdObjects;

namespace AldaVio
{
    /// <summary>
    /// The program's central object: it creates and connects what the program uses (identity,
    /// data access, commands, utilities, the main window) and holds the current project's
    /// connections, the active drawing and the plug-in state. Plug-ins get it as IWorkspace. The
    /// one created last is Workspace.Current.
    /// </summary>
    public partial class Workspace : IWorkspace, IDisposable
    {
        public Workspace() : this(new string[0])
        {
        }

        public Workspace(string[] args)
        {
            Current = this;
            CommandLineArgs = args ?? new string[0];
            StopWatch = new Stopwatch();
            DynamicallyLoadedAssemblies = new Hashtable();
            LoadedPlugins = new Dictionary<PluginInfo, IPluginCore>();
            UnLoadedPlugins = new Dictionary<PluginInfo, IPluginCore>();
            LoadedAddins = new List<IPluginCore>();
            RelatedProjectsConnections = new List<ProjectLocatorConnectionElement>();
            OnInit(EventArgs.Empty);

            Identity = new Identity(this);
            DataAccess = new DataAccess(this);
            Commands = new Commands(this);
            if (CommandsInitialed != null) CommandsInitialed(this, EventArgs.Empty);
            Utilities = new Utilities(this);
            MainForm = new frmMain(this);
            if (MainFormInitialed != null) MainFormInitialed(this, EventArgs.Empty);
        }

        /// <summary>
        /// The workspace created last (the program has one).
        /// </summary>
        public static Workspace Current { get; private set; }

        #region Command line
        public string[] CommandLineArgs { get; private set; }

        public bool IsInCommandLineArgs(string TestFor)
        {
            return CommandLineArgs.Any(a => string.Equals(a, TestFor, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The switch is matched as the caller writes it (e.g. "/noplugins").
        /// </summary>
        public bool HasCommandLineSwitch(string name)
        {
            return IsInCommandLineArgs(name);
        }
        #endregion

        #region Edition and identity
        public string AppVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// Nothing in the program sets the edition without a licence, so it stays at the enum's
        /// first value. Only a test's own call sets another.
        /// </summary>
        public AppModes AppMode { get; set; }

        public Icon ProgramIcon
        {
            get { return MainForm == null ? null : MainForm.Icon; }
        }

        public Icon Icon
        {
            get { return ProgramIcon; }
        }

        public Identity Identity { get; private set; }
        public bool IsAdministrator { get; set; }

        /// <summary>
        /// True until the setup wizard has been completed once (application setting
        /// AppSetupCompleted); an unreadable value counts as not completed.
        /// </summary>
        public bool FirstRun
        {
            get
            {
                bool completed;
                return !bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "AppSetupCompleted", false.ToString()), out completed) || !completed;
            }
        }
        #endregion

        #region Parts
        public frmMain MainForm { get; private set; }
        public Commands Commands { get; private set; }
        public Utilities Utilities { get; set; }
        public DataAccess DataAccess { get; private set; }
        public frmEquipmentLibrary EquipmentLibrary { get; set; }
        public CommandInfo LastCommand { get; set; }
        public Stopwatch StopWatch { get; set; }
        public bool IsPaperSpaceWarningShownOnce { get; set; }
        #endregion

        #region Drawing
        vdDocument activeDrawing;

        /// <summary>
        /// File name (without folder) of the drawing in the selected tab; null when no drawing is selected.
        /// </summary>
        public string ActiveFileName { get; set; }

        /// <summary>
        /// The drawing windows open in the main window.
        /// </summary>
        public DrawingManager DrawingManager
        {
            get { return drawingManager ?? (drawingManager = new DrawingManager(this)); }
        }
        DrawingManager drawingManager;

        /// <summary>
        /// Enables (true) or disables the drawing tools of the main window.
        /// </summary>
        public void SetVectorDrawUI(bool enabled)
        {
            MainForm.SetDrawingToolsState(enabled ? frmMain.DrawingToolsState.Enabled : frmMain.DrawingToolsState.Disabled);
        }

        public vdDocument ActiveDrawing
        {
            get { return activeDrawing; }
            set
            {
                activeDrawing = value;
                OnActiveDrawingChanged(value == null ? null : value.FileName);
            }
        }
        #endregion

        #region Project and connections
        public ProjectLocatorFile CurrentProjectLocation { get; set; }
        public List<ProjectLocatorConnectionElement> RelatedProjectsConnections { get; set; }

        esConnectionElement currentProjectConnection;

        public esConnectionElement CurrentProjectConnection
        {
            get { return currentProjectConnection; }
            set
            {
                currentProjectConnection = value;
                OnCurrentProjectConnectionChanged(new WCCurrentProjectChangedEventArgs(value));
            }
        }

        public esConnectionElement GlobalEquipmentConnection { get; set; }
        public esConnectionElement GlobalCommunityConnection { get; set; }

        public bool IsDirty { get; set; }
        public bool IsNewProject { get; set; }
        /// <summary>
        /// Set when a change in the project explorer makes the selection information stale.
        /// </summary>
        public bool bSelectionInfoDirty { get; set; }

        /// <summary>
        /// Takes the project's dirty state from its data collections.
        /// </summary>
        public void RefreshProjectState()
        {
            IsDirty = DataAccess.ProjectDataIsDirty();
        }

        /// <summary>
        /// Reloads the project's drawing records (after drawings or folders were moved or renamed).
        /// </summary>
        public void RefreshDrawings()
        {
            DataAccess.FillDrawingsCollection();
        }

        /// <summary>
        /// Data access can read project records only once a project connection is set.
        /// </summary>
        public bool HasValidDataAccess
        {
            get { return DataAccess != null && CurrentProjectConnection != null; }
        }

        /// <summary>
        /// The number of open projects: the workspace holds one project at a time.
        /// </summary>
        public int GetProjectCount()
        {
            return CurrentProjectLocation == null ? 0 : 1;
        }
        #endregion

        #region Plug-ins
        public Dictionary<PluginInfo, IPluginCore> LoadedPlugins { get; set; }
        public Dictionary<PluginInfo, IPluginCore> UnLoadedPlugins { get; set; }
        public List<IPluginCore> LoadedAddins { get; set; }
        /// <summary>
        /// Assemblies loaded from plug-in folders, by short and full name (Program resolves
        /// assembly requests from it).
        /// </summary>
        public Hashtable DynamicallyLoadedAssemblies { get; private set; }

        /// <summary>
        /// The window that shows what plug-ins add (the loader calls its LoadPluginInfo on its thread).
        /// </summary>
        public frmMain PluginHost
        {
            get { return MainForm; }
        }

        /// <summary>
        /// Where plug-ins are installed from (a folder, or a zip package of plug-in folders):
        /// application setting "PluginsPath", by default the program folder.
        /// </summary>
        public string PluginsPath
        {
            get { return SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "PluginsPath", GetApplicationPath()); }
        }

        /// <summary>
        /// Every plug-in object that loaded: the plug-ins, then the add-ins.
        /// </summary>
        public List<IPluginCore> GetEnumeratedPlugins()
        {
            List<IPluginCore> plugins = new List<IPluginCore>(LoadedPlugins.Values);
            if (LoadedAddins != null) plugins.AddRange(LoadedAddins);
            return plugins;
        }
        #endregion

        #region Folders
        public string GetApplicationPath()
        {
            return CommonPaths.Paths.AppDir();
        }

        public string GetUserDataDirectory()
        {
            return CommonPaths.Paths.GetUserDataDir();
        }

        public string GetApplicationDataDirectory()
        {
            return CommonPaths.Paths.GetAppDataDir();
        }

        public string GetFullPathFromSupportPath(string pathWithSupportPathVariable)
        {
            return CommonPaths.Paths.GetFullPathFromSupportPath(pathWithSupportPathVariable);
        }

        public void SetSupportPath(string ID, string Path)
        {
            CommonPaths.Paths.SetSupportPath(ID, Path);
        }
        #endregion

        #region Messages
        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(MainForm, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Writes a line to the application log file (in the application data folder).
        /// </summary>
        public void WriteApplicationLogEntry(string message)
        {
            File.AppendAllText(Path.Combine(GetApplicationDataDirectory(), "Application.log"), string.Format("{0} {1}{2}", DateTime.Now, message, Environment.NewLine));
        }
        #endregion

        #region Events
        public event WCCurrentProjectChangedDelegate NewProjectCreated;
        public event EventHandler CommandsInitialed;
        public event WCActiveDrawingChangedDelegate ActiveDrawingChanged;
        public event EventHandler MainFormInitialed;
        public event EventHandler GlobalDataInitialized;
        public event ProgressHandler LoadProgress;
        public event EventHandler Init;
        public event EventHandler Destroy;
        public event EventHandler MainFormLoaded;
        public event EventHandler MainFormUnloaded;
        public event AldaVio.Delegates.WCGenericEventHandler SelectedPagedChanged;
        public event WCProjectChangingDelegate ProjectOpened;
        public event WCProjectChangingDelegate ProjectClosed;
        public event WCCurrentProjectChangedDelegate CurrentProjectConnectionChanged;
        public event WCCurrentProjectChangedDelegate CurrentProjectChanged;
        public event WCProjectChangingDelegate ProjectChanging;
        public event WCProjectChangingDelegate ProjectChanged;
        public event AldaVio.Delegates.WCGenericEventHandler AfterProjectSysNameFormatChanged;
        public event AldaVio.Delegates.WCGenericEventHandler GenericEvent;
        public event QueryNextNumberDelegate QueryNextCableNumber;
        public event QueryNextNumberDelegate ValidateCableNumber;
        public event QueryNextNumberDelegate BeforeCableNumberSave;
        public event CableAddedDelegate CableAdded;
        public event CableAddedDelegate AfterCableAssigned;
        public event QueryReportDataSourceDelegate QueryReportDataSource;
        public event AldaVio.Delegates.WCGenericEventHandler ValidateNewDrawingName;
        public event AldaVio.Delegates.WCGenericEventHandler ValidateDWGSaveLocation;
        /// <summary>
        /// Raised with the drawing's context menu as sender, so handlers can add their items to it.
        /// </summary>
        public event AldaVio.Delegates.WCGenericEventHandler ActiveDrawingQueryContextPopupMenuItems;

        public void OnNewProjectCreated(WCCurrentProjectChangedEventArgs ea)
        {
            if (NewProjectCreated != null) NewProjectCreated(this, ea);
        }

        public void OnSelectedPagedChanged(object sender, WCGenericEventArgs ea)
        {
            if (SelectedPagedChanged != null) SelectedPagedChanged(sender, ea);
        }

        public void OnActiveDrawingChanged(string drawingName)
        {
            if (ActiveDrawingChanged != null) ActiveDrawingChanged(this, new WCActiveDrawingChangedEventArgs(drawingName));
        }

        public void OnGlobalDataInitialized(EventArgs ea)
        {
            if (GlobalDataInitialized != null) GlobalDataInitialized(this, ea);
        }

        public void OnLoadProgress(ProgressEventArgs ea)
        {
            if (LoadProgress != null) LoadProgress(this, ea);
        }

        protected void OnInit(EventArgs ea)
        {
            if (Init != null) Init(this, ea);
        }

        public void OnMainFormLoaded(EventArgs ea)
        {
            if (MainFormLoaded != null) MainFormLoaded(this, ea);
        }

        public void OnMainFormUnloaded(EventArgs ea)
        {
            if (MainFormUnloaded != null) MainFormUnloaded(this, ea);
        }

        public void OnProjectOpened(WCProjectChangingEventArgs ea)
        {
            if (ProjectOpened != null) ProjectOpened(this, ea);
        }

        public void OnProjectClosed(WCProjectChangingEventArgs ea)
        {
            if (ProjectClosed != null) ProjectClosed(this, ea);
        }

        public void OnCurrentProjectConnectionChanged(WCCurrentProjectChangedEventArgs ea)
        {
            if (CurrentProjectConnectionChanged != null) CurrentProjectConnectionChanged(this, ea);
        }

        public void OnCurrentProjectChanged(WCCurrentProjectChangedEventArgs ea)
        {
            if (CurrentProjectChanged != null) CurrentProjectChanged(this, ea);
        }

        public void OnProjectChanging(WCProjectChangingEventArgs ea)
        {
            if (ProjectChanging != null) ProjectChanging(this, ea);
        }

        public void OnAfterProjectSysNameFormatChanged(WCGenericEventArgs ea)
        {
            if (AfterProjectSysNameFormatChanged != null) AfterProjectSysNameFormatChanged(this, ea);
        }

        public void RaiseGenericEvent(WCGenericEventArgs ea)
        {
            if (GenericEvent != null) GenericEvent(this, ea);
        }

        public void OnQueryNextCableNumber(QueryNextNumberEventArgs ea)
        {
            if (QueryNextCableNumber != null) QueryNextCableNumber(this, ea);
        }

        public void OnValidateCableNumber(QueryNextNumberEventArgs ea)
        {
            if (ValidateCableNumber != null) ValidateCableNumber(this, ea);
        }

        public void OnBeforeCableNumberSave(QueryNextNumberEventArgs ea)
        {
            if (BeforeCableNumberSave != null) BeforeCableNumberSave(this, ea);
        }

        public void OnCableAdded(CableAddedEventArgs ea)
        {
            if (CableAdded != null) CableAdded(this, ea);
        }

        public void OnAfterCableAssigned(CableAddedEventArgs ea)
        {
            if (AfterCableAssigned != null) AfterCableAssigned(this, ea);
        }

        public void OnQueryReportDataSource(QueryReportDataSourceEventArgs ea)
        {
            if (QueryReportDataSource != null) QueryReportDataSource(this, ea);
        }

        public void OnValidateNewDrawingName(WCGenericEventArgs ea)
        {
            if (ValidateNewDrawingName != null) ValidateNewDrawingName(this, ea);
        }

        public void OnValidateDWGSaveLocation(WCGenericEventArgs ea)
        {
            if (ValidateDWGSaveLocation != null) ValidateDWGSaveLocation(this, ea);
        }

        public void OnActiveDrawingQueryContextPopupMenuItems(DevExpress.XtraBars.PopupMenu menu, WCGenericEventArgs ea)
        {
            if (ActiveDrawingQueryContextPopupMenuItems != null) ActiveDrawingQueryContextPopupMenuItems(menu, ea);
        }
        #endregion

        public void Dispose()
        {
            if (Destroy != null) Destroy(this, EventArgs.Empty);
            if (MainForm != null && !MainForm.IsDisposed) MainForm.Dispose();
            if (Current == this) Current = null;
        }
    }
}
