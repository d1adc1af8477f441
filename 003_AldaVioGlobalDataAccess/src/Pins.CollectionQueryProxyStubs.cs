/*
 * Keeps an EntitySpaces collection of Pins rows and synchronises it with a second Pins collection,
 * using tombstone rows to carry deletes and ModifiedOn timestamps to choose the newer copy. Sync
 * loads both sides into dictionaries keyed by PinoutGUID and sorts rows into delete, add, replace
 * and conflict lists. It then applies those lists according to the sync direction, writes conflict
 * copies, and saves both sides with isSyncSave set so that Save does not restamp ModifiedOn. Save,
 * LoadAll and RejectChanges act on the tombstone collection before the rows. The proxy stub
 * classes wrap one entity or a whole collection for XML serialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{	
	[Serializable]
	[XmlType("PinsCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class PinsCollection : esPinsCollection, System.Collections.Generic.IEnumerable<Pins>
	{
        /// <summary>
        /// The query is created lazily and shared by GetDynamicQuery and Query, so both return the
        /// same instance until Load replaces it or QueryReset clears it.
        /// </summary>
        PinsQuery query;
        /// <summary>
        /// Created on the first GetTombstonesCollection call, and given this collection's
        /// connection at that moment only.
        /// </summary>
        PinsTombstonesCollection tombstonesCollection;

		public PinsCollection() { }
		/// <summary>
		/// Builds a new List that holds the same entity references, so editing an item in the list
		/// edits the row in the collection.
		/// </summary>
		public static implicit operator List<Pins>(PinsCollection coll)
		{
			List<Pins> list = new List<Pins>();
			foreach (Pins Pins in coll)
			{
			  list.Add(Pins);
			}
			return list;
		}        

		override protected IMetadata Meta
		{
			get { return PinsMetadata.Meta(); }
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			// The same lazy creation as in Query; the query is initialised once, when it is
			// created.
			if (this.query == null)
			{
				this.query = new PinsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		override protected esEntity CreateEntityForCollection(System.Data.DataRow row)
		{
			return new Pins(row);
		}

		override protected esEntity CreateEntity()
		{
			return new Pins();
		}

		[System.ComponentModel.Browsable(false)]
		public PinsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PinsQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// Drops the cached query so the next access builds and initialises a fresh one. Sync calls
		/// this on both collections when it finishes.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(PinsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			// Query returns the query just stored, because the field is no longer null.
			return this.Query.Load();
		}
		
		public Pins AddNew()
		{
			Pins entity = base.AddNewEntity() as Pins;
			
			return entity;
		}

		public Pins FindByPrimaryKey(System.Guid pinoutGUID)
		{
			// The as cast yields null whenever the base lookup returns null.
			return base.FindByPrimaryKey(pinoutGUID) as Pins;
		}
		
		#region IEnumerable<Pins> Members
		
		/// <summary>
		/// Wraps the non-generic enumerator and casts each item with as, so an item that is not a
		/// Pins comes out as null instead of throwing.
		/// </summary>
		System.Collections.Generic.IEnumerator<Pins> System.Collections.Generic.IEnumerable<Pins>.GetEnumerator()
		{
			  System.Collections.IEnumerable enumerable = (System.Collections.IEnumerable)this;
			  System.Collections.IEnumerator enumerator = enumerable.GetEnumerator();
			  while (enumerator.MoveNext())
			  {
					yield return enumerator.Current as Pins;
			  }
		}
		
		#endregion
		
        /// <summary>
        /// Sync raises this with a total, a running index and a stage message. The final "Done"
        /// event always passes 10 and 0.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        public PinsTombstonesCollection GetTombstonesCollection()
        {
            // The connection is copied only here, so a connection set on this collection later
            // does not reach an existing tombstone collection.
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new PinsTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }

            return tombstonesCollection;
        }

        /// <summary>
        /// When this is true, Save keeps the ModifiedOn and CreatedOn values already on the rows.
        /// Sync sets it on both collections so copied rows keep the timestamps of their source.
        /// </summary>
        bool isSyncSave = false;
        public bool IsSyncSave { get { return isSyncSave; } set { isSyncSave = value; } }

        /// <summary>
        /// Compares this collection with IncomingCollection and returns a SyncStats with counts per
        /// list. Rows are only marked, added or changed in memory until the two saves near the end.
        /// Conflict collections are saved as soon as they are filled.
        /// </summary>
        public SyncStats Sync(PinsCollection IncomingCollection,
            SyncDirection syncDirection,
            ConflictDirective conflictDirective,
            PinsCollection conflictHereCollection,
            PinsCollection conflictThereCollection)
        {

            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            SyncStats syncStats = new SyncStats();

            syncStats.CollectionName = this.es.Destination;

            if (IncomingCollection == null)
            {
                // This is thrown only after CollectionName has already been set on the local
                // stats.
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // If there is no data to send or receive, just quit now            
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll()
                && !IncomingCollection.GetTombstonesCollection().LoadAll())
            {
                // An Import whose incoming side has no rows and no tombstones returns stats with
                // only CollectionName filled. The LoadAll calls in the test also load the incoming
                // data.
                return syncStats;
            }

            // If we are supposed to resolve conflicts and we don't provide anywhere
            // to put them just quit now
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
            {
                // CopyToCoflictdb needs both conflict targets; if either one is null, Sync returns
                // before anything is loaded or changed.
                return syncStats;
            }

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
            {
                return syncStats;
            }

            {
                // Reports this.Count before GetDictionary reloads the collection, so the total is
                // whatever was loaded before Sync was called.
                if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
            }

            // These are the lists that we'll end up putting data into
            List<Pins> thisDeleteList = new List<Pins>();
            // Lists named "this" act on this collection and lists named "that" act on
            // IncomingCollection. Every entry is an entity reference taken from the dictionaries.
            List<Pins> thatDeleteList = new List<Pins>();
            List<Pins> addToThisList = new List<Pins>();
            List<Pins> addToThatList = new List<Pins>();
            List<Pins> replaceInThisList = new List<Pins>();
            List<Pins> replaceInThatList = new List<Pins>();
            List<Pins> conflictsThisList = new List<Pins>();
            List<Pins> conflictsThatList = new List<Pins>();

            // Setup the Dictionaries for faster compares
            Dictionary<Guid, Pins> thisCollectionDictionary = this.GetDictionary();
            // GetDictionary calls LoadAll on each side, which also rejects pending tombstone
            // changes. It throws on a duplicate or null PinoutGUID.
            Dictionary<Guid, Pins> thatCollectionDictionary = IncomingCollection.GetDictionary();

            // Get the tombstones
            PinsTombstonesCollection thisTombstoneCollection = this.GetTombstonesCollection();
            PinsTombstonesCollection thatTombstoneCollection = IncomingCollection.GetTombstonesCollection();

            // Clean all queries
            thisTombstoneCollection.QueryReset();
            // Clearing the queries makes the next LoadAll build a fresh query for each tombstone
            // collection.
            thatTombstoneCollection.QueryReset();

            // Load em
            thisTombstoneCollection.LoadAll();
            thatTombstoneCollection.LoadAll();

            // Let's do the Deletes first
            foreach (PinsTombstones tomb in thisTombstoneCollection)
            {
                // A tombstone from this side deletes its key on both sides. If the row was
                // modified after DeletedDate, for example ModifiedOn 10:05 against DeletedDate
                // 10:00, a copy also goes to the conflict list, but the row is deleted anyway. A
                // null ModifiedOn makes the lifted comparison false, so no conflict is recorded.
                if (tomb.DeletedPK != null)
                {
                    // It's in This Collection So Delete it in This Collection?
                    if (thisCollectionDictionary.ContainsKey(tomb.DeletedPK.Value))
                    {
                        // Is the row in Here Newer than the Row in There??
                        if (thisCollectionDictionary[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                        {
                            // Conflict found, add it to the conclit collection
                            conflictsThisList.Add(thisCollectionDictionary[tomb.DeletedPK.Value]);
                        }

                        thisDeleteList.Add(thisCollectionDictionary[tomb.DeletedPK.Value]);
                        // Removing the key means the later tombstone loop and the add and replace
                        // passes no longer see it. Each row therefore lands in a delete list at
                        // most once, even when both sides hold a tombstone for it.
                        thisCollectionDictionary.Remove(tomb.DeletedPK.Value);

                    }

                    // The same delete and conflict test, applied to the incoming side.
                    if (thatCollectionDictionary.ContainsKey(tomb.DeletedPK.Value))
                    {
                        if (thatCollectionDictionary[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                        {
                            // Conflict found, add it to the conclit collection
                            conflictsThatList.Add(thatCollectionDictionary[tomb.DeletedPK.Value]);
                        }

                        thatDeleteList.Add(thatCollectionDictionary[tomb.DeletedPK.Value]);
                        thatCollectionDictionary.Remove(tomb.DeletedPK.Value);
                    }
                }
            }

            // Look at the objects marked as deleted in the incoming collection
            foreach (PinsTombstones tomb in thatTombstoneCollection)
            {
                // Mirrors the first loop for tombstones that came from IncomingCollection. Keys
                // already removed by the first loop are skipped here.
                if (tomb.DeletedPK != null)
                {
                    // It's in This Collection So Delete it in This Collection?
                    if (thisCollectionDictionary.ContainsKey(tomb.DeletedPK.Value))
                    {
                        // Is the row in Here Newer than the Row in There??
                        if (thisCollectionDictionary[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                        {
                            // Cconflict found, add it to the conclit collection
                            conflictsThisList.Add(thisCollectionDictionary[tomb.DeletedPK.Value]);
                        }

                        thisDeleteList.Add(thisCollectionDictionary[tomb.DeletedPK.Value]);
                        thisCollectionDictionary.Remove(tomb.DeletedPK.Value);
                    }

                    if (thatCollectionDictionary.ContainsKey(tomb.DeletedPK.Value))
                    {
                        if (thatCollectionDictionary[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                        {
                            // Conflict found, add it to the conclit collection
                            conflictsThatList.Add(thatCollectionDictionary[tomb.DeletedPK.Value]);
                        }

                        thatDeleteList.Add(thatCollectionDictionary[tomb.DeletedPK.Value]);
                        thatCollectionDictionary.Remove(tomb.DeletedPK.Value);
                    }
                }
            }

            // Look for additions to This Collection
            // Either items added to thisCollectionDictionary
            // Or items that have a newer ModifiedOn in thisCollectionDictionary
            foreach (KeyValuePair<Guid, Pins> kvp in thisCollectionDictionary)
            {
                // A key that survives the deletes and exists only here is copied to the incoming
                // side.
                if (!thatCollectionDictionary.ContainsKey(kvp.Key))
                {
                    addToThatList.Add(kvp.Value);
                }
                
                if(thatCollectionDictionary.ContainsKey(kvp.Key))
                {
                    // Both sides hold the key. The lifted comparison is false if either ModifiedOn
                    // is null, so the .Value reads below only run when both have values.
                    if (kvp.Value.ModifiedOn > thatCollectionDictionary[kvp.Key].ModifiedOn)
                    {
                        TimeSpan difference = kvp.Value.ModifiedOn.Value - thatCollectionDictionary[kvp.Key].ModifiedOn.Value;
                        // Newer by more than one second: 10:00:01.5 against 10:00:00 gives 1.5 and
                        // replaces, while 10:00:00.8 against 10:00:00 gives 0.8 and is skipped.
                        // Rows whose times differ by one second or less are treated as equal.
                        if (difference.TotalSeconds > 1)
                        {
                            replaceInThatList.Add(thisCollectionDictionary[kvp.Key]);

                        }                        
                    }
                }
            }

            // Look for additions to that Collection
            // Either items added to thatCollectionDictionary
            // Or items that have a newer ModifiedOn in thatCollectionDictionary
            foreach (KeyValuePair<Guid, Pins> kvp in thatCollectionDictionary)
            {
                // Mirrors the previous pass: keys only on the incoming side are added here.
                if (!thisCollectionDictionary.ContainsKey(kvp.Key))
                {
                    addToThisList.Add(kvp.Value);
                }
                
                if(thisCollectionDictionary.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > thisCollectionDictionary[kvp.Key].ModifiedOn)
                    {

                        TimeSpan difference = kvp.Value.ModifiedOn.Value - thisCollectionDictionary[kvp.Key].ModifiedOn.Value;
                        // The same one-second threshold, here choosing incoming rows that replace
                        // rows in this collection.
                        if (difference.TotalSeconds > 1)
                        {
                            replaceInThisList.Add(thatCollectionDictionary[kvp.Key]);
                        }
                        
                    }
                }
            }

            // The counts are taken before syncDirection is applied, so an Import still reports
            // RecordsAddedThere and the other "There" counts, even though they are never applied.
            syncStats.CollectionName = this.es.Destination;
            syncStats.RecordsAddedHere = addToThisList.Count;
            syncStats.RecordsAddedThere = addToThatList.Count;
            syncStats.RecordsConflictingHere = conflictsThisList.Count;
            syncStats.RecordsConflictingThere = conflictsThatList.Count;
            syncStats.RecordsDeletedHere = thisDeleteList.Count;
            syncStats.RecordsDeletedThere = thatDeleteList.Count;
            syncStats.RecordsUpdatedHere = replaceInThisList.Count;
            syncStats.RecordsUpdatedThere = replaceInThatList.Count;
            syncStats.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + addToThisList.Count);
            Console.WriteLine("AddToThatList = " + addToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + conflictsThisList.Count);
            Console.WriteLine("ConflictsThat = " + conflictsThatList.Count);

            // This time covers loading both sides and building all the lists.
            Console.WriteLine("Elapsed Time to scan for changes = " + stopWatch.Elapsed.ToString());

            int progressCount = 0;

            // Mark as Deleted
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                // MarkAsDeleted only flags the rows; the delete reaches the store when this
                // collection is saved at the end.
                foreach (Pins obj in thisDeleteList)
                {
                    obj.MarkAsDeleted();
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (Pins obj in thatDeleteList)
                {
                    obj.MarkAsDeleted();
                }
            }

            // Add to This
            progressCount = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                // Copies every column, including the primary key, so the new row keeps the
                // PinoutGUID of its source.
                foreach (Pins obj in addToThisList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, progressCount++, "Adding Items in This"));
                    Pins objToAdd = this.AddNew();
                    foreach (esColumnMetadata colMeta in obj.es.Meta.Columns)
                    {
                        objToAdd.SetColumn(colMeta.PropertyName, obj.GetColumn(colMeta.PropertyName));
                    }
                }
            }

            // Add to That
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                progressCount = 0;
                foreach (Pins obj in addToThatList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, progressCount++, "Adding Items in That"));
                    // The added rows go into IncomingCollection and are saved when it is saved at
                    // the end.
                    Pins objToAdd = IncomingCollection.AddNew();
                    foreach (esColumnMetadata colMeta in obj.es.Meta.Columns)
                    {
                        objToAdd.SetColumn(colMeta.PropertyName, obj.GetColumn(colMeta.PropertyName));
                    }
                }
            }

            // Replace in This
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                progressCount = 0;
                foreach (Pins obj in replaceInThisList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count, progressCount++, "Replacing Items in This"));
                    // The row can be found because GetDictionary loaded this collection, and
                    // replace candidates were never removed from the dictionaries.
                    Pins objToReplace = this.FindByPrimaryKey(obj.PinoutGUID.Value);
                    foreach (esColumnMetadata colMeta in obj.es.Meta.Columns)
                    {
                        // Primary-key columns are skipped so the target row keeps its identity;
                        // every other column is overwritten.
                        if (!colMeta.IsInPrimaryKey)
                        {
                            objToReplace.SetColumn(colMeta.PropertyName, obj.GetColumn(colMeta.PropertyName));
                        }
                    }
                }
            }

            // Replace in That
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                progressCount = 0;
                foreach (Pins obj in replaceInThatList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, progressCount++, "Replacing Items in That"));
                    // Looks the row up in IncomingCollection, which GetDictionary also loaded.
                    Pins objToReplace = IncomingCollection.FindByPrimaryKey(obj.PinoutGUID.Value);
                    foreach (esColumnMetadata colMeta in obj.es.Meta.Columns)
                    {
                        if (!colMeta.IsInPrimaryKey)
                        {
                            objToReplace.SetColumn(colMeta.PropertyName, obj.GetColumn(colMeta.PropertyName));
                        }
                    }
                }
            }

            //Put stuff in poper conflict collection
            progressCount = 0;
            // Conflict copies are written whenever a target is given, whatever conflictDirective
            // or syncDirection say, and they are saved before the main rows.
            if (conflictHereCollection != null)
            {
                foreach (Pins obj in conflictsThisList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(conflictsThisList.Count, progressCount++, "Updating Conflicts Tables"));
                    Pins objToAdd = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata colMeta in obj.es.Meta.Columns)
                    {
                        // Rows already marked deleted above are copied from their original values;
                        // other rows are copied from their current values.
                        objToAdd.SetColumn(colMeta.PropertyName, obj.es.IsDeleted ? obj.GetOriginalColumnValue(colMeta.PropertyName) : obj.GetColumn(colMeta.PropertyName));
                    }
                }
                // This runs the PinsCollection Save override with isSyncSave false, so each copy
                // gets CreatedOn, and probably ModifiedOn, reset to the time of this save.
                conflictHereCollection.Save();
            }

            progressCount = 0;
            if (conflictThereCollection != null)
            {
                foreach (Pins obj in conflictsThatList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(conflictsThatList.Count, progressCount++, "Updating Conflicts Tables"));
                    Pins objToAdd = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata colMeta in obj.es.Meta.Columns)
                    {
                        objToAdd.SetColumn(colMeta.PropertyName, obj.es.IsDeleted ? obj.GetOriginalColumnValue(colMeta.PropertyName) : obj.GetColumn(colMeta.PropertyName));
                    }
                }
                conflictThereCollection.Save();
            }

            // Save it
            this.isSyncSave = true;
            // Setting the private field of IncomingCollection works here because both objects are
            // the same class.
            IncomingCollection.isSyncSave = true;

            // Each side is saved only when dirty. Its tombstone collection is saved first, inside
            // Save.
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();

            this.isSyncSave = false;
            // Back to normal, so later ordinary saves timestamp rows again.
            IncomingCollection.isSyncSave = false;

            stopWatch.Stop();

            Console.WriteLine("Elapsed Time = " + stopWatch.Elapsed.ToString());
            if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

            // Clears the cached queries so later loads on either collection start from a new
            // query.
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Reports this collection's count, or the incoming count when this collection is
            // empty, as in an Import into an empty table.
            syncStats.FinalRecordCount = this.Count == 0 ? IncomingCollection.Count : this.Count;
            syncStats.ElapsedTime = stopWatch.Elapsed;

            return syncStats;
        }

        /// <summary>
        /// Tombstones are saved first, and an exception from that save is rethrown, so the rows are
        /// not saved. Outside a sync save, modified or dirty rows get ModifiedOn set to now, and
        /// added rows also get CreatedOn set to now.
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

            if (!isSyncSave)
            {
                foreach (Pins obj in this)
                {
                    if (obj.es.IsModified) obj.ModifiedOn = DateTime.Now;
                    if (obj.es.IsDirty) obj.ModifiedOn = DateTime.Now;
                    if (obj.es.IsAdded) obj.CreatedOn = DateTime.Now;
                }
            }

            // base.Save runs after the tombstones are saved and the timestamps are set.
            base.Save();
        }

        public override bool LoadAll()
        {
            // Discards unsaved tombstone changes before reloading the rows. Because GetDictionary
            // calls this, a Sync also drops any tombstones that were not yet saved.
            GetTombstonesCollection().RejectChanges();

            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Tombstones are rolled back together with the rows, so that pending deletions and
            // their tombstones stay consistent.
            GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        public Dictionary<Guid, Pins> GetDictionary()
        {
            // Calls the LoadAll override above, so pending tombstone changes are rejected before
            // the dictionary is built.
            LoadAll();

            Dictionary<Guid, Pins> colDictionary = new Dictionary<Guid, Pins>();

            foreach (Pins obj in this)
            {
                // Dictionary.Add throws on a repeated PinoutGUID, and .Value throws when
                // PinoutGUID is null.
                colDictionary.Add(obj.PinoutGUID.Value, obj);
            }

            return colDictionary;
        }
	}
	
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class PinsQuery : esPinsQuery
	{
		public PinsQuery() {}
		/// <summary>
		/// Gives the query the alias used to refer to it when it takes part in a join.
		/// </summary>
		public PinsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
    }

	[Serializable]
	[XmlType(TypeName = "PinsProxyStub")]
	public class PinsProxyStub : EntitySpaces.Core.esEntityProxyStub
	{
		/// <summary>
		/// Not serialized itself; XML output goes through the column properties below, which read
		/// from Entity.
		/// </summary>
		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public Pins entity;

		#region Constructors

		public PinsProxyStub()
		{
			// The entity is stored both in the local field and in the base class's theEntity, so
			// both refer to the same row.
			theEntity = entity = new Pins();
		}

		public PinsProxyStub(Pins obj)
		{
			theEntity = entity = obj;
		}

		public PinsProxyStub(Pins obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			// Stored for the base class, which can use it when IncludeColumn decides which columns
			// to emit.
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		#endregion

		public override System.Type GetEntityType()
		{ 
			return typeof(Pins);
		}
		
		#region Private Properties
		
		public System.Guid? PinoutGUID
		{
			get
			{
				// A deleted row is read through its original value. The key is not passed through
				// IncludeColumn, so it is always emitted.
				if(Entity.es.IsDeleted)
					return (Guid?)Entity.GetOriginalColumnValue("PinoutGUID");

				return Entity.PinoutGUID;
			}
			set { Entity.PinoutGUID = value; }
		}

		public System.Guid? FkConnector
		{
			get
			{
				System.Guid? data = Entity.FkConnector;
				// Like every other column property, this returns the type's default when
				// IncludeColumn returns false, so that column carries no value.
				return IncludeColumn("FkConnector") ? data : default(System.Guid?);
			}
			set { Entity.FkConnector = value; }
		}

		public System.Int32? PinOutKey
		{
			get
			{
				System.Int32? data = Entity.PinOutKey;
				return IncludeColumn("PinOutKey") ? data : default(System.Int32?);
			}
			set { Entity.PinOutKey = value; }
		}

		public System.Int32? ConnectorKey
		{
			get
			{
				System.Int32? data = Entity.ConnectorKey;
				return IncludeColumn("ConnectorKey") ? data : default(System.Int32?);
			}
			set { Entity.ConnectorKey = value; }
		}

		public System.String ConnectorName
		{
			get
			{
				System.String data = Entity.ConnectorName;
				return IncludeColumn("ConnectorName") ? data : default(System.String);
			}
			set { Entity.ConnectorName = value; }
		}

		public System.String ProfileName
		{
			get
			{
				System.String data = Entity.ProfileName;
				return IncludeColumn("ProfileName") ? data : default(System.String);
			}
			set { Entity.ProfileName = value; }
		}

		public System.String PinNumber
		{
			get
			{
				System.String data = Entity.PinNumber;
				return IncludeColumn("PinNumber") ? data : default(System.String);
			}
			set { Entity.PinNumber = value; }
		}

		public System.String Function
		{
			get
			{
				System.String data = Entity.Function;
				return IncludeColumn("Function") ? data : default(System.String);
			}
			set { Entity.Function = value; }
		}

		public System.String Conductor
		{
			get
			{
				System.String data = Entity.Conductor;
				return IncludeColumn("Conductor") ? data : default(System.String);
			}
			set { Entity.Conductor = value; }
		}

		public System.String JumperedTo
		{
			get
			{
				System.String data = Entity.JumperedTo;
				return IncludeColumn("JumperedTo") ? data : default(System.String);
			}
			set { Entity.JumperedTo = value; }
		}
		
        public System.Int32? ModifiedBy
        {
            get
            {
                System.Int32? data = Entity.ModifiedBy;
                return IncludeColumn("ModifiedBy") ? data : default(System.Int32?);
            }
            set { Entity.ModifiedBy = value; }
        }

		public System.DateTime? ModifiedOn
		{
			get
			{
				System.DateTime? data = Entity.ModifiedOn;
				return IncludeColumn("ModifiedOn") ? data : default(System.DateTime?);
			}
			set { Entity.ModifiedOn = value; }
		}

		public System.DateTime? CreatedOn
		{
			get
			{
				System.DateTime? data = Entity.CreatedOn;
				return IncludeColumn("CreatedOn") ? data : default(System.DateTime?);
			}
			set { Entity.CreatedOn = value; }
		}

        /// <summary>
        /// Carries the row state through XML, so a receiver can tell added, modified and deleted
        /// rows apart.
        /// </summary>
        public System.String esRowState
        {
            get { return TheRowState; }
            set { TheRowState = value; }
        }

        [XmlIgnore]
		public Pins Entity
		{
			get
			{
				// Creates an empty Pins on first access, for example when the XML serializer fills
				// the properties of a stub built with the parameterless constructor.
				if(this.entity == null)
					theEntity = entity = new Pins();

				return this.entity;
			}
			set { entity = value; }
		}

		#endregion
	}
	
	[Serializable]
	[XmlType(TypeName = "PinsCollectionProxyStub")]
	public class PinsCollectionProxyStub : EntitySpaces.Core.esEntityCollectionProxyStub
	{ 
		/// <summary>
		/// One stub for each row that the constructor's RowStateFilter let through.
		/// </summary>
		public List<PinsProxyStub> Collection = new List<PinsProxyStub>();

		#region Helper Methods

		protected PinsCollectionProxyStub() { }
		public PinsCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll) : this(coll, false, false){}
		public PinsCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false){}
		public override System.Type GetEntityType()
		{
			return typeof(Pins);
		}
		public PinsCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adds Deleted to the filter so that deleted rows are wrapped too; with dirtyRowsOnly,
			// the XOR removes Unchanged rows.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			foreach (Pins Pins in coll)
			{
				Collection.Add(new PinsProxyStub(Pins, dirtyColumnsOnly));
			}
			
			// Toggles back the flags changed above, leaving the caller's collection with its
			// earlier filter.
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}
		}

		/// <summary>
		/// Loads a collection via a collection full of proxy stubs.
		/// </summary>
		/// <returns>PinsCollection</returns>
		[NonSerialized]
		private PinsCollection _coll;
		/// <summary>
		/// Builds the collection once, by attaching each stub's Entity. Later calls return the
		/// cached instance even if Collection has changed since then.
		/// </summary>
		public PinsCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new PinsCollection();
			    foreach(PinsProxyStub stub in Collection)
				{
					_coll.AttachEntity(stub.Entity);
				}
			}
			
			return _coll;
		}
		#endregion
	}
}
