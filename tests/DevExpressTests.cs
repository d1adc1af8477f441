using System;
using System.Linq;
using System.Reflection;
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
    /// database, with the permissions connected as the setup connects them.
    /// </summary>
    public class DevExpressTests
    {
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

        // The manufacturers grid shown on a new global database holding the given names; returns the database's connection name.
        static frmManuGrid ShowManufacturersGrid(out string connection, params string[] names)
        {
            Workspace ws = WorkspaceStart.Get();
            ws.DataAccess.SetPermissionsCollectionConnection(ws.DataAccess.GetPermissionConnection());
            EntitySpaces.Interfaces.esConnectionElement global = GlobalDalTests.NewGlobalDatabase();
            connection = global.Name;
            ws.DataAccess.SetGlobalCollectionConnections(global);
            ManufacturersCollection saved = new ManufacturersCollection();
            saved.es.Connection.Name = connection;
            foreach (string name in names)
                saved.AddNew().ManufacturerName = name;
            saved.Save();

            frmManuGrid form = new frmManuGrid(ws) { WindowState = FormWindowState.Normal };
            form.Show();
            Application.DoEvents();
            return form;
        }

        static string[] SavedNames(string connection)
        {
            ManufacturersCollection reloaded = new ManufacturersCollection();
            reloaded.es.Connection.Name = connection;
            reloaded.LoadAll();
            return reloaded.Select(m => m.ManufacturerName).OrderBy(n => n).ToArray();
        }

        // A click on the tool bar's button of that caption.
        static void ClickBarItem(Form form, string caption)
        {
            Find<ToolStrip>(form).Items.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
            Application.DoEvents();
        }

        // Types into a cell as a user does: the cell becomes current, its editor opens, the text is typed, the edit ends.
        static bool TypeIntoCell(DataGridView grid, int row, string column, string text)
        {
            grid.Focus();
            grid.CurrentCell = grid.Rows[row].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == column).Index];
            if (!grid.BeginEdit(true))
                return false;
            grid.EditingControl.Text = text;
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
                frmNewManufacturer added = Application.OpenForms.OfType<frmNewManufacturer>().Last();
                TextEdit name = (TextEdit)typeof(frmNewManufacturer).GetField("txtManufacturerName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(added);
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
                Assert.True(shown.IsDirty);
                ClickBarItem(form, "Save");

                Assert.False(shown.IsDirty);
                Assert.Equal(new[] { "Acme Audio" }, SavedNames(connection));
                form.Close();
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }
    }
}
