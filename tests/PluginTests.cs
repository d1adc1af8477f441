using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AldaVio.Languages;
using DevExpress.XtraBars;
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
        /// <summary>The workspace with its main window shown, as Program.Run leaves it.</summary>
        static Workspace Started()
        {
            // Program.Run names the main thread before anything else; the loader only runs there.
            if (Thread.CurrentThread.Name == null)
                Thread.CurrentThread.Name = StringProtection.StringTable.Get(626498);
            Workspace ws = WorkspaceStart.Get();
            if (!ws.MainForm.Visible)
                ws.MainForm.Show();
            Application.DoEvents();
            return ws;
        }

        static string[] LoadedTypes(Workspace ws)
        {
            return ws.LoadedPlugins.Values.Select(p => p.GetType().FullName).ToArray();
        }

        static T Child<T>(Workspace ws) where T : Form
        {
            return ws.MainForm.MdiChildren.OfType<T>().Last();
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
        public void MainWindowStartLoadsThePluginsItsEditionPermits()
        {
            Workspace ws = Started();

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
        }

        [Theory]
        [InlineData(AppModes.Professional, "AldaVio.Favorites.plugin.dll", "Favorites.PluginCore")]
        [InlineData(AppModes.MultipleUser, "AldaVio.Pinouts.plugin.dll", "AldaVio.Pinouts.MyPlugin")]
        public void EditionPluginLoadsFromItsDescriptorInItsEdition(AppModes mode, string descriptor, string type)
        {
            Workspace ws = Started();
            string dir = Path.Combine(Path.GetTempPath(), "plugins-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(ws.GetApplicationPath(), descriptor), Path.Combine(dir, descriptor));
            AppModes before = ws.AppMode;
            try
            {
                ws.AppMode = mode;
                new AldaVio.PluginIntegration.PluginIntegration(ws).LoadPlugins(dir, ws);
            }
            finally
            {
                ws.AppMode = before;
                Directory.Delete(dir, true);
            }
            Assert.Contains(type, LoadedTypes(ws));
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
            Workspace ws = Started();
            string dir = Path.Combine(Path.GetTempPath(), "dwgdiff-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string first = SaveDrawing(dir, "a.dwg", false);
                string second = SaveDrawing(dir, "b.dwg", true);

                ws.Commands.CommandRouter("DWGDiff");

                dwgDiff.Form1 form = Child<dwgDiff.Form1>(ws);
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
        }

        [Fact]
        public void TranslationEditorShowsTheStringsAndSavesATranslation()
        {
            Workspace ws = Started();

            ws.Commands.CommandRouter("Translations");

            AldaVio.Translation.frmXlate form = Child<AldaVio.Translation.frmXlate>(ws);
            StringTableCollection shown = Field<StringTableCollection>(form, "mainCollection");
            Assert.NotEmpty(shown);
            AldaVio.Languages.StringTable row = shown.Cast<AldaVio.Languages.StringTable>().First();
            string key = row.KeyString, text = "fr-" + Guid.NewGuid().ToString("N");
            row.Fr = text;
            Field<BarButtonItem>(form, "bbSave").PerformClick();
            form.Close();

            StringTableCollection stored = new StringTableCollection();
            stored.es.Connection.Name = "Languages";
            stored.LoadAll();
            Assert.Equal(text, stored.Cast<AldaVio.Languages.StringTable>().Single(s => s.KeyString == key).Fr);
        }
    }
}
