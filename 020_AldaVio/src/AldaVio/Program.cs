/*
 * Starts the desktop application. Main validates the license and hooks assembly resolution and a
 * crash message box, then hands off to Run. Run checks prerequisites in a fixed order: string
 * table, exception-log folder, writability of the common folder, translations, then settings
 * files. It returns after showing a message on the first failure. Once every check passes it
 * builds a Workspace and stores it in the static field that the assembly resolver and the power
 * and session handlers read, then runs the workspace's main form until it closes. Log writes
 * diagnostic traces only when the command line carries a particular switch.
 */
namespace AldaVio {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Threading;
    using Microsoft.Win32;

    /// <summary>
    /// The LicenseProvider attribute names the provider that LicenseManager.Validate consults in
    /// Main for this type.
    /// </summary>
    [LicenseProvider(typeof(Licensing.AppLicenseProvider))]
    static class Program {
    
    /// <summary>
    /// Written once in Run just before the main form starts and never cleared, so readers see
    /// either null or the one workspace for the process.
    /// </summary>
    static AldaVio.Workspace workspace;
    
    /// <summary>
    /// A static constructor runs before any static member is touched, so Bootstrap.Initialize
    /// completes before Main's first line.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    static Program () {
        RuntimeProtection.Bootstrap.Initialize ();
    }
    
    public static AldaVio.Workspace CurrentWorkspace {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        get { return workspace; }
    }
    
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    [STAThread]
    static void Main (string[] args)
    {
        // LicenseManager.Validate throws LicenseException when the provider grants no license,
        // which ends startup before any handler is hooked.
        LicenseManager.Validate (typeof(Program));
        
        AppDomain currentDomain = AppDomain.CurrentDomain;
        // Hooked before Run so that assemblies requested while the workspace loads or the UI runs
        // can be served from the workspace's own table.
        AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler (CurrentDomain_AssemblyResolve);
        // Covers all of Run up to the point where the handler is removed again before
        // Application.Run.
        currentDomain.UnhandledException += new UnhandledExceptionEventHandler (CurrentDomain_UnhandledException);
        Log (StringProtection.StringTable.Get (626378));
        Run (args);
    }
    
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    static System.Reflection.Assembly CurrentDomain_AssemblyResolve (object sender, ResolveEventArgs args) {
        
        // If this runs before the workspace is assigned in Run, appEnviron is null and nothing is
        // resolved.
        AldaVio.Workspace appEnviron = CurrentWorkspace;
        // The resolver serves only what the workspace has already loaded itself; it never loads
        // from disk.
        if (appEnviron == null) return null;
        // The lookup key is the full display name the runtime asks for, so an entry stored under a
        // shorter name or a different version string does not match.
        if (((Hashtable) appEnviron.DynamicallyLoadedAssemblies).ContainsKey(args.Name))
        return ((Hashtable) appEnviron.DynamicallyLoadedAssemblies)[args.Name] as Assembly;
            
        else
        return null;
        
    }
    
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    static void CurrentDomain_UnhandledException (object sender, UnhandledExceptionEventArgs args) {
        Exception e;
        AppDomain appDomain;
        e = (Exception) args.ExceptionObject;
        appDomain = AppDomain.CurrentDomain;
        // The message combines the exception text, its stack trace and the domain description
        // through a format string from the table.
        System.Windows.Forms.MessageBox.Show (string.Format (StringProtection.StringTable.Get (626428), e.Message, e.StackTrace, appDomain.ToString ()));
    }
    
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    static void Run (string [] args) {
        
        LoggingUtilities.ExceptionLogger exlogger;
        string exLogDir;
        string exLogFileName;
        string commonFolder;
        string testFilePath;
        string translationPath;
        TextWriter testWriter;
        bool createdNew;
        LoggingUtilities.TextFileLogger txtlogger;
        LoggingUtilities.WindowLogger winlogger;
        LoggingUtilities.EmailLogger email;
        Mutex threadMutex;
        AppDomain globalDomain;
        AldaVio.Workspace newWorkspace;
        
        // When the integrity check fails, Run returns with no message and no log entry, so the
        // process simply exits.
        if (!StringProtection.StringTable.IsIntact (2540)) return;
        
        Thread.CurrentThread.Name = StringProtection.StringTable.Get (626498);
        Log (StringProtection.StringTable.Get (626528));
        // Registered before any report is built, so every report's filter property list passes
        // through XtraReport_FilterControlProperties.
        DevExpress.XtraReports.UI.XtraReport.FilterControlProperties += new DevExpress.XtraReports.UserDesigner.FilterControlPropertiesEventHandler (XtraReport_FilterControlProperties);
        
        // Skins are registered and form skinning is enabled before the first form is created.
        DevExpress.UserSkins.OfficeSkins.Register ();
        DevExpress.UserSkins.BonusSkins.Register ();
        DevExpress.Skins.SkinManager.EnableFormSkins ();
        
        System.Windows.Forms.Application.EnableVisualStyles ();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault (false);
        
        Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler (SystemEvents_PowerModeChanged);
        
        Microsoft.Win32.SystemEvents.SessionEnding += new Microsoft.Win32.SessionEndingEventHandler (SystemEvents_SessionEnding);
        
        exlogger = new LoggingUtilities.ExceptionLogger();
        // The exception-log folder sits under the per-user application data directory; failure to
        // create it aborts startup.
        exLogDir = Path.Combine (AldaVio.CommonPaths.Paths.GetAppDataDir(), StringProtection.StringTable.Get (626560));
        if (!Directory.Exists (exLogDir)) {
            try {
                Directory.CreateDirectory (exLogDir);
            } catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show (StringProtection.StringTable.Get (626572) + ex.Message);
                return;
            }
        }
        // The file name is formatted from the current year, month and user name, so it changes
        // from month to month and differs per account.
        exLogFileName = string.Format (StringProtection.StringTable.Get (626708), DateTime.Now.Year, DateTime.Now.Month, Environment.UserName);
        
