/*
 * Keeps a loadable, saveable collection of RevisionNo rows keyed by DbRevGUID, and two-way syncs
 * it against a second collection of the same type. Sync reloads both sides into Guid dictionaries
 * through GetDictionary and takes out every key named by either side's tombstones, marking it for
 * deletion. It then sorts the keys left over into adds and replaces. Depending on the direction,
 * it copies rows across, writes conflicts to optional conflict collections and saves both sides.
 * The isSyncSave flag tells Save not to restamp the copied timestamps. Save always saves the
 * tombstone collection before the main rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("RevisionNoCollection")]
	public class RevisionNoCollection : esRevisionNoCollection, IEnumerable<RevisionNo>
	{
		/// <summary>
		/// Created lazily by GetTombstonesCollection; Save, LoadAll and RejectChanges each reach it
		/// through that method.
		/// </summary>
		RevisionNoTombstonesCollection tombstonesCollection;
		/// <summary>
		/// A single query object shared by GetDynamicQuery, the Query property and Load; QueryReset
		/// drops it so the next access builds a fresh one.
		/// </summary>
		RevisionNoQuery query;
		/// <summary>
		/// Used to determine the progress of the current operation
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;
/// <summary>
		/// Access the tombstones
		/// </summary>
		public RevisionNoTombstonesCollection GetTombstonesCollection()
		{
			if(null == tombstonesCollection)
			{
				tombstonesCollection = new RevisionNoTombstonesCollection();
				// The connection is assigned only when the tombstone collection is first created,
				// so its loads and saves use the connection this collection had at that moment.
				tombstonesCollection.es.Connection = base.es.Connection;
			}
			return tombstonesCollection;

		}

		/// <summary>
		/// Sync sets this to true on both collections around their saves, so Save keeps the
		/// ModifiedOn values copied from the other side instead of stamping the current time.
		/// </summary>
		bool isSyncSave = false;

		/// <summary>
		/// Determines whether this class was saved by the Sync() function
		/// </summary>
		public bool IsSyncSave
		{
			get { return isSyncSave;  } 
			set { isSyncSave = value; }
		}

		/// <summary>
		/// Synchronizes the incoming collection with this one
		/// </summary>
		public SyncStats Sync(RevisionNoCollection IncomingCollection, SyncDirection syncDirection, 
			ConflictDirective conflictDirective, 
			RevisionNoCollection conflictHereCollection, 
			RevisionNoCollection conflictThereCollection)
		{
			Stopwatch sw = new Stopwatch();			
			sw.Start();
			SyncStats syncStats = new SyncStats();
			syncStats.CollectionName = this.es.Destination;

			if (null == IncomingCollection)
				throw new NullReferenceException("IncomingCollection cannot be null");

			// An import with no incoming rows and no incoming tombstones returns at once. Without
			// this, every local record would be queued as an add to the other side that is never
			// applied.
			if (syncDirection == SyncDirection.Import)
				if (IncomingCollection.LoadAll() == false && IncomingCollection.GetTombstonesCollection().LoadAll() == false)
					return syncStats;

			// With CopyToCoflictdb and no conflict collection to write to, the sync does nothing and
			// returns empty stats, even if there are deletes or adds pending.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return syncStats;

			// Both conflict targets are required only under CopyToCoflictdb; with any other
			// directive, a null target means that side's conflicts are counted in the stats but
			// not stored.
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return syncStats;

			if (SyncProgress != null)
				SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

			List<RevisionNo> redundantsInCollectionThis = new List<RevisionNo>();
			List<RevisionNo> redundantsInCollectionThat = new List<RevisionNo>();

			List<RevisionNo> addToThisList = new List<RevisionNo>();
			List<RevisionNo> addToThatList = new List<RevisionNo>();

			// REPLACINGS
			List<RevisionNo> replaceInThisList = new List<RevisionNo>();
			List<RevisionNo> replaceInThatList = new List<RevisionNo>();

			// CONFLICTS
			List<RevisionNo> conflictsListThis = new List<RevisionNo>();
			List<RevisionNo> conflictsListThat = new List<RevisionNo>();

			// First find the redundants .. those are the records deleted or modified
			Dictionary<Guid, RevisionNo> dictionaryThis = this.GetDictionary();
			Dictionary<Guid, RevisionNo> dictionaryThat = IncomingCollection.GetDictionary();
			RevisionNoTombstonesCollection tombstonesCollectionThis = this.GetTombstonesCollection();
			RevisionNoTombstonesCollection tombstonesCollectionThat = IncomingCollection.GetTombstonesCollection();

			tombstonesCollectionThis.QueryReset();
			tombstonesCollectionThat.QueryReset();

			tombstonesCollectionThis.LoadAll();
			tombstonesCollectionThat.LoadAll();

			// Both sides' tombstones are checked against both dictionaries. A tombstoned key is
			// queued for deletion on whichever side still holds it, then removed from that
			// dictionary so the add and replace passes skip it. A key tombstoned on both sides is
			// queued only once per side, because the first removal makes the later ContainsKey
			// false.
			foreach (RevisionNoTombstones tombstone in tombstonesCollectionThis)
			{
				if (tombstone.DeletedPK != null)
				{
                    if (dictionaryThis.ContainsKey((Guid)tombstone.DeletedPK))
					{
                        // A row edited after its deletion is still deleted, but it is also logged
                        // as a conflict; for example, ModifiedOn 10:05 against DeletedDate 10:00
                        // gives both a delete and a conflict.
                        if (dictionaryThis[(Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate)
                            conflictsListThis.Add(dictionaryThis[(Guid)tombstone.DeletedPK]);

                        redundantsInCollectionThis.Add(dictionaryThis[(Guid)tombstone.DeletedPK]);
                        dictionaryThis.Remove((Guid)tombstone.DeletedPK);
					}
                    if (dictionaryThat.ContainsKey((Guid)tombstone.DeletedPK))
                    {
                        if (dictionaryThat[(Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate)
                            conflictsListThat.Add(dictionaryThat[(Guid)tombstone.DeletedPK]);

                        redundantsInCollectionThat.Add(dictionaryThat[(Guid)tombstone.DeletedPK]);

                        dictionaryThat.Remove((Guid)tombstone.DeletedPK);
					}
				}
			}

			foreach (RevisionNoTombstones tombstone in tombstonesCollectionThat)
			{
				if (tombstone.DeletedPK != null)
				{
					if (dictionaryThis.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (dictionaryThis[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
							conflictsListThis.Add(dictionaryThis[tombstone.DeletedPK.Value]);

						redundantsInCollectionThis.Add(dictionaryThis[tombstone.DeletedPK.Value]);
						dictionaryThis.Remove(tombstone.DeletedPK.Value);
					}
                    if (dictionaryThat.ContainsKey((Guid)tombstone.DeletedPK))
                    {
                        if (dictionaryThat[(Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate)
                            conflictsListThat.Add(dictionaryThat[(Guid)tombstone.DeletedPK]);

                        redundantsInCollectionThat.Add(dictionaryThat[(Guid)tombstone.DeletedPK]);
                        dictionaryThat.Remove((Guid)tombstone.DeletedPK);
                    }
                }
			}


			// Newly added items are the ones that arent in here or in the other
			// Use GUIDS to verify they arent modified somewhere else (people do that)
			// but thats handled with a 'replacement'
			foreach (KeyValuePair<Guid, RevisionNo> kvp in dictionaryThis)
			{
				if (dictionaryThat.ContainsKey(kvp.Key) == false)
				{
					addToThatList.Add(kvp.Value);
				}

				if (dictionaryThat.ContainsKey(kvp.Key) == true)
				{
					if (kvp.Value.ModifiedOn > dictionaryThat[kvp.Key].ModifiedOn)
					{
						// These dates are in DB, but always off by an extra second
						TimeSpan ts = (TimeSpan)(kvp.Value.ModifiedOn - dictionaryThat[kvp.Key].ModifiedOn);
						if (ts.TotalSeconds > 1)
							replaceInThatList.Add(dictionaryThis[kvp.Key]);
					}
				}
			}

			// Mirror of the previous pass, producing adds and replaces for this collection from
			// the incoming rows.
			foreach (KeyValuePair<Guid, RevisionNo> kvp in dictionaryThat)
			{
				if (dictionaryThis.ContainsKey(kvp.Key) == false)
				{
					addToThisList.Add(kvp.Value);
				}

				if (dictionaryThis.ContainsKey(kvp.Key) == true)
				{
					if (kvp.Value.ModifiedOn > dictionaryThis[kvp.Key].ModifiedOn)
					{
						// These dates are in DB, but always off by an extra second
						TimeSpan ts = (TimeSpan)(kvp.Value.ModifiedOn - dictionaryThis[kvp.Key].ModifiedOn);
						if (ts.TotalSeconds > 1)
							replaceInThisList.Add(dictionaryThat[kvp.Key]);
					}
				}
			}

			syncStats.CollectionName = this.es.Destination;
			// The counts come from the computed lists whatever the direction, so an Import still
			// reports RecordsAddedThere and RecordsDeletedThere even though those changes are not
			// applied.
			syncStats.RecordsAddedHere = addToThisList.Count;
			syncStats.RecordsAddedThere = addToThatList.Count;
			syncStats.RecordsConflictingHere = conflictsListThis.Count;
			syncStats.RecordsConflictingThere = conflictsListThat.Count;
			syncStats.RecordsDeletedHere = redundantsInCollectionThis.Count;
			syncStats.RecordsDeletedThere = redundantsInCollectionThat.Count;
			syncStats.RecordsUpdatedHere = replaceInThisList.Count;
			syncStats.RecordsUpdatedThere = replaceInThatList.Count;
			syncStats.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + redundantsInCollectionThis.Count);
            Console.WriteLine("ThatDeleteList = " + redundantsInCollectionThat.Count);
            Console.WriteLine("AddToThisList = " + addToThisList.Count);
            Console.WriteLine("AddToThatList = " + addToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + conflictsListThis.Count);
            Console.WriteLine("ConflictsThat = " + conflictsListThat.Count);

			Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

			int nProgress = 0;

			// Delete the items
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				// Rows are only marked here; the deletes reach storage when the collections are
				// saved at the end of Sync.
				foreach (RevisionNo record in redundantsInCollectionThis)
				{
					record.MarkAsDeleted();
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (RevisionNo record in redundantsInCollectionThat)
				{
					record.MarkAsDeleted();
				}
			}
			
			RevisionNo entity;

			// Add new items
			nProgress = 0;
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (RevisionNo record in addToThisList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, nProgress++, "Adding Items in This"));

					// Every column is copied, including the primary key, so the new row keeps the
					// same DbRevGUID as its source.
					entity = this.AddNew();

					foreach (esColumnMetadata m in record.es.Meta.Columns)
					{
						entity.SetColumn(m.PropertyName, record.GetColumn(m.PropertyName));
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				nProgress = 0;
				foreach (RevisionNo record in addToThatList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, nProgress++, "Adding Items in That"));

					entity = IncomingCollection.AddNew();

					foreach (esColumnMetadata m in record.es.Meta.Columns)
					{
						entity.SetColumn(m.PropertyName, record.GetColumn(m.PropertyName));
					}
				}
			}

			// Replace items
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				nProgress = 0;
				foreach (RevisionNo record in replaceInThisList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count, nProgress++, "Replacing Items in This"));

					// The lookup always finds a row, because replaceInThisList only holds keys
					// that were in both dictionaries. Primary key columns are skipped, while
					// ModifiedOn is copied over unchanged.
					entity = this.FindByPrimaryKey(record.DbRevGUID.Value);

					foreach (esColumnMetadata m in record.es.Meta.Columns)
					{
						if (m.IsInPrimaryKey == false)
							entity.SetColumn(m.PropertyName, record.GetColumn(m.PropertyName));
					}
				}	
			}

			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				nProgress = 0;
				foreach (RevisionNo record in replaceInThatList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, nProgress++, "Replacing Items in That"));

					entity = IncomingCollection.FindByPrimaryKey(record.DbRevGUID.Value);

					foreach (esColumnMetadata m in record.es.Meta.Columns)
					{
						if (m.IsInPrimaryKey == false)
							entity.SetColumn(m.PropertyName, record.GetColumn(m.PropertyName));
					}
				}
			}

			// Conflicts are written whenever a conflict collection is given, whatever the sync
			// direction. A conflicting row that was marked deleted above has its original column
			// values read instead of its current ones.
			nProgress = 0;
			// Update the conflicts table        
			if (conflictHereCollection != null)
			{
				foreach (RevisionNo record in conflictsListThis)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(conflictsListThis.Count, nProgress++, "Updating Conflicts Tables"));

					entity = conflictHereCollection.AddNew();

					foreach (esColumnMetadata m in record.es.Meta.Columns)
					{
						entity.SetColumn(m.PropertyName, record.es.IsDeleted ? record.GetOriginalColumnValue(m.PropertyName) : record.GetColumn(m.PropertyName));
					}
				}
                // The conflict collections are saved at once, before either main collection is
                // saved.
                conflictHereCollection.Save();
			}

			nProgress = 0;
			if (conflictThereCollection != null)
			{
				foreach (RevisionNo record in conflictsListThat)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(conflictsListThat.Count, nProgress++, "Updating Conflicts Tables"));

					entity = conflictThereCollection.AddNew();

					foreach (esColumnMetadata m in record.es.Meta.Columns)
					{
						entity.SetColumn(m.PropertyName, record.es.IsDeleted ? record.GetOriginalColumnValue(m.PropertyName) : record.GetColumn(m.PropertyName));
					}
				}
                conflictThereCollection.Save();
			}

			// Save everything
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			if (this.IsDirty)
				this.Save();

			if (IncomingCollection.IsDirty)
				IncomingCollection.Save();

			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			sw.Stop();
			Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

			if (SyncProgress != null)
				SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

			// Only the shared query objects are dropped here; Count still reflects the entities
			// already held by each collection.
			this.QueryReset();
			IncomingCollection.QueryReset();

			// FinalRecordCount comes from this collection when it holds any rows, otherwise from
			// the incoming one.
			if (this.Count > 0)
				syncStats.FinalRecordCount = this.Count;
			else
				syncStats.FinalRecordCount = IncomingCollection.Count;

			syncStats.ElapsedTime = sw.Elapsed;
			return syncStats;
		}


        /// <summary>
        /// Tombstones are saved first and a failure there is rethrown, so the main save does not
        /// run.
        /// </summary>
        public override void Save()
        {
            try
            {
                GetTombstonesCollection().Save();
            }
            catch (Exception) { throw; }

            // Stamp All Records in the collections with DateTime.Now
            if (isSyncSave == false)
            {
                // Outside a sync save, modified or dirty rows get ModifiedOn set to the local time
                // and added rows get CreatedOn set. Each assignment reads DateTime.Now separately,
                // so values within one save can differ slightly.
                foreach (RevisionNo entity in this)
                {
                    if (entity.es.IsModified)
                        entity.ModifiedOn = System.DateTime.Now;
                    if (entity.es.IsDirty)
                        entity.ModifiedOn = System.DateTime.Now;
                    if (entity.es.IsAdded)
                        entity.CreatedOn = System.DateTime.Now;
                }
            }

            base.Save();
        }

        /// <summary>
        /// Pending tombstone changes are discarded before the reload, so the tombstones match the
        /// freshly loaded rows.
        /// </summary>
        public override bool LoadAll()
        {
			GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
			// The tombstones are rolled back together with the main rows, so a rejected delete
			// does not leave a pending tombstone to be saved later.
			GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Loads this collection and returns an in memory Dictionary.  This is useful
        /// for the very fast synchronization routine.
        /// </summary>
        public Dictionary<Guid, RevisionNo> GetDictionary()
        {
            // Reloads before building the map. Dictionary.Add throws on a repeated DbRevGUID, and
            // reading .Value throws when DbRevGUID is null.
            this.LoadAll();
            Dictionary<Guid, RevisionNo> dictionary = new Dictionary<Guid, RevisionNo>();

            foreach (RevisionNo entity in this)
            {
                dictionary.Add(entity.DbRevGUID.Value, entity);
            }

            return dictionary;
        }

        public RevisionNoCollection()
        {
        }

        /// <summary>
        /// Builds a new list of the same entity references on every conversion; later changes to
        /// the collection's membership do not reach the list.
        /// </summary>
        static public implicit operator List<RevisionNo>(RevisionNoCollection coll)
        {
            List<RevisionNo> list = new List<RevisionNo>();

            foreach (RevisionNo entity in coll)
			{
				list.Add(entity);
			}

            return list;
        }


		#region IEnumerable<RevisionNo> Members

		IEnumerator<RevisionNo> IEnumerable<RevisionNo>.GetEnumerator()
		{
		    // The cast routes enumeration to the base non-generic enumerator, so this method does
		    // not call itself again.
		    foreach (RevisionNo entity in (System.Collections.IEnumerable)this)
				yield return entity;
		}

		#endregion

		protected override IMetadata Meta
		{
			get { return RevisionNoMetadata.Meta(); }
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// This lazy creation shares the same field and InitQuery call as the Query getter, so
			// both paths hand out the same query object.
			if (query == null)
			{
				query = new RevisionNoQuery();
				this.InitQuery(query);
			}
			return query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new RevisionNo(row);
		}

		protected override esEntity CreateEntity()
		{
			return new RevisionNo();
		}

		[BrowsableAttribute( false )]
		public RevisionNoQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new RevisionNoQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}

		/// <summary>
		///  Resets the pre-existing query object.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Loads the collection using a query object.
		/// </summary>
		/// <param name="query"></param>
		/// <returns>true if successful.  false if nothing found.</returns>
		public bool Load(RevisionNoQuery query)
		{
			// The supplied query replaces any existing one and is bound to this collection by
			// InitQuery; the Query getter then returns it.
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}

		new public RevisionNo AddNew()
		{
			// The base entity is created through CreateEntity, which returns a RevisionNo, so this
			// cast matches that type.
			RevisionNo entity = base.AddNewEntity() as RevisionNo;

			return entity;
		}

		new public RevisionNo FindByPrimaryKey(System.Guid dbRevGUID)
		{
			// Sync calls this for each replace and uses the result without a null check, relying
			// on its key lists to name rows the collection holds.
			return base.FindByPrimaryKey(dbRevGUID) as RevisionNo;
		}

	}
}
