using System;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>The rules of the VistaDB replacement that DataBuilder and xlate rest on, on real files.</summary>
    public class VistaDBTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "vdbtests_" + Guid.NewGuid().ToString("N"));
        readonly IVistaDBDDA dda = VistaDBEngine.Connections.OpenDDA();

        public VistaDBTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { try { Directory.Delete(dir, true); } catch { } }

        IVistaDBDatabase NewDatabase(string password = null)
        {
            return dda.CreateDatabase(Path.Combine(dir, "test.vdb3"), false, password, 4, 1033, false);
        }

        static void AddTable(IVistaDBDatabase db, string name, params string[] columns)
        {
            IVistaDBTableSchema schema = db.NewTable(name);
            foreach (string c in columns) schema.AddColumn(c, c == "Name" ? VistaDBType.NVarChar : VistaDBType.Int, 50);
            schema.DefineIndex("PK_" + name, columns[0], true, true);
            db.CreateTable(schema, false, false).Close();
        }

        static void Insert(IVistaDBTable t, params object[] pairs)
        {
            t.Insert();
            for (int i = 0; i < pairs.Length; i += 2) t.PutValue((string)pairs[i], pairs[i + 1]);
            t.Post();
        }

        [Fact]
        public void WrongPasswordIsError116()
        {
            NewDatabase("secret").Close();
            VistaDBException e = Assert.Throws<VistaDBException>(() => dda.OpenDatabase(Path.Combine(dir, "test.vdb3"), VistaDBDatabaseOpenMode.NonexclusiveReadWrite, null));
            Assert.True(e.Contains(116));
            dda.OpenDatabase(Path.Combine(dir, "test.vdb3"), VistaDBDatabaseOpenMode.NonexclusiveReadWrite, "secret").Close();
        }

        [Fact]
        public void PlainSqliteFileIsOldFormatUntilPacked()
        {
            string file = Path.Combine(dir, "old.vdb3");
            SqliteConnection.CreateFile(file);
            using (SqliteConnection c = new SqliteConnection("Data Source=" + file))
            {
                c.Open();
                using (SqliteCommand cmd = new SqliteCommand("CREATE TABLE Old (A Int)", c)) cmd.ExecuteNonQuery();
            }
            VistaDBException e = Assert.Throws<VistaDBException>(() => dda.OpenDatabase(file, VistaDBDatabaseOpenMode.NonexclusiveReadWrite, null));
            Assert.True(e.Contains(50));
            dda.PackDatabase(file, null, false, null);
            using (IVistaDBDatabase db = dda.OpenDatabase(file, VistaDBDatabaseOpenMode.NonexclusiveReadWrite, null))
                Assert.Equal(new object[] { "Old" }, db.EnumTables().ToArray());
        }

        [Fact]
        public void ForeignKeyRulesAreKept()
        {
            using (IVistaDBDatabase db = NewDatabase())
            {
                AddTable(db, "Parent", "Id", "Name");
                AddTable(db, "Child", "Id", "ParentId");
                using (IVistaDBTable child = db.OpenTable("Child", true, false))
                    child.CreateForeignKey("FK1", "ParentId", "Parent", VistaDBReferentialIntegrity.NoAction, VistaDBReferentialIntegrity.Cascade, "d");
                using (IVistaDBTable parent = db.OpenTable("Parent", false, false))
                using (IVistaDBTable child = db.OpenTable("Child", false, false))
                {
                    Insert(parent, "Id", 1, "Name", "a");
                    Insert(child, "Id", 10, "ParentId", 1);
                    Assert.Throws<VistaDBException>(() => Insert(child, "Id", 11, "ParentId", 2));
                    parent.First();
                    parent.Delete();
                    Assert.Equal(0L, child.RowCount);
                }
            }
        }

        [Fact]
        public void RollbackUndoesSchemaChange()
        {
            using (IVistaDBDatabase db = NewDatabase())
            {
                AddTable(db, "T", "Id", "Name");
                db.BeginTransaction();
                using (IVistaDBTable t = db.OpenTable("T", true, false))
                {
                    t.DropIndex("PK_T");
                    t.CreateIndex("ByName", "Name", false, false);
                }
                db.RollbackTransaction();
                Assert.Equal(new[] { "PK_T" }, db.TableSchema("T").Indexes.Values.Select(i => i.Name));
            }
        }

        [Fact]
        public void ConstraintRefusesRows()
        {
            using (IVistaDBDatabase db = NewDatabase())
            {
                AddTable(db, "T", "Id", "Name");
                using (IVistaDBTable t = db.OpenTable("T", true, false))
                {
                    t.CreateConstraint("T.Positive", "Id > 0", "", true, true, false);
                    Insert(t, "Id", 1);
                    Assert.Throws<VistaDBException>(() => Insert(t, "Id", -1));
                    Assert.Equal(1L, t.RowCount);
                }
            }
        }
    }
}