        // The exception logger fans each entry out to the text file, the window logger and email,
        // in the order they are added.
        txtlogger = new LoggingUtilities.TextFileLogger (exLogFileName, exLogDir);
        exlogger.AddLogger (txtlogger);
        winlogger = new LoggingUtilities.WindowLogger (exLogFileName, exLogDir);
        exlogger.AddLogger (winlogger);
        email = new LoggingUtilities.EmailLogger ();
        email.EmailFrom = StringProtection.StringTable.Get (626774);
        email.EmailServer = StringProtection.StringTable.Get (626816);
        email.EmailTo = StringProtection.StringTable.Get (626852);
        email.Credential = new NetworkCredential (StringProtection.StringTable.Get (626894), StringProtection.StringTable.Get (626936));
        exlogger.AddLogger (email);
        
        Log (StringProtection.StringTable.Get (626948));
        // The common folder must already exist; Run only checks for it and never creates it.
        commonFolder = AldaVio.ApplicationPaths.GetCommonAldaVioFolderPath (AldaVio.AldaVioVersionNumber.NorviLix);
        if (!Directory.Exists (commonFolder)) {
            System.Windows.Forms.MessageBox.Show (string.Format (AldaVio.Translation.xlate.TR (StringProtection.StringTable.Get (627014)), AldaVio.ApplicationPaths.GetCommonAldaVioFolderPath (AldaVio.AldaVioVersionNumber.NorviLix)));
            return;
        }
        
        Log (StringProtection.StringTable.Get (627278));
        // Writing a timestamp to a probe file proves the common folder is writable before anything
        // depends on it.
        testFilePath = string.Format (StringProtection.StringTable.Get (627366), AldaVio.ApplicationPaths.GetCommonAldaVioFolderPath (AldaVio.AldaVioVersionNumber.NorviLix));
        testWriter = null;
        try {
            try {
                testWriter = new StreamWriter (testFilePath);
                testWriter.WriteLine (DateTime.Now.ToShortTimeString ());
            } catch (IOException) {
                // IOException and every other exception show different table messages; both close
                // the writer and abort startup.
                if (testWriter != null) testWriter.Close ();
                System.Windows.Forms.MessageBox.Show (string.Format (AldaVio.Translation.xlate.TR (StringProtection.StringTable.Get (627418)), AldaVio.ApplicationPaths.GetCommonAldaVioFolderPath (AldaVio.AldaVioVersionNumber.NorviLix)));
                return;
            } catch {
                if (testWriter != null) testWriter.Close ();
                System.Windows.Forms.MessageBox.Show (string.Format (AldaVio.Translation.xlate.TR (StringProtection.StringTable.Get (627746)), AldaVio.ApplicationPaths.GetCommonAldaVioFolderPath (AldaVio.AldaVioVersionNumber.NorviLix)));
                return;
            }
        } finally {
            // The finally also runs after the returns in the catch blocks, so Close can be reached
            // a second time there.
            if (testWriter != null) testWriter.Close ();
        }
        
