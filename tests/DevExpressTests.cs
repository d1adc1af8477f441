using System;
using System.Linq;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using AldaVio.Translation;
using VistaDB;
using VistaDB.DDA;
using System.Windows.Forms;
using AldaVio.GlobalDataAccess;
using DevExpress.XtraEditors;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>
    /// The program's own forms on the DevExpress stand-in, worked as a user works them: bar items
    /// and buttons clicked, text typed in editors and grid cells, and the forms' handlers seen at work.
    /// The manufacturers grid (frmManuGrid on GridFormBase: a layout control with the search box,
    /// grid and changes list under a bar manager's tool bar) runs on a fresh copy of the global
    /// database, after the program's start (which connects the permissions).
    /// </summary>
    public class DevExpressTests
    {
        /// <summary>
        /// Depth first, in control order, with a parent checked before its children. Only
        /// descendants are searched, never the parent itself, and null comes back when nothing
        /// matches.
        /// </summary>
        static T Find<T>(Control parent, Func<T, bool> match = null) where T : class
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T;
                if (found != null && (match == null || match(found)))
                    return found;
                found = Find(c, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        static System.Collections.Generic.IEnumerable<Button> Buttons(Control parent)
        {
            // A parent's direct buttons come before the buttons nested deeper.
            return parent.Controls.OfType<Button>().Concat(parent.Controls.Cast<Control>().SelectMany(Buttons));
        }

        // The manufacturers grid shown (after the program's start) on a new global database holding the given names; returns the database's connection name.
        static frmManuGrid ShowManufacturersGrid(out string connection, params string[] names)
        {
            // The main window is shown first, so the program's start has run before the grid
            // opens.
            WorkspaceStart.ShownMainWindow();
            Workspace ws = WorkspaceStart.Get();
            // A fresh copy of the global database each time, so the saved manufacturers are
            // exactly the names given.
            EntitySpaces.Interfaces.esConnectionElement global = GlobalDalTests.NewGlobalDatabase();
            connection = global.Name;
            ws.DataAccess.SetGlobalCollectionConnections(global);
            ManufacturersCollection saved = new ManufacturersCollection();
            // Saved through that connection and not the default one.
            saved.es.Connection.Name = connection;
            foreach (string name in names)
                saved.AddNew().ManufacturerName = name;
            saved.Save();

            frmManuGrid form = new frmManuGrid(ws) { WindowState = FormWindowState.Normal };
            form.Show();
            // Lets the form's load and layout messages run before the test reads its grid.
            Application.DoEvents();
            return form;
        }

        static string[] SavedNames(string connection)
        {
            // Read back from the database rather than from the form's collection, so it shows only
            // what was saved. Sorting makes the comparison independent of row order.
            ManufacturersCollection reloaded = new ManufacturersCollection();
            reloaded.es.Connection.Name = connection;
            reloaded.LoadAll();
            return reloaded.Select(m => m.ManufacturerName).OrderBy(n => n).ToArray();
        }

        // A click on the tool bar's button of that caption.
        static void ClickBarItem(Form form, string caption)
        {
            // The caption must match exactly; First throws when no item has it.
            Find<ToolStrip>(form).Items.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
            Application.DoEvents();
        }

        // Types into a cell as a user does: the cell becomes current, its editor opens, the text is typed, the edit ends.
        static bool TypeIntoCell(DataGridView grid, int row, string column, string text)
        {
            grid.Focus();
            // The column is found by the property it is bound to, not by its header.
            grid.CurrentCell = grid.Rows[row].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == column).Index];
            // BeginEdit returns false for a cell that can't be edited. The caller relies on that
            // to see read-only columns.
            if (!grid.BeginEdit(true))
                return false;
            grid.EditingControl.Text = text;
            // The cell is marked changed so that EndEdit commits the typed text to the bound row.
            grid.NotifyCurrentCellDirty(true);
            Assert.True(grid.EndEdit());
            Application.DoEvents();
            return true;
        }

        [Fact]
        public void TheAddBarItemOpensTheManufacturerFormAndItsOkButtonSavesTheNewManufacturer()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                string connection;
                frmManuGrid grid = ShowManufacturersGrid(out connection, "Acme");

                ClickBarItem(grid, "Add");
                // Last gives the newest open manufacturer form.
                frmNewManufacturer added = Application.OpenForms.OfType<frmNewManufacturer>().Last();
                TextEdit name = (TextEdit)typeof(frmNewManufacturer).GetField("txtManufacturerName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(added);
                // The TextEdit holds a TextBox, and the text is typed there, as a user types it.
                Find<TextBox>(name).Text = "Zeta Cables";
                Find<Button>(Find<SimpleButton>(added, b => b.Text == "OK")).PerformClick();
                Application.DoEvents();

                Assert.Equal(DialogResult.OK, added.DialogResult);
                Assert.Equal(new[] { "Acme", "Zeta Cables" }, SavedNames(connection));
                Assert.Contains(Find<DataGridView>(grid).Rows.Cast<DataGridViewRow>(), r => "Zeta Cables".Equals(r.Cells["ManufacturerName"].Value));
                added.Close();
                grid.Close();
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void AManufacturerNameTypedInTheGridIsInTheCollectionAndSavedByTheSaveBarItem()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                string connection;
                frmManuGrid form = ShowManufacturersGrid(out connection, "Acme");
                DataGridView grid = Find<DataGridView>(form);

                Assert.True(TypeIntoCell(grid, 0, "ManufacturerName", "Acme Audio"));
                Assert.False(TypeIntoCell(grid, 0, "ManufacturerID", "X"));   // the form allows no edit of the ID

                ManufacturersCollection shown = WorkspaceStart.Get().DataAccess.GlobalManufacturersCollection;
                Assert.Equal("Acme Audio", shown[0].ManufacturerName);
                // The edit reached the collection but is not saved yet; Save must clear this.
                Assert.True(shown.IsDirty);
                ClickBarItem(form, "Save");

                Assert.False(shown.IsDirty);
                Assert.Equal(new[] { "Acme Audio" }, SavedNames(connection));
                form.Close();
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }
    

        [Fact]
        public void ClosingWithUnsavedEditsAsksInTheUsersLanguageAndNoDiscardsThem()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                string connection;
                frmManuGrid form = ShowManufacturersGrid(out connection, "Acme");
                // Kept so the finally block can put the languages database and the culture back
                // for the other tests on this thread.
                string startLanguages = xlate.LanguagesDbLocation;
                CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
                // A French user's languages database, where the editors' built-in "&No" has its translation.
                string languages = Path.Combine(Path.GetTempPath(), "languages_" + Guid.NewGuid().ToString("N") + ".vdb3");
                // A copy, so the shared languages database is never changed.
                File.Copy(startLanguages, languages);
                using (IVistaDBDatabase db = VistaDBEngine.Connections.OpenDDA().OpenDatabase(languages, VistaDBDatabaseOpenMode.NonexclusiveReadWrite, null))
                using (IVistaDBTable t = db.OpenTable("StringTable", false, false))
                {
                    // The key row is added only when it is missing. The French text is then set on
                    // the found or new row.
                    if (!t.Find("KeyString:'&No'", "Strings", false, false)) { t.Insert(); t.PutString("KeyString", "&No"); t.PutString("en", "&No"); }
                    t.PutString("fr", "&Non");
                    t.Post();
                }
                string[] asked = null;
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    // The first modal form is taken as the close question.
                    Form question = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (question == null) return;
                    Button[] buttons = Buttons(question).ToArray();
                    // Every caption is recorded, so the assertion shows what language the question
                    // was in. Without a "&Non" button the question is closed anyway, so the test
                    // can't hang.
                    asked = buttons.Select(b => b.Text).ToArray();
                    Button no = buttons.FirstOrDefault(b => b.Text == "&Non");
                    if (no != null) no.PerformClick(); else question.Close();
                };
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
                    xlate.Initialize(languages);
                    Assert.True(TypeIntoCell(Find<DataGridView>(form), 0, "ManufacturerName", "Acme Audio"));
                    // Started only now, so nothing before the close is answered by it.
                    answer.Start();
                    form.Close();
                    Application.DoEvents();
                }
                finally
                {
                    answer.Stop();
                    Thread.CurrentThread.CurrentUICulture = culture;
                    xlate.Initialize(startLanguages);
                }

                Assert.Contains("&Non", asked);
                Assert.True(form.IsDisposed);
                // "No" discards the edit: the form closes and the database still holds only
                // "Acme".
                Assert.Equal(new[] { "Acme" }, SavedNames(connection));
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }
    

        [Fact]
        public void FillDownCopiesTheTopSelectedCellIntoTheCellsSelectedBelowIt()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                string connection;
                frmManuGrid form = ShowManufacturersGrid(out connection, "Cee", "Acme", "Bee");
                DataGridView grid = Find<DataGridView>(form);
                int name = grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "ManufacturerName").Index;
                Assert.Equal("Acme", grid.Rows[0].Cells[name].Value);   // the form sorts by name

                grid.ClearSelection();
                // Sorted by name, rows 0 and 2 are Acme and Cee. Fill Down copies Acme over Cee,
                // leaving Acme, Acme, Bee.
                grid.Rows[0].Cells[name].Selected = grid.Rows[2].Cells[name].Selected = true;
                ClickBarItem(form, "Fill Down");

                ManufacturersCollection shown = WorkspaceStart.Get().DataAccess.GlobalManufacturersCollection;
                Assert.Equal(new[] { "Acme", "Acme", "Bee" }, shown.Select(m => m.ManufacturerName).OrderBy(n => n));
                ClickBarItem(form, "Cancel");   // the fill is taken back
                Assert.Equal(new[] { "Acme", "Bee", "Cee" }, shown.Select(m => m.ManufacturerName).OrderBy(n => n));
                form.Close();
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }
    

        [Fact]
        public void DeleteRowsAsksAndTheSaveBarItemRemovesTheSelectedRows()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                string connection;
                frmManuGrid form = ShowManufacturersGrid(out connection, "Acme", "Bee", "Cee");
                DataGridView grid = Find<DataGridView>(form);
                grid.ClearSelection();
                // Rows 0 and 2 are Acme and Cee, so only Bee is left after the save.
                grid.Rows[0].Cells[0].Selected = grid.Rows[2].Cells[0].Selected = true;
                System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 100 };
                yes.Tick += (s, e) =>
                {
                    Form question = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    Button answer = question == null ? null : Buttons(question).FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (answer != null) answer.PerformClick(); else if (question != null) question.Close();
                };
                yes.Start();
                // The timer is stopped even when the click throws, so it never answers anything
                // outside this step.
                try { ClickBarItem(form, "Delete Rows"); }
                finally { yes.Stop(); }
                ClickBarItem(form, "Save");

                Assert.Equal(new[] { "Bee" }, SavedNames(connection));
                Assert.Equal(1, grid.Rows.Count);
                form.Close();
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }
    }
}
