/*
 * Backs a plugin-management dialog: a DevExpress grid bound to a plugin data source lists plugins,
 * and buttons or row focus register, remove, rescan, describe or run them. Running goes through
 * the static Execute, which takes the host and one data row. It uses a COM type found by ProgID
 * when there is one, falling back to a CS-Script load when none of that type's interfaces match.
 * Otherwise it loads the file as an assembly, retrying failed loads, and gives each matching
 * plugin type a VPlugin host filled from the row. Execute unregisters remoting and shows a wait
 * cursor on entry, and its later exit paths restore the cursor and register again. The host passed
 * to the constructor is kept in m_pluginManager and used by the scan, register and remove
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using CSScriptLibrary;
using System.Diagnostics;


namespace AldaVio
{
    public partial class PluginManager : DevExpress.XtraEditors.XtraForm
    {
#pragma warning disable 618
        /// <summary>
        /// Grid control whose data source is the plugin binding source and whose main view is
        /// viewPlugins, both set in InitializeComponent.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdPlugins;
        private DevExpress.XtraGrid.Columns.GridColumn colPluginName;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraGrid.Columns.GridColumn colPluginDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colPluginPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        /// <summary>
        /// Bound to the FullPath field; LocatePlugin and btnRemove_Click read row paths through
        /// this column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colPluginFullPath;
        private DevExpress.XtraGrid.Columns.GridColumn colBasePath;
        private DevExpress.XtraGrid.Columns.GridColumn colPluginStatus;
        private DevExpress.XtraEditors.SimpleButton btnExecute;
        /// <summary>
        /// Bound to PluginID; btnAboutPlugin_Click and btnRemove_Click read the focused plugin's ID
        /// through it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colPluginID;
        private DevExpress.XtraGrid.Columns.GridColumn colPluginVersion;
        private DevExpress.XtraEditors.SimpleButton btnRescan;
        private DevExpress.XtraGrid.Columns.GridColumn colPluginVendor;
        private DevExpress.XtraGrid.Columns.GridColumn colPluginVendorID;
        private DevExpress.XtraGrid.Columns.GridColumn colPluginCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colPluginIcon;
        /// <summary>
        /// Host set by the constructor; the Load, rescan, register, remove and execute handlers all
        /// reach the main application through it.
        /// </summary>
        IPluginManager m_pluginManager = null;
        private DevExpress.XtraEditors.SimpleButton btnAboutPlugin;
        private DevExpress.XtraGrid.Columns.GridColumn colAllowMultipleInstances;
        private DevExpress.XtraGrid.Columns.GridColumn colProductCode;
        /// <summary>
        /// Bound to PluginManagement; viewPlugins_FocusedRowChanged runs a row's plugin on focus
        /// unless this cell reads "1".
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colPluginManagement;
        private DevExpress.XtraGrid.Columns.GridColumn colManagementLevel;

        /// <summary>
        /// Shows only top-level rows by filtering on PluginLevel = 0, then selects all grid rows.
        /// Unlike BuildPluginList it does not re-import the plugin folders, and any exception is
        /// swallowed.
        /// </summary>
        private void LoadPlugins()
        {
            try
            {
                PluginsDataSource.Datatable1StoreBindingSource.Filter = "PluginLevel = 0";
                PluginsDataSource.GridSelectAllRows(this.viewPlugins);
            }
            catch { }
        }

        /// <summary>
        /// Runs the plugin described by pItem. It first builds a key for the plugin, then rejects
        /// rows with no Status and does nothing for rows whose status is not "Ok". Rows with a Path
        /// are run as a COM type or, if no ProgID matches, as an assembly loaded from Path. Rows
        /// with an empty Path are loaded from FullPath. Errors are logged and shown as warnings
        /// instead of being thrown to the caller.
        /// </summary>
        public static void Execute(IPluginManager pHost, PluginDataSource.Datatable1Row pItem)
        {
            // Stays empty when there is no associated application, which makes the key handling
            // before plugin execution skip itself.
            string uniqueKey = string.Empty;
            Cursor remCursor = null;
            try
            {
                if (FileAssociation.AssociatedApp != null)
                {
                    // The associated application's file name without extension, upper-cased; for
                    // example "C:\Apps\Tool.exe" gives "TOOL".
                    string baseKey = Path.GetFileNameWithoutExtension(FileAssociation.AssociatedApp.ToLower()).ToUpper();
                    // The vendor ID is compared case-insensitively. For the one vendor ID named
                    // here the key leaves out the plugin ID, so all of that vendor's plugins share
                    // a single key. Others get a key per plugin, such as "TOOL.Plugins.Acme.P1".
                    if (pItem.PluginVendorID.ToUpper() != "VECTORDRAW")
                    {
                        uniqueKey = baseKey + ".Plugins." + pItem.PluginVendorID + "." + pItem.PluginID;
                    }
                    else
                    {
                        uniqueKey = baseKey + ".Plugins." + pItem.PluginVendorID;
                    }
                }

                // This return comes before the remoting and cursor changes, so nothing has to be
                // restored.
                if (pItem.IsStatusNull())
                {
                    MessageBox.Show(StringTable.ErrorInPlugin, StringTable.ValidationErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // From here on the exit paths restore remCursor and call RegisterMe again. The
                // outer catch does so only once remCursor has been captured.
                RemotingSetup.UnregisterMe(pHost.MainParent);
                remCursor = pHost.MainParent.Environment.CommandLine.Cursor;
                pHost.MainParent.Environment.CommandLine.Cursor = Cursors.WaitCursor;

                // Any other status skips execution; the branch at the end only restores the
                // cursor, re-associates files and re-registers.
                if (pItem.PluginStatus == "Ok")
                {
                    // A key is requested and defined only when one was built, is not already held,
                    // and the plugin does not allow multiple instances.
                    if (uniqueKey != string.Empty && !pHost.MainParent.Keys.Contains(uniqueKey) && !pItem.AllowMultipleInstances)
                    {
                        uniqueKey = uniqueKey.Replace(Path.GetFileNameWithoutExtension(uniqueKey).ToUpper() , Path.GetFileNameWithoutExtension(FileAssociation.AssociatedApp).ToUpper());
                        if (!pHost.MainParent.Keys.Contains(uniqueKey))
                        {
                            // RequestKey is called before DefineKey, which stores uniqueKey under
                            // its own name.
                            pHost.MainParent.RequestKey();
                            pHost.MainParent.Keys.DefineKey(uniqueKey, uniqueKey);
                        }
                    }

                    // A non-empty Path is run as COM or assembly; an empty Path falls through to
                    // the branch that loads FullPath.
                    if (pItem.Path.Length > 0)
                    {
                        // A missing file is reported with its path, and the cursor and remoting
                        // registration are restored before returning.
                        if (!File.Exists(pItem.Path))
                        {
                            pHost.MainParent.Environment.CommandLine.Cursor = remCursor;
                            MessageBox.Show(string.Format(StringTable.ErrorPluginLocated, pItem.Path));
                            RemotingSetup.RegisterMe(pHost.MainParent);
                            return;
                        }
                        // The Path text is looked up as a COM ProgID; this overload returns null
                        // when nothing is registered under it, and the assembly branch further
                        // down then takes over.
                        Type t = Type.GetTypeFromProgID(pItem.Path);

                        // The version check runs only when this particular assembly sits in the
                        // same folder as the plugin file.
                        if (File.Exists(Path.GetDirectoryName(pItem.Path) + @"\VectorDraw.Professional.dll"))
                        {
                            // Any exception inside this check is swallowed, so execution then
                            // carries on as though the versions matched.
                            try
                            {
                                AssemblyName assemblyName = VectorDraw.Generics.Utility.GetAssemblyFromFile(Path.GetDirectoryName(pItem.Path) + @"\VectorDraw.Professional.dll");
                                Version version = assemblyName.Version;
                                // Any difference from the product assembly version, higher or
                                // lower, blocks the plugin with a warning.
                                if (version.CompareTo(VDConstants.ProductAssemblyVersion) != 0)
                                {
                                    // Version shown in the warning when no COM type was found and
                                    // the plugin cannot be asked for its own.
                                    string plugInVersion = "9.3.9";

                                    // Builds a temporary instance only to ask for its version.
                                    // Plugin_ProgramIcon is called first, and
                                    // Plugin_DriverInterface is called with the main parent when
                                    // the type has an interface named like itself.
                                    if (t != null)
                                    {
                                        object t2 = Activator.CreateInstance(t);
                                        t.InvokeMember("Plugin_ProgramIcon", System.Reflection.BindingFlags.InvokeMethod, null, t2, null);

                                        if (t.GetInterface(t.FullName) != null)
                                        {
                                            t.InvokeMember(
                                                "Plugin_DriverInterface",
                                                System.Reflection.BindingFlags.InvokeMethod,
                                                null, t2, new object[] { pHost.MainParent });
                                        }
                                        object talgo = t.InvokeMember("GetPlugin_Version", System.Reflection.BindingFlags.InvokeMethod, null, t2, null);
                                        plugInVersion = talgo.ToString();
                                    }

                                    // The message is formatted from the application's assembly
                                    // version and the plugin version, then the cursor and remoting
                                    // registration are restored and execution stops.
                                    MessageBox.Show(string.Format(StringTable.ErrorRequiredVersion, pHost.MainParent.Environment.Application.AssemblyVersion, plugInVersion), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    pHost.MainParent.Environment.CommandLine.Cursor = remCursor;
                                    RemotingSetup.RegisterMe(pHost.MainParent);
                                    return;
                                }
                            }
                            catch { }
                        }

                        // A COM type was found. Each interface branch below sets excuted to an
                        // even value before it calls Execute and to the next odd value after it
                        // returns.
                        if (t != null)
                        {
                            try
                            {
                                VPlugin plgin = null;
                                VectorDraw.Generics.PluginDefinition PluginData = null;
                                // A 0 left here after the checks means none of the four interfaces
                                // matched, which sends the item to the CS-Script fallback.
                                int excuted = 0;
                                try
                                {
                                    // obj is the instance whose Execute is invoked. Each branch
                                    // also creates a second instance of the same type, cast to
                                    // VPlugin, and passes it as the host argument.
                                    object obj = Activator.CreateInstance(t);
                                    // Plugin_ProgramIcon is invoked before any interface check; if
                                    // the type lacks it, InvokeMember throws and the catch below
                                    // reports the failure.
                                    t.InvokeMember("Plugin_ProgramIcon", System.Reflection.BindingFlags.InvokeMethod, null, obj, null);
                                    // These checks are not exclusive. A type that implements
                                    // several of the four interfaces gets Execute invoked once for
                                    // each, every time with a freshly built host.
                                    if (t.GetInterface(typeof(AldaVio.Plugin.IPluginAssembly).FullName) != null)
                                    {
                                        excuted = 2;
                                        AldaVio.Plugin.VPlugin host = (AldaVio.Plugin.VPlugin)Activator.CreateInstance(t);
                                        VdEnvironment firstEnv = (VdEnvironment)pHost.MainParent.Environment;

                                        // For this one type name the environment's net object is
                                        // cleared before the host's LocalDb is built from it.
                                        if (t.FullName == "VectorDraw.Services.StarterPlugIn") firstEnv.SetNetObject(null);

                                        // LocalDb carries the host, an application wrapper, the
                                        // key built above (possibly empty), the environment and
                                        // the main parent.
                                        host.LocalDb = new PluginLocalDb(pHost, new PluginApplication(pHost), uniqueKey, firstEnv, pHost.MainParent);
                                        host.GetParentWindow = new System.Windows.Forms.NativeWindow();

                                        plgin = host;
                                        // The definition is copied from the row's ID, description,
                                        // path, vendor and vendor ID, plus its multiple-instance
                                        // flag and product code.
                                        PluginData = new VectorDraw.Generics.PluginDefinition(pItem.PluginID, pItem.Description, pItem.Path, pItem.Vendor, pItem.VendorID, null);
                                        PluginData.AllowMultipleInstances = pItem.AllowMultipleInstances;
                                        PluginData.ProductCode = pItem.ProductCode;

                                        plgin.PluginDefinition = PluginData;
                                        plgin.h_mainComponent = pHost.MainParent;
                                        // Execute is found by name through reflection and invoked
                                        // on obj with the prepared host as its only argument.
                                        t.InvokeMember("Execute", System.Reflection.BindingFlags.InvokeMethod, null, obj, new object[] { plgin });
                                        excuted = 3;


                                    }
                                    // Same host setup as the branch above, without the special
                                    // case for the starter type.
                                    if (t.GetInterface(typeof(AldaVio.Plugin.IPluginSpecialization).FullName) != null)
                                    {
                                        excuted = 4;
                                        AldaVio.Plugin.VPlugin host = (AldaVio.Plugin.VPlugin)Activator.CreateInstance(t);

                                        VdEnvironment firstEnv = (VdEnvironment)pHost.MainParent.Environment;
                                        host.LocalDb = new PluginLocalDb(pHost, new PluginApplication(pHost), uniqueKey, firstEnv, pHost.MainParent);
                                        host.GetParentWindow = new NativeWindow();


                                        PluginData = new VectorDraw.Generics.PluginDefinition(pItem.PluginID, pItem.Description, pItem.Path, pItem.Vendor, pItem.VendorID, null);
                                        PluginData.AllowMultipleInstances = pItem.AllowMultipleInstances;
                                        PluginData.ProductCode = pItem.ProductCode;
                                        plgin = host;
                                        plgin.PluginDefinition = PluginData;
                                        plgin.h_mainComponent = pHost.MainParent;
                                        t.InvokeMember("Execute", System.Reflection.BindingFlags.InvokeMethod, null, obj, new object[] { plgin });
                                        excuted = 5;
                                    }
                                    // Same setup again, for the menu-icon interface.
                                    if (t.GetInterface(typeof(AldaVio.Plugin.IPluginMenuIcon).FullName) != null)
                                    {
                                        excuted = 6;
                                        AldaVio.Plugin.VPlugin host = (AldaVio.Plugin.VPlugin)Activator.CreateInstance(t);

                                        VdEnvironment firstEnv = (VdEnvironment)pHost.MainParent.Environment;
                                        host.LocalDb = new PluginLocalDb(pHost, new PluginApplication(pHost), uniqueKey, firstEnv, pHost.MainParent);
                                        host.GetParentWindow = new NativeWindow();

                                        PluginData = new VectorDraw.Generics.PluginDefinition(pItem.PluginID, pItem.Description, pItem.Path, pItem.Vendor, pItem.VendorID, null);
                                        PluginData.AllowMultipleInstances = pItem.AllowMultipleInstances;
                                        PluginData.ProductCode = pItem.ProductCode;
                                        plgin = host;
                                        plgin.PluginDefinition = PluginData;
                                        plgin.h_mainComponent = pHost.MainParent;
                                        t.InvokeMember("Execute", System.Reflection.BindingFlags.InvokeMethod, null, obj, new object[] { plgin });
                                        excuted = 7;
                                    }
                                    // The basic interface is checked only in this reflective path;
                                    // the CS-Script and assembly paths do not test for it.
                                    if (t.GetInterface(typeof(AldaVio.Plugin.IPlugInBasic).FullName)  != null)
                                    {
                                        excuted = 8;
                                        AldaVio.Plugin.VPlugin host = (AldaVio.Plugin.VPlugin)Activator.CreateInstance(t);
                                        VdEnvironment firstEnv = (VdEnvironment)pHost.MainParent.Environment;
                                        host.GetParentWindow = new NativeWindow();
                                        host.LocalDb = new PluginLocalDb(pHost, new PluginApplication(pHost), uniqueKey, firstEnv, pHost.MainParent);
                                        plgin = host;
                                        PluginData = new VectorDraw.Generics.PluginDefinition(pItem.PluginID, pItem.Description, pItem.Path, pItem.Vendor, pItem.VendorID, null);
                                        PluginData.AllowMultipleInstances = pItem.AllowMultipleInstances;
                                        PluginData.ProductCode = pItem.ProductCode;
                                        plgin.PluginDefinition = PluginData;
                                        plgin.h_mainComponent = pHost.MainParent;
                                        t.InvokeMember("Execute", System.Reflection.BindingFlags.InvokeMethod, null, obj, new object[] { plgin });
                                        excuted = 9;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An error while creating or running the COM type is logged
                                    // and shown with its message and source, then the cursor and
                                    // remoting registration are restored.
                                    Misc.AppendErrorLog(ex);
                                    MessageBox.Show(string.Format(StringTable.PluginExeptionMessage, ex.Message.ToString(), ex.Source.ToString()), StringTable.PluginExecutionEeception, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    pHost.MainParent.Environment.CommandLine.Cursor = remCursor;
                                    RemotingSetup.RegisterMe(pHost.MainParent);
                                    return;
                                }

                                // CS-Script fallback for a COM type that matched none of the
                                // interfaces: the file at Path is loaded through CS-Script and the
                                // result is tested against three plugin interfaces.
                                if (excuted == 0)
                                {
                                    Object obj = CSScript.Load(pItem.Path);

                                    if (obj != null)
                                    {
                                        if (obj is IPluginAssembly)
                                        {
                                            excuted = 2;

                                            // Here the host is a plain new VPlugin, not an
                                            // instance of the plugin type as in the reflective
                                            // branches.
                                            AldaVio.Plugin.VPlugin host = new AldaVio.Plugin.VPlugin();
                                            VdEnvironment firstEnv = (VdEnvironment)pHost.MainParent.Environment;

                                            host.LocalDb = new PluginLocalDb(pHost, new PluginApplication(pHost), uniqueKey, firstEnv, pHost.MainParent);
                                            host.GetParentWindow = new System.Windows.Forms.NativeWindow();

                                            plgin = host;
                                            PluginData = new VectorDraw.Generics.PluginDefinition(pItem.PluginID, pItem.Description, pItem.Path, pItem.Vendor, pItem.VendorID, null);
                                            PluginData.AllowMultipleInstances = pItem.AllowMultipleInstances;
                                            PluginData.ProductCode = pItem.ProductCode;

                                            plgin.PluginDefinition = PluginData;
                                            plgin.h_mainComponent = pHost.MainParent;
                                            ((IPluginAssembly)obj).Execute(plgin);
                                            excuted = 3;
                                        }
                                        if (obj is IPluginSpecialization)
                                        {
                                            excuted = 4;
                                            AldaVio.Plugin.VPlugin host = new AldaVio.Plugin.VPlugin();
                                            VdEnvironment firstEnv = (VdEnvironment)pHost.MainParent.Environment;
                                            host.LocalDb = new PluginLocalDb(pHost, new PluginApplication(pHost), uniqueKey, firstEnv, pHost.MainParent);
                                            host.GetParentWindow = new NativeWindow();
                                            PluginData = new VectorDraw.Generics.PluginDefinition(pItem.PluginID, pItem.Description, pItem.Path, pItem.Vendor, pItem.VendorID, null);
                                            PluginData.AllowMultipleInstances = pItem.AllowMultipleInstances;
                                            PluginData.ProductCode = pItem.ProductCode;
                                            plgin = host;
                                            plgin.PluginDefinition = PluginData;
                                            plgin.h_mainComponent = pHost.MainParent;
                                            ((IPluginSpecialization)obj).Execute(plgin);
                                            excuted = 5;
                                        }
                                        if (obj is IPluginMenuIcon)
                                        {
                                            excuted = 6;
                                            AldaVio.Plugin.VPlugin host = new AldaVio.Plugin.VPlugin();
                                            VdEnvironment firstEnv = (VdEnvironment)pHost.MainParent.Environment;

                                            host.LocalDb = new PluginLocalDb(pHost, new PluginApplication(pHost), uniqueKey, firstEnv, pHost.MainParent);
                                            host.GetParentWindow = new NativeWindow();
                                            PluginData = new VectorDraw.Generics.PluginDefinition(pItem.PluginID, pItem.Description, pItem.Path, pItem.Vendor, pItem.VendorID, null);
                                            PluginData.AllowMultipleInstances = pItem.AllowMultipleInstances;
                                            PluginData.ProductCode = pItem.ProductCode;

                                            plgin = host;
                                            plgin.PluginDefinition = PluginData;
                                            plgin.h_mainComponent = pHost.MainParent;
                                            ((IPluginMenuIcon)obj).Execute(plgin);
                                            excuted = 7;
                                        }
                                    }
                                }

                                // Reached after a successful run, or when nothing matched; file
                                // associations are refreshed before the cursor and remoting
                                // registration are restored.
                                FileAssociation.Associate();

                                pHost.MainParent.Environment.CommandLine.Cursor = remCursor;
                                RemotingSetup.RegisterMe(pHost.MainParent);
                            }
                            catch (Exception ex)
                            {
                                
                                // Catches failures outside the inner try, such as a CS-Script load
                                // or Execute error, and then re-associates files before warning
                                // the user.
                                Misc.AppendErrorLog(ex);

                                FileAssociation.Associate();
                                MessageBox.Show(string.Format(StringTable.PluginExeptionMessage, ex.Message.ToString(), ex.Source.ToString()), StringTable.PluginExecutionEeception, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                pHost.MainParent.Environment.CommandLine.Cursor = remCursor;
                                RemotingSetup.RegisterMe(pHost.MainParent);
                                return;
                            }
                        }
                        else
                        {
                            // No COM type matched the Path, so the file is loaded as a .NET
                            // assembly.
                            VPlugin plgin = null;
                            VectorDraw.Generics.PluginDefinition PluginData = null;
                            VectorDraw.Generics.Category category;
                            // Categories are read from Categories.xml in the plugin's base folder
                            // when that file exists, and the row's category and menu icon
                            // directory are then added to them.
                            VectorDraw.Generics.CategoryCollection categories = new VectorDraw.Generics.CategoryCollection();
                            if (File.Exists(pItem.BasePath + @"\Categories.xml"))
                                categories.Load(pItem.BasePath + @"\Categories.xml");

                            category = categories.AddCategory(pItem.Category, pItem.MenuIconDirectory);

                            // This makes up to 50 attempts with 100 ms between them, about 5
                            // seconds in all. Only a failure to load the assembly or read its
                            // types is retried. A failure after that, or the 50th failed load, is
                            // logged and shown to the user and ends the loop.
                            for (int i = 0; i < 50; i++)
                            {
                                // Set only once GetTypes has succeeded; the catch reads it to
                                // choose between retrying and reporting.
                                bool loaded = false;
                                try
                                {
                                    Assembly result = null;
                                    // LoadFrom loads the assembly from its file path, and GetTypes
                                    // lists all of its types; either call can throw.
                                    result = Assembly.LoadFrom(pItem.Path);
                                    Type[] types = null;
                                    types = result.GetTypes();
                                    loaded = true;


                                    if (types != null)
                                    {
                                        // Every type in the assembly is tested, so one assembly
                                        // can run several plugins, and a type matching several
                                        // interfaces runs once per match.
                                        foreach (Type f in types)
                                        {
                                            if (f.GetInterface(typeof(AldaVio.Plugin.IPluginAssembly).FullName) != null)
                                            {
                                                // The host is created from the plugin's own type and
                                                // cast to VPlugin, so a plugin type that does not
                                                // derive from VPlugin throws and the loop ends
                                                // with a warning.
                                                AldaVio.Plugin.VPlugin host = (AldaVio.Plugin.VPlugin) result.CreateInstance(f.FullName);
                                                VdEnvironment firstEnv = (VdEnvironment)pHost.MainParent.Environment;
                                                host.LocalDb = new PluginLocalDb(pHost, new PluginApplication(pHost), uniqueKey, firstEnv, pHost.MainParent);
                                                host.GetParentWindow = new System.Windows.Forms.NativeWindow();
                                                PluginData = new VectorDraw.Generics.PluginDefinition(pItem.PluginID, pItem.Description, pItem.Path, pItem.Vendor, pItem.VendorID, null);
                                                PluginData.AllowMultipleInstances = pItem.AllowMultipleInstances;
                                                PluginData.ProductCode = pItem.ProductCode;

                                                plgin = host;
                                                plgin.PluginDefinition = PluginData;
                                                plgin.h_mainComponent = pHost.MainParent;
                                                ((IPluginAssembly)Activator.CreateInstance(f)).Execute(plgin);
                                            }
                                            if (f.GetInterface(typeof(AldaVio.Plugin.IPluginSpecialization).FullName) != null)
                                            {
                                                // The Specialization and MenuIcon branches look up
                                                // the assembly that contains VPlugin and build the
                                                // host only when it is found.
                                                Assembly objAssembly = Assembly.GetAssembly(typeof(AldaVio.Plugin.VPlugin));
                                                if (objAssembly != null)
                                                {
                                                    // As in the first branch, the host is created from
                                                    // the plugin's type and Execute runs on a separate
                                                    // new instance.
                                                    AldaVio.Plugin.VPlugin host = (AldaVio.Plugin.VPlugin)result.CreateInstance(f.FullName);
                                                    VdEnvironment firstEnv = (VdEnvironment)pHost.MainParent.Environment;
                                                    host.LocalDb = new PluginLocalDb(pHost, new PluginApplication(pHost), uniqueKey, firstEnv, pHost.MainParent);
                                                    host.GetParentWindow = new NativeWindow();
                                                    PluginData = new VectorDraw.Generics.PluginDefinition(pItem.PluginID, pItem.Description, pItem.Path, pItem.Vendor, pItem.VendorID, null);
                                                    PluginData.AllowMultipleInstances = pItem.AllowMultipleInstances;
                                                    PluginData.ProductCode = pItem.ProductCode;
                                                    plgin = host;
                                                    plgin.PluginDefinition = PluginData;
                                                    plgin.h_mainComponent = pHost.MainParent;
                                                    ((IPluginSpecialization)Activator.CreateInstance(f)).Execute(plgin);
                                                }
                                            }
                                            if (f.GetInterface(typeof(AldaVio.Plugin.IPluginMenuIcon).FullName) != null)
                                            {
                                                Assembly objAssembly = Assembly.GetAssembly(typeof(AldaVio.Plugin.VPlugin));
                                                if (objAssembly != null)
                                                {
                                                    AldaVio.Plugin.VPlugin host = (AldaVio.Plugin.VPlugin)result.CreateInstance(f.FullName);
                                                    VdEnvironment firstEnv = (VdEnvironment)pHost.MainParent.Environment;
                                                    host.LocalDb = new PluginLocalDb(pHost, new PluginApplication(pHost), uniqueKey, firstEnv, pHost.MainParent);
                                                    host.GetParentWindow = new NativeWindow();
                                                    PluginData = new VectorDraw.Generics.PluginDefinition(pItem.PluginID, pItem.Description, pItem.Path, pItem.Vendor, pItem.VendorID, null);
                                                    PluginData.AllowMultipleInstances = pItem.AllowMultipleInstances;
                                                    PluginData.ProductCode = pItem.ProductCode;
                                                    plgin = host;
                                                    plgin.PluginDefinition = PluginData;
                                                    plgin.h_mainComponent = pHost.MainParent;

                                                    ((IPluginMenuIcon)Activator.CreateInstance(f)).Execute(plgin);
                                                }
                                            }
                                        }
                                    }
                                    // One pass over the types counts as done; leaving here skips
                                    // the remaining attempts.
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    // Example: LoadFrom failing on attempt i = 3 with loaded still
                                    // false sleeps 100 ms and tries again at i = 4. An error
                                    // raised after GetTypes succeeded is reported at once.
                                    if (loaded || i == 49)
                                    {
                                        Misc.AppendErrorLog(ex);
                                        MessageBox.Show(string.Format(StringTable.PluginExeptionMessage, ex.Message, ex.Source), StringTable.PluginExecutionEeception, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    }
                                    System.Threading.Thread.Sleep(100);
                                    continue;
                                }
                            }
                            // Runs after the retry loop however it ended: the cursor is restored,
                            // files are re-associated and remoting is registered again.
                            pHost.MainParent.Environment.CommandLine.Cursor = remCursor;
                            FileAssociation.Associate();
                            RemotingSetup.RegisterMe(pHost.MainParent);
                        }
                    }
                    else
                    {
                        // Empty Path: the same retrying load is applied to FullPath, and no COM
                        // lookup or version check is made.
                        VPlugin plgin = null;
                        VectorDraw.Generics.PluginDefinition PluginData = null;
                        for (int i = 0; i < 50; i++)
                        {
                            bool loaded = false;
                            try
                            {
                                // Loads from FullPath, though the plugin definition built below
                                // still records pItem.Path.
                                Assembly result = Assembly.LoadFrom(pItem.FullPath);
                                Type[] types = result.GetTypes();
                                loaded = true;
                                if (types != null)
                                {
                                    foreach (Type f in types)
                                    {
                                        if (f.GetInterface(typeof(AldaVio.Plugin.IPluginAssembly).FullName) != null)
                                        {
                                            AldaVio.Plugin.VPlugin host = (AldaVio.Plugin.VPlugin)result.CreateInstance(f.FullName);


                                            VdEnvironment firstEnv = (VdEnvironment)pHost.MainParent.Environment;

                                            host.LocalDb = new PluginLocalDb(pHost, new PluginApplication(pHost), uniqueKey, firstEnv, pHost.MainParent);
                                            host.GetParentWindow = new System.Windows.Forms.NativeWindow();

                                            plgin = host;
                                            PluginData = new VectorDraw.Generics.PluginDefinition(pItem.PluginID, pItem.Description, pItem.Path, pItem.Vendor, pItem.VendorID, null);
                                            PluginData.AllowMultipleInstances = pItem.AllowMultipleInstances;
                                            PluginData.ProductCode = pItem.ProductCode;

                                            plgin.PluginDefinition = PluginData;

                                            plgin.h_mainComponent = pHost.MainParent;

                                            ((IPluginAssembly)Activator.CreateInstance(f)).Execute(plgin);
                                        }
                                        if (f.GetInterface(typeof(AldaVio.Plugin.IPluginSpecialization).FullName) != null)
                                        {
                                            Assembly objAssembly = Assembly.GetAssembly(typeof(AldaVio.Plugin.VPlugin));
                                            if (objAssembly != null)
                                            {


                                                AldaVio.Plugin.VPlugin host = (AldaVio.Plugin.VPlugin)result.CreateInstance(f.FullName);

                                                VdEnvironment firstEnv = (VdEnvironment)pHost.MainParent.Environment;
                                                host.LocalDb = new PluginLocalDb(pHost, new PluginApplication(pHost), uniqueKey, firstEnv, pHost.MainParent);
                                                host.GetParentWindow = new NativeWindow();


                                                PluginData = new VectorDraw.Generics.PluginDefinition(pItem.PluginID, pItem.Description, pItem.Path, pItem.Vendor, pItem.VendorID, null);
                                                PluginData.AllowMultipleInstances = pItem.AllowMultipleInstances;
                                                PluginData.ProductCode = pItem.ProductCode;
                                                plgin = host;
                                                plgin.PluginDefinition = PluginData;
                                                plgin.h_mainComponent = pHost.MainParent;


                                                ((IPluginSpecialization)Activator.CreateInstance(f)).Execute(plgin);
                                            }

                                        }

                                        if (f.GetInterface(typeof(AldaVio.Plugin.IPluginMenuIcon).FullName) != null)
                                        {
                                            Assembly objAssembly = Assembly.GetAssembly(typeof(AldaVio.Plugin.VPlugin));
                                            if (objAssembly != null)
                                            {
                                                AldaVio.Plugin.VPlugin host = (AldaVio.Plugin.VPlugin)result.CreateInstance(f.FullName);

                                                VdEnvironment firstEnv = (VdEnvironment)pHost.MainParent.Environment;
                                                host.LocalDb = new PluginLocalDb(pHost, new PluginApplication(pHost), uniqueKey, firstEnv, pHost.MainParent);
                                                host.GetParentWindow = new NativeWindow();

                                                PluginData = new VectorDraw.Generics.PluginDefinition(pItem.PluginID, pItem.Description, pItem.Path, pItem.Vendor, pItem.VendorID, null);
                                                PluginData.AllowMultipleInstances = pItem.AllowMultipleInstances;
                                                PluginData.ProductCode = pItem.ProductCode;
                                                plgin = host;
                                                plgin.PluginDefinition = PluginData;
                                                plgin.h_mainComponent = pHost.MainParent;

                                                ((IPluginMenuIcon)Activator.CreateInstance(f)).Execute(plgin);
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                            catch (Exception ex)
                            {
                                // Same retry rule as the loop above: load failures are retried up
                                // to the 50th attempt, and later failures are reported at once.
                                if (loaded || i == 49)
                                {
                                    Misc.AppendErrorLog(ex);
                                    MessageBox.Show(string.Format(StringTable.PluginExeptionMessage, ex.Message, ex.Source), StringTable.PluginExecutionEeception, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                                System.Threading.Thread.Sleep(100);
                                continue;
                            }
                        }
                        // Restored after the loop however it ended, as in the Path branch.
                        pHost.MainParent.Environment.CommandLine.Cursor = remCursor;
                        FileAssociation.Associate();
                        RemotingSetup.RegisterMe(pHost.MainParent);
                    }
                }
                else
                {
                    // Status other than "Ok": nothing is executed, and the entry state is
                    // restored.
                    pHost.MainParent.Environment.CommandLine.Cursor = remCursor;
                    FileAssociation.Associate();
                    RemotingSetup.RegisterMe(pHost.MainParent);
                }
            }
            catch (Exception ex)
            {
                // The error is always logged. The cursor and remoting registration are restored
                // only if remCursor was already captured, so a failure before that point leaves
                // them as they were.
                Misc.AppendErrorLog(ex);
                if (remCursor != null)
                {
                    pHost.MainParent.Environment.CommandLine.Cursor = remCursor;
                    RemotingSetup.RegisterMe(pHost.MainParent);
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from the application's configured plugin folders, the same way the
        /// rescan button does.
        /// </summary>
        private void BuildPluginScanList()
        {
            BuildPluginList(m_pluginManager.MainParent.Environment.Application.PluginFolders);
        }

        /// <summary>
        /// Shows a wait dialog, re-imports plugins from the given folders, filters to PluginLevel =
        /// 0 and selects all grid rows.
        /// </summary>
        private void BuildPluginList(string[] path)
        {
            // The wait dialog shows the updating-list text with the plugin-list caption.
            DevExpress.Utils.WaitDialogForm waitForm = new DevExpress.Utils.WaitDialogForm(StringTable.UpdatingPluginListWait, StringTable.PluginList);
            try
            {
                waitForm.Show();
                // The data source is refilled from every folder in path; a failure here skips the
                // filter and selection steps.
                PluginsDataSource.ImportFile(path);
                PluginsDataSource.Datatable1StoreBindingSource.Filter = "PluginLevel = 0";
                PluginsDataSource.GridSelectAllRows(this.viewPlugins);
                // Close is reached on success, in the catch and again in finally, so the dialog is
                // closed whichever way the try block ends.
                waitForm.Close();
            }
            catch
            {
                waitForm.Close();
            }
            finally
            {
                waitForm.Close();
            }
        }

        /// <summary>
        /// Lets the user pick a DLL. An already registered file gets a warning; otherwise a
        /// REGISTER command is posted to the main form instead of registering the file here.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgOpenPlugin = new OpenFileDialog();

            // The dialog starts in the folder stored under the "startUpFolder" setting.
            dlgOpenPlugin.InitialDirectory = VdEnvironment.GetIntializeValue("startUpFolder").ToString();

            dlgOpenPlugin.Filter = "Dll|*.dll";
            dlgOpenPlugin.Title = "Select Plugin";
            if (dlgOpenPlugin.ShowDialog(this) == DialogResult.OK)
            {
                // Registration is checked by file path before any command is sent.
                if (VectorDraw.Generics.Category.IsPluginRegistered(dlgOpenPlugin.FileName))
                {
                    MessageBox.Show(StringTable.PluginAlreadyRegistered, StringTable.PluginList, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                System.Diagnostics.FileVersionInfo fileVersions = System.Diagnostics.FileVersionInfo.GetVersionInfo(dlgOpenPlugin.FileName);
                // Command built from the file's version-info product name and path; for example
                // product "Foo" at "C:\p\a.dll" gives "REGISTER Foo;C:\p\a.dll".
                string command = "REGISTER " + fileVersions.ProductName + ";" + dlgOpenPlugin.FileName ;
                // BeginInvoke runs the message action on the main form's thread asynchronously, so
                // this handler returns before registration finishes.
                m_pluginManager.MainParent.MainForm.BeginInvoke((VectorDraw.Actions.VdAction)m_pluginManager.MainParent.Actions["VectorDraw3000.addMsg"], command);
            }
        }

        /// <summary>
        /// Returns the index in pList, not the row handle, of the first handle whose FullPath cell
        /// equals value, or -1 for a null or empty list or no match.
        /// </summary>
        private int LocatePlugin(string value, int[] pList)
        {
            if (pList == null || pList.Length == 0)
            {
                return -1 ;
            }
            for (int i = 0; i < pList.Length; i++)
            {
                // Entries equal to 0 are skipped, so a row handle of 0 is never compared.
                if (pList[i] != 0)
                {
                    string v = Convert.ToString(this.viewPlugins.GetRowCellValue(pList[i], this.colPluginFullPath));
                    // The comparison is exact and case-sensitive; a null value throws here.
                    if (value.Equals(v))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Fills the grid when the form loads; exceptions are swallowed, so the form still opens
        /// with an empty list.
        /// </summary>
        private void PluginManager_Load(object sender, EventArgs e)
        {
            try
            {
                BuildPluginList(m_pluginManager.MainParent.Environment.Application.PluginFolders);
            }
            catch
            { }
        }

        /// <summary>
        /// Shows the About information of the focused plugin, but only for plugins that have an
        /// entry in VPlugin.PluginGuiMap under their ID.
        /// </summary>
        private void btnAboutPlugin_Click(object sender, EventArgs e)
        {
            try
            {
                // With no focused data row there is nothing to describe.
                if (viewPlugins.GetFocusedDataRow() == null)
                {
                    return;
                }
                string str = Convert.ToString(viewPlugins.GetFocusedRowCellValue(colPluginID));

                if (VPlugin.PluginGuiMap.ContainsKey(str))
                {
                    VPlugin plugin = VPlugin.PluginGuiMap[str];
                    // The plugin's About handler is given its ParentPlugin; any exception is
                    // logged rather than shown.
                    plugin.OnAboutPlugin(plugin.ParentPlugin);
                }
            }
            catch (System.Exception Ex)
            {
                Misc.AppendErrorLog(Ex);
            }
        }

        /// <summary>
        /// After the user confirms, the focused plugin is removed by one of two routes, and the
        /// plugin folders are re-imported.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(StringTable.DeletePluginMessage, StringTable.PluginList, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                string str = Convert.ToString(this.viewPlugins.GetFocusedRowCellValue(this.colPluginID));
                // Whether the focused row's full path is registered decides between the two
                // removal routes.
                if (VectorDraw.Generics.Category.IsPluginRegistered(Convert.ToString(this.viewPlugins.GetFocusedRowCellValue(this.colPluginFullPath))))
                {
                    // Registered plugins are removed through an action fired on the plugin with a
                    // newline followed by "_Unregister <ID>;", for example "_Unregister P1;".
                    m_pluginManager.MainParent.Actions["VectorDraw.FireActionOnPlugIn"].DoAction(Environment.NewLine + "_Unregister " + str + ';');
                }
                else
                {
                    // Other plugins are unregistered by full path and their stored settings
                    // deleted, both under the "AldaVio" name.
                    VectorDraw.Generics.AldaVio.UnRegisterPlugin(Convert.ToString(this.viewPlugins.GetFocusedRowCellValue(this.colPluginFullPath)), "AldaVio");
                    NorviLix.PluginsDataSource.Datatable1TableAdapter.DeletePluginDataSettings(Convert.ToString(this.viewPlugins.GetFocusedRowCellValue(this.colPluginFullPath)) , "AldaVio");
                }
                // Re-imports without reapplying the PluginLevel filter or selecting rows, unlike
                // BuildPluginList.
                PluginsDataSource.ImportFile(m_pluginManager.MainParent.Environment.Application.PluginFolders);
            }
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            // GetDataRow gives null when the focused handle has no data row, and then nothing
            // runs.
            PluginDataSource.Datatable1Row pItem = (PluginDataSource.Datatable1Row)  this.viewPlugins.GetDataRow(this.viewPlugins.FocusedRowHandle);
            if (pItem != null)
            {
                Execute((IPluginManager)m_pluginManager, pItem );
            }
        }

        /// <summary>
        /// Re-imports the configured plugin folders under the wait dialog.
        /// </summary>
        private void btnRescan_Click(object sender, EventArgs e)
        {
            this.BuildPluginList(this.m_pluginManager.MainParent.Environment.Application.PluginFolders);
        }

        private void viewPlugins_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking behaves exactly like the Load Plugin button.
            this.btnExecute_Click(this.btnExecute, null);
        }

        /// <summary>
        /// Focusing a row runs its plugin unless its PluginManagement cell reads "1".
        /// </summary>
        private void viewPlugins_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Focus is moved to the auto-filter row after each run. That move raises this event
            // again, and this check stops it from running a second plugin.
            if (this.viewPlugins.FocusedRowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
            {
                if (Convert.ToString(this.viewPlugins.GetRowCellValue(this.viewPlugins.FocusedRowHandle, this.colPluginManagement)) != "1")
                {
                    Execute((IPluginManager)this.m_pluginManager, (PluginDataSource.Datatable1Row)this.viewPlugins.GetDataRow(this.viewPlugins.FocusedRowHandle));
                    this.viewPlugins.FocusedRowHandle = DevExpress.XtraGrid.GridControl.AutoFilterRowHandle;
                }
            }
        }

        /// <summary>
        /// The form is built first and the host stored afterwards; the Load handler needs the host,
        /// and it fires only once the form is shown.
        /// </summary>
        public PluginManager(IPluginManager pHost)
        {
            this.InitializeComponent ();
            this.m_pluginManager = pHost;
        }

        /// <summary>
        /// Creates the grid with its sixteen columns bound to data-source fields, the four buttons
        /// and the layout that holds them. It also hooks the click handlers, the grid's focused-row
        /// handler and the form's Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdPlugins = new DevExpress.XtraGrid.GridControl();
            this.viewPlugins = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colManagementLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPluginName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPluginID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPluginVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPluginStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPluginFullPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.colPluginDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPluginPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.colBasePath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnExecute = new DevExpress.XtraEditors.SimpleButton();
            this.btnRescan = new DevExpress.XtraEditors.SimpleButton();
            this.colPluginVendor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPluginVendorID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPluginCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPluginIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAboutPlugin = new DevExpress.XtraEditors.SimpleButton();
            this.colAllowMultipleInstances = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPluginManagement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.grpObjectProperties = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.PluginsDataSource = new global::NorviLix.PluginsDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdPlugins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPlugins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpObjectProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            base.SuspendLayout();
            this.grdPlugins.DataSource = this.PluginsDataSource.Datatable1StoreBindingSource;
            this.grdPlugins.Location = new System.Drawing.Point(12, 12);
            this.grdPlugins.MainView = this.viewPlugins;
            this.grdPlugins.Name = "grdPlugins";
            this.grdPlugins.Size = new System.Drawing.Size(841, 543);
            this.grdPlugins.TabIndex = 8;
            this.grdPlugins.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.viewPlugins });
            this.viewPlugins.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colManagementLevel, this.colPluginName, this.colPluginID, this.colPluginVersion, this.colPluginStatus, this.colPluginFullPath, this.colPluginDesc, this.colPluginPath, this.colBasePath, this.colPluginVendor, this.colPluginVendorID, this.colPluginCategory, this.colPluginIcon, this.colAllowMultipleInstances, this.colProductCode, this.colPluginManagement });
            this.viewPlugins.GridControl = this.grdPlugins;
            this.viewPlugins.Name = "viewPlugins";
            this.viewPlugins.OptionsCustomization.AllowFilter = false;
            this.viewPlugins.OptionsCustomization.AllowGroup = false;
            this.viewPlugins.OptionsCustomization.AllowQuickHideColumns = false;
            this.viewPlugins.OptionsView.ShowGroupPanel = false;
            this.viewPlugins.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewPlugins_FocusedRowChanged);
            this.colManagementLevel.FieldName = "PluginManagement";
            this.colManagementLevel.Name = "colManagementLevel";
            this.colPluginName.Caption = "Name";
            this.colPluginName.FieldName = "PluginName";
            this.colPluginName.Name = "colPluginName";
            this.colPluginName.OptionsColumn.ReadOnly = true;
            this.colPluginName.VisibleIndex = 1;
            this.colPluginID.Caption = "ID";
            this.colPluginID.FieldName = "PluginID";
            this.colPluginID.Name = "colPluginID";
            this.colPluginID.OptionsColumn.ReadOnly = true;
            this.colPluginVersion.Caption = "Version";
            this.colPluginVersion.FieldName = "PluginVersion";
            this.colPluginVersion.Name = "colPluginVersion";
            this.colPluginVersion.OptionsColumn.ReadOnly = true;
            this.colPluginVersion.Visible = true;
            this.colPluginVersion.VisibleIndex = 2;
            this.colPluginVersion.Width = 106;
            this.colPluginStatus.Caption = "Status";
            this.colPluginStatus.Name = "colPluginStatus";
            this.colPluginStatus.OptionsColumn.ReadOnly = true;
            this.colPluginStatus.Visible = true;
            this.colPluginStatus.VisibleIndex = 3;
            this.colPluginFullPath.Caption = "Path";
            this.colPluginFullPath.FieldName = "FullPath";
            this.colPluginFullPath.Name = "colPluginFullPath";
            this.colPluginFullPath.OptionsColumn.ReadOnly = true;
            this.colPluginFullPath.Visible = true;
            this.colPluginFullPath.VisibleIndex = 5;
            this.btnAdd.Location = new System.Drawing.Point(659, 144);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(152, 72);
            this.btnAdd.StyleController = this.layoutControl1;
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = "Register Plugin";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.colPluginDesc.Caption = "Description";
            this.colPluginDesc.FieldName = "Description";
            this.colPluginDesc.Name = "colPluginDesc";
            this.colPluginDesc.OptionsColumn.ReadOnly = true;
            this.colPluginPath.Caption = "Source";
            this.colPluginPath.FieldName = "Path";
            this.colPluginPath.Name = "colPluginPath";
            this.colPluginPath.OptionsColumn.ReadOnly = true;
            this.layoutControlItem3.Control = this.btnAdd;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(162, 32);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.btnRemove.Location = new System.Drawing.Point(659, 367);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(152, 23);
            this.btnRemove.StyleController = this.layoutControl1;
            this.btnRemove.TabIndex = 9;
            this.btnRemove.Text = "Remove Plugin";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.colBasePath.Caption = "BasePath";
            this.colBasePath.FieldName = "BasePath";
            this.colBasePath.Name = "colBasePath";
            this.colBasePath.OptionsColumn.ReadOnly = true;
            this.btnExecute.Location = new System.Drawing.Point(659, 94);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(152, 23);
            this.btnExecute.StyleController = this.layoutControl1;
            this.btnExecute.TabIndex = 10;
            this.btnExecute.Text = "Load Plugin";
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            this.btnRescan.Location = new System.Drawing.Point(659, 422);
            this.btnRescan.Name = "btnRescan";
            this.btnRescan.Size = new System.Drawing.Size(152, 34);
            this.btnRescan.StyleController = this.layoutControl1;
            this.btnRescan.TabIndex = 11;
            this.btnRescan.Text = "Rescan Plugin Folders";
            this.btnRescan.Click += new System.EventHandler(this.btnRescan_Click);
            this.colPluginVendor.Caption = "Vendor";
            this.colPluginVendor.FieldName = "PluginVendor";
            this.colPluginVendor.Name = "colPluginVendor";
            this.colPluginVendor.Visible = true;
            this.colPluginVendor.VisibleIndex = 4;
            this.colPluginVendor.Width = 105;
            this.colPluginVendorID.Caption = "VenderID";
            this.colPluginVendorID.Name = "colPluginVendorID";
            this.colPluginCategory.Caption = "Category";
            this.colPluginCategory.FieldName = "Category";
            this.colPluginCategory.Name = "colPluginCategory";
            this.colPluginCategory.Visible = true;
            this.colPluginCategory.VisibleIndex = 6;
            this.colPluginIcon.Caption = "Icon";
            this.colPluginIcon.FieldName = "MenuIconDirectory";
            this.colPluginIcon.Name = "colPluginIcon";
            this.colPluginIcon.Visible = true;
            this.colPluginIcon.VisibleIndex = 7;
            this.btnAboutPlugin.Location = new System.Drawing.Point(659, 120);
            this.btnAboutPlugin.Name = "btnAboutPlugin";
            this.btnAboutPlugin.Size = new System.Drawing.Size(152, 22);
            this.btnAboutPlugin.StyleController = this.layoutControl1;
            this.btnAboutPlugin.TabIndex = 12;
            this.btnAboutPlugin.Text = "About Plugin";
            this.btnAboutPlugin.Click += new System.EventHandler(this.btnAboutPlugin_Click);
            this.colAllowMultipleInstances.Caption = "gridColumn1";
            this.colAllowMultipleInstances.FieldName = "AllowMultipleInstances";
            this.colAllowMultipleInstances.Name = "colAllowMultipleInstances";
            this.colProductCode.Caption = "ProductCode";
            this.colProductCode.FieldName = "ProductCode";
            this.colProductCode.Name = "colProductCode";
            this.colPluginManagement.FieldName = "PluginManagement";
            this.colPluginManagement.Name = "colPluginManagement";
            this.layoutControl1.Controls.Add(this.btnAboutPlugin);
            this.layoutControl1.Controls.Add(this.btnExecute);
            this.layoutControl1.Controls.Add(this.btnAdd);
            this.layoutControl1.Controls.Add(this.btnRemove);
            this.layoutControl1.Controls.Add(this.grdPlugins);
            this.layoutControl1.Controls.Add(this.btnRescan);
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem4 });
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(841, 543);
            this.layoutControl1.TabIndex = 13;
            this.layoutControl1.Text = "layoutControl1";
            this.Root.CustomizationFormText = "Root";
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.grpObjectProperties });
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(841, 543);
            this.grpObjectProperties.CustomizationFormText = "layoutControlGroup1";
            this.grpObjectProperties.GroupBordersVisible = false;
            this.grpObjectProperties.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem4, this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem3 });
            this.grpObjectProperties.Location = new System.Drawing.Point(647, 0);
            this.grpObjectProperties.Name = "grpObjectProperties";
            this.grpObjectProperties.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.grpObjectProperties.Size = new System.Drawing.Size(162, 228);
            this.grpObjectProperties.Text = "grpObjectProperties";
            this.layoutControlItem4.Control = this.btnExecute;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 82);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(162, 26);
            this.layoutControlItem4.Text = "layoutControlItem7";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem1.Control = this.btnRemove;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 188);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(162, 27);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem2.Control = this.btnAboutPlugin;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 108);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(162, 26);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            this.PluginsDataSource.DataSetName = "PluginsDataSource";
            this.PluginsDataSource.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 543);
            base.Controls.Add(this.layoutControl1);
            this.Name = "PluginManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manage Plugins";
            base.Load += new System.EventHandler(this.PluginManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdPlugins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPlugins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpObjectProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
