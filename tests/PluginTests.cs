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
            System.Windows.Forms.Timer dismiss = new System.Windows.Forms.Timer { Interval = 200 };
            dismiss.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Modal)
                        f.Close();
            };
            dismiss.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                dismiss.Stop();
            }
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
    }
}
