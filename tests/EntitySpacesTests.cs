using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AldaVio.MelveLio.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using Mono.Data.Sqlite;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>The EntitySpaces replacement, through 005's generated classes, on SQLite files made from their metadata.</summary>
    public class EntitySpacesTests
    {
        /// <summary>
        /// Maps each column's CLR type to the type name used in CREATE TABLE. A metadata column of
        /// a type not listed here makes CreateDatabase throw KeyNotFoundException.
        /// </summary>
        static readonly Dictionary<Type, string> SqlTypes = new Dictionary<Type, string>
        {
            { typeof(string), "NVarChar" }, { typeof(int), "Int" }, { typeof(short), "SmallInt" }, { typeof(long), "BigInt" },
            { typeof(bool), "Bit" }, { typeof(Guid), "UniqueIdentifier" }, { typeof(DateTime), "DateTime" }, { typeof(byte[]), "Image" },
            { typeof(decimal), "Money" }, { typeof(double), "Float" }, { typeof(float), "Real" }, { typeof(byte), "TinyInt" },
        };

        /// <summary>Creates a SQLite file holding a table for each metadata class (columns, types, keys, auto-increment).</summary>
        internal static void CreateDatabase(string file, params IMetadata[] tables)
        {
            // SQLite creates the file when it does not exist, so a fresh temp path gives an empty
            // database.
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + file))
            {
                conn.Open();
                foreach (IMetadata meta in tables)
                {
                    List<string> cols = new List<string>(), pk = new List<string>();
                    foreach (esColumnMetadata c in meta.Columns)
                    {
                        // Only an int auto-increment column becomes the rowid alias, since SQLite
                        // allows AUTOINCREMENT only on INTEGER PRIMARY KEY. Auto-increment columns
                        // of other types get their plain type and no generated values.
                        bool identity = c.IsAutoIncrement && c.Type == typeof(int);
                        cols.Add("[" + c.Name + "] " + (identity ? "Integer PRIMARY KEY AUTOINCREMENT" : SqlTypes[c.Type]));
                        // The identity column already declares the key inline, and SQLite rejects
                        // a second PRIMARY KEY clause, so it is kept out of the composite key.
                        if (c.IsInPrimaryKey && !identity) pk.Add("[" + c.Name + "]");
                    }
                    // A table with no key columns gets no key clause. Otherwise the key columns
                    // form one composite key in metadata order.
                    if (pk.Count > 0) cols.Add("PRIMARY KEY (" + string.Join(", ", pk) + ")");
                    using (SqliteCommand cmd = conn.CreateCommand())
                    {
                        // The table name is the esDefault provider metadata's Destination, the
                        // same metadata key the connections register, so the generated queries
                        // find the table.
                        cmd.CommandText = "CREATE TABLE [" + meta.GetProviderMetadata("esDefault").Destination + "] (" + string.Join(", ", cols) + ")";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>Registers a named connection the way the program does, and returns its name.</summary>
        internal static string Connect(string connectionString, string metadataKey)
        {
            // The provider factory is process-wide. It is set only when none is set yet, so a
            // factory set earlier stays in place.
            if (esProviderFactory.Factory == null)
                esProviderFactory.Factory = new EntitySpaces.Loader.esDataProviderFactory();
            esConnectionElement element = new esConnectionElement();
            // Each call adds a new entry to the shared connection list and never removes one. The
            // GUID keeps every test on its own name and so on its own file.
            element.Name = "Test " + Guid.NewGuid().ToString("N");
            element.ConnectionString = connectionString;
            element.Provider = "AldaVio";
            element.ProviderClass = "DynamicQuery";
            element.ProviderMetadataKey = metadataKey;
            element.SqlAccessType = esSqlAccessType.DynamicSQL;
            esConfigSettings.ConnectionInfo.Connections.Add(element);
            return element.Name;
        }

        /// <summary>A MelveLio (Access) database file, connected as the import wizard connects it.</summary>
        static string NewMelveLioDatabase()
        {
            // The .mdb name and the QueryType/Synthesize options are what the import wizard uses,
            // but the file itself is made by CreateDatabase.
            string file = Path.Combine(Path.GetTempPath(), "melvelio-" + Guid.NewGuid().ToString("N") + ".mdb");
            CreateDatabase(file, TblManufacturersMetadata.Meta(), TblEquipmentMetadata.Meta());
            return Connect("Data Source=" + file + ";QueryType=MSSQL;Synthesize=False", "esDefault");
        }

        /// <summary>
        /// The expected results come from these rows. EXT items over 100 are Scaler 250 and
        /// Switcher 900. Grouping gives Crestron 1 item and Extron 3 items, the dearest at 900.
        /// </summary>
        static void AddCatalog(string connection)
        {
            TblManufacturersCollection manus = new TblManufacturersCollection();
            manus.es.Connection.Name = connection;
            foreach (string[] m in new[] { new[] { "EXT", "Extron" }, new[] { "CRE", "Crestron" } })
            {
                TblManufacturers manu = manus.AddNew();
                manu.ManufacturerID = m[0];
                manu.ManufacturerName = m[1];
                manu.DisplayInEquipment = true;
            }
            manus.Save();

            TblEquipmentCollection equipment = new TblEquipmentCollection();
            equipment.es.Connection.Name = connection;
            foreach (object[] e in new[] { new object[] { "Scaler", "EXT", 250m }, new object[] { "Switcher", "EXT", 900m },
                                           new object[] { "Cable", "EXT", 20m }, new object[] { "Touch panel", "CRE", 1200m } })
            {
                TblEquipment item = equipment.AddNew();
                item.EquipmentName = (string)e[0];
                item.ManufacturerID = (string)e[1];
                item.EquipmentCost1 = (decimal)e[2];
                item.Approved = true;
            }
            equipment.Save();
        }

        [Fact]
        public void RowsAreSavedQueriedUpdatedDeletedAndReloaded()
        {
            string connection = NewMelveLioDatabase();
            AddCatalog(connection);

            TblEquipmentCollection found = new TblEquipmentCollection();
            found.es.Connection.Name = connection;
            // Both conditions must hold. Cable (20) and the CRE touch panel drop out, and
            // descending names put Switcher before Scaler.
            found.Query.Where(found.Query.ManufacturerID == "EXT", found.Query.EquipmentCost1 > 100m);
            found.Query.OrderBy(found.Query.EquipmentName.Descending);
            // Load and LoadAll return false when no row comes back, which the transaction test
            // relies on.
            Assert.True(found.Query.Load());
            Assert.Equal(new[] { "Switcher", "Scaler" }, ((List<TblEquipment>)found).Select(e => e.EquipmentName));
            // The rows were read back from the file, so these IDs are the AUTOINCREMENT values
            // SQLite assigned.
            Assert.True(found[0].EquipmentID > 0 && found[0].EquipmentID != found[1].EquipmentID);
            // AddCatalog never sets SGUID, so a value must be supplied when the row is stored or
            // read.
            Assert.NotNull(found[0].SGUID);

            found[0].EquipmentCost1 = 950m;
            found[1].MarkAsDeleted();
            // One Save writes both the update and the delete.
            found.Save();

            TblEquipmentCollection reloaded = new TblEquipmentCollection();
            reloaded.es.Connection.Name = connection;
            Assert.True(reloaded.LoadAll());
            // Four rows saved minus the deleted Scaler.
            Assert.Equal(3, reloaded.Count);
            TblEquipment switcher = ((List<TblEquipment>)reloaded).Single(e => e.EquipmentName == "Switcher");
            Assert.Equal(950m, switcher.EquipmentCost1);
            Assert.Equal(true, switcher.Approved);
            Assert.DoesNotContain(reloaded, e => ((TblEquipment)e).EquipmentName == "Scaler");

            TblEquipment one = new TblEquipment();
            one.es.Connection.Name = connection;
            Assert.True(one.LoadByPrimaryKey(switcher.EquipmentID.Value));
            Assert.Equal("Switcher", one.EquipmentName);
        }

        [Fact]
        public void GroupByWithCountOverAJoinGivesOneRowPerManufacturer()
        {
            string connection = NewMelveLioDatabase();
            AddCatalog(connection);

            // The aliases keep the two tables apart in the joined SQL.
            TblEquipmentQuery equipment = new TblEquipmentQuery("e");
            TblManufacturersQuery manus = new TblManufacturersQuery("m");
            equipment.Select(manus.ManufacturerName, equipment.EquipmentID.Count().As("Items"), equipment.EquipmentCost1.Max().As("Dearest"));
            equipment.LeftJoin(manus).On(equipment.ManufacturerID == manus.ManufacturerID);
            equipment.Where(equipment.Approved == true);
            equipment.GroupBy(manus.ManufacturerName);
            equipment.OrderBy(manus.ManufacturerName.Ascending);

            TblEquipmentCollection rows = new TblEquipmentCollection();
            rows.es.Connection.Name = connection;
            // The rows hold computed columns, not whole entities, so values are read by their
            // aliases through GetColumn.
            Assert.True(rows.Load(equipment));
            Assert.Equal(2, rows.Count);
            Assert.Equal("Crestron", rows[0].GetColumn("ManufacturerName"));
            // The count's CLR type depends on the provider; converting lets either int or long
            // compare.
            Assert.Equal(1L, Convert.ToInt64(rows[0].GetColumn("Items")));
            Assert.Equal("Extron", rows[1].GetColumn("ManufacturerName"));
            Assert.Equal(3L, Convert.ToInt64(rows[1].GetColumn("Items")));
            Assert.Equal(900m, Convert.ToDecimal(rows[1].GetColumn("Dearest")));
        }

        [Fact]
        public void SaveInsideAnUncompletedTransactionScopeIsRolledBack()
        {
            string connection = NewMelveLioDatabase();
            TblManufacturersCollection manus = new TblManufacturersCollection();
            manus.es.Connection.Name = connection;
            // The scope is disposed without Complete, so the insert it covers is rolled back.
            using (new esTransactionScope())
            {
                TblManufacturers manu = manus.AddNew();
                manu.ManufacturerID = "BSE";
                manus.Save();
            }

            TblManufacturersCollection reloaded = new TblManufacturersCollection();
            reloaded.es.Connection.Name = connection;
            Assert.False(reloaded.LoadAll());
        }

        [Fact]
        public void SqlServerCatalogIsTheSqliteFileNamedAfterItInTheConfiguredFolder()
        {
            // The row saved through the connection string below must land in "<catalog>.db" inside
            // the folder named by ES_SQLSERVER_FOLDER.
            string folder = Path.Combine(Path.GetTempPath(), "sqlserver-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string configured = Environment.GetEnvironmentVariable("ES_SQLSERVER_FOLDER");
            // The variable is process-wide, so its earlier value is put back in finally. A null
            // earlier value removes it again.
            Environment.SetEnvironmentVariable("ES_SQLSERVER_FOLDER", folder);
            try
            {
            CreateDatabase(Path.Combine(folder, "MelveLio.db"), TblManufacturersMetadata.Meta());
            string connection = Connect("Data Source = \"srv\"; Initial Catalog = \"MelveLio\"; Integrated Security = True;", "esDefault");

            TblManufacturersCollection manus = new TblManufacturersCollection();
            manus.es.Connection.Name = connection;
            manus.AddNew().ManufacturerID = "AMX";
            manus.Save();

            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(folder, "MelveLio.db")))
            {
                conn.Open();
                // The row is read with plain SQLite, so the check does not go through the
                // EntitySpaces mapping being tested.
                using (SqliteCommand cmd = new SqliteCommand("SELECT ManufacturerID FROM tblManufacturers", conn))
                    Assert.Equal("AMX", cmd.ExecuteScalar());
            }
            }
            finally { Environment.SetEnvironmentVariable("ES_SQLSERVER_FOLDER", configured); }
        }
    }
}
