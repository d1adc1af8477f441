using System;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using AldaVio.Translation;
using StringProtection;

namespace AldaVio.Tests
{
    /// <summary>
    /// The main program's start behind its licence check, step by step as Program.Run takes it:
    /// the main thread under the name the start gives it, the common folder (with what the
    /// installation puts there), the translation database, the user settings, the provider
    /// factory, then the workspace. One workspace serves the tests that need it (the program has
    /// one); the tests work with its windows on that main thread.
    /// </summary>
    public static class WorkspaceStart
    {
        static Workspace workspace;
        static Control mainThread;

        /// <summary>
        /// The first exception a window's handler threw on the main thread (null: none).
        /// </summary>
        public static Exception WindowError;

        /// <summary>What the modal windows the start showed said (closed as a user closes them).</summary>
        public static readonly System.Collections.Generic.List<string> StartMessages = new System.Collections.Generic.List<string>();

        public static string CommonFolder
        {
            get { return ApplicationPaths.GetCommonAldaVioFolderPath(AldaVioVersionNumber.NorviLix); }
        }

        /// <summary>
        /// Runs the call on the program's main thread (a message loop of its own) and hands back
        /// its result or its exception.
        /// </summary>
        public static T OnMainThread<T>(Func<T> call)
        {
            if (mainThread == null)
            {
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    mainThread = new Control();
                    mainThread.CreateControl();
                    ready.Set();
                    Application.ThreadException += (s, e) => { if (WindowError == null) WindowError = e.Exception; };
                    Application.Run();
                });
                thread.Name = StringTable.Get(626498);
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
            // What earlier tests' windows left (their fonts) is finalized while the main thread waits: libgdiplus
            // corrupted its heap now and then when the finalizer thread deleted fonts while the main thread drew
            // (README: the test command's nursery size).
            mainThread.Invoke((Action)(() => { GC.Collect(); GC.WaitForPendingFinalizers(); }));
            return (T)mainThread.Invoke(call);
        }

        public static void OnMainThread(Action call)
        {
            OnMainThread<object>(() => { call(); return null; });
        }

        /// <summary>
        /// The workspace, made on the calling thread (the main-window tests call it on the main thread).
        /// </summary>
        public static Workspace Get()
        {
            if (workspace != null)
                return workspace;
            // What the installation puts in the common folder: the translation database under
            // the name the start opens.
            string translationPath = Path.Combine(CommonFolder, StringTable.Get(628158));
            // The CI machine keeps the common and user folders between runs: what an earlier run left there (the
            // setup wizard completed, settings changed, the user folder the start fills only when it is missing)
            // goes, so the start is a new installation's.
            DateTime started = System.Diagnostics.Process.GetCurrentProcess().StartTime;
            // (The common folder's path begins with two slashes, which Mono's file listing takes for a network share.)
            string common = "/" + AldaVio.CommonPaths.Paths.GetAppDataDir().TrimStart('/');
            foreach (string folder in new[] { common, "/" + AldaVio.CommonPaths.Paths.GetUserDataDir().TrimStart('/') })
                if (Directory.Exists(folder))
                {
                    foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                        if (file != Path.GetFullPath(translationPath) && File.GetLastWriteTime(file) < started)
                            File.Delete(file);
                    foreach (string dir in Directory.GetDirectories(folder, "*", SearchOption.AllDirectories).Concat(new[] { folder }).OrderByDescending(d => d.Length))
                        if (dir != common && !Directory.EnumerateFileSystemEntries(dir).Any())
                            Directory.Delete(dir);
                }
            Directory.CreateDirectory(CommonFolder);
            if (!File.Exists(translationPath))
                File.Copy(GlobalDalTests.RepoFile("020_AldaVio", "Support", "Database", "Languages.vdb3"), translationPath);
            xlate.Initialize(translationPath);
            // A support path file left by an earlier run names that run's folders and lacks rows the start writes
            // now: the start writes its own.
            File.Delete(AldaVio.CommonPaths.Paths.GetSupportPathFilePath());
            if (!SettingsUtilities.CreatePathsAndFilesIfNotFound() || !SettingsUtilities.CreateSupportPathsFile())
                throw new InvalidOperationException("the user settings could not be made");
            EntitySpaces.Interfaces.esProviderFactory.Factory = new EntitySpaces.Loader.esDataProviderFactory();
            workspace = new Workspace(new string[0]);
            return workspace;
        }

        /// <summary>
        /// The type names of the windows the start opened: its modal questions (closed as a user closes them), then
        /// the main window's children.
        /// </summary>
        public static readonly System.Collections.Generic.List<string> StartWindows = new System.Collections.Generic.List<string>();

        /// <summary>
        /// The main window shown as the start shows it (on the main thread), the start's modal questions closed.
        /// </summary>
        public static frmMain ShownMainWindow()
        {
            frmMain main = (frmMain)Get().MainForm;
            if (!main.Visible)
            {
                // The program starts in a folder of its own (the explorer lists the drawings it finds there).
                string start = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "aldavio_start_" + System.Guid.NewGuid().ToString("N"));
                System.IO.Directory.CreateDirectory(start);
                System.IO.Directory.SetCurrentDirectory(start);
                // The start's modal questions (no project open, setup not run yet) are closed as a
                // user would close them.
                System.Windows.Forms.Timer dismiss = new System.Windows.Forms.Timer { Interval = 200 };
                dismiss.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f.Modal && f != main)
                        {
                            StartMessages.Add(FormFields.Said(f));
                            StartWindows.Add(f.GetType().Name);
                            f.Close();
                        }
                };
                dismiss.Start();
                main.Show();
                Application.DoEvents();
                dismiss.Stop();
                StartWindows.AddRange(main.MdiChildren.Select(f => f.GetType().Name));
                // The edition's nag window comes up every few commands (the permission gate counts them):
                // closed as a user closes it, whenever it shows.
                System.Windows.Forms.Timer nag = new System.Windows.Forms.Timer { Interval = 200 };
                nag.Tick += (s, e) =>
                {
                    foreach (frmNag f in Application.OpenForms.OfType<frmNag>().ToArray())
                        f.Close();
                };
                nag.Start();
            }
            Application.DoEvents();
            Assert.True(WindowError == null, "" + WindowError);
            return main;
        }
    }

    /// <summary>
    /// A form's parts as the tests reach them: a field by name (its own or a base class's), every
    /// control under a control, the first control of a type.
    /// </summary>
    internal static class FormFields
    {
        internal static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                System.Reflection.FieldInfo f = t.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>What a window says: a message box its message, another window its title.</summary>
        internal static string Said(Form f)
        {
            System.Reflection.FieldInfo message = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return message != null ? (string)message.GetValue(f) : f.Text;
        }

        internal static Control[] All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToArray(); }

        internal static T Find<T>(Control c) where T : Control
        {
            if (c is T) return (T)c;
            return c.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(x => x != null);
        }
    }
}
