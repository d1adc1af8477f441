/*
 * Synchronizes fourteen tables between a local and a remote database in a fixed order and returns
 * one result per table. For each table it raises a coarse progress event and builds a fresh
 * DALCollectionGroup. It then connects the group, subscribes to the local collection's progress
 * and calls Sync with the remote and the two conflict collections. Per-collection progress is
 * relayed as the fine event, and a last fine event reports completion. Only the kit relations
 * depend on another table's outcome, through a flag set when the kits succeed.
 */
using System;
using System.Collections.Generic;
using AldaVio.GlobalDataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.GlobalDataAccess
{
    /// <summary>
    /// Runs the library sync one table at a time over a fixed list of collections and collects one
    /// SyncStats entry per table; a table that failed gets an entry naming the error.
    /// </summary>
    public class wcSynchronizer
    {

        /// <summary>
        /// Both conflict connections may be null; DALCollectionGroup.Connect then drops that
        /// table's conflict collection and Sync receives null for it. Each table gets its own try
        /// block, so one table failing does not stop the tables after it; only the kit relations
        /// are skipped, as failed, when the kits failed.
        /// </summary>
        public List<SyncStats> SynchronizeAll(esConnectionElement LocalDbConnection, esConnectionElement RemoteDbConnection, esConnectionElement LocalConflictsDbConnection, esConnectionElement RemoteConflictsDbConnection, SyncDirection dir, ConflictDirective confDir)
        {
            // Receives one entry per table, from either the try or the catch, so once the two
            // connection checks pass it ends with fourteen entries in table order.
            List<SyncStats> templist = new List<SyncStats>();
            // Reused for every table. A failing table gets a new SyncStats whose only set field is
            // CollectionName.
            SyncStats tempStat;
            // Post-incremented in each gross event, so the events report 0 for manufacturers up to
            // 13 for signal types.
            int prog = 0;
            // Sent as max with every gross event. With fourteen tables, the last one reports 13 of
            // 15.
            int max = 15; 
            
            // Both main connections are checked before any table runs, so a missing one throws to
            // the caller and no list is returned. The conflict connections are not checked,
            // because Connect accepts null for them.
            if (LocalDbConnection == null)
                throw new NullReferenceException("Local Database Connection is Null");
            // Checked after the local connection, so when both are null the message names the
            // local one.
            if(RemoteDbConnection == null)
                throw new NullReferenceException("Remote Database Connection is Null");

            // Reassigned for each table, so every table starts from new, empty collections.
            DALCollectionGroup collGroup = null;
            // Set only after the kits' Sync returns and its entry is added; it gates the kit
            // relations block.
            bool kitsSynced = false;
      
            try
            {
               // Raised before the group is built, so a table that then fails has still produced
               // its gross event. An exception thrown by a subscriber is caught by this block and
               // recorded as this table's failure.
               if (SyncProgressGrossEvent != null)
                    SyncProgressGrossEvent(this,new DALProgressEventArgs( max ,prog++ ,  @"Syncing ManufacturersCollection"));
               // Each table runs the same sequence: build, Connect (which loads the remote rows),
               // cast the local collection back, subscribe, Sync. Connect must come before Sync,
               // because the collections have no connection name until then.
               collGroup = new DALCollectionGroup(new ManufacturersCollection());
               // The same four connections are passed for every table, so every table syncs
               // between the same databases.
               collGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);
               ManufacturersCollection localCollection = collGroup.LocalColl as ManufacturersCollection;
               // Each table has its own new local collection, so this handler is attached once per
               // collection and never removed.
               localCollection.SyncProgress += SyncProgress;

               // The conflict collections are null here when their connections were null; as turns
               // a null property into null rather than throwing.
               tempStat = localCollection.Sync(collGroup.RemoteColl as ManufacturersCollection, dir, confDir, collGroup.LocalConflictColl as ManufacturersCollection, collGroup.RemoteConflictColl as ManufacturersCollection);
               // A table that fails adds an entry that carries the error message instead, so the
               // list holds one entry per table.
               templist.Add(tempStat);
            }
            catch (Exception ex)
            {
                // The entry's CollectionName carries the table and the exception text, for example
                // "MANUFACTURERS COLLECTION FAILED with message: " followed by ex.Message. No
                // other field of the entry is set.
                tempStat = new SyncStats();
                tempStat.CollectionName = "MANUFACTURERS COLLECTION FAILED with message: " + ex.Message;
                templist.Add(tempStat);
            }
            try
            {
                if (SyncProgressGrossEvent != null)
                    SyncProgressGrossEvent(this, new DALProgressEventArgs(max, prog++, @"Syncing CableTypesCollection"));

                // A fresh group here means a failure in the previous table leaves nothing behind
                // that this table reads.
                collGroup = new DALCollectionGroup(new CableTypesCollection());
                collGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);
               CableTypesCollection coll1 = collGroup.LocalColl as CableTypesCollection;
                coll1.SyncProgress += SyncProgress;

                tempStat = coll1.Sync(collGroup.RemoteColl as CableTypesCollection, dir, confDir, collGroup.LocalConflictColl as CableTypesCollection, collGroup.RemoteConflictColl as CableTypesCollection);
                templist.Add(tempStat);
            }
            catch (Exception ex)
            {
                tempStat = new SyncStats();
                tempStat.CollectionName = "CABLE TYPES COLLECTION FAILED with message: " + ex.Message;
                templist.Add(tempStat);
            }
            try
            {
                if (SyncProgressGrossEvent != null)
                    SyncProgressGrossEvent(this, new DALProgressEventArgs(max, prog++, @"Syncing CablePairsCollection"));
                
                collGroup = new DALCollectionGroup(new CablePairsCollection());
                collGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);
                CablePairsCollection coll2 = collGroup.LocalColl as CablePairsCollection;
                coll2.SyncProgress += SyncProgress;

                tempStat = coll2.Sync(collGroup.RemoteColl as CablePairsCollection, dir, confDir, collGroup.LocalConflictColl as CablePairsCollection, collGroup.RemoteConflictColl as CablePairsCollection);
                // Clears the reference after this table's Sync; the next block assigns a new group
                // in any case.
                collGroup = null;
                templist.Add(tempStat);
            }
            catch (Exception ex)
            {
                tempStat = new SyncStats();
                tempStat.CollectionName = "CABLE PAIRS COLLECTION FAILED with message: " + ex.Message;
                templist.Add(tempStat);
            }
            try 
	         {	        
                if (SyncProgressGrossEvent != null)
                    SyncProgressGrossEvent(this, new DALProgressEventArgs(max, prog++, @"Syncing ColorCodesCollection"));

                collGroup = new DALCollectionGroup(new ColorCodesCollection());
                collGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);
                ColorCodesCollection coll3 = collGroup.LocalColl as ColorCodesCollection;
                coll3.SyncProgress += SyncProgress;

                tempStat = coll3.Sync(collGroup.RemoteColl as ColorCodesCollection, dir, confDir, collGroup.LocalConflictColl as ColorCodesCollection, collGroup.RemoteConflictColl as ColorCodesCollection);
                templist.Add(tempStat);
	         }
	        catch (Exception ex)
	        {
	            tempStat = new SyncStats();
	            tempStat.CollectionName = "COLOR CODES COLLECTION FAILED with message: " + ex.Message;
	            templist.Add(tempStat);
	        }
            try 
	         {
                if (SyncProgressGrossEvent != null)
                    SyncProgressGrossEvent(this, new DALProgressEventArgs(max, prog++, @"Syncing ConnectorsCollection"));

                collGroup = new DALCollectionGroup(new ConnectorsCollection());
                collGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);
                ConnectorsCollection coll4 = collGroup.LocalColl as ConnectorsCollection;
                coll4.SyncProgress += SyncProgress;

                tempStat = coll4.Sync(collGroup.RemoteColl as ConnectorsCollection, dir, confDir, collGroup.LocalConflictColl as ConnectorsCollection, collGroup.RemoteConflictColl as ConnectorsCollection);
                templist.Add(tempStat);
	         }
	        catch (Exception ex)
	        {
	            tempStat = new SyncStats();
	            tempStat.CollectionName = "CONNECTORS COLLECTION FAILED with message: " + ex.Message;
	            templist.Add(tempStat);
	        }
            try 
	         {
                if (SyncProgressGrossEvent != null)
                    SyncProgressGrossEvent(this, new DALProgressEventArgs(max, prog++, @"Syncing EquipmentCollection"));

                collGroup = new DALCollectionGroup(new EquipmentCollection());
                collGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);
                EquipmentCollection coll5 = collGroup.LocalColl as EquipmentCollection;
                coll5.SyncProgress += SyncProgress;

                tempStat = coll5.Sync(collGroup.RemoteColl as EquipmentCollection, dir, confDir, collGroup.LocalConflictColl as EquipmentCollection, collGroup.RemoteConflictColl as EquipmentCollection);
                templist.Add(tempStat);
	         }
	        catch (Exception ex)
	        {
	            tempStat = new SyncStats();
	            tempStat.CollectionName = "EQUIPMENT COLLECTION FAILED with message: " + ex.Message;
	            templist.Add(tempStat);
	        }
            try
            {
                if (SyncProgressGrossEvent != null)
                    SyncProgressGrossEvent(this, new DALProgressEventArgs(max, prog++, @"Syncing InputsCollection"));

                collGroup = new DALCollectionGroup(new InputsCollection());
                collGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);
                InputsCollection coll6 = collGroup.LocalColl as InputsCollection;
                coll6.SyncProgress += SyncProgress;

                tempStat = coll6.Sync(collGroup.RemoteColl as InputsCollection, dir, confDir, collGroup.LocalConflictColl as InputsCollection, collGroup.RemoteConflictColl as InputsCollection);
                templist.Add(tempStat);
            }
            catch (Exception ex)
            {
                tempStat = new SyncStats();
                tempStat.CollectionName = "INPUTS COLLECTION FAILED with message: " + ex.Message;
                templist.Add(tempStat);
            }
            try
            {
                if (SyncProgressGrossEvent != null)
                    SyncProgressGrossEvent(this, new DALProgressEventArgs(max, prog++, @"Syncing OutputsCollection"));

                collGroup = new DALCollectionGroup(new OutputsCollection());
                collGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);
                OutputsCollection coll7 = collGroup.LocalColl as OutputsCollection;
                coll7.SyncProgress += SyncProgress;

                tempStat = coll7.Sync(collGroup.RemoteColl as OutputsCollection, dir, confDir, collGroup.LocalConflictColl as OutputsCollection, collGroup.RemoteConflictColl as OutputsCollection);
                templist.Add(tempStat);
            }
            catch (Exception ex)
            {
                tempStat = new SyncStats();
                tempStat.CollectionName = "OUTPUTS COLLECTION FAILED with message: " + ex.Message;
                templist.Add(tempStat);
            }
             try
            {
                if (SyncProgressGrossEvent != null)
                    SyncProgressGrossEvent(this, new DALProgressEventArgs(max, prog++, @"Syncing KitsCollection"));

                // This block's success is what kitsSynced records for the relations block.
                collGroup = new DALCollectionGroup(new KitsCollection());
                collGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);
                KitsCollection coll8 = collGroup.LocalColl as KitsCollection;
                coll8.SyncProgress += SyncProgress;

                tempStat = coll8.Sync(collGroup.RemoteColl as KitsCollection, dir, confDir, collGroup.LocalConflictColl as KitsCollection, collGroup.RemoteConflictColl as KitsCollection);
                templist.Add(tempStat);
                // Placed after Add, so it becomes true only when the kits' Sync returned without
                // throwing.
                kitsSynced = true;
            }
            catch (Exception ex)
            {
                tempStat = new SyncStats();
                tempStat.CollectionName = "KITS COLLECTION FAILED with message: " + ex.Message;
                templist.Add(tempStat);
            }
             // Kit relations run after kits so that the kits they link already exist on the target
             // side; when the kits failed they are not synced against kits that may be missing.
             try
            {
                if (SyncProgressGrossEvent != null)
                    SyncProgressGrossEvent(this, new DALProgressEventArgs(max, prog++, @"Syncing KitsRelationsCollection"));
                // When the kits failed, this throws into the block's own catch. The relations
                // entry then reads "KITS RELATIONS COLLECTION FAILED with message: the kits were
                // not synced", and no group is built for the relations. The gross event above has
                // already been raised.
                if (!kitsSynced)
                    throw new InvalidOperationException("the kits were not synced");

                // Built only after the flag check, so no remote relation rows are loaded when the
                // kits failed.
                collGroup = new DALCollectionGroup(new KitsRelationsCollection());
                collGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);
                KitsRelationsCollection coll9 = collGroup.LocalColl as KitsRelationsCollection;
                coll9.SyncProgress += SyncProgress;

                tempStat = coll9.Sync(collGroup.RemoteColl as KitsRelationsCollection, dir, confDir, collGroup.LocalConflictColl as KitsRelationsCollection, collGroup.RemoteConflictColl as KitsRelationsCollection);
                templist.Add(tempStat);
            }
            catch (Exception ex)
            {
                tempStat = new SyncStats();
                tempStat.CollectionName = "KITS RELATIONS COLLECTION FAILED with message: " + ex.Message;
                templist.Add(tempStat);
            }
             // The remaining tables check no earlier outcome and run whether or not the kits
             // succeeded.
             try
            {
                if (SyncProgressGrossEvent != null)
                    SyncProgressGrossEvent(this, new DALProgressEventArgs(max, prog++, @"Syncing PinOutProfilesCollection"));

                collGroup = new DALCollectionGroup(new PinOutProfilesCollection());
                collGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);
                PinOutProfilesCollection coll10 = collGroup.LocalColl as PinOutProfilesCollection;
                coll10.SyncProgress += SyncProgress;

                tempStat = coll10.Sync(collGroup.RemoteColl as PinOutProfilesCollection, dir, confDir, collGroup.LocalConflictColl as PinOutProfilesCollection, collGroup.RemoteConflictColl as PinOutProfilesCollection);
                templist.Add(tempStat);
            }
            catch (Exception ex)
            {
                tempStat = new SyncStats();
                tempStat.CollectionName = "PIN OUT PROFILES COLLECTION FAILED with message: " + ex.Message;
                templist.Add(tempStat);
            }
             try
            {
                if (SyncProgressGrossEvent != null)
                    SyncProgressGrossEvent(this, new DALProgressEventArgs(max, prog++, @"Syncing PinsCollection"));

                collGroup = new DALCollectionGroup(new PinsCollection());
                collGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);
                PinsCollection coll11 = collGroup.LocalColl as PinsCollection;
                coll11.SyncProgress += SyncProgress;

                tempStat = coll11.Sync(collGroup.RemoteColl as PinsCollection, dir, confDir, collGroup.LocalConflictColl as PinsCollection, collGroup.RemoteConflictColl as PinsCollection);
                templist.Add(tempStat);
            }
            catch (Exception ex)
            {
                tempStat = new SyncStats();
                tempStat.CollectionName = "PINS COLLECTION FAILED with message: " + ex.Message;
                templist.Add(tempStat);
            }
             try
            {
                if (SyncProgressGrossEvent != null)
                    SyncProgressGrossEvent(this, new DALProgressEventArgs(max, prog++, @"Syncing PreferencesCollection"));

                collGroup = new DALCollectionGroup(new PreferencesCollection());
                collGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);
                PreferencesCollection coll12 = collGroup.LocalColl as PreferencesCollection;
                coll12.SyncProgress += SyncProgress;

                tempStat = coll12.Sync(collGroup.RemoteColl as PreferencesCollection, dir, confDir, collGroup.LocalConflictColl as PreferencesCollection, collGroup.RemoteConflictColl as PreferencesCollection);
                templist.Add(tempStat);
            }
            catch (Exception ex)
            {
                tempStat = new SyncStats();
                tempStat.CollectionName = "PREFERENCES COLLECTION FAILED with message: " + ex.Message;
                templist.Add(tempStat);
            }
             // Last table in the fixed order; its gross event reports val 13.
             try
            {
                if (SyncProgressGrossEvent != null)
                    SyncProgressGrossEvent(this, new DALProgressEventArgs(max, prog++, @"Syncing SignalTypesCollection"));

                collGroup = new DALCollectionGroup(new SignalTypesCollection());
                collGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);
                SignalTypesCollection coll13 = collGroup.LocalColl as SignalTypesCollection;
                coll13.SyncProgress += SyncProgress;

                tempStat = coll13.Sync(collGroup.RemoteColl as SignalTypesCollection, dir, confDir, collGroup.LocalConflictColl as SignalTypesCollection, collGroup.RemoteConflictColl as SignalTypesCollection);
                templist.Add(tempStat);
            }
            catch (Exception ex)
            {
                tempStat = new SyncStats();
                tempStat.CollectionName = "SIGNAL TYPES COLLECTION FAILED with message: " + ex.Message;
                templist.Add(tempStat);
            }
            // Raised once after all fourteen tables, on the fine event rather than the gross one,
            // with max 10, val 0 and the message Done.
            if (SyncProgressFineEvent != null)
                SyncProgressFineEvent(this, new DALProgressEventArgs(10, 0, @"Done"));

            // Table failures reach the caller only as entries in this list, never as exceptions,
            // because each table's work sits inside its own try.
            return templist;
        }

        /// <summary>
        /// Relays each collection's progress unchanged to the fine event and keeps the collection
        /// as sender, so subscribers see per-table progress with the collection's own max and val.
        /// </summary>
        private void SyncProgress(object sender, DALProgressEventArgs e)
        {
            if (SyncProgressFineEvent != null)
                SyncProgressFineEvent(sender, e);
        }

        /// <summary>
        /// Delegate behind SyncProgressGross. The custom accessors only add to and remove from it,
        /// and the raising code reads it directly after a null check.
        /// </summary>
        private DALSyncProgressHandler SyncProgressGrossEvent;
        /// <summary>
        /// Coarse progress: one report per table, raised with this synchronizer as sender.
        /// </summary>
        public event DALSyncProgressHandler SyncProgressGross
        {
            add 
            {
                SyncProgressGrossEvent += value;
            }
            remove 
            {
                SyncProgressGrossEvent -= value;
            }          
        }
        /// <summary>
        /// Delegate behind SyncProgressFine, fed by relayed collection progress and by the final
        /// Done report.
        /// </summary>
        private DALSyncProgressHandler SyncProgressFineEvent;
        /// <summary>
        /// Detailed progress within a table, raised with the collection as sender, plus a final
        /// Done report raised with this synchronizer as sender.
        /// </summary>
        public event DALSyncProgressHandler SyncProgressFine
        {
            add
            {
                SyncProgressFineEvent += value;
            }
            remove
            {
                SyncProgressFineEvent -= value;
            }
        }
    }
}
