/*
 * Synchronizes Preferences rows between this collection ("here") and another Preferences
 * collection ("there"), using tombstone records and ModifiedOn timestamps to decide what to
 * delete, add or overwrite on each side. Sync reloads both sides through GetDictionary, which maps
 * PrefsGUID to entity. It removes tombstoned keys first, then sorts the remaining rows into add
 * and replace lists. It then applies those lists according to the sync direction, copies
 * conflicting rows into optional conflict collections, and saves both sides with IsSyncSave set.
 * Save writes the tombstone collection before the rows and, outside a sync save, stamps CreatedOn
 * and ModifiedOn with the current time. LoadAll and RejectChanges also reset the tombstone
 * collection.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
    /// <summary>
    /// Represents a collection of Preferences objects.
	/// </summary>
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("PreferencesCollection")]
    public class PreferencesCollection : esPreferencesCollection, IEnumerable<Preferences>
	{
        /// <summary>
        /// Created on first use by GetTombstonesCollection; Save, LoadAll, RejectChanges and Sync
        /// all reach it through that method.
        /// </summary>
        private PreferencesTombstonesCollection tombstonesCollection;
        /// <summary>
        /// Occurs at periodic progress intevals during Sync. 
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        /// <summary>
        /// Returns the same tombstone collection on every call after the first. It takes its
        /// connection from this collection at creation time.
        /// </summary>
        public PreferencesTombstonesCollection GetTombstonesCollection()
        {
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new PreferencesTombstonesCollection();
                this.tombstonesCollection.es.Connection = base.es.Connection;
            }  
            
            return this.tombstonesCollection;
        }

        /// <summary>
        /// Set to true if is a Sync Save for non interferring with CreatedOn and ModifiedOn
        /// </summary>
        public bool IsSyncSave
        {
            get
            {
                return this.isSyncSave;
            }
            set
            {
                this.isSyncSave = value;
            }
        }

        /// <summary>
        /// Backing field for IsSyncSave. Sync sets it to true on both collections just around their
        /// Save calls, and Save reads it to decide whether to stamp timestamps.
        /// </summary>
        private bool isSyncSave = false;

        /// <summary>
        /// Compares this collection with IncomingCollection and returns counts of what was found.
        /// syncDirection chooses which side receives deletes, adds and replaces. Conflict copies
        /// are written to any conflict collection that is not null, whatever the direction. Rows
        /// modified after their tombstone's DeletedDate are still deleted, but they are first
        /// listed as conflicts.
        /// </summary>
        public SyncStats Sync(PreferencesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, PreferencesCollection conflictHereCollection, PreferencesCollection conflictThereCollection)
        {
            // Times both the change scan and the whole sync; the total goes into
            // stats.ElapsedTime.
            System.Diagnostics.Stopwatch processTime = new System.Diagnostics.Stopwatch();
            processTime.Start();

            SyncStats stats = new SyncStats();

            stats.CollectionName = this.es.Destination;

            if (IncomingCollection == null)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // An import from a source with no rows and no tombstones returns empty stats.
            if (syncDirection == SyncDirection.Import && IncomingCollection.LoadAll() == false
                && IncomingCollection.GetTombstonesCollection().LoadAll() == false)
            {
                return stats;
            }

            // With CopyToCoflictdb, both conflict collections are required. If either is missing,
            // Sync returns empty stats and changes nothing.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
            {
                return stats;
            }

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
            {
                return stats;
            }

            // The total reported here is this.Count before GetDictionary reloads the rows, so it
            // reflects whatever was loaded before Sync was called.
            if (SyncProgress != null)
            {
                SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
            }

            List<Preferences> ThisDeleteList = new List<Preferences>();
            List<Preferences> ThatDeleteList = new List<Preferences>();

            List<Preferences> AddHereList = new List<Preferences>();
            List<Preferences> AddThereList = new List<Preferences>();

            List<Preferences> ReplaceHereList = new List<Preferences>();
            List<Preferences> ReplaceThereList = new List<Preferences>();

            List<Preferences> ConflictHereList = new List<Preferences>();
            List<Preferences> ConflictThereList = new List<Preferences>();

            // Each call reloads its side through LoadAll before building the map, so the scan
            // always works on database contents. A null or duplicated PrefsGUID makes
            // GetDictionary throw.
            Dictionary<Guid, Preferences> ThisDictionary = this.GetDictionary();
            Dictionary<Guid, Preferences> IncomingDictionary = IncomingCollection.GetDictionary();

            PreferencesTombstonesCollection thisTombstoneCollection = this.GetTombstonesCollection();           
            PreferencesTombstonesCollection thatTombstoneCollection = IncomingCollection.GetTombstonesCollection();

            // The tombstone queries are reset so that the following LoadAll calls read every
            // tombstone rather than a previously filtered set.
            thisTombstoneCollection.QueryReset();
            thatTombstoneCollection.QueryReset();

            thisTombstoneCollection.LoadAll();
            thatTombstoneCollection.LoadAll();

            // Local tombstones delete the key on both sides. Removing the key from its dictionary
            // keeps deleted rows out of the add and replace scans below. Example: a row last
            // modified at 10:05 with a tombstone dated 10:00 goes into both the conflict list and
            // the delete list.
            foreach (PreferencesTombstones item in thisTombstoneCollection)
            {
                if (item.DeletedPK != null)
                {
                    if (ThisDictionary.ContainsKey(item.DeletedPK.Value))
                    {
                        if (ThisDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                        {
                            ConflictHereList.Add(ThisDictionary[item.DeletedPK.Value]);                            
                        }

                        ThisDeleteList.Add(ThisDictionary[item.DeletedPK.Value]);
                        ThisDictionary.Remove(item.DeletedPK.Value);
                    }

                    if (IncomingDictionary.ContainsKey(item.DeletedPK.Value))
                    {
                        if (IncomingDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                        {
                            ConflictThereList.Add(IncomingDictionary[item.DeletedPK.Value]);
                        }

                        ThatDeleteList.Add(IncomingDictionary[item.DeletedPK.Value]);
                        IncomingDictionary.Remove(item.DeletedPK.Value);
                    }
                }
            }

            // Incoming tombstones are handled the same way. A key already removed by a local
            // tombstone fails ContainsKey here, so a GUID tombstoned on both sides is queued for
            // deletion only once per side.
            foreach (PreferencesTombstones item in thatTombstoneCollection)
            {
                if (item.DeletedPK != null)
                {
                    if (ThisDictionary.ContainsKey(item.DeletedPK.Value))
                    {
                        if (ThisDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                        {
                            ConflictHereList.Add(ThisDictionary[item.DeletedPK.Value]);
                        }

                        ThisDeleteList.Add(ThisDictionary[item.DeletedPK.Value]);
                        ThisDictionary.Remove(item.DeletedPK.Value);
                    }

                    if (IncomingDictionary.ContainsKey(item.DeletedPK.Value))
                    {
                        if (IncomingDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                        {
                            ConflictThereList.Add(IncomingDictionary[item.DeletedPK.Value]);
                        }

                        ThatDeleteList.Add(IncomingDictionary[item.DeletedPK.Value]);
                        IncomingDictionary.Remove(item.DeletedPK.Value);
                    }

                }
            }

            // Rows present only here are queued to be added there. Rows present on both sides are
            // queued to overwrite there only when here is newer by more than one second. Example:
            // 10:00:02 against 10:00:00.5 gives 1.5 s, so the row is replaced; 10:00:01 against
            // 10:00:00.5 gives 0.5 s, so it is left alone. If either ModifiedOn is null, the
            // lifted comparison is false and nothing is queued.
            foreach (KeyValuePair<Guid, Preferences> item in ThisDictionary)
            {
                if (IncomingDictionary.ContainsKey(item.Key) == false)
                {
                    AddThereList.Add(item.Value);
                }

                if (IncomingDictionary.ContainsKey(item.Key) == true)
                {
                    if (item.Value.ModifiedOn > IncomingDictionary[item.Key].ModifiedOn)
                    {
                        TimeSpan h = item.Value.ModifiedOn.Value - IncomingDictionary[item.Key].ModifiedOn.Value;

                        if (h.TotalSeconds > 1)
                        {
                            ReplaceThereList.Add(ThisDictionary[item.Key]);
                        }
                    }
                }
            }

            // Mirror of the previous scan: rows only there are added here, and rows newer there by
            // more than one second overwrite the rows here.
            foreach (KeyValuePair<Guid, Preferences> item in IncomingDictionary)
            {

                if (ThisDictionary.ContainsKey(item.Key) == false)
                {
                    AddHereList.Add(item.Value);
                }

                if (ThisDictionary.ContainsKey(item.Key) == true)
                {
                    if (item.Value.ModifiedOn > ThisDictionary[item.Key].ModifiedOn)
                    {
                        TimeSpan h = item.Value.ModifiedOn.Value - ThisDictionary[item.Key].ModifiedOn.Value;

                        if (h.TotalSeconds > 1)
                        {
                            ReplaceHereList.Add(IncomingDictionary[item.Key]);
                        }
                    }
                }
            }
            
            // The counts describe everything the scan found, including changes for the side that a
            // one-way direction does not apply.
            stats.CollectionName = this.es.Destination;
            stats.RecordsAddedHere = AddHereList.Count;
            stats.RecordsAddedThere = AddThereList.Count;
            stats.RecordsConflictingHere = ConflictHereList.Count;
            stats.RecordsConflictingThere = ConflictThereList.Count;
            stats.RecordsDeletedHere = ThisDeleteList.Count;
            stats.RecordsDeletedThere = ThatDeleteList.Count;
            stats.RecordsUpdatedHere = ReplaceHereList.Count;
            stats.RecordsUpdatedThere = ReplaceThereList.Count;
            stats.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);

            Console.WriteLine("AddToThisList = " + AddHereList.Count);
            Console.WriteLine("AddToThatList = " + AddThereList.Count);

            Console.WriteLine("ReplaceinThisList = " + ReplaceHereList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceThereList.Count);

            Console.WriteLine("ConflictsThis = " + ConflictHereList.Count);
            Console.WriteLine("ConflictsThat = " + ConflictThereList.Count);

            Console.WriteLine("Elapsed Time to scan for changes = " + processTime.Elapsed.ToString());
            int recComplete = 0;

            //##############################################
            // Apply the changes
            //##############################################
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                // Import and Bidirectional apply changes to this collection. Deletes are only
                // marked here; they reach the database in the Save calls near the end.
                foreach (Preferences item in ThisDeleteList)
                {
                    item.MarkAsDeleted();
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (Preferences item in ThatDeleteList)
                {
                    item.MarkAsDeleted();
                }
            }

            Preferences insertRecord;
            recComplete = 0;

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (Preferences item in AddHereList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(AddHereList.Count, recComplete++, "Adding Items in This"));
                    }

                    // Every column is copied, including PrefsGUID and the timestamps. The new row
                    // therefore keeps the source's key, and because the save runs with IsSyncSave
                    // set, it also keeps the source's ModifiedOn. That keeps the next sync from
                    // treating the row as newer.
                    insertRecord = this.AddNew();

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        insertRecord.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                recComplete = 0;

                foreach (Preferences item in AddThereList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(AddThereList.Count, recComplete++, "Adding Items in That"));
                    }

                    // Export and Bidirectional add the rows in the opposite direction, into
                    // IncomingCollection.
                    insertRecord = IncomingCollection.AddNew();

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        insertRecord.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }
                }
            }

            Preferences updateRecord;

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                recComplete = 0;

                foreach (Preferences item in ReplaceHereList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ReplaceHereList.Count, recComplete++, "Replacing Items in This"));
                    }

                    // Finds the matching row among those loaded by GetDictionary. Primary key
                    // columns are skipped below because the key already matches.
                    updateRecord = this.FindByPrimaryKey(item.PrefsGUID.Value);

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (col.IsInPrimaryKey == false)
                        {
                            updateRecord.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                recComplete = 0;

                foreach (Preferences item in ReplaceThereList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ReplaceThereList.Count, recComplete++, "Replacing Items in That"));
                    }

                    // Same overwrite as above, applied to the incoming side's row with the same
                    // PrefsGUID.
                    updateRecord = IncomingCollection.FindByPrimaryKey(item.PrefsGUID.Value);

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (col.IsInPrimaryKey == false)
                        {
                            updateRecord.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            recComplete = 0;

            // Rows in the conflict lists may already be marked as deleted by the loops above. For
            // those rows the original column values are copied instead of the current ones.
            if (conflictHereCollection != null)
            {
                foreach (Preferences item in ConflictHereList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ConflictHereList.Count, recComplete++, "Updating Conflicts Tables"));
                    }

                    insertRecord = conflictHereCollection.AddNew();

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        insertRecord.SetColumn(col.PropertyName, item.es.IsDeleted ? item.GetOriginalColumnValue(col.PropertyName) : item.GetColumn(col.PropertyName));
                    }
                }

                // This is an ordinary Save with IsSyncSave false, so the copied conflict rows get
                // CreatedOn and, if the entity reports itself dirty, ModifiedOn set to the current
                // time. Their tombstone collection is also saved first.
                conflictHereCollection.Save();
            }

            recComplete = 0;

            if (conflictThereCollection != null)
            {
                foreach (Preferences item in ConflictThereList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ConflictThereList.Count, recComplete++, "Updating Conflicts Tables"));
                    }

                    insertRecord = conflictThereCollection.AddNew();

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        insertRecord.SetColumn(col.PropertyName, item.es.IsDeleted ? item.GetOriginalColumnValue(col.PropertyName) : item.GetColumn(col.PropertyName));
                    }
                }

                conflictThereCollection.Save();
            }


            // The flag is set on both collections so that Save keeps the timestamps copied from
            // the other side instead of replacing them with the current time. IncomingCollection's
            // private field is reachable here because it is the same class.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            if (this.IsDirty)
                this.Save();

            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            processTime.Stop();
            Console.WriteLine("Elapsed Time = " + processTime.Elapsed.ToString());

            // The final event always reports a total of 10 with 0 complete.
            if (SyncProgress != null)
            {
                SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            }

            // The queries are cleared so that later loads on either collection start from a new
            // unfiltered query.
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Uses this side's in-memory count after the save, falling back to the incoming side's
            // count when this side holds no rows.
            stats.FinalRecordCount = (this.Count != 0) ? this.Count : IncomingCollection.Count;
            stats.ElapsedTime = processTime.Elapsed;

            return stats;
        }

        /// <summary>
        /// Persists the entire collection to the database.
        /// </summary>
        public override void Save()
        {
            // A tombstone failure stops the method before any timestamps are stamped or any rows
            // are written.
            try
            {
                // The tombstones are saved first. Any exception is rethrown, so the records are
                // not saved without them.
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }

            // Outside a sync save, each modified or dirty row gets ModifiedOn set to the local
            // current time, and each added row gets CreatedOn set as well. These are the
            // ModifiedOn values that Sync later compares.
            if (this.isSyncSave == false)
            {
                foreach (Preferences item in this)
                {
                    if (item.es.IsModified)
                    {
                        item.ModifiedOn = DateTime.Now;
                    }

                    if (item.es.IsDirty)
                    {
                        item.ModifiedOn = DateTime.Now;
                    }

                    if (item.es.IsAdded)
                    {
                        item.CreatedOn = DateTime.Now;
                    }

                }
            }

            base.Save();
        }

        /// <summary>
        /// Refreshes the collection by re-loading it from the database.
        /// </summary>
        public override bool LoadAll()
        {
            // Pending tombstone changes are discarded before the rows are reloaded. The Import
            // check and GetDictionary in Sync both rely on this reload.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Rejects the changes of the tombstones collection and then of this collection.
        /// </summary>
        public override void RejectChanges()
        {
            // Reject the children first
            this.GetTombstonesCollection().RejectChanges();

            // Call the Base
            base.RejectChanges();
        }

        /// <summary>
        /// Reloads the collection, then maps each row's PrefsGUID to its entity. Dictionary.Add
        /// throws on a repeated key, and reading Value throws when PrefsGUID is null.
        /// </summary>
        public Dictionary<Guid, Preferences> GetDictionary()
        {
            this.LoadAll();

            Dictionary<Guid, Preferences> d = new Dictionary<Guid, Preferences>();

            foreach (Preferences item in this)
            {
                d.Add(item.PrefsGUID.Value, item);
            }

            return d;
        }

        public PreferencesCollection()
        {
        }

        /// <summary>
        /// Converts the PreferencesCollection to a Generic List of type Preferences
        /// </summary>
        public static implicit operator List<Preferences>(PreferencesCollection coll)
        {
            // The list holds the same entity objects as the collection, so edits made through the
            // list affect the collection's rows.
            List<Preferences> list = new List<Preferences>();

            foreach (Preferences rec in coll)
            {
                list.Add(rec);
            }

            return list;
        }

        protected override IMetadata Meta
        {
            get
            {
                return PreferencesMetadata.Meta();
            }
        }

        /// <summary>
        /// Builds the query on first use and shares it with the Query property. After QueryReset,
        /// the next access builds a fresh query.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new PreferencesQuery();
                this.InitQuery(this.query);
            }

            return this.query;
        }

        /// <summary>
        /// Wraps an existing data row when the collection is filled from a load.
        /// </summary>
        protected override esEntity CreateEntityForCollection(DataRow row)
        {
            return new Preferences(row);
        }

        /// <summary>
        /// Creates an empty entity, which is used when rows are added rather than loaded.
        /// </summary>
        protected override esEntity CreateEntity()
        {
            return new Preferences();
        }

        [Browsable(false)]
        public PreferencesQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new PreferencesQuery();
                    this.InitQuery(this.query);
                }

                return this.query;
            }
        }

        public void QueryReset()
        {
            this.query = null;
        }

        /// <summary>
        /// Replaces the stored query with the caller's query and loads through it. Query keeps
        /// returning this query until QueryReset is called.
        /// </summary>
        public bool Load(PreferencesQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }

        public Preferences AddNew()
        {
            Preferences entity = base.AddNewEntity() as Preferences;
            return entity;
        }

        /// <summary>
        /// Sync relies on this lookup to find the row to overwrite when applying replacements.
        /// </summary>
        public Preferences FindByPrimaryKey(Guid prefsGUID)
        {
            return base.FindByPrimaryKey(prefsGUID) as Preferences;
        }

        private PreferencesQuery query;

      #region IEnumerable<Preferences> Members

        /// <summary>
        /// Walks the collection's non-generic enumerator and casts each item, so typed iteration
        /// sees the same rows in the same order.
        /// </summary>
        IEnumerator<Preferences> IEnumerable<Preferences>.GetEnumerator()
        {
            IEnumerable enumerable = this as IEnumerable;
            foreach (Preferences item in enumerable)
            {
                yield return item;                
            }
        }

      #endregion

	}
}
