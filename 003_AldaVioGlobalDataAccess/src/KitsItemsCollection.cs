/*
 * Holds kit item rows keyed by a kit GUID and an equipment GUID, and reconciles them with a second
 * collection of the same type. Sync loads both sides and their tombstone collections, turns
 * tombstones into deletes, and compares ModifiedOn stamps to choose adds and replacements. It
 * applies only the directions that syncDirection allows, copies conflict rows, then saves both
 * collections. Save stores tombstones first and restamps ModifiedOn and CreatedOn unless
 * IsSyncSave is set; Sync sets that flag around its own saves. The query field is created lazily
 * and shared by Query and GetDynamicQuery until QueryReset clears it.
 */
#region Using directives

using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType("KitsItemsCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class KitsItemsCollection : esKitsItemsCollection, IEnumerable<KitsItems>
	{
		/// <summary>
		/// Query, GetDynamicQuery and Load all use this query. It is null until first use and again
		/// after QueryReset, so the next access builds a fresh one.
		/// </summary>
		private KitsItemsQuery query;
		/// <summary>
		/// Created on the first GetTombstonesCollection call. Save, LoadAll and RejectChanges act
		/// on it together with the rows.
		/// </summary>
		private KitsItemsTombstonesCollection tombstonesCollection;
		/// <summary>
		/// Holds the handlers added through SyncProgress. Sync checks it for null before each
		/// progress report.
		/// </summary>
		private DALSyncProgressHandler bd;
		/// <summary>
		/// When true, Save leaves ModifiedOn and CreatedOn untouched. Sync sets it on both
		/// collections only around its own saves.
		/// </summary>
		private bool isSyncSave = false;

		
		/// <summary>
		/// Copies the entity references into a new list in enumeration order; the entities
		/// themselves are shared with the collection.
		/// </summary>
		public static implicit operator List<KitsItems>(KitsItemsCollection coll)
		{
			List<KitsItems> list = new List<KitsItems>();
			
			foreach (KitsItems emp in coll)
				list.Add(emp);
				
			return list;
		}

		protected override IMetadata Meta
		{
			get { return KitsItemsMetadata.Meta(); }
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new KitsItemsQuery();
				this.InitQuery(query);
			}

			return query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new KitsItems(row);
		}

		protected override esEntity CreateEntity()
		{
			return new KitsItems();
		}

        #region Collection Members
        #region Query Logic
        [BrowsableAttribute(false)]
        public KitsItemsQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new KitsItemsQuery();
                    this.InitQuery(query);
                }
                return query;
            }
        }
        public void QueryReset()
        {
            this.query = null;
        }
        /// <summary>
        /// Replaces the stored query with the given one, so later Query calls return it until
        /// QueryReset. Returns what that query's Load reports.
        /// </summary>
        public bool Load(KitsItemsQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }
        #endregion

        public new KitsItems AddNew()
        {
            KitsItems entity = base.AddNewEntity() as KitsItems;

            return entity;
        }

        /// <summary>
        /// Puts the key parts in kit, then equipment order for the base lookup. The as cast gives
        /// null if the result is not a KitsItems.
        /// </summary>
        public KitsItems FindByPrimaryKey(Guid pkKitGUID, Guid pkEquipGUID)
        {
            object[] parms = new object[2];
            parms[0] = pkKitGUID;
            parms[1] = pkEquipGUID;
            return base.FindByPrimaryKey(parms) as KitsItems;
        }
        #endregion
        #region IEnumerable<KitsItems> Members

        /// <summary>
        /// Walks the non-generic enumerator and casts each item, so a typed foreach sees the same
        /// rows in the same order.
        /// </summary>
        IEnumerator<KitsItems> IEnumerable<KitsItems>.GetEnumerator()
        {
            foreach (KitsItems obj in (System.Collections.IEnumerable)this)
                    yield return obj;
        }

        #endregion

        #region Synchronization Logic
        public event DALSyncProgressHandler SyncProgress
        {
            add { bd += value; }
            remove { bd -= value; }
        }
        /// <summary>
        /// Created once, taking this collection's connection at that moment, so tombstones are read
        /// from and saved to the same database as the rows. A later change to es.Connection does
        /// not reach an existing tombstone collection.
        /// </summary>
        public KitsItemsTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new KitsItemsTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;
        }
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }

        /// <summary>
        /// Compares this collection with IncomingCollection and applies adds, deletes and updates
        /// in the directions that syncDirection allows. Conflicts are rows changed after a
        /// tombstone for them was written. With CopyToCoflictdb, both conflict collections
        /// must be non-null or nothing is done.
        /// </summary>
        public SyncStats Sync(KitsItemsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, KitsItemsCollection conflictHereCollection, KitsItemsCollection conflictThereCollection)
        {
            System.Diagnostics.Stopwatch s = new Stopwatch();
            s.Start();
            SyncStats stats = new SyncStats();
            stats.CollectionName = this.es.Destination;

            // Throws before any loading or progress event takes place.
            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // An import from a source with no rows and no tombstones has nothing to bring in, so it
            // returns zeroed stats.
            if (syncDirection == SyncDirection.Import && IncomingCollection.LoadAll() == false
                && IncomingCollection.GetTombstonesCollection().LoadAll() == false)
                return stats;

            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return stats;

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return stats;

            // The reported total is this.Count taken before GetDictionary reloads the rows.
            if (bd != null)
                bd(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            // Deletes, adds, replacements and conflicts, one list of each for this side and one
            // for the incoming side. The scan fills them all before any of them is applied.
            List<KitsItems> ThisDeleteList = new List<KitsItems>();
            List<KitsItems> ThatDeleteList = new List<KitsItems>();
            List<KitsItems> AddToThisList = new List<KitsItems>();
            List<KitsItems> AddToThatList = new List<KitsItems>();
            List<KitsItems> ReplaceinThisList = new List<KitsItems>();
            List<KitsItems> ReplaceInThatList = new List<KitsItems>();
            List<KitsItems> ConflictsThis = new List<KitsItems>();
            List<KitsItems> ConflictsThat = new List<KitsItems>();

            // Both dictionaries are keyed by the full key, kit and equipment, so the same
            // equipment may stand in several kits.
            Dictionary<Tuple<Guid, Guid>, KitsItems> dictThis = GetDictionary();
            // Each GetDictionary call first runs LoadAll on its collection, so the comparison uses
            // freshly loaded rows.
            Dictionary<Tuple<Guid, Guid>, KitsItems> dictThat = IncomingCollection.GetDictionary();

            KitsItemsTombstonesCollection tombThis = this.GetTombstonesCollection();
            KitsItemsTombstonesCollection tombThat = IncomingCollection.GetTombstonesCollection();

            // QueryReset before LoadAll makes each tombstone load run on a new query rather than
            // one left over from an earlier call.
            tombThis.QueryReset();
            tombThat.QueryReset();
            tombThis.LoadAll();
            tombThat.LoadAll();

            // A tombstone from either side deletes the matching rows on both sides: it holds the
            // equipment key, so it matches that equipment's row in every kit. A row changed after
            // the deletion date is also copied to the conflict list, but it is still deleted.
            foreach (KitsItemsTombstones tombstone in tombThis)
            {
                if (tombstone.DeletedPK != null)
                {
                    // The values are copied into a list because the loop removes entries from
                    // dictThis, and removing entries while enumerating the dictionary itself would
                    // throw. The removal also keeps deleted rows out of the add and replace passes
                    // below.
                    foreach (KitsItems row in new List<KitsItems>(dictThis.Values))
                        if (row.PkEquipGUID == tombstone.DeletedPK)
                        {
                            // If ModifiedOn or DeletedDate is null, this comparison is false, so
                            // the row is deleted without being counted as a conflict.
                            if (row.ModifiedOn > tombstone.DeletedDate)
                                ConflictsThis.Add(row);
                            ThisDeleteList.Add(row);
                            dictThis.Remove(Tuple.Create(row.PkKitGUID.Value, row.PkEquipGUID.Value));
                        }
                    foreach (KitsItems row in new List<KitsItems>(dictThat.Values))
                        if (row.PkEquipGUID == tombstone.DeletedPK)
                        {
                            if (row.ModifiedOn > tombstone.DeletedDate)
                                ConflictsThat.Add(row);
                            ThatDeleteList.Add(row);
                            dictThat.Remove(Tuple.Create(row.PkKitGUID.Value, row.PkEquipGUID.Value));
                        }
                }
            }

            // Incoming tombstones are applied the same way. A row already removed by an earlier
            // tombstone is no longer in either dictionary, so it is not listed twice.
            foreach (KitsItemsTombstones tombstone in tombThat)
            {
                if (tombstone.DeletedPK != null)
                {
                    foreach (KitsItems row in new List<KitsItems>(dictThis.Values))
                        if (row.PkEquipGUID == tombstone.DeletedPK)
                        {
                            if (row.ModifiedOn > tombstone.DeletedDate)
                                ConflictsThis.Add(row);
                            ThisDeleteList.Add(row);
                            dictThis.Remove(Tuple.Create(row.PkKitGUID.Value, row.PkEquipGUID.Value));
                        }
                    foreach (KitsItems row in new List<KitsItems>(dictThat.Values))
                        if (row.PkEquipGUID == tombstone.DeletedPK)
                        {
                            if (row.ModifiedOn > tombstone.DeletedDate)
                                ConflictsThat.Add(row);
                            ThatDeleteList.Add(row);
                            dictThat.Remove(Tuple.Create(row.PkKitGUID.Value, row.PkEquipGUID.Value));
                        }
                }
            }

            // Keys found only here become adds on the other side. Keys on both sides become
            // replacements there when this copy is more than one second newer. For example,
            // 10:00:02 against 10:00:00 differs by 2 s and is replaced, while 10:00:00.5 against
            // 10:00:00 is not. A null ModifiedOn on either side never causes a replacement.
            foreach (KeyValuePair<Tuple<Guid, Guid>, KitsItems> pair in dictThis)
            {
                if (dictThat.ContainsKey(pair.Key) == false)
                    AddToThatList.Add(pair.Value);
                if (dictThat.ContainsKey(pair.Key) == true)
                    if (pair.Value.ModifiedOn > dictThat[pair.Key].ModifiedOn)
                        if (((TimeSpan)(pair.Value.ModifiedOn - dictThat[pair.Key].ModifiedOn)).TotalSeconds > 1)
                            ReplaceInThatList.Add(dictThis[pair.Key]);
            }

            // Mirrors the pass above for incoming rows. Only the newer copy can pass the
            // one-second test, so a key lands in at most one replace list.
            foreach (KeyValuePair<Tuple<Guid, Guid>, KitsItems> pair in dictThat)
            {
                if (dictThis.ContainsKey(pair.Key) == false)
                    AddToThisList.Add(pair.Value);
                if (dictThis.ContainsKey(pair.Key) == true)
                    if (pair.Value.ModifiedOn > dictThis[pair.Key].ModifiedOn)
                        if (((TimeSpan)(pair.Value.ModifiedOn - dictThis[pair.Key].ModifiedOn)).TotalSeconds > 1)
                            ReplaceinThisList.Add(dictThat[pair.Key]);
            }

            // The stats are taken from the scan lists before syncDirection is applied, so they
            // count changes for both sides even when only one direction is written.
            stats.CollectionName = this.es.Destination;
            stats.RecordsAddedHere = AddToThisList.Count;
            stats.RecordsAddedThere = AddToThatList.Count;
            stats.RecordsConflictingHere = ConflictsThis.Count;
            stats.RecordsConflictingThere = ConflictsThat.Count;
            stats.RecordsDeletedHere = ThisDeleteList.Count;
            stats.RecordsDeletedThere = ThatDeleteList.Count;
            stats.RecordsUpdatedHere = ReplaceinThisList.Count;
            stats.RecordsUpdatedThere = ReplaceInThatList.Count;
            stats.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
            
            Console.WriteLine("Elapsed Time to scan for changes = " + s.Elapsed);

            int count = 0;

            // Deletes only mark rows here; the database changes when the collections are saved
            // further down.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
                foreach (KitsItems entity in ThisDeleteList)
                    entity.MarkAsDeleted();

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
                foreach (KitsItems entity in ThatDeleteList)
                    entity.MarkAsDeleted();

            count = 0;
            // An add copies every column, primary key columns included, from the source entity
            // into a new row of the target collection.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
                foreach (KitsItems entity in AddToThisList)
                {
                    if (bd != null)
                        bd(this, new DALProgressEventArgs(AddToThisList.Count, count++, "Adding Items in This"));
                    KitsItems insertEntity = this.AddNew();
                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                        insertEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
                }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                count = 0;
                foreach (KitsItems entity in AddToThatList)
                {
                    if (bd != null)
                        bd(this, new DALProgressEventArgs(AddToThatList.Count, count++, "Adding Items in That"));
                    KitsItems insertEntity = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                        insertEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                count = 0;
                // A replacement copies only non-key columns into the existing row that has the
                // same key.
                foreach (KitsItems entity in ReplaceinThisList)
                {
                    if (bd != null)
                        bd(this, new DALProgressEventArgs(ReplaceinThisList.Count, count++, "Replacing Items in This"));
                    // The lookup passes both parts of the primary key.
                    KitsItems updateEntity = this.FindByPrimaryKey(entity.PkKitGUID.Value, entity.PkEquipGUID.Value);
                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                        if (col.IsInPrimaryKey == false)
                            updateEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                count = 0;
                foreach (KitsItems entity in ReplaceInThatList)
                {
                    if (bd != null)
                        bd(this, new DALProgressEventArgs(ReplaceInThatList.Count, count++, "Replacing Items in That"));
                    KitsItems updateEntity = IncomingCollection.FindByPrimaryKey(entity.PkKitGUID.Value, entity.PkEquipGUID.Value);
                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                        if(col.IsInPrimaryKey == false)
                            updateEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
                }
            }

            count = 0;
            // Conflict rows are copied whenever a conflict collection is given, whatever
            // conflictDirective is. A row already marked deleted above has no current values, so
            // its original values are copied; when the direction left the row unmarked, GetColumn
            // is used.
            if (conflictHereCollection != null)
            {
                foreach (KitsItems entity in ConflictsThis)
                {
                    if (bd != null)
                        bd(this, new DALProgressEventArgs(ConflictsThis.Count, count++, "Updating Conflicts Tables"));
                    KitsItems newEntity = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                        newEntity.SetColumn(col.PropertyName, entity.es.IsDeleted ? entity.GetOriginalColumnValue(col.PropertyName) : entity.GetColumn(col.PropertyName));
                }
                // Conflict collections are saved before this collection and IncomingCollection.
                conflictHereCollection.Save();
            }

            count = 0;
            if (conflictThereCollection != null)
            {
                foreach (KitsItems entity in ConflictsThat)
                {
                    if (bd != null)
                        bd(this, new DALProgressEventArgs(ConflictsThat.Count, count++, "Updating Conflicts Tables"));
                    KitsItems newEntity = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                        newEntity.SetColumn(col.PropertyName, entity.es.IsDeleted ? entity.GetOriginalColumnValue(col.PropertyName) : entity.GetColumn(col.PropertyName));
                }
                conflictThereCollection.Save();
            }

            // The flag stops Save from restamping ModifiedOn and CreatedOn, so copied rows keep
            // the stamps that were compared. Without it, every written row would carry the save
            // time and look changed on the next Sync.
            IsSyncSave = true;
            IncomingCollection.IsSyncSave = true;

            // Only collections with pending changes are saved; Save writes that side's tombstone
            // collection first.
            if (this.IsDirty)
                this.Save();

            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            // The flags are cleared only after both saves return; an exception thrown by a save
            // leaves them set.
            IsSyncSave = false;
            IncomingCollection.IsSyncSave = false;
            
            s.Stop();

            Console.WriteLine("Elapsed Time = " + s.Elapsed);
            if (bd != null)
                bd(this, new DALProgressEventArgs(10, 0, "Done"));
            // Both stored queries are cleared, so the next Query access on either collection
            // builds a new one.
            QueryReset();
            IncomingCollection.QueryReset();
            // Uses this side's count, or the incoming count when this side is empty; for example,
            // 0 here and 12 there reports 12.
            stats.FinalRecordCount = this.Count == 0 ? IncomingCollection.Count : this.Count;
            stats.ElapsedTime = s.Elapsed;
            return stats;
        }

        /// <summary>
        /// Tombstones are saved first, and a failure there is rethrown so the rows are not saved
        /// without them.
        /// </summary>
        public override void Save()
        {
            try
            {
                GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }

            if (isSyncSave == false)
            {
                // Outside Sync, each modified or dirty row gets ModifiedOn set to local
                // DateTime.Now, and each added row gets CreatedOn set, before the base save writes
                // them.
                foreach (KitsItems entity in this)
                {
                    if (entity.es.IsModified)
                        entity.ModifiedOn = DateTime.Now;
                    if (entity.es.IsDirty)
                        entity.ModifiedOn = DateTime.Now;
                    if (entity.es.IsAdded)
                        entity.CreatedOn = DateTime.Now;
                }
            }

            base.Save();
        }

        public override bool LoadAll()
        {
            // Pending tombstone changes are dropped before the rows are reloaded, so unsaved
            // tombstones are not left against freshly loaded rows.
            this.GetTombstonesCollection().RejectChanges();
            bool result = base.LoadAll();
            return result;
        }

        public override void RejectChanges()
        {
            // Tombstone changes are undone together with the row changes.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Reloads all rows, then keys each one by its (kit, equipment) pair. A null key part makes
        /// .Value throw, and a repeated pair makes Add throw.
        /// </summary>
        public Dictionary<Tuple<Guid, Guid>, KitsItems> GetDictionary()
        {
            this.LoadAll();
            Dictionary<Tuple<Guid, Guid>, KitsItems> dict = new Dictionary<Tuple<Guid, Guid>, KitsItems>();
            foreach (KitsItems item in this)
            {
                dict.Add(Tuple.Create(item.PkKitGUID.Value, item.PkEquipGUID.Value), item);
            }
            return dict;
        }
        #endregion
    }
}
