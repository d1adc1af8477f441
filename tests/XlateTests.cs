using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AldaVio.Translation;
using VistaDB;
using VistaDB.DDA;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>xlate on a copy of the languages database that ships in 020_AldaVio/Support/Database.</summary>
    public class XlateTests : IDisposable
    {
        /// <summary>
        /// A private copy per instance keeps writes away from the shipped database.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "languages_" + Guid.NewGuid().ToString("N") + ".vdb3");
        /// <summary>
        /// Captured before the constructor switches to French, and restored in Dispose.
        /// </summary>
        readonly CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

        public XlateTests()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "020_AldaVio"))) dir = dir.Parent;
            File.Copy(Path.Combine(dir.FullName, "020_AldaVio", "Support", "Database", "Languages.vdb3"), file);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
            xlate.TranslationMode = xlate.TranslationModes.Run;
            xlate.Initialize(file);
        }

        public void Dispose() { Thread.CurrentThread.CurrentUICulture = culture; }

        /// <summary>Writes a French translation straight into the table, as the translation editor does.</summary>
        void Translate(string key, string french, bool insert)
        {
            using (IVistaDBDatabase db = VistaDBEngine.Connections.OpenDDA().OpenDatabase(file, VistaDBDatabaseOpenMode.NonexclusiveReadWrite, null))
            using (IVistaDBTable t = db.OpenTable("StringTable", false, false))
            {
                if (insert) { t.Insert(); t.PutString("KeyString", key); t.PutString("en", key); }
                else Assert.True(t.Find("KeyString:'" + key.Replace("'", "''") + "'", "Strings", false, false));
                t.PutString("fr", french);
                t.Post();
            }
        }

        [Fact]
        public void NewStringIsStoredAndItsTranslationFound()
        {
            // No French yet, so the English comes back; this call also stores the key, which the
            // Find in Translate then requires.
            Assert.Equal("Open file", xlate.TR("Open file"));
            Translate("Open file", "Ouvrir le fichier", false);
            // The rebuild picks up the row edited behind xlate's back.
            xlate.RebuildDictionary(new CultureInfo("fr"));
            Assert.Equal("Ouvrir le fichier", xlate.TR("Open file"));
        }

        [Fact]
        public void StringMissingFromTheDictionaryIsSoughtInTheTable()
        {
            Translate("Don't save", "Ne pas enregistrer", true);
            // No rebuild here: a dictionary miss must fall back to reading the table.
            Assert.Equal("Ne pas enregistrer", xlate.TR("Don't save"));
        }

        [Fact]
        public void FormContainerIsTranslatedOnce()
        {
            Translate("Cable options", "Options de cable", true);
            xlate.RebuildDictionary(new CultureInfo("fr"));
            WorkspaceStart.OnMainThread(() =>
            {
                CultureInfo before = Thread.CurrentThread.CurrentUICulture;
                // UI culture is per thread, so French is set on the main thread too, where
                // xLateForm runs.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
                try
                {
                    using (Form form = new Form())
                    {
                        GroupBox box = new GroupBox { Name = "box", Text = "Cable options" };
                        box.Controls.Add(new Label { Name = "label", Text = "Length" });
                        form.Controls.Add(box);
                        xlate.xLateForm(form);
                        Assert.Equal("Options de cable", box.Text);
                    }
                }
                finally
                {
                    Thread.CurrentThread.CurrentUICulture = before;
                }
            });
            // The translation is not stored as a new string of its own.
            using (IVistaDBDatabase db = VistaDBEngine.Connections.OpenDDA().OpenDatabase(file, VistaDBDatabaseOpenMode.NonexclusiveReadWrite, null))
            using (IVistaDBTable t = db.OpenTable("StringTable", false, false))
                Assert.False(t.Find("KeyString:'Options de cable'", "Strings", false, false));
        }
    }
}
