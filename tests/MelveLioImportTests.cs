/*
 * Builds an old-format database in a temporary SQLite file, registers it as an EntitySpaces
 * connection, imports it into a new global database and checks what arrives. OldDatabase seeds
 * valid rows beside rows that point at a missing manufacturer, equipment or cable type. The test
 * then checks which rows are copied, which are dropped, and the counts the import reports.
 */
using System;
using System.IO;
using System.Linq;
using AldaVio.GlobalDataAccess;
using AldaVio.GlobalImportTool;
using EntitySpaces.Interfaces;
using Mono.Data.Sqlite;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>The MelveLio import (004) from an old database (005's tables) into a new global database (003).</summary>
    public class MelveLioImportTests
    {
        /// <summary>An old MelveLio .mdb made from tests/MelveLio.sql with a few rows, registered as the import wizard registers it.</summary>
        internal static esConnectionElement OldDatabase()
        {
            // A new GUID in the name gives each call its own file, so repeated or parallel runs
            // never share an old database.
            string file = Path.Combine(Path.GetTempPath(), "melvelio-" + Guid.NewGuid().ToString("N") + ".mdb");
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + file))
            {
                conn.Open();
                // The schema is created first, since every insert below needs its tables.
                Run(conn, File.ReadAllText(GlobalDalTests.RepoFile("tests", "MelveLio.sql")));
                Run(conn, "INSERT INTO tblManufacturers (ManufacturerID, ManufacturerName, DisplayInEquipment, DisplayInJackFields, DisplayInRouters, DisplayInCableTypes, DisplayInJBoxes) VALUES (@p0, @p1, 1, 0, 0, 1, 0)", "ACME", "Acme Audio");
                Run(conn, "INSERT INTO tblEquipment (EquipmentID, EquipmentName, ManufacturerID, DisplayAsDA, Approved) VALUES (@p0, @p1, @p2, 0, 1)", 7, "Mixer 8", "ACME");
                // Equipment 8 names a manufacturer that has no row, so the import is expected to
                // drop it.
                Run(conn, "INSERT INTO tblEquipment (EquipmentID, EquipmentName, ManufacturerID, DisplayAsDA, Approved) VALUES (@p0, @p1, @p2, 0, 1)", 8, "Orphan", "GONE");
                // Input 3 belongs to equipment 99, which has no row. Each object[] is passed to
                // Run as its params array, filling @p0 to @p2 in order.
                foreach (object[] io in new[] { new object[] { 1, 7, "Mic 1" }, new object[] { 2, 7, "Mic 2" }, new object[] { 3, 99, "Lost" } })
                    Run(conn, "INSERT INTO tblInputs (InputID, EquipmentID, Name) VALUES (@p0, @p1, @p2)", io);
                Run(conn, "INSERT INTO tblOutputs (OutputID, EquipmentID, Name) VALUES (@p0, @p1, @p2)", 1, 7, "Main L");
                Run(conn, "INSERT INTO tblCableTypes (CableTypeID, CableType, CableMultiCore) VALUES (@p0, @p1, 0)", 3, "Mic cable");
                Run(conn, "INSERT INTO tblCablePairs (PairID, CableTypeID, PairNumber) VALUES (@p0, @p1, @p2)", 1, 3, 1);
                // Pair 2 points at cable type 99, which has no row.
                Run(conn, "INSERT INTO tblCablePairs (PairID, CableTypeID, PairNumber) VALUES (@p0, @p1, @p2)", 2, 99, 1);
                Run(conn, "INSERT INTO tblColorCodes (CCID, CCName) VALUES (@p0, @p1)", 1, "EIA");
            }
            // The entry is built only after the SQLite connection is disposed, so the file is
            // closed before the import opens it through this entry.
            esConnectionElement old = new esConnectionElement();
            old.Name = "MelveLios " + file;
            old.ConnectionString = "Data Source=" + file + ";QueryType=MSSQL;Synthesize=False";
            old.Provider = "AldaVio";
            old.ProviderClass = "DynamicQuery";
            old.SqlAccessType = esSqlAccessType.DynamicSQL;
            old.ProviderMetadataKey = "esDefault";
            // Adding the entry to esConfigSettings lets collections find the connection by Name.
            // Each call adds one more entry.
            esConfigSettings.ConnectionInfo.Connections.Add(old);
            return old;
        }

        static void Run(SqliteConnection conn, string sql, params object[] values)
        {
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void ImportMelveLioCopiesTheOldRowsAndCountsThem()
        {
            esConnectionElement target = GlobalDalTests.NewGlobalDatabase();
            ImportReturnResults result = ImportFromMelveLio.ImportMelveLio(target, OldDatabase());

            // The counts follow the seeded rows: one manufacturer, one of two equipment rows, two
            // of three inputs, one output, one cable type, one of two pairs and one colour code.
            // Tables left empty count zero.
            Assert.Equal(new[] { 1, 1, 2, 1, 1, 1, 0, 0, 0, 0, 1 }, new[] { result.ManufacturersImported, result.EquipmentImported, result.InputsImported,
                result.OutputsImported, result.CableTypesImported, result.CablePairsImported, result.ConnectorsImported, result.PinsImported,
                result.PinOutProfilesImported, result.SignalTypesImported, result.ColorCodesImported });

            ManufacturersCollection manufacturers = new ManufacturersCollection();
            // Setting the connection name points each collection at the target database.
            manufacturers.es.Connection.Name = target.Name;
            manufacturers.LoadAll();
            Assert.Equal("ACME", manufacturers.Single().ManufacturerID);
            // Single() here also proves that the manufacturer's equipment relation holds exactly
            // the mixer.
            Equipment mixer = manufacturers.Single().EquipmentCollectionByFKManufacturer.Single();
            Assert.Equal(7, mixer.EquipmentID);
            Assert.Equal(new[] { "Mic 1", "Mic 2" }, mixer.InputsCollectionByFKEquip.Select(i => i.Name).OrderBy(n => n));
            Assert.Equal("Main L", mixer.OutputsCollectionByFkEquipment.Single().Name);
            // the equipment whose manufacturer and the pair whose cable type the new database lacks leave no rows behind
            EquipmentCollection equipment = new EquipmentCollection();
            equipment.es.Connection.Name = target.Name;
            equipment.LoadAll();
            // Only the mixer is present; the equipment with the missing manufacturer was not
            // copied.
            Assert.Equal(new[] { "Mixer 8" }, equipment.Select(e => e.EquipmentName));
            CablePairsCollection pairs = new CablePairsCollection();
            pairs.es.Connection.Name = target.Name;
            pairs.LoadAll();
            Assert.Single(pairs);

            CableTypesCollection cableTypes = new CableTypesCollection();
            cableTypes.es.Connection.Name = target.Name;
            cableTypes.LoadAll();
            Assert.Equal("Mic cable", cableTypes[0].CableType);
            // The surviving pair is reached through the imported cable type, so it is linked to
            // that row.
            Assert.Equal(1, cableTypes[0].CablePairsCollectionByFKCableType.Single().PairNumber);
        }
    }
}
