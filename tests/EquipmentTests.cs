using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AldaVio.CommonPaths;
using AldaVio.GlobalDataAccess;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>
    /// The equipment library and the global library's forms behind the licence check, on a copy of
    /// the global database in a temp folder (the support path "Database" points the program at it).
    /// </summary>
    public class EquipmentTests
    {
        /// <summary>
        /// Points the program's global library at a copy of Support/Database in a temp folder and
        /// connects it as the start does; disposing points it back.
        /// </summary>
        sealed class Library : IDisposable
        {
            readonly string previous;
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "aldavio_global_" + Guid.NewGuid().ToString("N"));
            public readonly Workspace Ws = WorkspaceStart.Get();

            public Library()
            {
                // an older support path file lacks the library's rows: the program's defaults bring them
                if (Paths.GetSupportPaths().Rows.Cast<System.Data.DataRow>().Count(r => r[4].ToString() == "Database" || r[4].ToString() == @"WCCSymbols\VectorDrawShapesLib") < 2)
                    WCCommonPaths.CommonPaths.createDefaultSupportPathFile();
                WorkspaceStart.ShownMainWindow();
                previous = Paths.GetSupportPath("Database");
                Directory.CreateDirectory(Folder);
                foreach (string f in Directory.GetFiles(Path.Combine(Paths.AppDir(), "Support", "Database")))
                    File.Copy(f, Path.Combine(Folder, Path.GetFileName(f)));
                Paths.SetSupportPath("Database", Folder);
                Ws.Utilities.ConnectToGlobalDatabase();
            }

            public string Connection { get { return Ws.GlobalEquipmentConnection.Name; } }

            public void Dispose()
            {
                Paths.SetSupportPath("Database", previous);
            }
        }

        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(form);
        }

        /// <summary>Runs the call while a timer answers the modal dialogs it opens.</summary>
        static void Answering(Action call, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Modal) answer(f);
            };
            timer.Start();
            try { call(); Application.DoEvents(); }
            finally { timer.Stop(); }
        }

        [Fact]
        public void TheLibraryShowsTheManufacturersAndEquipmentOfTheGlobalDatabase()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (Library lib = new Library())
                {
                    ManufacturersCollection manus = new ManufacturersCollection();
                    manus.es.Connection.Name = lib.Connection;
                    Manufacturers acme = manus.AddNew();
                    acme.ManufacturerID = "ACME";
                    acme.ManufacturerName = "Acme Audio";
                    manus.Save();
                    EquipmentCollection eq = new EquipmentCollection();
                    eq.es.Connection.Name = lib.Connection;
                    Equipment mixer = eq.AddNew();
                    mixer.EquipmentName = "Mixer 8";
                    mixer.FKManufacturer = acme.ManuGUID;
                    mixer.ManufacturerID = "ACME";
                    eq.Save();

                    System.Collections.Generic.List<string> seen = new System.Collections.Generic.List<string>();
                    Answering(() => Assert.True(lib.Ws.Commands.CommandRouter("ShowEquipmentLibrary")), f => { seen.Add(f.GetType().Name + ":" + f.Text + ":" + string.Join("|", f.Controls.Cast<Control>().Select(c => c.Text))); f.Close(); });
                    Assert.Empty(seen);
                    frmEquipmentLibrary frm = lib.Ws.EquipmentLibrary;
                    Application.DoEvents();
                    try
                    {
                        DevExpress.XtraTreeList.TreeList tree = Field<DevExpress.XtraTreeList.TreeList>(frm, "manufacturersTreeList");
                        DevExpress.XtraTreeList.Nodes.TreeListNode node = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single();
                        Assert.Equal("Acme Audio", ((Manufacturers)node.Tag).ManufacturerName);
                        tree.FocusedNode = node;
                        Application.DoEvents();
                        Assert.Equal("Mixer 8", Field<BindingSource>(frm, "equipmentBindingSource").Cast<Equipment>().Single().EquipmentName);
                    }
                    finally { frm.Close(); }
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                }
            });
        }
    }
}
