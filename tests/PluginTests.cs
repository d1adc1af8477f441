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
            WorkspaceStart.OnMainThread(body);
        }

        /// <summary>
        /// The workspace with its main window shown, as Program.Run leaves it; the start's modal
        /// questions are closed as a user would close them.
        /// </summary>
        static Workspace Started()
        {
            WorkspaceStart.ShownMainWindow();
            return WorkspaceStart.Get();
        }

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
            Exception failed = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Modal)
                        try { answer(f); }
                        catch (Exception ex) { failed = failed ?? ex; f.Close(); }
            };
            timer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
            }
            if (failed != null)
                ExceptionDispatchInfo.Capture(failed).Throw();
        }

        static string[] LoadedTypes(Workspace ws)
        {
            return ws.LoadedPlugins.Values.Select(p => p.GetType().FullName).ToArray();
        }

        /// <summary>The open window of the given class (the loader loads plug-ins from their own file).</summary>
        static Form OpenWindow(string typeName)
        {
            return Application.OpenForms.Cast<Form>().Last(f => f.GetType().FullName == typeName);
        }

        static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        [Fact]
        public void MainWindowLoadsThePluginsItsEditionPermitsFromTheirDescriptors()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();

                // The main window's menu command scans the program's folder for descriptors again.
                WithModalsClosed(() => ws.Commands.CommandRouter("ReScanAndReloadAllPlugins"));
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

        [Theory]
        [InlineData(AppModes.Professional, "AldaVio.Favorites.plugin.dll", "Favorites.PluginCore")]
        public void EditionPluginLoadsFromItsDescriptorInItsEdition(AppModes mode, string descriptor, string type)
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                string dir = Path.Combine(Path.GetTempPath(), "plugins-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                File.Copy(Path.Combine(ws.GetApplicationPath(), descriptor), Path.Combine(dir, descriptor));
                AppModes before = ws.AppMode;
                try
                {
                    ws.AppMode = mode;
                    WithModalsClosed(() => new AldaVio.PluginIntegration.PluginIntegration(ws).LoadPlugins(dir, ws));
                }
                finally
                {
                    ws.AppMode = before;
                    Directory.Delete(dir, true);
                }
                Assert.Contains(type, LoadedTypes(ws));
            });
        }

        static string SaveDrawing(string dir, string name, bool withCircle)
        {
            vdDocument doc = new vdDocumentComponent().Document;
            doc.Model.Entities.AddItem(new vdLine(doc, new gPoint(0, 0), new gPoint(10, 0)));
            if (withCircle)
                doc.Model.Entities.AddItem(new vdCircle(doc, new gPoint(5, 5), 2));
            string path = Path.Combine(dir, name);
            Assert.True(vdxFcnv.ConversionUtilities.SaveDwg(doc, path));
            return path;
        }

        [Fact]
        public void DwgDiffCommandComparesTwoDrawings()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                string dir = Path.Combine(Path.GetTempPath(), "dwgdiff-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                try
                {
                    string first = SaveDrawing(dir, "a.dwg", false);
                    string second = SaveDrawing(dir, "b.dwg", true);

                    bool routed = false;
                    WithModalsClosed(() => routed = ws.Commands.CommandRouter("DWGDiff"));
                    Assert.True(routed);

                    Form form = OpenWindow("dwgDiff.Form1");
                    Field<ButtonEdit>(form, "beFirst").Text = first;
                    Field<ButtonEdit>(form, "beSecond").Text = second;
                    Field<SimpleButton>(form, "btnCompare").PerformClick();
                    string[] lines = Field<ListBoxControl>(form, "lbDifferences").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    form.Close();
                    Assert.Single(lines);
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
                System.Globalization.CultureInfo before = Thread.CurrentThread.CurrentUICulture;
                // The editor shows the user's language beside English; a French user translates.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr");
                try
                {
                    WithModalsClosed(() => Assert.True(ws.Commands.CommandRouter("xl8")));
                    Form form = OpenWindow("AldaVio.Translation.frmXlate");
                    DevExpress.XtraGrid.Views.Grid.GridView view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView1");
                    // The editor's own caption was asked for in English, so the table holds it.
                    int row = Enumerable.Range(0, view.RowCount).Single(r => "Translation Utility".Equals(view.GetRowCellValue(r, "KeyString")));
                    Assert.True(view.Columns["Fr"].Visible);
                    view.SetRowCellValue(row, view.Columns["Fr"], "Utilitaire de traduction");
                    Field<DevExpress.XtraBars.BarButtonItem>(form, "bbSave").PerformClick();
                    form.Close();
                    // Saved and in use: the program now shows the French text.
                    Assert.Equal("Utilitaire de traduction", AldaVio.Translation.xlate.TR("Translation Utility"));
                }
                finally
                {
                    Thread.CurrentThread.CurrentUICulture = before;
                    AldaVio.Translation.xlate.RebuildDictionary(before);
                }
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void BlockFixerCommandFixesADrawing()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                string dir = Path.Combine(Path.GetTempPath(), "blockfixer-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                try
                {
                    string file = SaveDrawing(dir, "block.dwg", true);
                    Answering(f =>
                    {
                        if (f.GetType().FullName != "AldaVio.BlockFixer.Form1")
                        {
                            f.Close();
                            return;
                        }
                        Field<ButtonEdit>(f, "beFile").Text = file;
                        Field<CheckEdit>(f, "ceItoM").Checked = true;
                        f.DialogResult = DialogResult.OK;
                    }, () => Assert.True(ws.Commands.CommandRouter("BlockFixer")));

                    vdDocument doc = new vdDocumentComponent().Document;
                    Assert.True(vdxFcnv.ConversionUtilities.OpenDwg(doc, file));
                    // Scaled from inches to millimetres, centred on the origin, the standard attributes added.
                    vdLine line = doc.Model.Entities.OfType<vdLine>().Single();
                    Assert.Equal(254, line.EndPoint.x - line.StartPoint.x, 3);
                    Assert.Equal(-127, line.StartPoint.x, 3);
                    Assert.Contains(doc.Model.Entities.OfType<vdAttribDef>(), a => a.TagString == "SysName");
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        static int RowOf(DevExpress.XtraGrid.Views.Grid.GridView view, string name)
        {
            return Enumerable.Range(0, view.RowCount).Single(r => name.Equals(view.GetRowCellValue(r, "Name")));
        }

        [Fact]
        public void PluginManagerUnloadsAndLoadsAPlugin()
        {
            OnMainThread(() =>
            {
                Workspace ws = Started();
                Func<bool> searchLoaded = () => ws.LoadedPlugins.Keys.Any(p => p.Name == "Search");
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
                    int row = RowOf(loadedView, "Search");
                    loadedView.FocusedRowHandle = row;
                    loadedView.SelectRow(row);
                    Field<SimpleButton>(f, "simpleButton2").PerformClick();
                    unloaded = !searchLoaded() && ws.UnLoadedPlugins.Keys.Any(p => p.Name == "Search");

                    DevExpress.XtraGrid.Views.Grid.GridView unloadedView = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridViewUnloaded");
                    unloadedView.FocusedRowHandle = RowOf(unloadedView, "Search");
                    // The manager tells the result in a message box.
                    Answering(m => { if (m != f) m.Close(); }, () => Field<SimpleButton>(f, "simpleButton1").PerformClick());
                    reloaded = searchLoaded();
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
            FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
            if (owner == null)
                return false;
            object dialog = owner.GetValue(f);
            if (dialog is FolderBrowserDialog)
            {
                typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, path);
                f.DialogResult = DialogResult.OK;
            }
            else
            {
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
                        AldaVio.Plugins.PluginInfo pi = Field<AldaVio.Plugins.PluginInfo>(f, "plugin");
                        pi.Name = "Compare";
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
                    Assert.True(File.Exists(file));

                    // The loader finds the new descriptor and puts its button on the named bar; the button runs the command.
                    WithModalsClosed(() => new AldaVio.PluginIntegration.PluginIntegration(ws).LoadPlugins(dir, ws));
                    DevExpress.XtraBars.Bar bar = ws.MainForm.TheBarManager.Bars.Cast<DevExpress.XtraBars.Bar>().Single(b => b.BarName == "Plug-ins");
                    DevExpress.XtraBars.BarItem button = bar.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Select(l => l.Item).Single(b => b.Caption == "Compare Drawings");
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
    }
}
