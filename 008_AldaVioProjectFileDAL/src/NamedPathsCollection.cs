/*
 * A typed collection of NamedPaths rows that loads through a lazily built NamedPathsQuery and
 * synchronizes its table with a second collection of the same type. Sync reloads both sides
 * through GetDictionary and applies every tombstone held in either side's
 * NamedPathsTombstonesCollection to drop deleted keys from both. It then sorts the remaining keys
 * into add and replace lists by comparing ModifiedOn, and applies only the lists the SyncDirection
 * allows. Save writes the tombstone collection before the rows and stamps CreatedOn and ModifiedOn
 * unless the isSyncSave flag is set, which Sync raises around its own final saves. LoadAll and
 * RejectChanges first discard pending tombstone changes and then run the base behavior.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [XmlType("NamedPathsCollection")]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    public class NamedPathsCollection : esNamedPathsCollection, IEnumerable<NamedPaths>
    {
        #region Statics

        /// <summary>
        /// Makes a duplicate copy of this collection as a Generic List.
        /// </summary>
        /// <param name="coll">The collection to be coppied.</param>
        public static implicit operator List<NamedPaths>(NamedPathsCollection coll)
        {
            // The result is a new List filled from the enumeration, so adding to or removing from
            // the list later does not change which rows the collection holds.
            List<NamedPaths> list = new List<NamedPaths>();

            foreach (NamedPaths entity in coll)
            {
                list.Add(entity);
            }

            return list;
        }
        #endregion

        override protected IMetadata Meta
        {
            get { return NamedPathsMetadata.Meta(); }
        }

        #region Dynamic Query Related

        /// <summary>
        /// GetDynamicQuery, the Query property and Load all share this field; it stays null until
        /// first use, and QueryReset clears it so the next access builds and initializes a fresh
        /// query.
        /// </summary>
        private NamedPathsQuery query;

        protected override esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {            
                this.query = new NamedPathsQuery();
                this.InitQuery(query);
            }
            return this.query;
        }

        protected override esEntity CreateEntityForCollection(DataRow row)
        {
            return new NamedPaths(row);
        }

        override protected esEntity CreateEntity()
        {
            return new NamedPaths();
        }

        #endregion Dynamic Query Related

        #region IEnumerable<NamedPaths> Members

        IEnumerator<NamedPaths> IEnumerable<NamedPaths>.GetEnumerator()
        {
            // Walks the non-generic enumerator; an item that is not a NamedPaths comes out as null
            // instead of throwing.
            foreach (object entity in (IEnumerable)this)
                yield return entity as NamedPaths;
        }

        #endregion

        #region Query Logic

        /// <summary>
        /// Access the Query object for this Collection instance.
        /// </summary>
		[BrowsableAttribute( false )]
        public NamedPathsQuery Query
        {
            get
            {
                if(this.query == null)
                {
                    this.query = new NamedPathsQuery();
                    this.InitQuery(query);
                }

                return this.query;
            }
        }

        /// <summary>
        /// Reset the Query idiom on this Collection. This does *not* alter the
        /// current loaded state or values in the collection. Call the LoadAll() method
        /// to reset your collection and discard all pending changes.
        /// </summary>
        public void QueryReset()
        {
            this.query = null;
        }

        /// <summary>
        /// Loads the rows selected by the given query into this collection.
        /// </summary>
        public bool Load(NamedPathsQuery query)
        {
            // The caller's query replaces any existing one and is initialized against this
            // collection; Query then returns that same object, so the load runs on the passed
            // query and later Query access keeps it.
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }

        #endregion Query Logic

        /// <summary>
        /// Creates a new NamedPaths object and returns it casted to a NamedPaths Entity.
        /// </summary>
        public NamedPaths AddNew()
        {
            // The as-cast yields null instead of throwing if the new entity is of another type.
            NamedPaths entity = this.AddNewEntity() as NamedPaths;

            return entity;
        }

        /// <summary>
        /// 	Returns the <see cref="NamedPaths"/> object matching a <see cref="Guid"/> or <see langword="null"/> if it does not exist.
        /// </summary>
		/// <param name="namedPathGUID"></param>
        public NamedPaths FindByPrimaryKey(System.Guid namedPathGUID)
        {
            // Casting the Guid to object makes the call bind to the base object overload instead
            // of recursing into this method.
            return this.FindByPrimaryKey((object) namedPathGUID) as NamedPaths;
        }

        #region HelperTables

        /// <summary>
        /// Used when updating data tables, it notifies the caller of its progress.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        /// <summary>
        /// Created once, on the first call to GetTombstonesCollection, and given this collection's
        /// connection at that moment; a later change to this.es.Connection is not copied to it.
        /// </summary>
        private NamedPathsTombstonesCollection tombstonesCollection = null;

        /// <summary>
        /// Returns the tombstones collection for this table.
        /// </summary>
        /// <returns>The NamedPathsTombstonesCollection</returns>
        public NamedPathsTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new NamedPathsTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;

            }

            return tombstonesCollection;
        }

        #endregion

        #region Sync Support

        /// <summary>
        /// While true, Save leaves CreatedOn and ModifiedOn untouched; Sync sets it on both
        /// collections only around its final saves.
        /// </summary>
        private bool isSyncSave = false;

        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }

        /// <summary>
        /// This will perform a bidirectional or unidirectional syncronization between this collection and 
        /// the incoming collection based on the direction argument passed to it. You can specify a conflict directive
        /// to have records that are in conflict copied to these collections.
        /// </summary>
        /// <param name="IncomingCollection">The incoming collection sycrhornized with this collection.</param>
        /// <param name="syncDirection">The syncronization direction</param>
        /// <param name="conflictDirective">The conflict directive</param>
        /// <param name="conflictHereCollection">A collection this collection will save conflicting records to instead of overwriting them.</param>
        /// <param name="conflictThereCollection">A collections the incoming collection will save conflicting records to inmstead of overwriting them.</param>
        /// <returns></returns>
        public SyncStats Sync(NamedPathsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, NamedPathsCollection conflictHereCollection, NamedPathsCollection conflictThereCollection)
        {


            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();



            sw.Start();

            SyncStats syncStats = new SyncStats();
            syncStats.CollectionName = this.es.Destination;

            if (IncomingCollection == null)
                throw new System.NullReferenceException("IncomingCollection cannot be null");

            // An import with an empty incoming side ends here with zeroed stats.
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
                return syncStats;

            // With CopyToCoflictdb both conflict collections must be supplied; if either is null,
            // Sync returns the still-zero stats before scanning or changing anything.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return syncStats;

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return syncStats;


            if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            // Six of these lists hold deletes, adds and replaces for each side; the other two hold
            // rows per side that were modified after their tombstone's deletion date.
            List<NamedPaths> ThisDeleteList = new List<NamedPaths>();
            List<NamedPaths> ThatDeleteList = new List<NamedPaths>();
            List<NamedPaths> AddToThisList = new List<NamedPaths>();
            List<NamedPaths> AddToThatList = new List<NamedPaths>();
            List<NamedPaths> ReplaceInThisList = new List<NamedPaths>();
            List<NamedPaths> ReplaceInThatList = new List<NamedPaths>();
            List<NamedPaths> ConflictsThis = new List<NamedPaths>();
            List<NamedPaths> ConflictsThat = new List<NamedPaths>();


            // GetDictionary reloads each side through LoadAll before keying its rows by
            // NamedPathGUID; the dictionaries are then pruned by the tombstone passes below.
            Dictionary<System.Guid, NamedPaths> ThisDict = this.GetDictionary();
            Dictionary<System.Guid, NamedPaths> ThatDict = IncomingCollection.GetDictionary();

            NamedPathsTombstonesCollection ct1 = this.GetTombstonesCollection();
            NamedPathsTombstonesCollection ct2 = IncomingCollection.GetTombstonesCollection();

            ct1.QueryReset();
            ct2.QueryReset();
            ct1.LoadAll();
            ct2.LoadAll();

            // Each side's tombstones are applied to both dictionaries, so a deletion recorded on
            // either side removes the key from both. Removing the key also keeps it out of the add
            // and replace passes, and a key tombstoned on both sides finds nothing left in the
            // second loop.
            foreach (NamedPathsTombstones item in ct1)
            {
                NamedPathsTombstones t = item as NamedPathsTombstones;

                if (!t.DeletedPK.HasValue) continue;

                if (ThisDict.ContainsKey(t.DeletedPK.Value))
                {
                    // A row changed after its deletion date is recorded as a conflict but is still
                    // queued for deletion. Example: DeletedDate 09:00 and ModifiedOn 09:05 gives a
                    // conflict, while ModifiedOn 08:55 does not; a null ModifiedOn makes the
                    // lifted comparison false, so no conflict.
                    if (ThisDict[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThis.Add(ThisDict[t.DeletedPK.Value]);
                    }

                    ThisDeleteList.Add(ThisDict[t.DeletedPK.Value]);
                    ThisDict.Remove(t.DeletedPK.Value);
                }

                if (ThatDict.ContainsKey(t.DeletedPK.Value))
                {
                    if (ThatDict[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThat.Add(ThatDict[t.DeletedPK.Value]);
                    }

                    ThatDeleteList.Add(ThatDict[t.DeletedPK.Value]);
                    ThatDict.Remove(t.DeletedPK.Value);
                }

            }

            foreach (NamedPathsTombstones item in ct2)
            {
                NamedPathsTombstones t = item as NamedPathsTombstones;

                if (!t.DeletedPK.HasValue) continue;

                if (ThisDict.ContainsKey(t.DeletedPK.Value))
                {
                    if (ThisDict[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThis.Add(ThisDict[t.DeletedPK.Value]);
                    }

                    ThisDeleteList.Add(ThisDict[t.DeletedPK.Value]);
                    ThisDict.Remove(t.DeletedPK.Value);
                }

                if (ThatDict.ContainsKey(t.DeletedPK.Value))
                {
                    if (ThatDict[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThat.Add(ThatDict[t.DeletedPK.Value]);
                    }

                    ThatDeleteList.Add(ThatDict[t.DeletedPK.Value]);
                    ThatDict.Remove(t.DeletedPK.Value);
                }

            }

            // Keys found only on this side are queued for adding to the incoming side. Keys on
            // both sides are queued for replacement there only when this side is newer by more
            // than one second.
            foreach (KeyValuePair<System.Guid, NamedPaths> item in ThisDict)
            {
                if (!ThatDict.ContainsKey(item.Key))
                {
                    AddToThatList.Add(item.Value);
                }

                if (ThatDict.ContainsKey(item.Key))
                {
                    if (item.Value.ModifiedOn > ThatDict[item.Key].ModifiedOn)
                    {
                        // Example: here 10:00:02.5 against there 10:00:01 is 1.5 seconds, so the
                        // row is replaced there; 10:00:01.8 against 10:00:01 is 0.8 seconds, and
                        // neither side changes. The .Value reads are reached only after the lifted
                        // comparison returned true, which needs both timestamps non-null.
                        if ((item.Value.ModifiedOn.Value - ThatDict[item.Key].ModifiedOn.Value).TotalSeconds > 1)
                            ReplaceInThatList.Add(ThisDict[item.Key]);
                    }
                }
            }

            // This pass mirrors the one above. Incoming-only keys are added here, newer incoming
            // rows replace local ones with the same one-second margin, and equal timestamps cause
            // no change on either side.
            foreach (KeyValuePair<System.Guid, NamedPaths> item in ThatDict)
            {
                if (!ThisDict.ContainsKey(item.Key))
                {
                    AddToThisList.Add(item.Value);
                }

                if (ThisDict.ContainsKey(item.Key))
                {
                    if (item.Value.ModifiedOn > ThisDict[item.Key].ModifiedOn)
                    {
                        if ((item.Value.ModifiedOn.Value - ThisDict[item.Key].ModifiedOn.Value).TotalSeconds > 1)
                            ReplaceInThisList.Add(ThatDict[item.Key]);
                    }
                }
            }


            // The counts describe what the scan found, not what gets applied: an Export still
            // reports RecordsAddedHere, and conflicts are counted for both sides whatever the
            // direction.
            syncStats.CollectionName = this.es.Destination;
            syncStats.RecordsAddedHere = AddToThisList.Count;
            syncStats.RecordsAddedThere = AddToThatList.Count;
            syncStats.RecordsConflictingHere = ConflictsThis.Count;
            syncStats.RecordsConflictingThere = ConflictsThat.Count;
            syncStats.RecordsDeletedHere = ThisDeleteList.Count;
            syncStats.RecordsDeletedThere = ThatDeleteList.Count;
            syncStats.RecordsUpdatedHere = ReplaceInThisList.Count;
            syncStats.RecordsUpdatedThere = ReplaceInThatList.Count;
            syncStats.SyncDirection = syncDirection;

            System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            System.Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            System.Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            System.Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);

            System.Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

            int cnt = 0;

            #region Process Deletes in This Collection

            // Import and Bidirectional apply changes to this collection, and Export and
            // Bidirectional apply them to the incoming one. Rows are only marked here; the Save at
            // the end of Sync writes the deletion.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (NamedPaths item in ThisDeleteList)
                {
                    item.MarkAsDeleted();
                }
            }

            #endregion

            #region Process Deletes in That Collection

            cnt = 0;

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (NamedPaths item in ThatDeleteList)
                {
                    item.MarkAsDeleted();
                }
            }

            #endregion

            #region Add to This Collection

            cnt = 0;

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (NamedPaths item in AddToThisList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, cnt++, "Adding Items in This"));

                    // The new row receives every column, primary key included, so it keeps its
                    // source's NamedPathGUID, CreatedOn and ModifiedOn.
                    NamedPaths n = this.AddNew();

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        n.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }
                }
            }

            #endregion

            #region Add to That Collection

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                cnt = 0;

                foreach (NamedPaths item in AddToThatList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, cnt++, "Adding Items in That"));

                    NamedPaths n = IncomingCollection.AddNew();

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        n.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }
                }
            }

            #endregion

            #region Replace in This Collection

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                cnt = 0;

                foreach (NamedPaths item in ReplaceInThisList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, cnt++, "Replacing Items in This"));

                    // The target exists because the key was in both dictionaries. Key columns keep
                    // their values, so the row keeps its identity while every other column,
                    // ModifiedOn included, takes the newer side's value.
                    NamedPaths n = this.FindByPrimaryKey(item.NamedPathGUID.Value);

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (col.IsInPrimaryKey) continue; // Skip primary key columns
                        n.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }
                }
            }

            #endregion

            #region Replace That Collection

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                cnt = 0;

                foreach (NamedPaths item in ReplaceInThatList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, cnt++, "Replacing Items in That"));

                    NamedPaths n = IncomingCollection.FindByPrimaryKey(item.NamedPathGUID.Value);

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (col.IsInPrimaryKey) continue; // Skip primary key columns
                        n.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }

                }
            }

            #endregion

            #region Replace Conflicts

            cnt = 0;

            // Conflict rows are copied whenever a conflict collection is passed, whatever the
            // directive or direction. Each conflict collection is saved right away, before either
            // main collection.
            if (conflictHereCollection != null)
            {
                foreach (NamedPaths item in ConflictsThis)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, cnt++, "Updating Conflicts Tables"));

                    NamedPaths n = conflictHereCollection.AddNew();

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        // A row already marked deleted by the delete step is read through its
                        // original values, so the conflict copy keeps what the row held before
                        // deletion.
                        n.SetColumn(col.PropertyName, item.es.IsDeleted ? item.GetOriginalColumnValue(col.PropertyName) : item.GetColumn(col.PropertyName));
                    }
                }

                conflictHereCollection.Save();
            }

            cnt = 0;

            if (conflictThereCollection != null)
            {
                foreach (NamedPaths item in ConflictsThat)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, cnt++, "Updating Conflicts Tables"));

                    NamedPaths n = conflictThereCollection.AddNew();

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        n.SetColumn(col.PropertyName, item.es.IsDeleted ? item.GetOriginalColumnValue(col.PropertyName) : item.GetColumn(col.PropertyName));
                    }
                }

                conflictThereCollection.Save();
            }

            #endregion

            // With the flag set, Save skips timestamp stamping, so copied ModifiedOn values stay
            // equal on both sides and the next Sync does not see them as newer. The incoming
            // collection's private field can be set directly because both objects are the same
            // class.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            // Each side is saved only if it has pending changes; its Save writes that side's
            // tombstone collection first.
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();

            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();
            System.Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

            if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

            // Both queries are cleared after the sync, so a later Query access builds a fresh one.
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Example: 0 rows here and 12 in the incoming collection reports 12, while 5 rows here
            // reports 5 whatever the other side holds.
            syncStats.FinalRecordCount = (this.Count > 0) ? this.Count : IncomingCollection.Count;
            syncStats.ElapsedTime = sw.Elapsed;

            return syncStats;
        }

        #endregion

        /// <summary>
        /// This will save the HelperTables in addition to saving the collection. isSyncSave is false; this will set the CreateOn and ModifiedOn
        /// automatically, otherwise, it will set nothing
        /// </summary>
        public override void Save()
        {
            try
            {
                // Any failure while saving tombstones is passed on, so the main save does not run.
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }

            // Outside sync saves, an item that reports IsModified or IsDirty gets ModifiedOn set
            // to the local DateTime.Now, and an added item also gets CreatedOn. These local times
            // are what Sync later compares.
            if (!isSyncSave)
            {
                foreach (NamedPaths item in this)
                {
                    if (item.es.IsModified)
                        item.ModifiedOn = System.DateTime.Now;

                    if (item.es.IsDirty)
                        item.ModifiedOn = System.DateTime.Now;

                    if (item.es.IsAdded)
                    {
                        item.CreatedOn = System.DateTime.Now;
                        
                    }
                }
            }

            // The base save runs after the tombstones are saved and the stamps are set, so the
            // stamped values are part of the write.
            base.Save();
        }

        /// <summary>
        /// This will load all the records and load the HelperTables
        /// </summary>
        /// <returns></returns>
        public override bool LoadAll()
        {
            // Pending tombstone changes are thrown away before the rows reload; the returned flag
            // is the base LoadAll result.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// This will reset the HelperTables as well as the collection
        /// </summary>
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// This will produce a dictionary of the contents of this collection
        /// </summary>
        /// <returns>The Dictionary</returns>
        public Dictionary<System.Guid, NamedPaths> GetDictionary()
        {
            // Calling LoadAll first means the dictionary reflects a fresh load, and any pending
            // tombstone changes are rejected as a side effect.
            this.LoadAll();

            Dictionary<System.Guid, NamedPaths> dictionary = new Dictionary<System.Guid, NamedPaths>();

            foreach (NamedPaths item in this)
            {
                // Every row needs a non-null NamedPathGUID, because .Value on a null key throws
                // InvalidOperationException. Keys must also be unique, because Dictionary.Add
                // throws ArgumentException on a duplicate.
                dictionary.Add(item.NamedPathGUID.Value, item);
            }

            return dictionary;
        }
    }
}
