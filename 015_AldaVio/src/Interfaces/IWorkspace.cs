/*
 * Contract for the application-wide workspace handed to plugins through IPluginCore. It exposes
 * the main form, commands, utilities, the active drawing, loaded plugins and the EntitySpaces
 * connections for the current project and the global libraries, and it declares lifecycle events
 * for the form, project and drawing. Most On... methods take the same args type as the event
 * beside them. OnActiveDrawingChanged takes only the drawing name.
 */
using System;
using System.Collections.Generic;
using AldaVio.Plugins;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;
using AldaVio;
using VectorDraw.Generics;
using System.Data.OleDb;
using AldaVio.GlobalDataAccess;
using VectorDraw.Professional.Components;
using System.Drawing;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using DevExpress.XtraBars;
using VectorDraw.Professional.vdPrimaries;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using VectorDraw.Geometry;
using System.IO;
using EntitySpaces.Interfaces;
using AldaVio.Delegates;
using AldaVio.ProjectFileFunctions;

namespace AldaVio.Interfaces
{
    public interface IWorkspace
    {
        /// <summary>
        /// Shares WCCurrentProjectChangedDelegate with CurrentProjectConnectionChanged, so both
        /// events carry an esConnectionElement in their args.
        /// </summary>
        event AldaVio.Delegates.WCCurrentProjectChangedDelegate NewProjectCreated;
        
        void OnNewProjectCreated(AldaVio.Delegates.WCCurrentProjectChangedEventArgs ea);

        String AppVersion { get; }
        AppModes AppMode { get; }
        Icon ProgramIcon { get; }
        Identity Identity { get; }
        Boolean IsAdministrator { get; }
        frmMain MainForm { get; }
        Commands Commands { get; }
        CommandInfo LastCommand { get; set; }
        System.Diagnostics.Stopwatch StopWatch { get; set; }
        /// <summary>
        /// Typed as the concrete Utilities class rather than IUtilities. The setter lets the
        /// instance be replaced.
        /// </summary>
        Utilities Utilities { get; set; }
        vdDocument ActiveDrawing { get; set; }
        /// <summary>
        /// Maps each PluginInfo to its IPluginCore instance. A Dictionary throws on Add with a
        /// duplicate key, so one PluginInfo has one entry.
        /// </summary>
        Dictionary<PluginInfo, IPluginCore> LoadedPlugins { get; set; }
        bool IsInCommandLineArgs(string TestFor);
        DataAccess DataAccess { get; }
        AldaVio.ProjectFileFunctions.ProjectLocatorFile CurrentProjectLocation { get; set; }
        List<AldaVio.ProjectFileFunctions.ProjectLocatorConnectionElement> RelatedProjectsConnections { get; set; }
        EntitySpaces.Interfaces.esConnectionElement CurrentProjectConnection { get; set; }
        EntitySpaces.Interfaces.esConnectionElement GlobalEquipmentConnection { get; set; }
        EntitySpaces.Interfaces.esConnectionElement GlobalCommunityConnection { get; set; }
        frmEquipmentLibrary EquipmentLibrary { get; set; }
        event EventHandler CommandsInitialed;

        event AldaVio.Delegates.WCActiveDrawingChangedDelegate ActiveDrawingChanged;
        /// <summary>
        /// Its signature matches WCGenericEventHandler, so this method can itself be attached as a
        /// handler to such an event, for example SelectedPagedChanged.
        /// </summary>
        void OnSelectedPagedChanged(object sender, AldaVio.Delegates.WCGenericEventArgs ea);
        void OnActiveDrawingChanged(String drawingName);

        event EventHandler MainFormInitialed;
        event EventHandler GlobalDataInitialized;
        event ProgressHandler LoadProgress;                                                 //New to AldaVio 6
        event EventHandler Init;
        event EventHandler Destroy;
        event EventHandler MainFormLoaded;
        void OnMainFormLoaded(EventArgs ea);

        event EventHandler MainFormUnloaded;
        void OnMainFormUnloaded(EventArgs ea);

        event AldaVio.Delegates.WCGenericEventHandler SelectedPagedChanged;

        /// <summary>
        /// ProjectOpened and ProjectClosed both use WCProjectChangingEventArgs, which holds the old
        /// and the new ProjectLocatorFile.
        /// </summary>
        event AldaVio.Delegates.WCProjectChangingDelegate ProjectOpened;             //New to AldaVio 6
        void OnProjectOpened(AldaVio.Delegates.WCProjectChangingEventArgs ea);   //New to AldaVio 6

        event AldaVio.Delegates.WCProjectChangingDelegate ProjectClosed;             //New to AldaVio 6
        void OnProjectClosed(AldaVio.Delegates.WCProjectChangingEventArgs ea);       //New to AldaVio 6

        event AldaVio.Delegates.WCCurrentProjectChangedDelegate CurrentProjectConnectionChanged;
        void OnCurrentProjectConnectionChanged(AldaVio.Delegates.WCCurrentProjectChangedEventArgs ea);

        bool IsPaperSpaceWarningShownOnce { get; set; }

        String GetApplicationPath();
        String GetUserDataDirectory();
        String GetFullPathFromSupportPath(String pathWithSupportPathVariable);
        String GetApplicationDataDirectory();
        void SetSupportPath(String ID, String Path);
    }

}