        Log (StringProtection.StringTable.Get (628074));
        translationPath = Path.Combine (AldaVio.ApplicationPaths.GetCommonAldaVioFolderPath (AldaVio.AldaVioVersionNumber.NorviLix), StringProtection.StringTable.Get (628158));
        // Translations load from a file under the common folder, after the writability probe has
        // passed.
        AldaVio.Translation.xlate.Initialize (translationPath);
        
        Log (StringProtection.StringTable.Get (628190));
        // User settings paths are checked first, then the application-level support paths file;
        // each failure names the directory of the matching settings file.
        if (!AldaVio.SettingsUtilities.CreatePathsAndFilesIfNotFound ()) {
            System.Windows.Forms.MessageBox.Show (string.Format (AldaVio.Translation.xlate.TR (StringProtection.StringTable.Get (628278)), Path.GetDirectoryName (AldaVio.SettingsUtilities.GetSettingsFilePath (AldaVio.SettingsPaths.User))));
            return;
        }
        if (!AldaVio.SettingsUtilities.CreateSupportPathsFile ()) {
            System.Windows.Forms.MessageBox.Show (string.Format (AldaVio.Translation.xlate.TR (StringProtection.StringTable.Get (628664)), Path.GetDirectoryName (AldaVio.SettingsUtilities.GetSettingsFilePath (AldaVio.SettingsPaths.Application))));
            return;
        }
        
