/*
 * Drives the program's plug-ins end to end on its main thread. Each test gets the shown main
 * window, then loads plug-ins in one of three ways: at the window's start, through the rescan
 * command, or through PluginIntegration.LoadPlugins on a temporary folder. It then works the
 * plug-in's windows through their fields. Modal dialogs go to Answering, whose UI timer hands each
 * open modal form to a callback while the command that opened it blocks; calls nest when a dialog
 * opens another. Tests that change the edition, the UI culture or the Database support path put
 * them back in finally blocks, and most end by asserting that WorkspaceStart recorded no window
 * error.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VectorDraw.Geometry;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using Xunit;
using static AldaVio.Tests.FormFields;

namespace AldaVio.Tests
{
    /// <summary>
    /// The plug-ins, behind the licence check: the main window's start finds each descriptor
    /// (*.plugin.dll beside the program) and loads the plug-in it names; each command does its work.
    /// </summary>
    public class PluginTests
    {
        /// <summary>
        /// Runs body on the program's main thread: one thread, named as Program.Run names it (the
        /// loader refuses any other), that keeps the windows it creates.
        /// </summary>
        static void OnMainThread(Action body)
        {
            // All work, including the dialogs and timers below, must run inside this call. The
            // Windows Forms timer used by Answering ticks only on the thread whose message loop it
            // belongs to.
            WorkspaceStart.OnMainThread(body);
        }

        /// <summary>
        /// The workspace with its main window shown, as Program.Run leaves it; the start's modal
        /// questions are closed as a user would close them.
        /// </summary>
        static Workspace Started()
        {
            // The window is shown first so that Get returns a workspace whose MainForm, bars, dock
            // panels and project explorer exist; the tests read all of these.
            WorkspaceStart.ShownMainWindow();
            return WorkspaceStart.Get();
        }

        /// <summary>
        /// Used when a command may open a modal dialog whose answer does not matter. Each modal
        /// form the timer sees is closed, which leaves a modal form's DialogResult as Cancel.
        /// </summary>
        static void WithModalsClosed(Action action)
        {
            Answering(f => f.Close(), action);
        }

        /// <summary>
        /// Runs the action while a timer hands each modal dialog it opens to answer; a failed
        /// answer closes the dialog (so nothing waits for ever) and is thrown afterwards.
        /// </summary>
        static void Answering(Action<Form> answer, Action action)
        {
            // Only the first failure is kept; later ones are dropped, so the error rethrown is the
            // earliest.
            Exception failed = null;
            // A Windows Forms timer, not a threading one, so Tick runs on this thread inside
            // whatever message loop is pumping. That includes the modal loop of a ShowDialog that
            // action is blocked in. It looks every 200 ms.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to an array first because answer may close a form and
                // change Application.OpenForms during the loop. A modal form still open at the
                // next tick is handed to answer again. A throwing answer closes its form so the
                // modal loop ends.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Modal)
                        try { answer(f); }
                        catch (Exception ex) { failed = failed ?? ex; f.Close(); }
            };
            // Started before action, so a dialog that action opens at once is already covered.
            timer.Start();
            try
            {
                action();
                // DoEvents processes messages still queued when action returns, before the timer
                // is stopped.
                Application.DoEvents();
            }
            finally
            {
                // Stopped in finally so a throwing action does not leave the timer answering later
                // dialogs. In that case the action's own exception propagates and the stored
                // failure is not thrown.
                timer.Stop();
            }
            // ExceptionDispatchInfo rethrows the answer's exception with its original stack trace,
            // once the action has finished.
            if (failed != null)
                ExceptionDispatchInfo.Capture(failed).Throw();
        }

        static string[] LoadedTypes(Workspace ws)
        {
            // LoadedPlugins is keyed by descriptor (PluginInfo, as the ContainsKey checks below
            // show) and holds plug-in instances as values. The assertions match the values'
            // runtime type names because the plug-in types come from assemblies loaded at run
            // time.
            return ws.LoadedPlugins.Values.Select(p => p.GetType().FullName).ToArray();
        }

        /// <summary>True when a click on the middle of the control reaches it: shown in its window and covered by nothing.</summary>
        static bool OnScreen(Control c)
        {
            // The control's centre in screen coordinates; a 200 by 40 control is tested at its own
            // point (100, 20).
            System.Drawing.Point middle = c.PointToScreen(new System.Drawing.Point(c.Width / 2, c.Height / 2));
            Control at = c.FindForm();
            // Each step descends to the visible child under that point, converted into the current
            // parent's client coordinates, until no child is there. The deepest control hit is the
            // one a click would reach.
            for (Control inner; (inner = at.GetChildAtPoint(at.PointToClient(middle), GetChildAtPointSkip.Invisible)) != null; )
                at = inner;
            // A hit on any control inside c also counts as c being reachable.
            return at == c || c.Contains(at);
        }

        /// <summary>The open window of the given class (the loader loads plug-ins from their own file).</summary>
        static Form OpenWindow(string typeName)
        {
            // Matched by full type name because the type lives in a plug-in assembly loaded at run
            // time. Last takes the latest match in Application.OpenForms and throws when none is
            // open, which fails a test whose command opened no window.
            return Application.OpenForms.Cast<Form>().Last(f => f.GetType().FullName == typeName);
        }

        [Fact]
        public void MainWindowLoadsThePluginsItsEditionPermitsFromTheirDescriptors()
        {
            OnMainThread(() =>
            {
                // Started leaves the plug-ins loaded at the window's start; the rescan below loads
                // them again from the program's folder.
                Workspace ws = Started();

                // The main window's menu command scans the program's folder for descriptors again.
                WithModalsClosed(() => ws.Commands.CommandRouter("ReScanAndReloadAllPlugins"));
                // Type names, not descriptor names, are compared, so a descriptor that loads a
                // different type fails these checks.
                string[] loaded = LoadedTypes(ws);
                Assert.Contains("DWGDiff.MyPlugin", loaded);
                Assert.Contains("AldaVio.AllBlockExtractor.MyPlugin", loaded);
                Assert.Contains("AldaVio.BlockFixer.MyPlugin", loaded);
                Assert.Contains("AldaVio.Search.MyPlugin", loaded);
                Assert.Contains("AldaVio.Translation.Plugin", loaded);
                // Favorites runs in Professional, Lite and Viewer only, Pinouts in MultipleUser only.
                Assert.DoesNotContain("Favorites.PluginCore", loaded);
                Assert.DoesNotContain("AldaVio.Pinouts.MyPlugin", loaded);
                // Each descriptor's command is registered.
                Assert.NotNull(ws.Commands.GetCommandInfoByNameOrShortCut("DWGDiff"));
                Assert.NotNull(ws.Commands.GetCommandInfoByNameOrShortCut("srch"));
            });
        }

        /// <summary>
        /// Each data row names an edition, a descriptor file shipped beside the program, and the
        /// type it should load; the one row covers Favorites in Professional.
        /// </summary>
        [Theory]
        [InlineData(AppModes.Professional, "AldaVio.Favorites.plugin.dll", "Favorites.PluginCore")]
        public void EditionPluginLoadsFromItsDescriptorInItsEdition(AppModes mode, string descriptor, string type)
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                // A fresh folder, named with a GUID in N form (32 hex digits, no dashes), holds
                // only the one descriptor, so LoadPlugins sees nothing else.
                string dir = Path.Combine(Path.GetTempPath(), "plugins-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                // The shipped descriptor is copied, not moved, leaving the program's folder as it
                // was for other tests.
                File.Copy(Path.Combine(ws.GetApplicationPath(), descriptor), Path.Combine(dir, descriptor));
                // The edition is kept so finally can restore it even when loading throws.
                AppModes before = ws.AppMode;
                try
                {
                    ws.AppMode = mode;
                    // A new PluginIntegration is built on the same workspace; LoadPlugins gets the
                    // folder to scan and the workspace to load into.
                    WithModalsClosed(() => new AldaVio.PluginIntegration.PluginIntegration(ws).LoadPlugins(dir, ws));
                }
                finally
                {
                    ws.AppMode = before;
                    // Deleted recursively; the loaded plug-in stays in the workspace after its
                    // descriptor folder is gone.
                    Directory.Delete(dir, true);
                }
                // Checked after the edition is restored: the plug-in stays loaded until something
                // unloads it, as the rescan in later tests does.
                Assert.Contains(type, LoadedTypes(ws));
            });
        }

        /// <summary>
        /// Writes a DWG holding a line from (0, 0) to (10, 0), plus a circle of radius 2 at (5, 5)
        /// when withCircle is set, and returns its path. The drawing tests compare or change these
        /// entities.
        /// </summary>
        static string SaveDrawing(string dir, string name, bool withCircle)
        {
            // A new document component supplies a blank document that only the entities below go
            // into.
            vdDocument doc = new vdDocumentComponent().Document;
            doc.Model.Entities.AddItem(new vdLine(doc, new gPoint(0, 0), new gPoint(10, 0)));
            if (withCircle)
                doc.Model.Entities.AddItem(new vdCircle(doc, new gPoint(5, 5), 2));
            string path = Path.Combine(dir, name);
            // SaveDwg reports failure by returning false, which fails the test here rather than at
            // a later open.
            Assert.True(vdxFcnv.ConversionUtilities.SaveDwg(doc, path));
            return path;
        }

        [Fact]
        public void DwgDiffCommandComparesTwoDrawings()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                // Both drawings go in a folder of their own, deleted in finally.
                string dir = Path.Combine(Path.GetTempPath(), "dwgdiff-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                try
                {
                    // a.dwg holds only the line, and b.dwg holds the line and the circle, so the
                    // one difference expected is the circle added in the second.
                    string first = SaveDrawing(dir, "a.dwg", false);
                    string second = SaveDrawing(dir, "b.dwg", true);

                    // routed is set inside the lambda so its value can be asserted after
                    // WithModalsClosed returns.
                    bool routed = false;
                    // The diff window stays open afterwards, so the timer did not treat it as a
                    // modal dialog to close.
                    WithModalsClosed(() => routed = ws.Commands.CommandRouter("DWGDiff"));
                    Assert.True(routed);

                    // The window's editors take the two paths directly as their text.
                    Form form = OpenWindow("dwgDiff.Form1");
                    Field<ButtonEdit>(form, "beFirst").Text = first;
                    Field<ButtonEdit>(form, "beSecond").Text = second;
                    Field<SimpleButton>(form, "btnCompare").PerformClick();
                    // The list is read right after PerformClick, with no message pumping in
                    // between, so the comparison must have finished within the click.
                    string[] lines = Field<ListBoxControl>(form, "lbDifferences").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    // Closed before the assertions, so a failing assertion does not leave the
                    // window open.
                    form.Close();
                    Assert.Single(lines);
                    // StartsWith, because the line goes on after the entity type.
                    Assert.StartsWith("Added: vdCircle", lines[0]);
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
            });
        }
        [Fact]
        public void TranslationsCommandShowsAndSavesATranslation()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                // The UI culture is kept and put back in finally, together with a dictionary
                // rebuild for it, so later tests see the earlier language.
                System.Globalization.CultureInfo before = Thread.CurrentThread.CurrentUICulture;
                // The editor shows the user's language beside English; a French user translates.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr");
                try
                {
                    // xl8 is routed as the command name as it stands; the editor opens as a window
                    // found by its type name.
                    WithModalsClosed(() => Assert.True(ws.Commands.CommandRouter("xl8")));
                    Form form = OpenWindow("AldaVio.Translation.frmXlate");
                    DevExpress.XtraGrid.Views.Grid.GridView view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView1");
                    // The editor's own caption was asked for in English, so the table holds it.
                    int row = Enumerable.Range(0, view.RowCount).Single(r => "Translation Utility".Equals(view.GetRowCellValue(r, "KeyString")));
                    // The Fr column is visible because the UI culture set above is French.
                    Assert.True(view.Columns["Fr"].Visible);
                    // The new text goes into that row's Fr cell before Save is clicked.
                    view.SetRowCellValue(row, view.Columns["Fr"], "Utilitaire de traduction");
                    Field<DevExpress.XtraBars.BarButtonItem>(form, "bbSave").PerformClick();
                    form.Close();
                    // Saved and in use: the program now shows the French text.
                    Assert.Equal("Utilitaire de traduction", AldaVio.Translation.xlate.TR("Translation Utility"));
                }
                finally
                {
                    Thread.CurrentThread.CurrentUICulture = before;
                    // RebuildDictionary is called with the restored culture so that TR's text
                    // follows it again.
                    AldaVio.Translation.xlate.RebuildDictionary(before);
                }
                // The failure message is the recorded error as text; no recorded error passes.
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void BlockFixerCommandFixesADrawing()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                // The folder's GUID-based name is reused below as the drawing's file name.
                string dir = Path.Combine(Path.GetTempPath(), "blockfixer-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                // The copy into Support/Blocks/Shape Files gets that same unique name, and its
                // path is worked out up front so finally can delete it.
                string copied = Path.Combine(ws.GetApplicationPath(), "Support", "Blocks", "Shape Files", Path.GetFileName(dir) + ".dwg");
                try
                {
                    // The drawing holds the line from (0,0) to (10,0) and the circle, saved in the
                    // temporary folder.
                    string file = SaveDrawing(dir, Path.GetFileName(dir) + ".dwg", true);
                    // fix runs the BlockFixer command once, with one unit check box ticked and the
                    // copy option set or cleared. Every other modal dialog is closed unanswered.
                    Action<string, bool> fix = (scale, copy) => Answering(f =>
                    {
                        if (f.GetType().FullName != "AldaVio.BlockFixer.Form1")
                        {
                            f.Close();
                            return;
                        }
                        // The fixer's dialog is filled in; setting DialogResult to OK then ends
                        // its modal loop as a confirming button would.
                        Field<ButtonEdit>(f, "beFile").Text = file;
                        Field<CheckEdit>(f, scale).Checked = true;
                        Field<CheckEdit>(f, "ceCopyShapes").Checked = copy;
                        f.DialogResult = DialogResult.OK;
                    }, () => Assert.True(ws.Commands.CommandRouter("BlockFixer")));
                    // openedLine reopens the file from disk into a fresh document each time and
                    // requires exactly one line, so each check sees what the last fix wrote.
                    Func<vdLine> openedLine = () =>
                    {
                        vdDocument opened = new vdDocumentComponent().Document;
                        Assert.True(vdxFcnv.ConversionUtilities.OpenDwg(opened, file));
                        return opened.Model.Entities.OfType<vdLine>().Single();
                    };
                    // First pass: ceItoM ticked, with copying on.
                    fix("ceItoM", true);
                    // The converted drawing is copied into the blocks library's Shape Files.
                    Assert.True(File.Exists(copied), ws.MainForm.CommandLine.CommandListView.Text);

                    vdDocument doc = new vdDocumentComponent().Document;
                    Assert.True(vdxFcnv.ConversionUtilities.OpenDwg(doc, file));
                    // Scaled from inches to millimetres, centred on the origin, the standard attributes added.
                    vdLine line = doc.Model.Entities.OfType<vdLine>().Single();
                    // 10 × 25.4 = 254; the precision argument 3 compares to three decimal places.
                    Assert.Equal(254, line.EndPoint.x - line.StartPoint.x, 3);
                    // The x extents run from 0 to 10 (the circle spans 3 to 7), so their centre is
                    // 5. The start moves to (0 − 5) × 25.4 = −127 and the end to 127.
                    Assert.Equal(-127, line.StartPoint.x, 3);
                    // At least one attribute definition tagged SysName is now in the model.
                    Assert.Contains(doc.Model.Entities.OfType<vdAttribDef>(), a => a.TagString == "SysName");

                    // Inches to centimetres makes the line 2.54 times longer; centimetres to inches brings it back.
                    fix("ceItoCM", false);
                    line = openedLine();
                    // 254 × 2.54 = 645.16.
                    Assert.Equal(254 * 2.54, line.EndPoint.x - line.StartPoint.x, 3);
                    fix("ceCMtoI", false);
                    line = openedLine();
                    // 645.16 / 2.54 = 254 again. Copying is off for both of these passes.
                    Assert.Equal(254, line.EndPoint.x - line.StartPoint.x, 3);
                }
                finally
                {
                    Directory.Delete(dir, true);
                    // Removes the copy made by the first pass, along with the folder above.
                    File.Delete(copied);
                }
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        static string AllText(Control c)
        {
            // Joins the text of c and, recursively, of every control inside it with spaces, so a
            // dialog's message is found whichever child control holds it.
            return c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(AllText));
        }

        [Fact]
        public void ADescriptorWhoseAssemblyIsMissingIsListedAsUnloadedAndReported()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                string dir = Path.Combine(Path.GetTempPath(), "missing-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                // The descriptor points to NoSuch.dll, which the folder does not hold, with a
                // type, a static method and a long command name to match.
                AldaVio.Plugins.PluginSerializer.SaveAs(Path.Combine(dir, "Missing.plugin.dll"), new AldaVio.Plugins.PluginInfo { Name = "Missing", AssemblyNameAndPath = "NoSuch.dll", Type = "NoSuch.Plugin", StaticMethodName = "Run", CommandLineLongName = "NoSuchCommand" });
                // Only the first modal dialog's text is kept; later dialogs are closed without
                // being read.
                string message = null;
                try
                {
                    Answering(f => { message = message ?? AllText(f); f.Close(); },
                        () => new AldaVio.PluginIntegration.PluginIntegration(ws).LoadPlugins(dir, ws));
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
                // A load that fails puts the descriptor among the unloaded plug-ins and not among
                // the loaded ones.
                Assert.Contains(ws.UnLoadedPlugins.Keys, p => p.Name == "Missing");
                Assert.DoesNotContain(ws.LoadedPlugins.Keys, p => p.Name == "Missing");
                // Its command is not registered either.
                Assert.Null(ws.Commands.GetCommandInfoByNameOrShortCut("NoSuchCommand"));
                // The dialog shown names the descriptor.
                Assert.Contains("Missing", message);
            });
        }

        /// <summary>
        /// Favorites' descriptor with the given button, in a folder of its own, loaded in the edition Favorites runs in
        /// (after the menu command has reloaded the plug-ins of the workspace's own edition); gives the message shown.
        /// </summary>
        static string LoadFavoritesWithButton(Workspace ws, string caption, string path, AldaVio.Plugins.ButtonSites site)
        {
            // The rescan first reloads the plug-ins of the workspace's own edition, taking out any
            // Favorites loaded earlier.
            WithModalsClosed(() => ws.Commands.CommandRouter("ReScanAndReloadAllPlugins"));
            string dir = Path.Combine(Path.GetTempPath(), "button-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The shipped descriptor is read and changed in memory. Only the copy saved in the
            // temporary folder carries the new caption, button path and site, so the shipped file
            // stays as it was.
            AldaVio.Plugins.PluginInfo pi = (AldaVio.Plugins.PluginInfo)AldaVio.Plugins.PluginSerializer.LoadFromFile(Path.Combine(ws.GetApplicationPath(), "AldaVio.Favorites.plugin.dll"));
            pi.Caption = caption;
            pi.ButtonPath = path;
            pi.ButtonSite = site;
            AldaVio.Plugins.PluginSerializer.SaveAs(Path.Combine(dir, "AldaVio.Favorites.plugin.dll"), pi);
            AppModes before = ws.AppMode;
            // Stays null when loading shows no dialog, which the main-menu test asserts.
            string message = null;
            try
            {
                ws.AppMode = AppModes.Professional;
                // Each dialog is closed, and the text of the first one is kept.
                Answering(f => { message = message ?? AllText(f); f.Close(); },
                    () => new AldaVio.PluginIntegration.PluginIntegration(ws).LoadPlugins(dir, ws));
            }
            finally
            {
                ws.AppMode = before;
                Directory.Delete(dir, true);
            }
            return message;
        }

        [Fact]
        public void APluginWhoseButtonCannotBePlacedIsTakenOutAgainAndItsErrorReported()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                // A caption for a tool-strip button but no bar named for it.
                string message = LoadFavoritesWithButton(ws, "Favorites", null, AldaVio.Plugins.ButtonSites.StandardToolStrips);
                // The reported text carries the null-reference exception's message.
                Assert.Contains("Object reference not set", message);
                // The plug-in is taken out again: not loaded, listed as unloaded, and its fav
                // command gone.
                Assert.DoesNotContain(ws.LoadedPlugins.Keys, p => p.Name == "Favorites");
                Assert.Contains(ws.UnLoadedPlugins.Keys, p => p.Name == "Favorites");
                Assert.Null(ws.Commands.GetCommandInfoByNameOrShortCut("fav"));
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void APluginWithAMainMenuButtonLoadsWithItsButtonOnThePluginsMenu()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                // barSubItem12 is the main window's menu field that the button should join.
                DevExpress.XtraBars.BarSubItem menu = Field<DevExpress.XtraBars.BarSubItem>(ws.MainForm, "barSubItem12");
                // SingleOrDefault makes button() return null when no item has the caption, and
                // throw when two do, so a duplicate button also fails.
                Func<DevExpress.XtraBars.BarItem> button = () => menu.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Select(l => l.Item).SingleOrDefault(b => b.Caption == "Favorites List");
                string message = LoadFavoritesWithButton(ws, "Favorites List", "Plug-ins", AldaVio.Plugins.ButtonSites.MainMenu);
                // No dialog at all during this load.
                Assert.Null(message);
                Assert.Contains(ws.LoadedPlugins.Keys, p => p.Name == "Favorites");
                // The menu item opens the plug-in's dock panel, named Favorites.
                button().PerformClick();
                Assert.Equal(DevExpress.XtraBars.Docking.DockVisibility.Visible, ws.MainForm.TheDockManager.Panels["Favorites"].Visibility);
                // Reloading the edition's own plug-ins unloads Favorites and takes its button off the menu.
                WithModalsClosed(() => ws.Commands.CommandRouter("ReScanAndReloadAllPlugins"));
                Assert.DoesNotContain(ws.LoadedPlugins.Keys, p => p.Name == "Favorites");
                // The same menu, searched again, no longer holds the caption.
                Assert.Null(button());
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void PluginManagerUnloadsAndLoadsAPlugin()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                // The descriptor and the two flags are set inside the dialog's answer and checked
                // after the command returns.
                AldaVio.Plugins.PluginInfo search = null;
                bool unloaded = false, reloaded = false;
                Answering(f =>
                {
                    // Other questions (the edition's reminder) are closed.
                    if (f.GetType().Name != "PluginManager")
                    {
                        f.Close();
                        return;
                    }
                    DevExpress.XtraGrid.Views.Grid.GridView loadedView = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridViewLoaded");
                    // The loaded grid's row whose Name is Search; First takes the earliest if
                    // several match.
                    int row = Enumerable.Range(0, loadedView.RowCount).First(r => "Search".Equals(loadedView.GetRowCellValue(r, "Name")));
                    // GetRow gives the bound PluginInfo, used as the key in the ContainsKey checks
                    // below.
                    search = (AldaVio.Plugins.PluginInfo)loadedView.GetRow(row);
                    // Both focused and selected, so the button acts on this row whichever of the
                    // two the manager reads.
                    loadedView.FocusedRowHandle = row;
                    loadedView.SelectRow(row);
                    // simpleButton2 takes the plug-in out; unloaded records that it moved from the
                    // loaded to the unloaded plug-ins.
                    Field<SimpleButton>(f, "simpleButton2").PerformClick();
                    unloaded = !ws.LoadedPlugins.ContainsKey(search) && ws.UnLoadedPlugins.ContainsKey(search);

                    DevExpress.XtraGrid.Views.Grid.GridView unloadedView = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridViewUnloaded");
                    // The same descriptor is found in the unloaded grid by reference and focused;
                    // Single requires it to appear there once.
                    unloadedView.FocusedRowHandle = Enumerable.Range(0, unloadedView.RowCount).Single(r => unloadedView.GetRow(r) == search);
                    // The manager tells the result in a message box.
                    Answering(m => { if (m != f) m.Close(); }, () => Field<SimpleButton>(f, "simpleButton1").PerformClick());
                    reloaded = ws.LoadedPlugins.ContainsKey(search) && !ws.UnLoadedPlugins.ContainsKey(search);
                    // Closing the manager ends the command's modal loop, and the outer Answering
                    // then returns.
                    f.Close();
                }, () => Assert.True(ws.Commands.CommandRouter("ShowPluginManager")));
                Assert.True(unloaded);
                Assert.True(reloaded);
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        /// <summary>
        /// Answers Mono's own open/save file dialog (a CommonDialog's form) with a path, or its
        /// folder dialog with a folder, as a user who picked it; false for any other form.
        /// </summary>
        static bool AnswerFileDialog(Form f, string path)
        {
            // Reflection looks for a private owner field on the form; a form without one is not a
            // file dialog's form and is left untouched.
            FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
            if (owner == null)
                return false;
            object dialog = owner.GetValue(f);
            if (dialog is FolderBrowserDialog)
            {
                // The folder dialog's private selectedPath is set directly, and the form closes
                // with OK as after a pick.
                typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, path);
                f.DialogResult = DialogResult.OK;
            }
            else
            {
                // For open and save dialogs, the path is typed into the name box and the open/save
                // button clicked, as a user confirms a choice.
                Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Field<Button>(dialog, "openSaveButton").PerformClick();
            }
            return true;
        }

        [Fact]
        public void AddEditPluginCommandWritesADescriptorWhosePluginGetsAButton()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                string dir = Path.Combine(Path.GetTempPath(), "descriptor-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                // The descriptor the editor will write; its name ends in .plugin.dll, like the
                // descriptors the loader scans for.
                string file = Path.Combine(dir, "Compare.plugin.dll");
                try
                {
                    Answering(f =>
                    {
                        if (f.GetType().Name != "frmAddEditPlugin")
                        {
                            f.Close();
                            return;
                        }
                        // The editor's plugin field is filled in directly rather than through its
                        // controls.
                        AldaVio.Plugins.PluginInfo pi = Field<AldaVio.Plugins.PluginInfo>(f, "plugin");
                        pi.Name = "Compare";
                        // Assembly and AssemblyNameAndPath both name the DWGDiff assembly file;
                        // Type and StaticMethodName name what the command runs.
                        pi.AssemblyNameAndPath = pi.Assembly = "AldaVio.DWGDiff.dll";
                        pi.Type = "DWGDiff.MyPlugin";
                        pi.StaticMethodName = "ShowDWGDiff";
                        pi.CommandLineLongName = "CompareDrawings";
                        pi.Caption = "Compare Drawings";
                        pi.ButtonPath = "Plug-ins";
                        pi.ButtonSite = AldaVio.Plugins.ButtonSites.StandardToolStrips;
                        // Save asks where the descriptor goes (a timer answers only while its own tick has returned).
                        Answering(d => AnswerFileDialog(d, file), () => f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Save...").PerformClick());
                        f.Close();
                    }, () => Assert.True(ws.Commands.CommandRouter("AddEditPluginInfo")));
                    // The descriptor is written where the file dialog was answered.
                    Assert.True(File.Exists(file));

                    // The loader finds the new descriptor and puts its button on the named bar; the button runs the command.
                    WithModalsClosed(() => new AldaVio.PluginIntegration.PluginIntegration(ws).LoadPlugins(dir, ws));
                    // Single requires exactly one bar named Plug-ins, and exactly one item on it
                    // captioned Compare Drawings.
                    DevExpress.XtraBars.Bar bar = ws.MainForm.TheBarManager.Bars.Cast<DevExpress.XtraBars.Bar>().Single(b => b.BarName == "Plug-ins");
                    DevExpress.XtraBars.BarItem button = bar.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Select(l => l.Item).Single(b => b.Caption == "Compare Drawings");
                    // The button runs ShowDWGDiff, whose window OpenWindow must find; it is closed
                    // straight away.
                    button.PerformClick();
                    OpenWindow("dwgDiff.Form1").Close();
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void PinoutsCommandSavesANewProfile()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                string dir = Path.Combine(Path.GetTempPath(), "pinouts-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                // Only the Pinouts descriptor is in the folder, so only Pinouts is loaded from it.
                File.Copy(Path.Combine(ws.GetApplicationPath(), "AldaVio.Pinouts.plugin.dll"), Path.Combine(dir, "AldaVio.Pinouts.plugin.dll"));
                AppModes before = ws.AppMode;
                // A GUID in the name keeps this profile apart from any other in the library.
                string name = "Test " + Guid.NewGuid().ToString("N");
                // The profiles go to a copy of the shipped global library (the local library under the support path "Database").
                File.Copy(Path.Combine(ws.GetApplicationPath(), "Support", "Database", "Global.vdb3"), Path.Combine(dir, "Global.vdb3"));
                // The old Database support path is kept, then pointed at the folder with the
                // copied library. The global connection is fetched again so it opens the copy, and
                // finally restores both in the same order.
                string database = AldaVio.CommonPaths.Paths.GetSupportPath("Database");
                AldaVio.CommonPaths.Paths.SetSupportPath("Database", dir);
                ws.GlobalEquipmentConnection = ws.DataAccess.GetGlobalConnection(false);
                try
                {
                    // Pinouts runs in the multiple-user edition; it loads with no project open.
                    ws.AppMode = AppModes.MultipleUser;
                    WithModalsClosed(() => new AldaVio.PluginIntegration.PluginIntegration(ws).LoadPlugins(dir, ws));
                    Assert.Contains("AldaVio.Pinouts.MyPlugin", LoadedTypes(ws));
                    WithModalsClosed(() => Assert.True(ws.Commands.CommandRouter("po")));
                    Form form = OpenWindow("testBench.Form1");
                    // A new profile: its name, the connectors at both ends and their pin counts.
                    Field<DevExpress.XtraBars.BarButtonItem>(form, "bbiNew").PerformClick();
                    Field<ButtonEdit>(form, "beNewName").Text = name;
                    Field<ComboBoxEdit>(form, "cboConn1").Text = "XLR-3 Male";
                    Field<ComboBoxEdit>(form, "cboConn2").Text = "XLR-3 Female";
                    Field<ComboBoxEdit>(form, "cboProfile1").Text = "Audio";
                    Field<ComboBoxEdit>(form, "cboProfile2").Text = "Audio";
                    Field<SpinEdit>(form, "spinConn1Count").Value = 3;
                    Field<SpinEdit>(form, "spinConn2Count").Value = 3;
                    Field<SimpleButton>(form, "butCreateNew").PerformClick();
                    // The saved profile's Preview tab draws both connector blocks.
                    DevExpress.XtraLayout.TabbedControlGroup tabs = Field<DevExpress.XtraLayout.TabbedControlGroup>(form, "tabbedControlGroup1");
                    // Any modal dialog raised while switching to the Preview tab is closed.
                    WithModalsClosed(() => tabs.SelectedTabPage = Field<DevExpress.XtraLayout.LayoutControlGroup>(form, "groupPreview"));
                    vdDocument preview = Field<VectorDraw.Professional.Control.VectorDrawBaseControl>(form, "vdprev").ActiveDocument;
                    // One insert per connector, two in all.
                    vdInsert[] connectors = preview.Model.Entities.OfType<vdInsert>().ToArray();
                    Assert.Equal(2, connectors.Length);
                    // Each pin shows its name, and a conductor joins pin n of the left connector to pin n of the right one.
                    DevExpress.XtraGrid.Views.Grid.GridView rows = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "advBandedGridView1");
                    // Row r (0 to 2) must hold, in Function1, the value of attribute Name(r + 1)
                    // on the first insert; Function2 checks the second insert the same way. The
                    // sequences are compared in order.
                    Assert.Equal(Enumerable.Range(0, 3).Select(r => rows.GetRowCellValue(r, "Function1")), new[] { 1, 2, 3 }.Select(n => (object)connectors[0].Attributes.FindTagName("Name" + n).ValueString));
                    Assert.Equal(Enumerable.Range(0, 3).Select(r => rows.GetRowCellValue(r, "Function2")), new[] { 1, 2, 3 }.Select(n => (object)connectors[1].Attributes.FindTagName("Name" + n).ValueString));
                    // Points become "x,y" text so that they compare by value, not by gPoint
                    // reference.
                    Func<gPoint, string> at = p => p.x + "," + p.y;
                    // For n = 1 to 3, the first grip point of Term n on each connector, joined as
                    // "left - right", must equal the first two vertices of the polylines in model
                    // order. Conductor 1 thus runs from the left Term1 to the right Term1.
                    Assert.Equal(new[] { 1, 2, 3 }.Select(n => at(connectors[0].Attributes.FindTagName("Term" + n).GetGripPoints()[0]) + " - " + at(connectors[1].Attributes.FindTagName("Term" + n).GetGripPoints()[0])),
                        preview.Model.Entities.OfType<vdPolyline>().Select(c => at(c.VertexList[0]) + " - " + at(c.VertexList[1])));
                    form.Close();

                    // A fresh collection, on the connection name of the workspace's global
                    // connection (now the copy), reads the saved rows back.
                    AldaVio.GlobalDataAccess.PinOutProfilesCollection saved = new AldaVio.GlobalDataAccess.PinOutProfilesCollection();
                    saved.es.Connection.Name = ws.GlobalEquipmentConnection.Name;
                    saved.Query.Where(saved.Query.PinoutProfileName == name);
                    Assert.True(saved.Query.Load());
                    // One row per pin: the Pin1 values, sorted as strings, are 1, 2 and 3.
                    Assert.Equal(new[] { "1", "2", "3" }, saved.Cast<AldaVio.GlobalDataAccess.PinOutProfiles>().Select(p => p.Pin1).OrderBy(p => p));
                    // The rows are marked deleted and saved, removing the profile from the copied
                    // library.
                    foreach (AldaVio.GlobalDataAccess.PinOutProfiles p in saved)
                        p.MarkAsDeleted();
                    saved.Save();
                }
                finally
                {
                    ws.AppMode = before;
                    AldaVio.CommonPaths.Paths.SetSupportPath("Database", database);
                    // Fetched again after the path is restored, so later tests use the shipped
                    // library.
                    ws.GlobalEquipmentConnection = ws.DataAccess.GetGlobalConnection(false);
                    Directory.Delete(dir, true);
                }
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void PinoutsPreviewWithNoProfileOpens()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                string dir = Path.Combine(Path.GetTempPath(), "pinouts-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                File.Copy(Path.Combine(ws.GetApplicationPath(), "AldaVio.Pinouts.plugin.dll"), Path.Combine(dir, "AldaVio.Pinouts.plugin.dll"));
                AppModes before = ws.AppMode;
                // The shipped global library holds no pin-out profile.
                File.Copy(Path.Combine(ws.GetApplicationPath(), "Support", "Database", "Global.vdb3"), Path.Combine(dir, "Global.vdb3"));
                string database = AldaVio.CommonPaths.Paths.GetSupportPath("Database");
                AldaVio.CommonPaths.Paths.SetSupportPath("Database", dir);
                ws.GlobalEquipmentConnection = ws.DataAccess.GetGlobalConnection(false);
                try
                {
                    // The edition Pinouts needs, restored in finally.
                    ws.AppMode = AppModes.MultipleUser;
                    WithModalsClosed(() => new AldaVio.PluginIntegration.PluginIntegration(ws).LoadPlugins(dir, ws));
                    WithModalsClosed(() => Assert.True(ws.Commands.CommandRouter("po")));
                    Form form = OpenWindow("testBench.Form1");

                    DevExpress.XtraLayout.TabbedControlGroup tabs = Field<DevExpress.XtraLayout.TabbedControlGroup>(form, "tabbedControlGroup1");
                    // The Preview tab is selected before any profile has been created.
                    WithModalsClosed(() => tabs.SelectedTabPage = Field<DevExpress.XtraLayout.LayoutControlGroup>(form, "groupPreview"));

                    // It is still the selected page afterwards: opening it with nothing to draw
                    // neither throws nor switches back.
                    Assert.Same(Field<DevExpress.XtraLayout.LayoutControlGroup>(form, "groupPreview"), tabs.SelectedTabPage);
                    form.Close();
                }
                finally
                {
                    ws.AppMode = before;
                    AldaVio.CommonPaths.Paths.SetSupportPath("Database", database);
                    ws.GlobalEquipmentConnection = ws.DataAccess.GetGlobalConnection(false);
                    Directory.Delete(dir, true);
                }
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void ExtractAllBlocksCommandWritesEachBlockOfTheDrawing()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                string dir = Path.Combine(Path.GetTempPath(), "blocks-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                frmDraw draw = null;
                try
                {
                    // NewDrawing asks its question in a modal dialog, confirmed through its
                    // AcceptButton. The new drawing window is the last frmDraw among the main
                    // window's MDI children.
                    Answering(f => f.AcceptButton.PerformClick(), () => ws.Commands.CommandRouter("NewDrawing"));
                    draw = ((frmMain)ws.MainForm).MdiChildren.OfType<frmDraw>().Last();
                    // ActiveDrawing is the new window's document, which the block goes into.
                    vdDocument doc = ws.ActiveDrawing;
                    // A block named Rack holding one line from (10,0) to (30,0).
                    vdBlock block = doc.Blocks.Add("Rack");
                    block.Entities.AddItem(new vdLine(doc, new gPoint(10, 0), new gPoint(30, 0)));

                    // The folder the blocks go to is picked in a folder dialog.
                    Answering(f => { if (!AnswerFileDialog(f, dir)) f.Close(); }, () => Assert.True(ws.Commands.CommandRouter("ExtractAllBlocks")));
                    string written = Path.Combine(dir, "Rack.dwg");
                    // On failure, the message lists the files that were written instead.
                    Assert.True(File.Exists(written), string.Join(", ", Directory.GetFiles(dir)));
                    vdDocument read = new vdDocumentComponent().Document;
                    Assert.True(vdxFcnv.ConversionUtilities.OpenDwg(read, written));
                    // The written drawing's model holds exactly one line: the block's contents.
                    Assert.Single(read.Model.Entities.OfType<vdLine>());
                }
                finally
                {
                    // Closed unsaved, so the next commands do not go to it.
                    if (draw != null)
                        Answering(f => f.DialogResult = DialogResult.No, () => draw.Close());
                    Directory.Delete(dir, true);
                }
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void ExtractAllBlocksCommandWritesEachBlockAroundItsCentre()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                string dir = Path.Combine(Path.GetTempPath(), "blocks-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                frmDraw draw = null;
                try
                {
                    Answering(f => f.AcceptButton.PerformClick(), () => ws.Commands.CommandRouter("NewDrawing"));
                    draw = ((frmMain)ws.MainForm).MdiChildren.OfType<frmDraw>().Last();
                    vdDocument doc = ws.ActiveDrawing;
                    // Panel's line runs from (10,4) to (30,8), so its extents are x 10 to 30 and y
                    // 4 to 8.
                    doc.Blocks.Add("Panel").Entities.AddItem(new vdLine(doc, new gPoint(10, 4), new gPoint(30, 8)));

                    Answering(f => { if (!AnswerFileDialog(f, dir)) f.Close(); }, () => Assert.True(ws.Commands.CommandRouter("ExtractAllBlocks")));

                    // The base point is the centre of the block's extents, (20, 6).
                    vdDocument read = new vdDocumentComponent().Document;
                    Assert.True(vdxFcnv.ConversionUtilities.OpenDwg(read, Path.Combine(dir, "Panel.dwg")));
                    vdLine line = Assert.Single(read.Model.Entities.OfType<vdLine>());
                    // Each point minus the centre (20,6): (10,4) gives (−10,−2) and (30,8) gives
                    // (10,2). On failure, the message shows both points.
                    Assert.True(line.StartPoint.AreEqual(new gPoint(-10, -2)) && line.EndPoint.AreEqual(new gPoint(10, 2)), line.StartPoint + " " + line.EndPoint);
                }
                finally
                {
                    if (draw != null)
                        Answering(f => f.DialogResult = DialogResult.No, () => draw.Close());
                    Directory.Delete(dir, true);
                }
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void SearchCommandFindsACableByItsNumber()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                // A new project named Search is opened here and closed in finally.
                ProjectStart.NewProject("Search");
                try
                {
                    // Opening the project loads the plug-ins again; each stays loaded once.
                    Assert.Equal(ws.LoadedPlugins.Count, ws.LoadedPlugins.Keys.Select(p => p.Name).Distinct().Count());
                    // One cable row is saved into the open project through the project
                    // connection's name, giving the search one cable to find.
                    AldaVio.ProjectFile.DAL.CablesCollection cables = new AldaVio.ProjectFile.DAL.CablesCollection();
                    cables.es.Connection.Name = ws.CurrentProjectConnection.Name;
                    AldaVio.ProjectFile.DAL.Cables cable = cables.AddNew();
                    cable.CableGUID = Guid.NewGuid();
                    cable.CableNo = "C-1001";
                    cable.SRCSys = "AMP-1";
                    cable.DestSys = "SPK-1";
                    cables.Save();

                    // Routing srch shows the Search dock panel.
                    WithModalsClosed(() => Assert.True(ws.Commands.CommandRouter("srch")));
                    DevExpress.XtraBars.Docking.DockPanel panel = ws.MainForm.TheDockManager.Panels["Search"];
                    Assert.True(panel.Visible);
                    // One search control: opening the project does not load the plug-in a second time.
                    Control search = All(panel).Single(c => c.GetType().FullName == "AldaVio.Search.ucSearch");
                    // The text box is reachable by a click, not hidden behind other controls.
                    Assert.True(OnScreen(Field<TextEdit>(search, "txtSearch")));
                    // C-10 is a prefix of C-1001.
                    Field<TextEdit>(search, "txtSearch").Text = "C-10";
                    WithModalsClosed(() => Field<SimpleButton>(search, "btnFind").PerformClick());
                    Assert.True(OnScreen(Field<DevExpress.XtraGrid.GridControl>(search, "gridResults")));
                    DevExpress.XtraGrid.Views.Grid.GridView results = (DevExpress.XtraGrid.Views.Grid.GridView)Field<DevExpress.XtraGrid.GridControl>(search, "gridResults").MainView;
                    // Exactly one result row, whose name is "Cable #: C-1001".
                    Assert.Equal(new object[] { "Cable #: C-1001" }, Enumerable.Range(0, results.RowCount).Select(r => results.GetRowCellValue(r, "name")).ToArray());
                    // The text must start a field: the middle of the number finds nothing.
                    Field<TextEdit>(search, "txtSearch").Text = "1001";
                    WithModalsClosed(() => Field<SimpleButton>(search, "btnFind").PerformClick());
                    // results is the same view object, read again after the second search.
                    Assert.Equal(0, results.RowCount);
                }
                finally
                {
                    ProjectStart.Close();
                }
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void FavoritesAddsTheSelectedBlockAndListsIt()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                frmMain main = (frmMain)ws.MainForm;
                string dir = Path.Combine(Path.GetTempPath(), "favorites-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                File.Copy(Path.Combine(ws.GetApplicationPath(), "AldaVio.Favorites.plugin.dll"), Path.Combine(dir, "AldaVio.Favorites.plugin.dll"));
                AppModes before = ws.AppMode;
                // A GUID-based block name gives the file name.dwg in the user's Favorites folder;
                // finally deletes it.
                string name = "Fav" + Guid.NewGuid().ToString("N");
                string favorite = Path.Combine(ws.GetUserDataDirectory(), "Favorites", name + ".dwg");
                frmDraw draw = null;
                try
                {
                    // Favorites runs in the Professional edition.
                    ws.AppMode = AppModes.Professional;
                    WithModalsClosed(() => new AldaVio.PluginIntegration.PluginIntegration(ws).LoadPlugins(dir, ws));
                    Answering(f => f.AcceptButton.PerformClick(), () => ws.Commands.CommandRouter("NewDrawing"));
                    draw = main.MdiChildren.OfType<frmDraw>().Last();
                    vdDocument doc = ws.ActiveDrawing;
                    vdBlock block = doc.Blocks.Add(name);
                    block.Entities.AddItem(new vdLine(doc, new gPoint(0, 0), new gPoint(5, 0)));
                    // The insert is tied to the document, given its defaults and the block, then
                    // added to the model.
                    vdInsert insert = new vdInsert();
                    insert.SetUnRegisterDocument(doc);
                    insert.setDocumentDefaults();
                    insert.Block = block;
                    doc.Model.Entities.AddItem(insert);
                    insert.ShowGrips = true;   // selected, as a click on it selects it

                    // The drawing's context menu offers "Add to Favorites"; the user's own favourites get the block.
                    DevExpress.XtraBars.PopupMenu menu = Field<DevExpress.XtraBars.PopupMenu>(draw, "ContextMenu");
                    // The popup is shown before its items are searched by caption, and hidden once
                    // the click is done.
                    menu.ShowPopup(System.Drawing.Point.Empty);
                    DevExpress.XtraBars.BarItem add = menu.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Select(l => l.Item).Single(b => b.Caption == "Add to Favorites");
                    Answering(f =>
                    {
                        if (f.GetType().FullName != "Favorites.frmSelectSwitch")
                        {
                            f.Close();
                            return;
                        }
                        // Only the user favourites box is ticked; OK ends the switch dialog's
                        // modal loop.
                        Field<CheckEdit>(f, "ceGlobal").Checked = false;
                        Field<CheckEdit>(f, "ceUser").Checked = true;
                        f.DialogResult = DialogResult.OK;
                    }, () => add.PerformClick());
                    menu.HidePopup();
                    // The block is written as name.dwg in the user's Favorites folder.
                    Assert.True(File.Exists(favorite));

                    WithModalsClosed(() => Assert.True(ws.Commands.CommandRouter("fav")));
                    DevExpress.XtraBars.Docking.DockPanel panel = ws.MainForm.TheDockManager.Panels["Favorites"];
                    Assert.True(panel.Visible);
                    TreeView tree = Field<TreeView>(All(panel).Single(c => c.GetType().FullName == "Favorites.ucFavorites"), "tvFavorites");
                    Assert.True(OnScreen(tree));
                    // listed reads the children of the User Favorites root each time it runs, so
                    // it sees the tree as it is then.
                    Func<string[]> listed = () => tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "User Favorites").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                    Assert.Contains(name, listed());

                    // The whole selection saved as one drawing, with no project open, is listed at once.
                    Assert.Null(ws.CurrentProjectLocation);
                    Answering(f =>
                    {
                        if (f.GetType().FullName != "Favorites.frmSelectSwitch")
                        {
                            f.Close();
                            return;
                        }
                        Field<CheckEdit>(f, "ceGlobal").Checked = false;
                        Field<CheckEdit>(f, "ceUser").Checked = true;
                        Field<CheckEdit>(f, "ceSel").Checked = true;
                        Field<TextEdit>(f, "txtFileName").Text = name + " set";
                        f.DialogResult = DialogResult.OK;
                    }, () => add.PerformClick());
                    // The selection saved as name + " set" is listed without reopening the panel.
                    Assert.Contains(name + " set", listed());

                    // Opening a project scans for plug-ins again: the Favorites panel keeps its one list,
                    // and the selection saved to the project's favourites is listed there.
                    ProjectStart.NewProject("Favorites");
                    try
                    {
                        // The tree is taken from the panel again; Single fails if a second
                        // Favorites control has appeared.
                        tree = Field<TreeView>(All(panel).Single(c => c.GetType().FullName == "Favorites.ucFavorites"), "tvFavorites");
                        menu.ShowPopup(System.Drawing.Point.Empty);
                        // The menu item is looked up again once the popup is shown.
                        add = menu.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Select(l => l.Item).Single(b => b.Caption == "Add to Favorites");
                        Answering(f =>
                        {
                            if (f.GetType().FullName != "Favorites.frmSelectSwitch")
                            {
                                f.Close();
                                return;
                            }
                            Field<CheckEdit>(f, "ceGlobal").Checked = false;
                            Field<CheckEdit>(f, "ceUser").Checked = false;
                            Field<CheckEdit>(f, "ceProject").Checked = true;
                            Field<CheckEdit>(f, "ceSel").Checked = true;
                            Field<TextEdit>(f, "txtFileName").Text = name + " project";
                            f.DialogResult = DialogResult.OK;
                        }, () => add.PerformClick());
                        menu.HidePopup();
                        Assert.True(OnScreen(tree));
                        // Project Favorites lists this one entry and nothing else.
                        Assert.Equal(new[] { name + " project" }, tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Project Favorites").Nodes.Cast<TreeNode>().Select(n => n.Text));
                    }
                    finally
                    {
                        ProjectStart.Close();
                    }
                }
                finally
                {
                    ws.AppMode = before;
                    if (draw != null)
                        Answering(f => f.DialogResult = DialogResult.No, () => draw.Close());
                    // The two files written to the user's favourites are deleted.
                    File.Delete(favorite);
                    File.Delete(Path.Combine(Path.GetDirectoryName(favorite), name + " set.dwg"));
                    Directory.Delete(dir, true);
                }
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void PinoutsPreviewTagsEachConductorWithItsEntityType()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                string dir = Path.Combine(Path.GetTempPath(), "pinouts-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                File.Copy(Path.Combine(ws.GetApplicationPath(), "AldaVio.Pinouts.plugin.dll"), Path.Combine(dir, "AldaVio.Pinouts.plugin.dll"));
                File.Copy(Path.Combine(ws.GetApplicationPath(), "Support", "Database", "Global.vdb3"), Path.Combine(dir, "Global.vdb3"));
                AppModes before = ws.AppMode;
                string database = AldaVio.CommonPaths.Paths.GetSupportPath("Database");
                AldaVio.CommonPaths.Paths.SetSupportPath("Database", dir);
                ws.GlobalEquipmentConnection = ws.DataAccess.GetGlobalConnection(false);
                try
                {
                    ws.AppMode = AppModes.MultipleUser;
                    WithModalsClosed(() => new AldaVio.PluginIntegration.PluginIntegration(ws).LoadPlugins(dir, ws));
                    WithModalsClosed(() => Assert.True(ws.Commands.CommandRouter("po")));
                    Form form = OpenWindow("testBench.Form1");
                    Field<DevExpress.XtraBars.BarButtonItem>(form, "bbiNew").PerformClick();
                    Field<ButtonEdit>(form, "beNewName").Text = "Test " + Guid.NewGuid().ToString("N");
                    Field<ComboBoxEdit>(form, "cboConn1").Text = "XLR-3 Male";
                    Field<ComboBoxEdit>(form, "cboConn2").Text = "XLR-3 Female";
                    Field<ComboBoxEdit>(form, "cboProfile1").Text = "Audio";
                    Field<ComboBoxEdit>(form, "cboProfile2").Text = "Audio";
                    Field<SpinEdit>(form, "spinConn1Count").Value = 3;
                    Field<SpinEdit>(form, "spinConn2Count").Value = 3;
                    Field<SimpleButton>(form, "butCreateNew").PerformClick();
                    DevExpress.XtraLayout.TabbedControlGroup tabs = Field<DevExpress.XtraLayout.TabbedControlGroup>(form, "tabbedControlGroup1");
                    WithModalsClosed(() => tabs.SelectedTabPage = Field<DevExpress.XtraLayout.LayoutControlGroup>(form, "groupPreview"));
                    vdDocument preview = Field<VectorDraw.Professional.Control.VectorDrawBaseControl>(form, "vdprev").ActiveDocument;
                    // Three pins on each side give three polylines.
                    vdPolyline[] conductors = preview.Model.Entities.OfType<vdPolyline>().ToArray();
                    Assert.Equal(3, conductors.Length);
                    // Each conductor is tagged as a conductor, with no fourth reference.
                    Assert.All(conductors, c => Assert.Equal(new[] { "CONDUCTOR", "" }, new[] { modXData.GetWCEntity_Type(c), modXData.GetWCDB_REF_4(c) }));
                    form.Close();
                }
                finally
                {
                    ws.AppMode = before;
                    AldaVio.CommonPaths.Paths.SetSupportPath("Database", database);
                    ws.GlobalEquipmentConnection = ws.DataAccess.GetGlobalConnection(false);
                    Directory.Delete(dir, true);
                }
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void RescanningThePluginsTakesTheNodeOfAPluginNoLongerLoadedOutOfTheExplorer()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                string dir = Path.Combine(Path.GetTempPath(), "pinouts-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                File.Copy(Path.Combine(ws.GetApplicationPath(), "AldaVio.Pinouts.plugin.dll"), Path.Combine(dir, "AldaVio.Pinouts.plugin.dll"));
                AppModes before = ws.AppMode;
                // tlProjectExplorer is the tree list inside the main window's project explorer.
                DevExpress.XtraTreeList.TreeList explorer = Field<DevExpress.XtraTreeList.TreeList>(((frmMain)ws.MainForm).TheProjectExplorer, "tlProjectExplorer");
                Func<DevExpress.XtraTreeList.Nodes.TreeListNodes, int> pinouts = null;
                // Declared null first so the lambda can call itself. It counts the nodes at this
                // level whose first column is "Pinouts", plus the count for each child list. One
                // root with one matching child gives 0 + 1 = 1.
                pinouts = nodes => nodes.Count(n => "Pinouts".Equals(n.GetValue(0))) + nodes.Sum(n => pinouts(n.Nodes));
                try
                {
                    ws.AppMode = AppModes.MultipleUser;
                    WithModalsClosed(() => new AldaVio.PluginIntegration.PluginIntegration(ws).LoadPlugins(dir, ws));
                    // Loading Pinouts adds at least one such node.
                    Assert.NotEqual(0, pinouts(explorer.Nodes));
                    // Back in its own edition the menu command unloads every plug-in and loads those the edition permits, Pinouts not among them.
                    ws.AppMode = before;
                    WithModalsClosed(() => ws.Commands.CommandRouter("ReScanAndReloadAllPlugins"));
                    // No such node is left anywhere in the tree after the rescan.
                    Assert.Equal(0, pinouts(explorer.Nodes));
                }
                finally
                {
                    ws.AppMode = before;
                    Directory.Delete(dir, true);
                }
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }
    }
}
