/*
 * Wraps single operations on drawings, viewports, dialogs, processes, text streams, plugin records
 * and project-database settings as static helpers of the partial Commands class. Most helpers take
 * their arguments as object and cast them to the concrete type just before making one call or
 * property access, so values can travel untyped and the type is checked only at the moment of use.
 * A wrong type throws InvalidCastException at that cast, while a null reference passes the cast
 * and fails on the member access that follows. The helpers keep no state between calls; any needed
 * order comes from the objects they touch, such as starting a stopwatch before reading its elapsed
 * time or opening a dialog before reading its chosen path.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using VectorDraw;
using VectorDraw.Serialize;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using AldaVio.CommonPaths;
using System.IO;
using AldaVio.Plugins;
using DevExpress.XtraBars;
using AldaVio.Interfaces;
using System.Reflection;
using AldaVio.Delegates;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Professional.Control;
using AldaVio.ProjectFileFunctions;

namespace AldaVio
{
    public partial class Commands
    {
      

        #region ==============[ Drawing Manipulation Commands ]================

        /// <summary>
        /// The NoInlining option stops the JIT from folding this wrapper into its caller, so it
        /// stays a distinct frame in stack traces; every helper below carries the same attribute.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void NewDrawing(object workspace, bool noWiz)
        {
            // The cast runs before NewDrawingWithWiz is entered, so anything other than a
            // Workspace fails here; noWiz is handed on unchanged.
            NewDrawingWithWiz((Workspace)workspace, noWiz);
        }

        /// <summary>
        /// Casts to VectorDrawBaseControl, so any control derived from it is accepted.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void EnsureDocument(object control)
        {
            ((VectorDrawBaseControl)control).EnsureDocument();
        }

        /// <summary>
        /// Calls New on the existing vdDocument instance passed in; nothing is returned to the
        /// caller.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void NewDocument(object document)
        {
            ((vdDocument)document).New();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetDrawingDocument(object form)
        {
            // The document comes back as object, so callers must cast it back to its concrete type
            // before use.
            return ((frmDraw)form).GetDocument();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetAppDataFolder()
        {
            // Needs no argument; the directory comes from Paths.GetAppDataDir and is returned
            // untyped.
            return Paths.GetAppDataDir();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void EnsureDefaults(object document, object value)
        {
            // The document is cast to vdDocument and value to string; a null value passes the
            // string cast and reaches EnsureAldaVioDefaults as null.
            ValidateDwg.EnsureAldaVioDefaults((vdDocument)document, (string)value);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool ParseBool(object value)
        {
            // bool.Parse accepts only "True" or "False" in any letter case, with surrounding white
            // space allowed; "yes", "1" or an empty string throws FormatException and null throws
            // ArgumentNullException.
            return bool.Parse((string)value);
        }

        /// <summary>
        /// The value is assigned without a cast, so any object, including null, can become the
        /// grid's selection.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetSelectedObject(object grid, object value)
        {
            ((vdPropertyGrid.vdPropertyGrid)grid).SelectedObject = value;
        }

        #endregion ==============[ Drawing Manipulation Commands ]================   

     

        #region ==============[ Layout Commands ]================

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static double AbsoluteValue(double value)
        {
            // Plain Math.Abs on a double: -3.5 gives 3.5, -0.0 gives 0.0 and NaN stays NaN; unlike
            // the integer overloads it never throws.
            return Math.Abs(value);
        }

        /// <summary>
        /// The height is stored as given with no sign or range check, so a negative number reaches
        /// the viewport unchanged unless the caller passes it through AbsoluteValue first.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetViewportHeight(object viewport, double value)
        {
            ((vdViewport)viewport).Height = value;
        }

        /// <summary>
        /// Same as SetViewportHeight: the width is written without any check.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetViewportWidth(object viewport, double value)
        {
            ((vdViewport)viewport).Width = value;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetLayoutName(object layout)
        {
            // Returns the layout's Name untyped.
            return ((vdLayout)layout).Name;
        }

        #endregion ==============[ Layout Commands ]================



        #region ==============[ GUI Commands ]================

        /// <summary>
        /// Form.Close raises the form's closing events, and a handler that cancels leaves the form
        /// open; a modeless form is disposed after it closes.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void ExitApplication()
        {
            // Application.Exit asks every message loop to end after the open forms get their
            // closing notice, then returns, so code after this call in the caller still runs.
            Application.Exit();
        }

        #endregion ==============[ GUI Commands ]================



        #region ==============[ Internal Commands ]======================

        #region ==============[ Miscellaneous Commands ]================

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object ReadTextLine(object reader)
        {
            // ReadLine returns the next line without its terminator, or null once the reader is at
            // its end, so a reading loop stops on null.
            return ((TextReader)reader).ReadLine();
        }

        #endregion ==============[ Miscellaneous Commands ]================

        #region ==============[ COMMAND SETTINGS Commands ]================

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char value)
        {
            // Gives the zero-based position of the first match or -1 when the character is absent;
            // for "key=value" and '=' it returns 3.
            return ((string)text).IndexOf(value);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool IsEndOfStream(object reader)
        {
            // Needs a StreamReader, unlike ReadTextLine and CloseReader, which accept any
            // TextReader, so a StringReader fails the cast here.
            return ((StreamReader)reader).EndOfStream;
        }

        /// <summary>
        /// After Close, further reads on the same reader throw ObjectDisposedException, so this
        /// belongs after the last read.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void CloseReader(object reader)
        {
            ((TextReader)reader).Close();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetPluginClassName(object plugin)
        {
            // Reads PluginInfo.Type and hands it back as object.
            return ((PluginInfo)plugin).Type;
        }

        /// <summary>
        /// value is cast to string, so a non-string throws InvalidCastException while null is
        /// stored as null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetCommandMethodName(object command, object value)
        {
            ((CommandInfo)command).MethodName = (string)value;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetPluginAssemblyPath(object plugin)
        {
            // Reads AssemblyNameAndPath from the PluginInfo untyped.
            return ((PluginInfo)plugin).AssemblyNameAndPath;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool ReadSettings(object commands)
        {
            // Runs ParseCommandFile on the Commands instance passed in and returns its bool result
            // unchanged.
            return ((Commands)commands).ParseCommandFile();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetUserSettingsFolder(AldaVioVersionNumber ver)
        {
            // The version argument is already typed and goes straight to
            // ApplicationPaths.GetUserAppSettingsFolderPath.
            return ApplicationPaths.GetUserAppSettingsFolderPath(ver);
        }


        #endregion ==============[ COMMAND SETTINGS Commands ]================

        #region ==============[ COMMAND SCRIPT Commands ]================

        /// <summary>
        /// WriteLine appends the writer's line terminator after the text; a null text writes just
        /// the terminator.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void WriteTextLine(object writer, object text)
        {
            ((TextWriter)writer).WriteLine((string)text);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object args)
        {
            // args must be an object[]; each {n} in the format is replaced by args[n], so
            // "{0}-{1}" with "A" and 2 gives "A-2". An index past the array end throws
            // FormatException, and a null format or null array throws ArgumentNullException.
            return String.Format((string)format, (object[])args);
        }

        /// <summary>
        /// For a StreamWriter, Close flushes buffered text to the stream before releasing it, so
        /// earlier lines are only sure to be written after this call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void CloseWriter(object writer)
        {
            ((TextWriter)writer).Close();
        }

        /// <summary>
        /// Passes the text to SetStatusBarText on the given Commands instance.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void UpdateStatusBarText(object commands, object text)
        {
            ((Commands)commands).SetStatusBarText((string)text);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            // ToLower uses the current culture, so results can differ by locale; under a Turkish
            // culture "I" becomes a dotless "ı".
            return ((String)text).ToLower();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object item)
        {
            // Casts to the DevExpress BarCheckItem; any other kind of bar item throws
            // InvalidCastException.
            return ((BarCheckItem)item).Checked;
        }

        /// <summary>
        /// Writes Checked directly; reading it back with IsChecked and writing the negation toggles
        /// the item.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object item, bool value)
        {
            ((BarCheckItem)item).Checked = value;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool DoesFileExist(object path)
        {
            // File.Exists never throws: it returns false for null, empty or invalid paths, for
            // directories and when the caller lacks permission.
            return File.Exists((string)path);
        }

        /// <summary>
        /// Sets the text shown above the folder tree; it must be set before ShowCommonDialog to be
        /// seen.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetFolderDescription(object dialog, object text)
        {
            ((FolderBrowserDialog)dialog).Description = (string)text;
        }

        /// <summary>
        /// Controls whether the folder dialog offers a button for creating a folder.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetShowNewFolderButton(object dialog, bool value)
        {
            ((FolderBrowserDialog)dialog).ShowNewFolderButton = value;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetSelectedPath(object dialog)
        {
            // SelectedPath keeps its earlier value, or an empty string, when the user cancels, so
            // the DialogResult from ShowCommonDialog decides whether it is meaningful.
            return ((FolderBrowserDialog)dialog).SelectedPath;
        }

        /// <summary>
        /// Needs an OpenFileDialog specifically, while SetRestoreDirectory, SetFilter and
        /// GetFileName accept any FileDialog, so a SaveFileDialog fails only here.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetMultiselect(object dialog, bool value)
        {
            ((OpenFileDialog)dialog).Multiselect = value;
        }

        /// <summary>
        /// With true, the dialog puts the process's current directory back after it closes.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetRestoreDirectory(object dialog, bool value)
        {
            ((FileDialog)dialog).RestoreDirectory = value;
        }

        /// <summary>
        /// The filter pairs a label with a pattern, separated by '|', such as "Text|*.txt|All|*.*";
        /// a string with an odd number of parts throws ArgumentException when assigned.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object dialog)
        {
            // With Multiselect on, FileName holds only the first chosen file.
            return ((FileDialog)dialog).FileName;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName)
        {
            // Process.Start with a file name can open a document through its associated program;
            // it returns null when no new process is started, so the object returned may be null.
            return Process.Start((string)fileName);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetApplicationDataDirectory(object workspace)
        {
            // Asks the workspace for its directory, a separate route from GetAppDataFolder, which
            // needs no workspace.
            return ((Workspace)workspace).GetApplicationDataDirectory();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            // Accepts any CommonDialog, covering both the folder and file dialogs set up above;
            // ShowDialog blocks until the user closes it and reports how.
            return ((CommonDialog)dialog).ShowDialog();
        }

        /// <summary>
        /// Must be set before StartProcessInstance; changing it afterwards does not affect a
        /// process already running.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetStartFileName(object startInfo, object fileName)
        {
            ((ProcessStartInfo)startInfo).FileName = (string)fileName;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetStartInfo(object process)
        {
            // Returns the live ProcessStartInfo, so SetStartFileName and SetStartArguments on that
            // object change what StartProcessInstance launches.
            return ((Process)process).StartInfo;
        }

        /// <summary>
        /// Arguments is a single command-line string; a value containing spaces needs its own
        /// quotes inside it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetStartArguments(object startInfo, object arguments)
        {
            ((ProcessStartInfo)startInfo).Arguments = (string)arguments;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool StartProcessInstance(object process)
        {
            // Returns true when a new process was started and false when an existing one was
            // reused; an empty FileName throws InvalidOperationException.
            return ((Process)process).Start();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetProgramIcon(object workspace)
        {
            // Returns the workspace's ProgramIcon untyped.
            return ((Workspace)workspace).ProgramIcon;
        }

        /// <summary>
        /// icon is cast to System.Drawing.Icon; a different type throws InvalidCastException, while
        /// null passes the cast.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object form, object icon)
        {
            ((Form)form).Icon = (System.Drawing.Icon)icon;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetAppPath(object workspace)
        {
            // Delegates to Workspace.GetApplicationPath and returns the result as object.
            return ((Workspace)workspace).GetApplicationPath();
        }

        #endregion ==============[ COMMAND SCRIPT Commands ]================

        #region ==============[ Form2Init Commands ]================

        /// <summary>
        /// Empties the map from PluginInfo to IPluginCore; Clear only drops the entries and does
        /// not dispose the plugin objects.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void ClearPlugins(object plugins)
        {
            ((Dictionary<PluginInfo, IPluginCore>)plugins).Clear();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static Type TypeFromHandle(RuntimeTypeHandle handle)
        {
            // Turns a RuntimeTypeHandle, such as one behind a typeof expression, back into its
            // Type.
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object InvokeMethod(object method, object target, object args)
        {
            // For a static method target is ignored; args must match the parameter count or
            // TargetParameterCountException follows, and an exception thrown inside the method
            // arrives wrapped in TargetInvocationException.
            return ((MethodBase)method).Invoke(target, (object[])args);
        }

        #endregion ==============[ Form2Init Commands ]================

        #region ==============[ Project File Commands ]================

        /// <summary>
        /// Empties the list of ProjectLocatorConnectionElement entries in place.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void ClearConnectionElements(object elements)
        {
            ((List<ProjectLocatorConnectionElement>)elements).Clear();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetConnection(object collection)
        {
            // Goes through the IEntityCollection interface, so any collection implementing it is
            // accepted.
            return ((IEntityCollection)collection).Connection;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object LoadProjectFile(object path)
        {
            // Passes the path to ProjectFileOperations.LoadFromFile and returns what it produces
            // untyped.
            return ProjectFileOperations.LoadFromFile((string)path);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool UsesFileBasedDatabase(object locator)
        {
            // Reads UseFileBasedDatabase; GetDatabasePath, GetDatabaseFileName, GetDatabaseHost
            // and GetDatabaseUser read the other storage fields of the same ProjectLocatorFile.
            return ((ProjectLocatorFile)locator).UseFileBasedDatabase;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetDatabasePath(object locator)
        {
            return ((ProjectLocatorFile)locator).DatabasePath;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetDatabaseFileName(object locator)
        {
            return ((ProjectLocatorFile)locator).DatabaseFileName;
        }

        /// <summary>
        /// This and the other Set helpers taking an element each fill one property of an
        /// esConnectionElement; AddConnection then puts the element into an
        /// esConnectionsCollection.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetProviderClass(object element, object value)
        {
            ((esConnectionElement)element).ProviderClass = (string)value;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetConnectionInfo()
        {
            // Reads the static esConfigSettings.ConnectionInfo, shared across the process rather
            // than held per Commands object.
            return esConfigSettings.ConnectionInfo;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetConnectionString(object locator)
        {
            // Builds the text with BuildConnectionString from the locator; the untyped result fits
            // SetConnectionString, which casts back to string.
            return BuildConnectionString((ProjectLocatorFile)locator);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetProjectName(object locator)
        {
            return ((ProjectLocatorFile)locator).ProjectName;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetProvider(object element, object value)
        {
            ((esConnectionElement)element).Provider = (string)value;
        }

        /// <summary>
        /// The only helper in this group whose value is typed, as the esSqlAccessType enum.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetSqlAccessType(object element, esSqlAccessType value)
        {
            ((esConnectionElement)element).SqlAccessType = value;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetProviderMetadataKey(object element, object value)
        {
            ((esConnectionElement)element).ProviderMetadataKey = (string)value;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool LoadCollection(object collection)
        {
            // Returns the bool from esEntityCollection.LoadAll unchanged.
            return ((esEntityCollection)collection).LoadAll();
        }

        /// <summary>
        /// Stores the locator on the workspace as its CurrentProjectLocation.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetCurrentProjectLocation(object workspace, object locator)
        {
            ((Workspace)workspace).CurrentProjectLocation = (ProjectLocatorFile)locator;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetConnectionName(object element, object value)
        {
            ((esConnectionElement)element).Name = (string)value;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetConnectionString(object element, object value)
        {
            ((esConnectionElement)element).ConnectionString = (string)value;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void AddConnection(object connections, object element)
        {
            ((esConnectionsCollection)connections).Add((esConnectionElement)element);
        }

        /// <summary>
        /// Writes the string as given to Default on the esConfigSettings object passed in.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetDefaultConnection(object settings, object value)
        {
            ((esConfigSettings)settings).Default = (string)value;
        }

        /// <summary>
        /// Runs SetupProjectData on the given Commands instance for the workspace.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void InitializeProject(object commands, object workspace)
        {
            ((Commands)commands).SetupProjectData((Workspace)workspace);
        }

        /// <summary>
        /// Hands one connection element to DataAccess.SetProjectCollectionsConnections.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetProjectConnections(object dataAccess, object element)
        {
            ((DataAccess)dataAccess).SetProjectCollectionsConnections((esConnectionElement)element);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void LoadProjectData(object dataAccess)
        {
            ((DataAccess)dataAccess).ProjectDataLoadAll();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetProjectDescription(object locator)
        {
            return ((ProjectLocatorFile)locator).Description;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetAccountInfoCollection(object dataAccess)
        {
            return ((DataAccess)dataAccess).AccountInfoCollection;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetAccountInfo(object collection, int index)
        {
            // Indexes the esAccountInfoCollection by integer position.
            return ((esAccountInfoCollection)collection)[index];
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void RefreshProjectTabs(object workspace)
        {
            ((Workspace)workspace).UpdateProjectTabs();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void OpenProjectInExplorer(object explorer, object path)
        {
            ((ucProjectExplorer)explorer).OpenProject((string)path);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object ReadProjectSetting(SettingsPaths sp, object section, object key, object workspace)
        {
            // The only helper with a SettingsPaths parameter; section, key and workspace are cast
            // and forwarded to SettingsUtilities.GetProjectSetting.
            return SettingsUtilities.GetProjectSetting(sp, (string)section, (string)key, (Workspace)workspace);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetProjectCheckedOutBy(object projectInfo)
        {
            return ((esProjectInfo)projectInfo).CheckedOutBy;
        }

        /// <summary>
        /// Keeps the stopwatch on the workspace so a later call can fetch the same instance with
        /// GetStopWatch.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetStopWatch(object workspace, object stopwatch)
        {
            ((Workspace)workspace).StopWatch = (Stopwatch)stopwatch;
        }

        /// <summary>
        /// Start resumes from the time already counted; calling it on a running stopwatch changes
        /// nothing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void StartStopwatch(object stopwatch)
        {
            ((Stopwatch)stopwatch).Start();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetDrawingsCollection(object dataAccess)
        {
            return ((DataAccess)dataAccess).DrawingsCollection;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetDrawingCheckedOutBy(object drawing)
        {
            return ((esDrawings)drawing).CheckedOutBy;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetUserName()
        {
            // Environment.UserName gives the account name of the current thread's user, without
            // the domain part.
            return Environment.UserName;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetDatabaseHost(object locator)
        {
            return ((ProjectLocatorFile)locator).DatabaseHost;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetDatabaseUser(object locator)
        {
            return ((ProjectLocatorFile)locator).DatabaseUser;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void OpenProjectLocation(object workspace, object locator)
        {
            // Delegates to OpenProject with the workspace and locator cast to their types.
            OpenProject((Workspace)workspace, (ProjectLocatorFile)locator);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void CloseActiveProject(object workspace, bool showWarnings)
        {
            // Delegates to CloseActiveProjectEx, passing showWarnings on unchanged.
            CloseActiveProjectEx((Workspace)workspace, showWarnings);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetStopWatch(object workspace)
        {
            return ((Workspace)workspace).StopWatch;
        }

        /// <summary>
        /// Stop freezes Elapsed; stopping an already stopped stopwatch changes nothing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void StopStopwatch(object stopwatch)
        {
            ((Stopwatch)stopwatch).Stop();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetTotalEditTime(object projectInfo)
        {
            return ((esProjectInfo)projectInfo).TotalEditTime;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static TimeSpan GetElapsed(object stopwatch)
        {
            // Elapsed sums every running interval since the last reset: run 2 s, stop, run 3 s
            // gives 5 s.
            return ((Stopwatch)stopwatch).Elapsed;
        }

        /// <summary>
        /// TotalEditTime is written as a string, so a TimeSpan total must be turned into text
        /// first; a non-string value throws InvalidCastException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetTotalEditTime(object projectInfo, object value)
        {
            ((esProjectInfo)projectInfo).TotalEditTime = (string)value;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static TimeSpan AddTimeSpans(TimeSpan first, TimeSpan second)
        {
            // 1:30:00 plus 0:45:00 gives 2:15:00; a sum beyond TimeSpan.MaxValue throws
            // OverflowException.
            return first + second;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SaveProjectData(object dataAccess)
        {
            ((DataAccess)dataAccess).SaveProjectDataIfChanged();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool IsProjectDataDirty(object dataAccess)
        {
            return ((DataAccess)dataAccess).ProjectDataIsDirty();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            // Reads Text from any Windows Forms Control.
            return ((Control)control).Text;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object ReadSysNames(object utilities, object document)
        {
            // Calls SlurpSysNames on the Utilities object with the document cast to vdDocument and
            // returns its result untyped.
            return ((Utilities)utilities).SlurpSysNames((vdDocument)document);
        }

        /// <summary>
        /// Forwards the integer to SetProgress on the given Commands instance.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void UpdateProgress(object commands, int value)
        {
            ((Commands)commands).SetProgress(value);
        }

        #endregion ==============[ Project File Commands ]================

        #region ==============[ Import Commands ]================

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetEventValue(object args)
        {
            // Reads Value from WCGenericEventArgs and returns it as object.
            return ((WCGenericEventArgs)args).Value;
        }

        #endregion ==============[ Import Commands ]================

        #endregion ==============[ Internal Commands ]======================
    }
}
