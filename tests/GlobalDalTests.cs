/*
 * Tests the global library's entity collections and its synchronizer against throwaway databases.
 * NewGlobalDatabase copies the shipped Global.vdb3 to a temp file with a unique name and registers
 * an EntitySpaces connection for it. Each test binds new collections to that connection by name to
 * save, reload and query. AddMixer seeds a manufacturer, one piece of equipment and two inputs,
 * saving parents before children so each child can carry its parent's key. The sync tests make two
 * such databases, write to the remote one and check what wcSynchronizer or a collection's Sync
 * leaves in the local one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AldaVio.GlobalDataAccess;
using DAO.Providers;
using EntitySpaces.Interfaces;
using Mono.Data.Sqlite;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>The global equipment library (003) on global databases made from the shipped Global.vdb3.</summary>
    public class GlobalDalTests
    {
        /// <summary>
        /// Walks up from the test binary's folder to the first folder holding AldaVio.slnx and
        /// joins the parts below it, so RepoFile("a", "b") gives that root plus a\b; if no ancestor
        /// holds the file, dir becomes null and the loop throws.
        /// </summary>
        internal static string RepoFile(params string[] parts)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "AldaVio.slnx")))
                dir = dir.Parent;
            // The root is put in front of the parts as one array because Path.Combine takes a
            // params array.
            return Path.Combine(new[] { dir.FullName }.Concat(parts).ToArray());
        }

        /// <summary>A new database file in the temp folder, made by running one of the repository's SQL scripts.</summary>
        internal static string DatabaseFromScript(string prefix, params string[] script)
        {
            // A GUID in "N" form (32 hex digits) gives each database its own file, so tests and
            // repeated runs never share one.
            string file = Path.Combine(Path.GetTempPath(), prefix + "-" + Guid.NewGuid().ToString("N") + ".vdb3");
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + file))
            {
                conn.Open();
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    // The whole script file is sent as a single command text.
                    cmd.CommandText = File.ReadAllText(RepoFile(script));
                    cmd.ExecuteNonQuery();
                }
            }
            return file;
        }

        /// <summary>A fresh copy of the shipped global database, registered as DataAccess.GetGlobalConnection registers it.</summary>
        internal static esConnectionElement NewGlobalDatabase()
        {
            // Each call copies the shipped file afresh, so every test starts from the same library
            // contents.
            string file = Path.Combine(Path.GetTempPath(), "global-" + Guid.NewGuid().ToString("N") + ".vdb3");
            File.Copy(RepoFile("020_AldaVio", "Support", "Database", "Global.vdb3"), file);
            // The provider factory is created only when none has been set yet, and it is then kept
            // for the whole process.
            if (esProviderFactory.Factory == null)
                esProviderFactory.Factory = new EntitySpaces.Loader.esDataProviderFactory();
            esConnectionElement conn = new esConnectionElement();
            // The file path in the name keeps each connection name unique; collections pick their
            // database by this name.
            conn.Name = "Global " + file;
            conn.ConnectionString = string.Format("Data Source = \"{0}\"; Open Mode = NonexclusiveReadWrite; Auto Increase = True;", file);
            conn.Provider = ProviderNames.VISTADB;
            conn.ProviderClass = "DataProvider";
            conn.SqlAccessType = esSqlAccessType.DynamicSQL;
            conn.ProviderMetadataKey = ProviderNames.VISTADB;
            // Adding the connection to the global settings is what lets collections find it by
            // Name; each call adds one more entry.
            esConfigSettings.ConnectionInfo.Connections.Add(conn);
            return conn;
        }

        /// <summary>A manufacturer with one piece of equipment and its inputs, saved the way the equipment library saves them.</summary>
        static Equipment AddMixer(string connection)
        {
            ManufacturersCollection manufacturers = new ManufacturersCollection();
            manufacturers.es.Connection.Name = connection;
            Manufacturers manu = manufacturers.AddNew();
            manu.ManufacturerID = "ACME";
            manu.ManufacturerName = "Acme Audio";
            // The manufacturer is saved first so its ManuGUID exists and can be set as the
            // equipment's foreign key.
            manufacturers.Save();

            EquipmentCollection equipment = new EquipmentCollection();
            equipment.es.Connection.Name = connection;
            Equipment mixer = equipment.AddNew();
            mixer.FKManufacturer = manu.ManuGUID;
            mixer.ManufacturerID = manu.ManufacturerID;
            mixer.EquipmentName = "Mixer 8";
            equipment.Save();

            // Inputs are added through the mixer's child collection so they are tied to it, and
            // the second equipment.Save writes them, as the reload in the first test shows.
            foreach (string name in new[] { "Mic 1", "Mic 2" })
                mixer.InputsCollectionByFKEquip.AddNew().Name = name;
            equipment.Save();
            return mixer;
        }

        [Fact]
        public void ManufacturerEquipmentAndInputsAreSavedReloadedAndQueried()
        {
            string connection = NewGlobalDatabase().Name;
            AddMixer(connection);

            ManufacturersCollection manufacturers = new ManufacturersCollection();
            manufacturers.es.Connection.Name = connection;
            manufacturers.Query.Where(manufacturers.Query.ManufacturerName == "Acme Audio");
            // Load returns true when at least one row matched.
            Assert.True(manufacturers.Query.Load());

            // The equipment is reached through the manufacturer's child property, so the reload
            // also checks the foreign key written in AddMixer.
            EquipmentCollection equipment = manufacturers[0].EquipmentCollectionByFKManufacturer;
            Assert.Single(equipment);
            Assert.Equal("Mixer 8", equipment[0].EquipmentName);
            Assert.Equal(new[] { "Mic 1", "Mic 2" }, equipment[0].InputsCollectionByFKEquip.Select(i => i.Name).OrderBy(n => n));
            // AddMixer never sets CreatedOn, so a value here was filled in on save.
            Assert.NotNull(equipment[0].InputsCollectionByFKEquip.First().CreatedOn);

            InputsCollection inputs = new InputsCollection();
            inputs.es.Connection.Name = connection;
            // Both conditions must hold, and Single shows only "Mic 2" matched.
            inputs.Query.Where(inputs.Query.FKEquip == equipment[0].EquipmentGUID, inputs.Query.Name == "Mic 2");
            Assert.True(inputs.Query.Load());
            Assert.Single(inputs);
        }

        [Fact]
        public void DeletingAnInputLeavesOneTombstoneForTheSync()
        {
            string connection = NewGlobalDatabase().Name;
            // EquipmentGUID is nullable; it has a value once AddMixer has saved the mixer.
            Guid mixerGuid = AddMixer(connection).EquipmentGUID.Value;

            InputsCollection inputs = new InputsCollection();
            inputs.es.Connection.Name = connection;
            inputs.Query.Where(inputs.Query.FKEquip == mixerGuid, inputs.Query.Name == "Mic 1");
            inputs.Query.Load();
            Guid deleted = inputs[0].InputGUID.Value;
            inputs[0].MarkAsDeleted();
            inputs.Save();

            InputsTombstonesCollection tombstones = new InputsTombstonesCollection();
            tombstones.es.Connection.Name = connection;
            tombstones.LoadAll();
            // Exactly one tombstone, carrying the deleted input's key; seeding and the surviving
            // input leave none.
            Assert.Equal(new Guid?[] { deleted }, tombstones.Select(t => t.DeletedPK));
            InputsCollection left = new InputsCollection();
            left.es.Connection.Name = connection;
            left.LoadAll();
            Assert.Equal(new[] { "Mic 2" }, left.Select(i => i.Name));
        }

        [Fact]
        public void AnImportDeletesACableTypeDeletedInTheRemoteLibraryThatHasNoneLeft()
        {
            esConnectionElement local = NewGlobalDatabase(), remote = NewGlobalDatabase();
            CableTypesCollection cableTypes = new CableTypesCollection();
            cableTypes.es.Connection.Name = remote.Name;
            CableTypes cable = cableTypes.AddNew();
            cable.CableTypeID = 1;
            cable.CableType = "Mic cable";
            cableTypes.Save();
            // The first import copies the new cable type into the local library, as the assertion
            // below confirms.
            new wcSynchronizer().SynchronizeAll(local, remote, null, null, SyncDirection.Import, ConflictDirective.Fail);
            CableTypesCollection imported = new CableTypesCollection();
            imported.es.Connection.Name = local.Name;
            imported.LoadAll();
            Assert.Equal(new[] { "Mic cable" }, imported.Select(c => c.CableType));

            // The cable type is then deleted in the remote library only, and the second import has
            // to carry that deletion over.
            cable.MarkAsDeleted();
            cableTypes.Save();
            new wcSynchronizer().SynchronizeAll(local, remote, null, null, SyncDirection.Import, ConflictDirective.Fail);

            CableTypesCollection left = new CableTypesCollection();
            left.es.Connection.Name = local.Name;
            left.LoadAll();
            Assert.Empty(left);
        }

        [Fact]
        public void AKitItemSyncCopiesTheSameEquipmentListedInTwoKits()
        {
            esConnectionElement local = NewGlobalDatabase(), remote = NewGlobalDatabase();
            Equipment mixer = AddMixer(remote.Name);
            // two kits made as the new kit wizard makes them, each listing the mixer
            KitsCollection kits = new KitsCollection();
            kits.es.Connection.Name = remote.Name;
            foreach (string name in new[] { "Stage kit", "Studio kit" })
            {
                Kits kit = kits.AddNew();
                kit.KitName = name;
                kit.FKManuID = mixer.FKManufacturer;
                // Associating the mixer with each kit gives two kit-item rows with the same
                // equipment GUID and different kit GUIDs.
                kit.AssociateEquipmentCollection(mixer);
            }
            kits.Save();

            KitsItemsCollection here = new KitsItemsCollection();
            here.es.Connection.Name = local.Name;
            KitsItemsCollection there = new KitsItemsCollection();
            there.es.Connection.Name = remote.Name;
            // Only the kit-items table is synced, imported from the remote database into the local
            // one.
            here.Sync(there, SyncDirection.Import, ConflictDirective.Fail, null, null);

            KitsItemsCollection copied = new KitsItemsCollection();
            copied.es.Connection.Name = local.Name;
            copied.LoadAll();
            // Both kit GUIDs must come back, sorted on each side, so a second row sharing the
            // equipment GUID is not dropped.
            Assert.Equal(kits.Select(k => k.KitsGUID).OrderBy(g => g), copied.Where(i => i.PkEquipGUID == mixer.EquipmentGUID).Select(i => i.PkKitGUID).OrderBy(g => g));
        }

        [Fact]
        public void SynchronizeAllBringsTheRemoteLibraryIntoTheLocalOne()
        {
            esConnectionElement local = NewGlobalDatabase(), remote = NewGlobalDatabase();
            AddMixer(remote.Name);

            List<SyncStats> stats = new wcSynchronizer().SynchronizeAll(local, remote, null, null, SyncDirection.Bidirectional, ConflictDirective.Fail);

            Assert.Equal(14, stats.Count);
            EquipmentCollection equipment = new EquipmentCollection();
            equipment.es.Connection.Name = local.Name;
            equipment.LoadAll();
            Assert.Equal(new[] { "Mixer 8" }, equipment.Select(e => e.EquipmentName));
            // The manufacturer and the inputs are reached through relations from the local copy,
            // so their rows came across too.
            Assert.Equal("Acme Audio", equipment[0].UpToManufacturersByFKManufacturer.ManufacturerName);
            Assert.Equal(2, equipment[0].InputsCollectionByFKEquip.Count);
        }
    }
}