        Log (StringProtection.StringTable.Get (629078));
        // The calling thread requests initial ownership of the named mutex; the outer finally
        // disposes it whatever happens later in Run.
        threadMutex = new Mutex (true, StringProtection.StringTable.Get (629142), out createdNew);
        try {
            
            Log (StringProtection.StringTable.Get (629162));
            EntitySpaces.Interfaces.esProviderFactory.Factory = new EntitySpaces.Loader.esDataProviderFactory();
            Log (StringProtection.StringTable.Get (629218));
            
            // Construction receives the raw command-line arguments.
            newWorkspace = new AldaVio.Workspace (args);
            
            try {
                
                // CurrentWorkspace stays null until this assignment. Both SystemEvents handlers
                // dereference it without a null check, so a power or session event firing before
                // this point throws NullReferenceException.
                workspace = newWorkspace;
                Log (StringProtection.StringTable.Get (629300));
                // The application mode is attached to every exception entry logged from here on.
                exlogger.ExtraInfo = newWorkspace.AppMode.ToString();
                
                EntitySpaces.Interfaces.esProviderFactory.Factory = new EntitySpaces.Loader.esDataProviderFactory();
                DataAccess.DataDirectory.Path = string.Format (StringProtection.StringTable.Get (629356), AldaVio.CommonPaths.Paths.GetAppDataDir());
                
                globalDomain = AppDomain.CurrentDomain;
                // From this point an unhandled exception no longer produces the message box from
                // CurrentDomain_UnhandledException.
                globalDomain.UnhandledException -= new UnhandledExceptionEventHandler (CurrentDomain_UnhandledException);
                
                Log (StringProtection.StringTable.Get (629414));
                // Blocks on the message loop until the main form closes; the handler removals and
                // the dispose below run only after that.
                System.Windows.Forms.Application.Run (newWorkspace.MainForm);
                
                Microsoft.Win32.SystemEvents.PowerModeChanged -= new Microsoft.Win32.PowerModeChangedEventHandler (SystemEvents_PowerModeChanged);
                Microsoft.Win32.SystemEvents.SessionEnding -= new Microsoft.Win32.SessionEndingEventHandler (SystemEvents_SessionEnding);
                
            } finally {if (newWorkspace != null) ((IDisposable) newWorkspace).Dispose();
                
                
            }
        } finally {if (threadMutex != null) ((IDisposable) threadMutex).Dispose();
            
            
        }
    }
    
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    static void SystemEvents_SessionEnding (object s, Microsoft.Win32.SessionEndingEventArgs args) {
        
        // The shutdown reason is logged before anything is closed.
        Log (StringProtection.StringTable.Get (629496) + args.Reason.ToString ());
        if (CurrentWorkspace.EquipmentLibrary != null) {
            
            // A library that has already been disposed is left alone instead of being closed a
            // second time.
            if (CurrentWorkspace.EquipmentLibrary.IsDisposed) {
                
                return;
            }
            CurrentWorkspace.EquipmentLibrary.Close();
        }
    }
    
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    static void SystemEvents_PowerModeChanged (object s, Microsoft.Win32.PowerModeChangedEventArgs args) {
        
        // Reacts to every power mode change, including resume, by closing the equipment library if
        // it is still open.
        Log (string.Concat (StringProtection.StringTable.Get (629572), args.Mode.ToString()));
        if (CurrentWorkspace.EquipmentLibrary == null) {
            
            return;
        }
        if (CurrentWorkspace.EquipmentLibrary.IsDisposed) {
            
            return;
        }
        CurrentWorkspace.EquipmentLibrary.Close();
    }
    
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    static void XtraReport_FilterControlProperties (object s, DevExpress.XtraReports.UserDesigner.FilterControlPropertiesEventArgs args) {
        AldaVio.BlankReport blankReport;
        
        // The null check catches only a null sender; any sender that is not null must be a
        // BlankReport for the cast to succeed.
        blankReport = (AldaVio.BlankReport) s;
        if (blankReport == null) return;
        
        // These three properties are hidden from the filter list in every application mode.
        args.Properties.Remove (StringProtection.StringTable.Get (629650));
        args.Properties.Remove (StringProtection.StringTable.Get (629674));
        args.Properties.Remove (StringProtection.StringTable.Get (629710));
        
        // DEMO and TRIAL hide one extra property, and XLT hides a different one; any other mode
        // keeps both.
        if (blankReport.Workspace.AppMode == AppModes.DEMO || blankReport.Workspace.AppMode == AppModes.TRIAL) {
            
            args.Properties.Remove (StringProtection.StringTable.Get (629736));
        }
        
        if (blankReport.Workspace.AppMode == AppModes.XLT) {
            
            args.Properties.Remove (StringProtection.StringTable.Get (629758));
        }
    }
    
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public static void Log (string message)
    {
        
        // Logging is off unless the process command line contains the table's switch text, so
        // normal runs write nothing.
        if (!Environment.CommandLine.Contains( StringProtection.StringTable.Get (629776))) return;
        
        try
        {
            
            // Creating an event source normally needs elevated rights; when it fails, the outer
            // catch swallows the error and the file write below is skipped as well.
            if (!System.Diagnostics.EventLog.SourceExists( StringProtection.StringTable.Get (629792)))
            System.Diagnostics.EventLog.CreateEventSource( StringProtection.StringTable.Get (629812),  StringProtection.StringTable.Get (629832));
            
            System.Diagnostics.EventLog logt = new System.Diagnostics.EventLog();
            
            
            logt.Source =  StringProtection.StringTable.Get (629858);
            logt.WriteEntry (message);
            
            
            // The log file path is appended directly to the app data directory string with no
            // Path.Combine, so the table entry itself carries any separator.
            string filePath =  AldaVio.CommonPaths.Paths.GetAppDataDir() + StringProtection.StringTable.Get (629878);
            System.IO.StreamWriter sw = System.IO.File.AppendText (filePath);
            
            
            try {
                try {
                    
                    sw.WriteLine (message);
                    
                    
                } catch (Exception) {
                }
            } finally {
                // The writer is closed even when WriteLine fails, and every error in Log is
                // swallowed, so logging never interrupts startup.
                sw.Close ();
            }
        } catch (Exception) {
            }
            }
            
            
        }
}
