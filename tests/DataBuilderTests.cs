using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBuilder;
using VistaDB;
using VistaDB.DDA;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>
    /// DataBuilder's jobs through MainForm's own methods (under Xvfb). The dialogs they open (on the
    /// test's thread) are answered by a timer: a filled-in dialog is accepted, a message box gets Yes
    /// or OK, anything else is cancelled.
    /// </summary>
    public class DataBuilderTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets a folder of its own, so no two tests ever share a database file.
        /// Dispose deletes it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "dbtests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A Windows Forms timer ticks from the message loop, so it also fires inside the modal
        /// loop of a dialog opened with ShowDialog. That is what lets it answer dialogs on this
        /// same thread.
        /// </summary>
        Timer answerer;
        MainForm form;
        /// <summary>
        /// Set before each call that opens one of the program's dialogs. Left as it is, a dialog is
        /// accepted with whatever it already holds.
        /// </summary>
        Action<Form> fill = f => { };
        // DataBuilder works in the folder of the database it opens: the run goes back to where it was.
        readonly string startFolder = Directory.GetCurrentDirectory();

        public DataBuilderTests()
        {
            Directory.CreateDirectory(dir);
            WorkspaceStart.OnMainThread(() =>
            {
                // Created on the main thread, so its ticks run on the thread that opens the
                // dialogs.
                answerer = new Timer { Interval = 50 };
                answerer.Tick += (s, e) => Answer();
                answerer.Start();
                form = new MainForm();
                form.Show();
                Set("autoSaveConfigFile", true);
            });
        }

        public void Dispose()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                answerer.Stop();
                // The database is cleared before the form goes, so its file is no longer held when
                // the folder is deleted below.
                Call("ClearDatabase");
                form.Dispose();
            });
            // The working folder is put back before the delete, because DataBuilder may have left
            // it inside dir.
            Directory.SetCurrentDirectory(startFolder);
            // A failed delete is ignored, so cleanup never fails a test.
            try { Directory.Delete(dir, true); } catch { }
        }

        void Answer()
        {
            // A snapshot is taken because answering a dialog closes it, which changes
            // Application.OpenForms while it is being walked.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // The main form and modeless forms are passed over. So are forms owned by another
                // thread, whose controls can't be touched from this one.
                if (f == form || !f.Modal || f.InvokeRequired) continue;
                // The "&" is a mnemonic marker inside the caption ("&Yes"), so it is stripped
                // before comparing.
                Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => new[] { "Yes", "OK" }.Contains(b.Text.Replace("&", "")));
                // The program's own dialogs are filled through fill and accepted. Any other dialog
                // gets Yes or OK when it has one, and is cancelled otherwise.
                if (f.GetType().Assembly == typeof(MainForm).Assembly) { fill(f); f.DialogResult = DialogResult.OK; }
                else if (yes != null) yes.PerformClick();
                else f.DialogResult = DialogResult.Cancel;
            }
        }

        object Call(string method, params object[] args)
        {
            // The overload is chosen by the runtime types of the arguments. A null argument
            // therefore throws, and an argument of a derived type won't match a parameter typed as
            // its base. No arguments picks the parameterless overload, and a void method returns
            // null.
            return typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(form, args);
        }

        /// <summary>
        /// Private instance fields only. A misspelled name gives a null FieldInfo and so a
        /// NullReferenceException.
        /// </summary>
        T Get<T>(string field) { return (T)typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form); }
        void Set(string field, object value) { typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value); }
        IVistaDBDatabase Db { get { return Get<IVistaDBDatabase>("database"); } }
        TreeView Tree { get { return Get<TreeView>("mainTreeView"); } }
        /// <summary>
        /// Tables hang under the first root's "keyTbls" node and are matched by text. First throws
        /// when the table isn't there.
        /// </summary>
        TreeNode Table(string name) { return Tree.Nodes[0].Nodes["keyTbls"].Nodes.Cast<TreeNode>().First(n => n.Text == name); }

        void CreateDatabase()
        {
            fill = f => ((CreateDBForm)f).FileName = Path.Combine(dir, "shop.vdb3");
            Call("CreateDatabase");
        }

        void CreateTable(string name, params object[] columns)
        {
            fill = f =>
            {
                TableEditForm t = (TableEditForm)f;
                t.TableName = name;
                // Columns come in triples (name, type, flag): the flag goes in as AddColumn's last
                // argument and every column gets size 50. A count that isn't a multiple of three
                // runs past the array and throws.
                for (int i = 0; i < columns.Length; i += 3)
                    t.AddColumn((string)columns[i], (VistaDBType)columns[i + 1], 50, true, (bool)columns[i + 2]);
            };
            Call("CreateTable");
        }

        /// <summary>Two tables, an index on the child and a foreign key from child to parent.</summary>
        void BuildShop()
        {
            CreateDatabase();
            CreateTable("Customers", "Id", VistaDBType.Int, true, "Name", VistaDBType.NVarChar, false);
            CreateTable("Orders", "Id", VistaDBType.Int, true, "CustomerId", VistaDBType.Int, false);
            // The selected tree node tells CreateIndex which table the index goes on. It is
            // selected again before CreateFK, so the selection is not taken from whatever
            // CreateIndex left.
            Tree.SelectedNode = Table("Orders");
            fill = f => { IndexEditForm i = (IndexEditForm)f; i.IndexName = "ByCustomer"; i.KeyExpression = "CustomerId"; };
            Call("CreateIndex");
            Tree.SelectedNode = Table("Orders");
            fill = f => { RelationShipEditForm r = (RelationShipEditForm)f; r.PrimaryTableName = "Customers"; r.ForeignKey = "CustomerId"; };
            Call("CreateFK");
        }

        [Fact]
        public void CreateDatabaseShowsItInTheTree()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                CreateDatabase();
                Assert.True(File.Exists(Path.Combine(dir, "shop.vdb3")));
                Assert.Equal("shop.vdb3", Tree.Nodes[0].Text);
                Assert.NotNull(Tree.Nodes[0].Nodes["keyTbls"]);
            });
        }

        [Fact]
        public void SchemaChangesAreReadBack()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                BuildShop();
                IVistaDBTableSchema orders = Db.TableSchema("Orders");
                Assert.Equal("CustomerId", orders.Indexes["ByCustomer"].KeyExpression);
                Assert.True(orders.Indexes["PrimaryKey"].Primary);
                IVistaDBRelationshipInformation fk = orders.ForeignKeys.Values.Single();
                Assert.Equal("Customers", fk.PrimaryTable);
                Assert.Equal("CustomerId", fk.ForeignKey);
                Tree.SelectedNode = Tree.Nodes[0].Nodes["keyRels"];
                Assert.Contains(Tree.SelectedNode.Nodes.Cast<TreeNode>(), n => n.Text == fk.Name);
                // Two blocks, one for each of the two tables the foreign key joins.
                Assert.Equal(2, Get<RelationshipDiagram>("relationshipDiagram").BlockCount);
            });
        }

        // The shop database with Ann in Customers, read back into the SQL window's grid.
        SQLForm ShopWithAnnQueried()
        {
            BuildShop();
            Call("ShowSQLWnd");
            SQLForm sql = Get<SQLForm>("sqlForm");
            sql.QueryText = "INSERT INTO Customers (Id, Name) VALUES (1, 'Ann')";
            sql.RunQuery();
            sql.QueryText = "SELECT Name FROM Customers WHERE Id = 1";
            sql.RunQuery();
            return sql;
        }

        [Fact]
        public void SqlQueryReturnsRows()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                SQLForm sql = ShopWithAnnQueried();
                Assert.Equal("Ann", sql.Result.Rows[0][0]);
                // Customer 99 has no row in Customers, so the foreign key rejects the insert. The
                // error shows in Messages rather than as an exception.
                sql.QueryText = "INSERT INTO Orders (Id, CustomerId) VALUES (1, 99)";
                sql.RunQuery();
                Assert.StartsWith("Error", sql.Messages);
            });
        }

        [Fact]
        public void PrintMainWindowPrintsThePictureOfTheWindow()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                ShopWithAnnQueried();
                // The print dialog is answered OK; a machine without a printer then ends the job with "No printers are installed".
                try { Get<ToolStripMenuItem>("printMainWindowToolStripMenuItem").PerformClick(); }
                catch (System.Drawing.Printing.InvalidPrinterException) { }
                System.Drawing.Bitmap page = Get<System.Drawing.Bitmap>("memoryImage");
                // A flat index walks every pixel: with a width of 100, i = 250 is (50, 2). More
                // than one distinct colour means the picture isn't blank.
                Assert.True(Enumerable.Range(0, page.Width * page.Height).Select(i => page.GetPixel(i % page.Width, i / page.Width)).Distinct().Count() > 1);
            });
        }

        [Fact]
        public void ViewMadeInTheSqlWindowShowsItsColumns()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                BuildShop();
                Call("ShowSQLWnd");
                SQLForm sql = Get<SQLForm>("sqlForm");
                sql.QueryText = "CREATE VIEW CustomerNames AS SELECT Name FROM Customers";
                sql.RunQuery();
                // Nodes["key"] gives the first child with that key, here the only view and its
                // only column.
                TreeNode view = Tree.Nodes[0].Nodes["keyViews"].Nodes["keyView"];
                Assert.Equal("CustomerNames", view.Text);
                Assert.Equal("Name", view.Nodes["keyViewCols"].Nodes["keyViewCol"].Text);
            });
        }

        [Fact]
        public void IdentitySetOnAColumnFillsNewRows()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                BuildShop();
                CreateTable("Notes", "Id", VistaDBType.Int, false, "Text", VistaDBType.NVarChar, false);
                // Nodes["keyCol"] is the first column node of Notes, its Id column.
                Tree.SelectedNode = Table("Notes").Nodes["keyCols"].Nodes["keyCol"];
                // Seed 100 and step 10 give the first two rows 100 and 110.
                fill = f => { IdentDefaultEditForm i = (IdentDefaultEditForm)f; i.SeedExpression = "100"; i.StepExpression = "10"; };
                Assert.True((bool)Call("SetIdentity", "Notes", "Id"));
                Call("ShowSQLWnd");
                SQLForm sql = Get<SQLForm>("sqlForm");
                sql.QueryText = "INSERT INTO Notes (Text) VALUES ('a'); INSERT INTO Notes (Text) VALUES ('b')";
                sql.RunQuery();
                sql.QueryText = "SELECT Id FROM Notes ORDER BY Id";
                sql.RunQuery();
                // The ids come back boxed, so the expected array is object[] for Equal to compare
                // them element by element.
                Assert.Equal(new object[] { 100, 110 }, sql.Result.Rows.Cast<System.Data.DataRow>().Select(r => r[0]).ToArray());
            });
        }

        [Fact]
        public void NewPasswordIsAskedForOnReopen()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                CreateDatabase();
                fill = f => ((EncryptionForm)f).NewPwd = "pw";
                form.ChangeDatabasePassword();
                // The password is changed on the open database, then it is cleared and opened
                // again from fileName, so the password is asked for at the open. fill answers that
                // prompt with the new password.
                Call("ClearDatabase");
                Set("fileName", Path.Combine(dir, "shop.vdb3"));
                fill = f => ((PasswordInputForm)f).Password = "pw";
                Assert.True(form.OpenDatabase(false));
                Assert.Equal("pw", Get<string>("password"));
            });
        }

        [Fact]
        public void TreeIsWholeAfterAccessSwitchAndReopenWithAColumnSelected()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                BuildShop();
                Tree.SelectedNode = Table("Orders").Nodes["keyCols"].Nodes["keyCol"];
                // Taken by position, so the entries of the access mode menu must keep their order.
                ToolStripItem readOnly = Get<ToolStripDropDownButton>("toolStripDropDownButtonAccessMode").DropDownItems[1];
                readOnly.PerformClick();
                Assert.NotNull(Table("Orders").Nodes["keyCols"]);
                Tree.SelectedNode = Table("Orders").Nodes["keyCols"].Nodes["keyCol"];
                Get<ToolStripMenuItem>("closeDBtoolStripMenuItem").PerformClick();
                Get<ToolStripMenuItem>("ReopenDBMenuItem").DropDownItems[0].PerformClick();
                Assert.NotNull(Table("Customers").Nodes["keyCols"]);
            });
        }

        [Fact]
        public void DroppedTableLeavesTheTree()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                BuildShop();
                Tree.SelectedNode = Table("Orders");
                Get<ToolStripMenuItem>("dropTableToolStripMenuItem").PerformClick();
                Assert.DoesNotContain(Tree.Nodes[0].Nodes["keyTbls"].Nodes.Cast<TreeNode>(), n => n.Text == "Orders");
            });
        }

        [Fact]
        public void PackedDatabaseReopensWithItsSchema()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                BuildShop();
                // Packing leaves the database open, and ClearDatabase leaves the database field
                // null; the reopen below must find the index and foreign key again.
                form.PackDatabase();
                Assert.False(Db.IsClosed);
                Call("ClearDatabase");
                Assert.Null(Db);
                Set("fileName", Path.Combine(dir, "shop.vdb3"));
                Assert.True(form.OpenDatabase(false));
                Assert.NotNull(Table("Orders").Nodes["keyIdxs"].Nodes["keyIdx"]);
                Assert.Equal(1, Table("Orders").Nodes["keyFKeys"].Nodes.Count);
            });
        }
    }
}
