/*
 * Provides the query, collection and serialization stub types for BOMMaster rows. The collection
 * creates its query lazily and adds a two-way Sync. Sync matches this collection against an
 * incoming one by BomMasterGUID, applies tombstone deletions from both sides, adds missing rows
 * and copies newer rows across. It also records rows edited after their deletion as conflicts,
 * then saves both sides. Save writes tombstones first and stamps ModifiedOn and CreatedOn unless
 * IsSyncSave is set, so synced rows keep the timestamps they were compared by. The proxy stubs
 * wrap single entities or whole collections, including deleted rows, so they can be serialized.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class BOMMasterQuery : esBOMMasterQuery
	{
        public BOMMasterQuery()
		{

		}
		
		/// <summary>
		/// Setting JoinAlias lets this query be referred to by that alias when it is joined with
		/// another query.
		/// </summary>
		public BOMMasterQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
	
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("BOMMasterCollection")]
	public class BOMMasterCollection : esBOMMasterCollection, IEnumerable<BOMMaster>
	{	
	    #region Data Properties

		/// <summary>
		/// Shared by GetDynamicQuery and Query, so the framework and callers work on the same
		/// instance; null until first use or after QueryReset, and the next access then builds and
		/// initializes a fresh query.
		/// </summary>
		private BOMMasterQuery query;

	    #endregion

        #region Data Collection Methods

        public BOMMasterCollection()
		{

		}
        /// <summary>
        /// Copies the entity references into a new list, so adding to or removing from the list
        /// does not change the collection.
        /// </summary>
        public static implicit operator List<BOMMaster>(BOMMasterCollection coll)
        {
            List<BOMMaster> list = new List<BOMMaster>();

            foreach (BOMMaster emp in coll)
            {
                list.Add(emp);
            }

            return list;
        }

        protected override IMetadata Meta
        {
            get { return BOMMasterMetadata.Meta(); }
        }

        protected override esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new BOMMasterQuery();
                this.InitQuery(this.query);
            }
            return this.query;
        }

        protected override esEntity CreateEntityForCollection(DataRow row)
        {
            return new BOMMaster(row);
        }

        protected override esEntity CreateEntity()
        {
            return new BOMMaster();
        }

        [Browsable(false)]
        public BOMMasterQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new BOMMasterQuery();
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
        /// Replaces the stored query with the caller's and initializes it against this collection;
        /// Query then returns that same instance, so the load runs the caller's query.
        /// </summary>
        public bool Load(BOMMasterQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }

        public BOMMaster AddNew()
        {
            BOMMaster entity = base.AddNewEntity() as BOMMaster;
            return entity;
        }

        /// <summary>
        /// The "as" cast yields null when the base lookup returns nothing or something that is not
        /// a BOMMaster.
        /// </summary>
        public BOMMaster FindByPrimaryKey(Guid bomMasterGUID)
        {
            return base.FindByPrimaryKey(bomMasterGUID) as BOMMaster;
        }
        #endregion

        #region IEnumerable<BOMMaster> Members

        /// <summary>
        /// Walks the non-generic enumeration and casts each item, so an item of another type would
        /// throw InvalidCastException here.
        /// </summary>
        IEnumerator<BOMMaster> IEnumerable<BOMMaster>.GetEnumerator()
        {
            foreach (BOMMaster emp in (System.Collections.IEnumerable)this)
                yield return emp;
        }

        #endregion

		#region Trackers

		/// <summary>
		/// Occurs when the Sync method is called for each row processed.
		/// </summary>		
		public event DALSyncProgressHandler SyncProgress;

		#endregion

        /// <summary>
        /// Used internally during the synchroization process.
        /// </summary>
        public BOMMasterTombstonesCollection GetTombstonesCollection()
		{
            // Created once and given this collection's connection, so tombstones are read and
            // saved through the same connection as the entities.
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new BOMMasterTombstonesCollection();
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }

            return this.tombstonesCollection;
		}

		#region IsSyncSave Property 
		/// <summary>
		/// While true, Save leaves ModifiedOn and CreatedOn untouched; Sync sets it on both
		/// collections only around its own saves.
		/// </summary>
		public bool IsSyncSave
		{
			get { return this.isSyncSave; }
			set { this.isSyncSave = value; }
		}
		#endregion
		private bool isSyncSave = false;
        private BOMMasterTombstonesCollection tombstonesCollection = null;

        /// <summary>
        /// Both collections are reloaded through GetDictionary, and both tombstone tables are reset
        /// and reloaded. The scan therefore works on freshly loaded rows rather than on anything
        /// previously held in memory.
        /// </summary>
        public SyncStats Sync(BOMMasterCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, BOMMasterCollection conflictHereCollection, BOMMasterCollection conflictThereCollection)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            SyncStats stats = new SyncStats();
            stats.CollectionName = this.es.Destination;

            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // An import with no incoming rows returns empty stats before anything else is loaded
            // or changed.
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
                return stats;
            // Under the CopyToCoflictdb directive, both conflict collections are required; if
            // either is null, empty stats come back and nothing is loaded or changed.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return stats;
            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return stats;

            if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            List<BOMMaster> thisDeleteList = new List<BOMMaster>();
            List<BOMMaster> thatDeleteList = new List<BOMMaster>();
            List<BOMMaster> addToThisList = new List<BOMMaster>();
            List<BOMMaster> addToThatList = new List<BOMMaster>();
            List<BOMMaster> replaceInThisList = new List<BOMMaster>();
            List<BOMMaster> replaceInThatList = new List<BOMMaster>();
            List<BOMMaster> conflictsThis = new List<BOMMaster>();
            List<BOMMaster> conflictsThat = new List<BOMMaster>();

            Dictionary<Guid, BOMMaster> thisDictionary = this.GetDictionary();
            Dictionary<Guid, BOMMaster> thatDictionary = IncomingCollection.GetDictionary();

            BOMMasterTombstonesCollection thisTombstones = this.GetTombstonesCollection();
            BOMMasterTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();
            thisTombstones.QueryReset();
            thatTombstones.QueryReset();
            thisTombstones.LoadAll();
            thatTombstones.LoadAll();

            // Tombstones from both sides are checked against both dictionaries, so a delete
            // recorded on either side removes the row everywhere. Removing the key here keeps
            // deleted rows out of the add and replace passes below.
            foreach (BOMMasterTombstonesCollection tombstones in new BOMMasterTombstonesCollection[] { thisTombstones, thatTombstones })
            {
                foreach (BOMMasterTombstones tombstone in tombstones)
                {
                    // A tombstone without a deleted key cannot match any row and is skipped.
                    if (!tombstone.DeletedPK.HasValue)
                        continue;

                    Guid deletedKey = tombstone.DeletedPK.Value;

                    if (thisDictionary.ContainsKey(deletedKey))
                    {
                        BOMMaster item = thisDictionary[deletedKey];
                        // A row edited after its deletion is both recorded as a conflict and still
                        // deleted. Example: DeletedDate 10:00 and ModifiedOn 10:05 gives a
                        // conflict; a null ModifiedOn compares false and gives none.
                        if (item.ModifiedOn > tombstone.DeletedDate)
                            conflictsThis.Add(item);
                        thisDeleteList.Add(item);
                        thisDictionary.Remove(deletedKey);
                    }

                    if (thatDictionary.ContainsKey(deletedKey))
                    {
                        BOMMaster item = thatDictionary[deletedKey];
                        if (item.ModifiedOn > tombstone.DeletedDate)
                            conflictsThat.Add(item);
                        thatDeleteList.Add(item);
                        thatDictionary.Remove(deletedKey);
                    }
                }
            }

            // Rows found only here are queued for adding to the incoming side. Rows on both sides
            // are queued to overwrite the other only when this copy is newer.
            foreach (KeyValuePair<Guid, BOMMaster> pair in thisDictionary)
            {
                if (!thatDictionary.ContainsKey(pair.Key))
                {
                    addToThatList.Add(pair.Value);
                }
                else
                {
                    BOMMaster other = thatDictionary[pair.Key];
                    if (pair.Value.ModifiedOn > other.ModifiedOn)
                    {
                        // Value is safe here because a lifted > is true only when both timestamps
                        // have values.
                        TimeSpan difference = pair.Value.ModifiedOn.Value - other.ModifiedOn.Value;
                        // Differences of one second or less count as equal. Example: 12:00:01.5
                        // against 12:00:00 is 1.5 s and replaces; 12:00:00.8 against 12:00:00 is
                        // 0.8 s and does not.
                        if (difference.TotalSeconds > 1d)
                            replaceInThatList.Add(pair.Value);
                    }
                }
            }

            // Mirror of the pass above: incoming rows missing here are queued for adding here, and
            // incoming rows newer by more than a second are queued to overwrite the local copy.
            foreach (KeyValuePair<Guid, BOMMaster> pair in thatDictionary)
            {
                if (!thisDictionary.ContainsKey(pair.Key))
                {
                    addToThisList.Add(pair.Value);
                }
                else
                {
                    BOMMaster other = thisDictionary[pair.Key];
                    if (pair.Value.ModifiedOn > other.ModifiedOn)
                    {
                        TimeSpan difference = pair.Value.ModifiedOn.Value - other.ModifiedOn.Value;
                        if (difference.TotalSeconds > 1d)
                            replaceInThisList.Add(pair.Value);
                    }
                }
            }

            // The counts describe everything the scan found, whatever the direction, including
            // steps that the direction below skips.
            stats.CollectionName = this.es.Destination;
            stats.RecordsAddedHere = addToThisList.Count;
            stats.RecordsAddedThere = addToThatList.Count;
            stats.RecordsConflictingHere = conflictsThis.Count;
            stats.RecordsConflictingThere = conflictsThat.Count;
            stats.RecordsDeletedHere = thisDeleteList.Count;
            stats.RecordsDeletedThere = thatDeleteList.Count;
            stats.RecordsUpdatedHere = replaceInThisList.Count;
            stats.RecordsUpdatedThere = replaceInThatList.Count;
            stats.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + addToThisList.Count);
            Console.WriteLine("AddToThatList = " + addToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + conflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + conflictsThat.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + stopwatch.Elapsed.ToString());

            // Importing applies changes to this collection and exporting applies them to the
            // incoming one; Bidirectional turns on both.
            bool importing = syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import;
            bool exporting = syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export;
            int progress = 0;

            // Rows are only marked here; the deletes reach the database when the collection is
            // saved further down.
            if (importing)
            {
                foreach (BOMMaster item in thisDeleteList)
                    item.MarkAsDeleted();
            }

            if (exporting)
            {
                foreach (BOMMaster item in thatDeleteList)
                    item.MarkAsDeleted();
            }

            progress = 0;
            if (importing)
            {
                foreach (BOMMaster item in addToThisList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, progress++, "Adding Items in This"));
                    // CopyColumns also copies the primary key here, so the new row keeps the same
                    // GUID on both sides and matches on the next sync.
                    CopyColumns(item, this.AddNew(), false);
                }
            }

            if (exporting)
            {
                progress = 0;
                foreach (BOMMaster item in addToThatList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, progress++, "Adding Items in That"));
                    CopyColumns(item, IncomingCollection.AddNew(), false);
                }
            }

            if (importing)
            {
                progress = 0;
                foreach (BOMMaster item in replaceInThisList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count, progress++, "Replacing Items in This"));
                    // The key is known to exist here because the row came from thisDictionary, so
                    // the lookup finds the local copy; the key column is skipped since the target
                    // already has it.
                    CopyColumns(item, this.FindByPrimaryKey(item.BomMasterGUID.Value), true);
                }
            }

            if (exporting)
            {
                progress = 0;
                foreach (BOMMaster item in replaceInThatList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, progress++, "Replacing Items in That"));
                    CopyColumns(item, IncomingCollection.FindByPrimaryKey(item.BomMasterGUID.Value), true);
                }
            }

            progress = 0;
            // Conflict rows are copied whatever the sync direction and saved at once, before the
            // main collections. A conflicting row already marked deleted by the import or export
            // step is copied from its original values.
            if (conflictHereCollection != null)
            {
                foreach (BOMMaster item in conflictsThis)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(conflictsThis.Count, progress++, "Updating Conflicts Tables"));
                    CopyColumns(item, conflictHereCollection.AddNew(), false);
                }
                conflictHereCollection.Save();
            }

            progress = 0;
            if (conflictThereCollection != null)
            {
                foreach (BOMMaster item in conflictsThat)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(conflictsThat.Count, progress++, "Updating Conflicts Tables"));
                    CopyColumns(item, conflictThereCollection.AddNew(), false);
                }
                conflictThereCollection.Save();
            }

            // With the flag set, Save keeps the timestamps copied from the other side. Stamped
            // with the current time instead, these rows would look newer than their source on the
            // next sync. Both flags are cleared again once the saves are done.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            if (this.IsDirty)
                this.Save();
            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            stopwatch.Stop();
            Console.WriteLine("Elapsed Time = " + stopwatch.Elapsed.ToString());

            if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

            // Dropping both queries makes the next Query access build a fresh one.
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Reports this collection's count, falling back to the incoming collection's count
            // when this one is empty.
            stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            stats.ElapsedTime = stopwatch.Elapsed;
            return stats;
        }

        /// <summary>
        /// Copies every mapped column by property name; a source row already marked deleted gives
        /// its original values. skipPrimaryKey must be true when the target already exists under
        /// that key.
        /// </summary>
        private static void CopyColumns(BOMMaster source, BOMMaster target, bool skipPrimaryKey)
        {
            foreach (esColumnMetadata column in source.es.Meta.Columns)
            {
                if (skipPrimaryKey && column.IsInPrimaryKey)
                    continue;
                target.SetColumn(column.PropertyName, source.es.IsDeleted ? source.GetOriginalColumnValue(column.PropertyName) : source.GetColumn(column.PropertyName));
            }
        }

        /// <summary>
        /// Tombstone changes are saved first. Any exception they raise is passed on to the caller,
        /// and the entity save does not run.
        /// </summary>
        public override void Save()
        {
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }

            // Timestamps use local time. A modified or dirty row gets a new ModifiedOn, and an
            // added row also gets CreatedOn, so a new row can receive both.
            if (!this.isSyncSave)
            {
                foreach (BOMMaster entity in (IEnumerable<BOMMaster>)this)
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
            // Pending tombstone changes are discarded before the entities are reloaded, so the two
            // stay consistent.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Rejecting changes also rejects pending tombstone changes, keeping both tables in
            // step.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Reloads from the database on every call and keys each entity by BomMasterGUID. A row
        /// with a null key makes Value throw InvalidOperationException, and a duplicate key makes
        /// Add throw ArgumentException.
        /// </summary>
        public Dictionary<Guid, BOMMaster> GetDictionary()
        {
            this.LoadAll();
            Dictionary<Guid, BOMMaster> dictionary = new Dictionary<Guid, BOMMaster>();
            foreach (BOMMaster entity in (IEnumerable<BOMMaster>)this)
            {
                dictionary.Add(entity.BomMasterGUID.Value, entity);
            }
            return dictionary;
        }
	}

	/// <summary>
	/// Wraps one entity for serialization. The entity field is excluded from serialization, and it
	/// is always assigned together with theEntity so the base class sees the same object.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "BOMMasterProxyStub")]
	public class BOMMasterProxyStub : esEntityProxyStub
	{
		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public BOMMaster entity;

		public BOMMasterProxyStub()
		{
			this.theEntity = this.entity = new BOMMaster();
		}

		public BOMMasterProxyStub(BOMMaster obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// dirtyColumnsOnly is kept for IncludeColumn, which the property getters use to decide
		/// whether a column's value is sent.
		/// </summary>
		public BOMMasterProxyStub(BOMMaster obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType()
		{
			return typeof(BOMMaster);
		}

		public string BOMFileName
		{
			get
			{
				// A column that IncludeColumn rejects reads as null, so it serializes as empty
				// instead of carrying a value; the setter always writes through.
				if (this.IncludeColumn("BOMFileName"))
					return this.Entity.BOMFileName;
				return null;
			}
			set { this.Entity.BOMFileName = value; }
		}

		public DateTime? BOMDate
		{
			get
			{
				if (this.IncludeColumn("BOMDate"))
					return this.Entity.BOMDate;
				return null;
			}
			set { this.Entity.BOMDate = value; }
		}

		public string BOMDescription
		{
			get
			{
				if (this.IncludeColumn("BOMDescription"))
					return this.Entity.BOMDescription;
				return null;
			}
			set { this.Entity.BOMDescription = value; }
		}

		public DateTime? CreatedOn
		{
			get
			{
				if (this.IncludeColumn("CreatedOn"))
					return this.Entity.CreatedOn;
				return null;
			}
			set { this.Entity.CreatedOn = value; }
		}

		public DateTime? ModifiedOn
		{
			get
			{
				if (this.IncludeColumn("ModifiedOn"))
					return this.Entity.ModifiedOn;
				return null;
			}
			set { this.Entity.ModifiedOn = value; }
		}

		public Guid? RepGUID
		{
			get
			{
				if (this.IncludeColumn("RepGUID"))
					return this.Entity.RepGUID;
				return null;
			}
			set { this.Entity.RepGUID = value; }
		}

		/// <summary>
		/// The key is never filtered by IncludeColumn. A deleted entity reports its original key
		/// value, so deleted rows still carry the key that identifies them.
		/// </summary>
		public Guid? BomMasterGUID
		{
			get
			{
				if (this.Entity.es.IsDeleted)
					return (Guid?)this.Entity.GetOriginalColumnValue("BomMasterGUID");
				return this.Entity.BomMasterGUID;
			}
			set { this.Entity.BomMasterGUID = value; }
		}

		/// <summary>
		/// Exposes the base row state as a public property so it is serialized with the column
		/// values.
		/// </summary>
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}

		[XmlIgnore]
		public BOMMaster Entity
		{
			// Creates an empty entity on demand when none is set, keeping theEntity in step with
			// entity.
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new BOMMaster();
				}
				return this.entity;
			}
			set { this.theEntity = this.entity = value; }
		}
	}

	[Serializable]
	[XmlType(TypeName = "BOMMasterCollectionProxyStub")]
	public class BOMMasterCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private BOMMasterCollection _coll;

		/// <summary>
		/// Holds one stub per entity; this public list is what carries the rows when the stub is
		/// serialized.
		/// </summary>
		public List<BOMMasterProxyStub> Collection = new List<BOMMasterProxyStub>();

		protected BOMMasterCollectionProxyStub()
		{
		}

		public BOMMasterCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}

		public BOMMasterCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		public override Type GetEntityType()
		{
			return typeof(BOMMaster);
		}

		/// <summary>
		/// The row filter is widened so deleted rows are enumerated too. With dirtyRowsOnly, the
		/// XOR removes Unchanged rows, so only added, modified and deleted rows become stubs. The
		/// same flags are toggled back afterwards to restore the collection's filter.
		/// </summary>
		public BOMMasterCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach (BOMMaster entity in coll)
			{
				this.Collection.Add(new BOMMasterProxyStub(entity, dirtyColumnsOnly));
			}

			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		/// <summary>
		/// The collection is built on the first call by attaching each stub's entity and then
		/// cached. Later calls return that same instance even if Collection has changed since.
		/// </summary>
		public BOMMasterCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new BOMMasterCollection();
				foreach (BOMMasterProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			return this._coll;
		}
	}
}
