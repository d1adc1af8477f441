/*
 * Provides the data-access collection, serialization stubs and query columns for Chases records,
 * plus a two-way sync between two Chases collections. Sync loads both sides into GUID-keyed
 * dictionaries and strips every key named by either side's tombstones. It then compares ModifiedOn
 * values to decide adds and replacements, applies them according to SyncDirection, copies
 * conflicts out, and saves both sides with isSyncSave set so Save leaves timestamps alone. Each
 * collection owns a lazily created tombstone collection that Save writes first and that LoadAll
 * and RejectChanges discard. The proxy stubs wrap entities and collections for transport, and
 * ChasesQuery exposes each column as a typed query item.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic; 
using System.Collections; 
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data.SqlClient;
using System.Diagnostics; 


namespace AldaVio.ProjectFile.DAL
{
    #region ChasesCollection
	/// <summary>
	/// Typed collection of Chases that adds tombstone tracking, a sync progress event and a Sync
	/// method on top of the esChasesCollection base.
	/// </summary>
	[Serializable]
    [XmlType("ChasesCollection")]
	[DebuggerDisplay("Count = {Count}")]
    public class ChasesCollection : esChasesCollection, IEnumerable<Chases>
    {            
        #region ProjectFile Helpers

        /// <summary>
        /// Created lazily by Query and GetDynamicQuery, replaced by Load and cleared by QueryReset;
        /// both getters hand back this same instance until it is reset.
        /// </summary>
        private ChasesQuery query;
        /// <summary>
        /// Companion collection of deletion records for this table, created on first use by
        /// GetTombstonesCollection and reused after that.
        /// </summary>
        private ChasesTombstonesCollection tombstonesCollection;
        /// <summary>
        /// Backing delegate for the SyncProgress event; Sync checks it for null before each raise,
        /// so with no listener no events are raised.
        /// </summary>
        private DALSyncProgressHandler _SyncProgress;
        /// <summary>
        /// True only while Sync saves both collections; it tells Save to keep the ModifiedOn and
        /// CreatedOn values copied across instead of stamping the current time.
        /// </summary>
        private bool isSyncSave;

        public ChasesCollection()
        {
        }

        /// <summary>
        /// Copies the entity references into a new list by enumerating the collection; an empty
        /// collection gives an empty list.
        /// </summary>
        public static implicit operator List<Chases>(ChasesCollection coll)
        {
            List<Chases> list = new List<Chases>();

            foreach (Chases entity in coll )
            {
                list.Add(entity);
            }

            return list;
        }

        protected override IMetadata                      Meta     { get { return ChasesMetadata.Meta(); } }
        /// <summary>
        /// Uses the same lazy creation as the Query property, so the base class and callers share
        /// one query object and its settings.
        /// </summary>
        protected override esDynamicQuery  GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new ChasesQuery();
                InitQuery(this.query);
            }

            return this.query;
        }
        protected override esEntity        CreateEntityForCollection(DataRow row) { return new Chases(row); }
        protected override esEntity        CreateEntity()                         { return new Chases();    }

        [Browsable(false)]
        public ChasesQuery Query { get { 
            
            if(this.query == null)
            {
                this.query = new ChasesQuery();
                InitQuery(this.query);
            }

            return this.query; 
        
        }}
        /// <summary>
        /// Drops the stored query so the next access builds and initializes a fresh one; Sync calls
        /// this on both collections when it finishes.
        /// </summary>
        public void QueryReset() { this.query = null; }
        /// <summary>
        /// Stores the caller's query as this collection's query, initializes it against this
        /// collection, then loads through it; the return value is whatever the query's Load
        /// reports.
        /// </summary>
        public bool Load(ChasesQuery query)
        {
            this.query = query;
            InitQuery(this.query);
            return this.Query.Load();
        }

        public Chases AddNew()
        {
            Chases entity = base.AddNewEntity() as Chases;
            return entity;	
        }

		/// <summary>
		/// Looks the key up through the base class; the as cast yields null if the result is not a
		/// Chases.
		/// </summary>
		public Chases FindByPrimaryKey(System.Guid chaseGUID)
		{
            return base.FindByPrimaryKey(chaseGUID) as Chases;
		}

        #endregion

        #region IEnumerable<Chases> Members

        /// <summary>
        /// Casts to the non-generic IEnumerable first so the foreach uses the base enumerator
        /// rather than calling this method again, which would recurse.
        /// </summary>
        IEnumerator<Chases> IEnumerable<Chases>.GetEnumerator()
        {
            foreach (Chases obj in (System.Collections.IEnumerable)this)
            {
                yield return obj;
            }
        }

        #endregion

        #region SyncProgress

        /// <summary>
        /// Add and remove take a lock on the collection instance around the delegate update, so
        /// concurrent subscribe and unsubscribe calls run one at a time.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress
        {
            add
            {
                lock (this)
                {
                    _SyncProgress += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _SyncProgress -= value;
                }
            }
        }
        #endregion

        #region GetTombstonesCollection()
        /// <summary>
        /// Creates the tombstone collection on the first call and gives it this collection's
        /// connection as it is at that moment; later calls return the same object without touching
        /// its connection.
        /// </summary>
        public ChasesTombstonesCollection GetTombstonesCollection()
        {
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new ChasesTombstonesCollection();
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }

            return this.tombstonesCollection;
        }

        #endregion

        #region IsSyncSave
        /// <summary>
        /// Sync sets this on both collections around its saves; setting it by hand changes whether
        /// Save stamps timestamps.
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
        #endregion
    
	    #region Sync(incomingCollection)
	    /// <summary>
	    /// Compares this collection with IncomingCollection by ChaseGUID and, depending on
	    /// syncDirection, applies deletes, adds and updates to one or both sides, then saves both.
	    /// Returns counts of what was found, plus the elapsed time. A null IncomingCollection
	    /// throws, and with CopyToCoflictdb a missing conflict collection returns empty stats
	    /// before any work.
	    /// </summary>
	    public SyncStats Sync(ChasesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, ChasesCollection conflictHereCollection, ChasesCollection conflictThereCollection)
	    {
            // Start the clock
            Stopwatch sw = new Stopwatch();
            sw.Start();

            SyncStats stats = new SyncStats();
            stats.CollectionName = this.es.Destination;

            // Checked before anything is loaded, so a null argument fails without touching either
            // collection.
            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // An Import with nothing incoming returns an empty stats object with no progress
            // events and no save.
            if (syncDirection == SyncDirection.Import && IncomingCollection.LoadAll() == false)
                return stats;

            // With CopyToCoflictdb, conflict copies need both target collections; if either is
            // missing, the method returns stats holding only the collection name, with no events
            // and no saves.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return stats;

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return stats;
            
            // The first event reports this.Count as it stands before GetDictionary reloads the
            // collection, with zero as progress.
            if (_SyncProgress != null)
				_SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

			#region Collections
			// Eight work lists: deletes, adds and replacements for each side, plus entities
			// changed after their deletion on each side. All of them are filled before any change
			// is applied.
			List<Chases> ThisDeleteList = new List<Chases>();
			List<Chases> ThatDeleteList = new List<Chases>();
			List<Chases> AddToThisList = new List<Chases>();
			List<Chases> AddToThatList = new List<Chases>();
			List<Chases> ReplaceInThisList = new List<Chases>();
			List<Chases> ReplaceInThatList = new List<Chases>();
            List<Chases> ConflictsThis = new List<Chases>();
            List<Chases> ConflictsThat = new List<Chases>();

            // Both calls run LoadAll, so each dictionary reflects freshly loaded rows; the Import
            // check above has already loaded IncomingCollection once.
            Dictionary<Guid, Chases> dictionaryThisPK = this.GetDictionary();
            Dictionary<Guid, Chases> dictionaryThatPK = IncomingCollection.GetDictionary();

			ChasesTombstonesCollection myTombColl = this.GetTombstonesCollection();
			ChasesTombstonesCollection theirTombColl = IncomingCollection.GetTombstonesCollection(); 

            // Resetting the queries before LoadAll makes each tombstone collection load with a
            // fresh query rather than one left over from an earlier load.
            myTombColl.QueryReset();
            theirTombColl.QueryReset();

            myTombColl.LoadAll();
            theirTombColl.LoadAll();

			#endregion Collections
		    
			#region Foreach thisTomb
			// Every tombstone with a key removes that key from both dictionaries, so the later add
			// and replace scans never see a deleted record. A record modified after its tombstone
			// date is also listed as a conflict, but it is still queued for deletion.
			foreach(ChasesTombstones thisTomb in myTombColl)
			{
				ChasesTombstones myTomb = thisTomb;

                // Tombstones without DeletedPK carry no key to match and are skipped.
                if (myTomb.DeletedPK.HasValue == false)
                    continue;
				
                // Example: a record modified at 10:05 against a tombstone dated 10:00 gives 10:05
                // > 10:00, so it goes to both ConflictsThis and ThisDeleteList. If either date is
                // null, the lifted comparison is false and no conflict is recorded.
                if(dictionaryThisPK.ContainsKey(myTomb.DeletedPK.Value))
				{
					 // Conflict Detection
					if(dictionaryThisPK[myTomb.DeletedPK.Value].ModifiedOn > myTomb.DeletedDate)
					{
						ConflictsThis.Add(dictionaryThisPK[myTomb.DeletedPK.Value]);
					}
					
					// Delete this Pk Items from local Dictionary
					ThisDeleteList.Add(dictionaryThisPK[myTomb.DeletedPK.Value]);
					// Removing the key here means a second tombstone for the same key, from either
					// collection, finds nothing and adds no duplicate delete.
					dictionaryThisPK.Remove(myTomb.DeletedPK.Value);
				}

				if(dictionaryThatPK.ContainsKey(myTomb.DeletedPK.Value))
				{
					// Conflict Detection
					if(dictionaryThatPK[myTomb.DeletedPK.Value].ModifiedOn > myTomb.DeletedDate)
					{
						ConflictsThat.Add(dictionaryThatPK[myTomb.DeletedPK.Value]);
					}

					// Delete the that Pk Items from that Dictionary
					ThatDeleteList.Add(dictionaryThatPK[myTomb.DeletedPK.Value]);
					dictionaryThatPK.Remove(myTomb.DeletedPK.Value);
				}

			}
			#endregion Foreach

			#region Foreach theirTomb
            // Same steps for the incoming side's tombstones, so a deletion recorded on either side
            // removes the record from both. Keys already removed by a local tombstone are not
            // matched again.
            foreach (ChasesTombstones theirTomb in theirTombColl)
			{
				ChasesTombstones myTomb = theirTomb;

                if (myTomb.DeletedPK.HasValue == false)
                    continue;
				
                if(dictionaryThisPK.ContainsKey(myTomb.DeletedPK.Value))
				{
					// Conflict Detection
					if(dictionaryThisPK[myTomb.DeletedPK.Value].ModifiedOn > myTomb.DeletedDate)
					{
						ConflictsThis.Add(dictionaryThisPK[myTomb.DeletedPK.Value]);
					}

					// Delete this Pk Items from local Dictionary
					ThisDeleteList.Add(dictionaryThisPK[myTomb.DeletedPK.Value]);
					dictionaryThisPK.Remove(myTomb.DeletedPK.Value);
				}

				if(dictionaryThatPK.ContainsKey(myTomb.DeletedPK.Value))
				{
					// Conflict Detection
					if(dictionaryThatPK[myTomb.DeletedPK.Value].ModifiedOn > myTomb.DeletedDate)
					{
						ConflictsThat.Add(dictionaryThatPK[myTomb.DeletedPK.Value]);
					}

					// Delete the that Pk Items from that Dictionary
					ThatDeleteList.Add(dictionaryThatPK[myTomb.DeletedPK.Value]);
					dictionaryThatPK.Remove(myTomb.DeletedPK.Value);
				}

			}            
            #endregion Foreach

            #region Foreach thisCollection
            // Only keys that survived the tombstone loops are compared. A key missing from the
            // incoming side is queued to be added there. A key on both sides replaces the incoming
            // copy only when the local ModifiedOn is newer by more than one second.
            foreach (KeyValuePair<Guid, Chases> thisKVP in dictionaryThisPK)
			{
				if(dictionaryThatPK.ContainsKey(thisKVP.Key) == false)
				{
					AddToThatList.Add(thisKVP.Value);
				}
			
				if(dictionaryThatPK.ContainsKey(thisKVP.Key) == true)
				{
					// TimeStamp comparison						
					
					if(thisKVP.Value.ModifiedOn > dictionaryThatPK[thisKVP.Key].ModifiedOn)
					{
                        // Both ModifiedOn values are non-null here, because the lifted > above is
                        // false when either is null. Example: 10:00:05.0 here and 10:00:03.5 there
                        // gives 1.5 s, so the incoming row is replaced; a 0.8 s gap replaces
                        // neither side.
                        TimeSpan span = thisKVP.Value.ModifiedOn.Value - dictionaryThatPK[thisKVP.Key].ModifiedOn.Value;

                        if (span.TotalSeconds > 1)
						    ReplaceInThatList.Add(dictionaryThisPK[thisKVP.Key]);
					}
				}
			}
            #endregion Foreach this

			#region Foreach thatCollection
            // Mirror of the scan above for incoming keys, filling AddToThisList and
            // ReplaceInThisList; a record whose two copies differ by one second or less lands in
            // neither replace list.
            foreach (KeyValuePair<Guid, Chases> thatKVP in dictionaryThatPK)
			{

				if(dictionaryThisPK.ContainsKey(thatKVP.Key) == false)
				{
					AddToThisList.Add(thatKVP.Value);
				}
			
				if(dictionaryThisPK.ContainsKey(thatKVP.Key) == true)
				{
					// TimeStamp comparison						
					
					if(thatKVP.Value.ModifiedOn > dictionaryThisPK[thatKVP.Key].ModifiedOn)
					{
                        TimeSpan span = thatKVP.Value.ModifiedOn.Value - dictionaryThisPK[thatKVP.Key].ModifiedOn.Value;

                        if (span.TotalSeconds > 1)
                            ReplaceInThisList.Add(dictionaryThatPK[thatKVP.Key]);    
					}				
				}	
			}
			#endregion

            // Counts come from the lists whatever syncDirection is, so for Import or Export they
            // report what was found for both sides, not only what gets applied.
            stats.CollectionName = this.es.Destination;
            stats.RecordsAddedHere = AddToThisList.Count;
            stats.RecordsAddedThere = AddToThatList.Count;
            stats.RecordsConflictingHere = ConflictsThis.Count;
            stats.RecordsConflictingThere = ConflictsThat.Count;
            stats.RecordsDeletedHere = ThisDeleteList.Count;
            stats.RecordsDeletedThere = ThatDeleteList.Count;
            stats.RecordsUpdatedHere = ReplaceInThisList.Count;
            stats.RecordsUpdatedThere = ReplaceInThatList.Count;
            stats.SyncDirection = syncDirection;
            
            // Scan results and the scan time are written to the console before any change is
            // applied.
            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
			Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);

			Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

			#region DB Operations
			// Progress counter passed to each event and reset before each phase that raises
			// events.
			int x = 0;

			#region Deleting thisEntity
            // Local deletes apply only for Import or Bidirectional. Entities are only marked here;
            // removal reaches storage through the Save near the end.
            if (syncDirection == SyncDirection.Bidirectional ||
                syncDirection == SyncDirection.Import)
            {
                foreach (Chases ConflictEntity in ThisDeleteList)
                {
                    Chases delEntity = ConflictEntity;
                    delEntity.MarkAsDeleted();
                }
            }
			
			#endregion

            #region Deleting thatEntity
            // Incoming entities are marked deleted only for Export or Bidirectional, and are
            // persisted later by IncomingCollection.Save.
            if (syncDirection == SyncDirection.Bidirectional ||
                syncDirection == SyncDirection.Export)
            {
                foreach (Chases ConflictEntity in ThatDeleteList)
                {
                    Chases delEntity = ConflictEntity;
                    delEntity.MarkAsDeleted();
                }
            }
			
            #endregion

			x = 0;

            #region Add to thisEntity - should not conflict
            if (syncDirection == SyncDirection.Bidirectional ||
                syncDirection == SyncDirection.Import)
            {
                foreach (Chases thatEntity in AddToThisList)
                {
                    Chases addThisEntity = thatEntity;

                    if (_SyncProgress != null)
                        _SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, x++, "Adding Items in This"));

                    // The new row copies every column by property name, key included, so it keeps
                    // the same ChaseGUID, CreatedOn and ModifiedOn as its source.
                    Chases newEntity = this.AddNew();
                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in addThisEntity.es.Meta.Columns)
                    {
                        newEntity.SetColumn(col.PropertyName, addThisEntity.GetColumn(col.PropertyName));
                    }
                }
            }
            #endregion

            #region Add to thatEntity - should not conflict
            if (syncDirection == SyncDirection.Bidirectional ||
                syncDirection == SyncDirection.Export)
            {
                x = 0;
                foreach (Chases thisEntity in AddToThatList)
                {
                    Chases addThatEntity = thisEntity;

                    if (_SyncProgress != null)
                        _SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, x++, "Adding Items in That"));

                    // Same full-column copy into IncomingCollection, for Export or Bidirectional
                    // only.
                    Chases newEntity = IncomingCollection.AddNew();
                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in addThatEntity.es.Meta.Columns)
                    {
                        newEntity.SetColumn(col.PropertyName, addThatEntity.GetColumn(col.PropertyName));
                    }
                }
            }
            #endregion

            #region Update this
            if (syncDirection == SyncDirection.Bidirectional ||
                syncDirection == SyncDirection.Import)
            {
                x = 0;
                foreach (Chases thatEntity in ReplaceInThisList)
                {
                    Chases updateEntity = thatEntity;

                    if (_SyncProgress != null)
                        _SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, x++, "Replacing Items in This"));

                    // The key is present here because the record was in both dictionaries; primary
                    // key columns are skipped, so only data columns are overwritten.
                    Chases thisEntity = this.FindByPrimaryKey(updateEntity.ChaseGUID.Value);
                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in updateEntity.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            thisEntity.SetColumn(col.PropertyName, updateEntity.GetColumn(col.PropertyName));
                    }
                }
            }
            #endregion

            #region Update that
            if (syncDirection == SyncDirection.Bidirectional ||
                syncDirection == SyncDirection.Export)
            {
                x = 0;

                foreach (Chases thisEntity in ReplaceInThatList)
                {
                    Chases updateEntity = thisEntity;

                    if (_SyncProgress != null)
                        _SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, x++, "Replacing Items in That"));

                    // The incoming copy is updated the same way, with key columns left as they
                    // are.
                    Chases thatEntity = IncomingCollection.FindByPrimaryKey(updateEntity.ChaseGUID.Value);
                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in updateEntity.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            thatEntity.SetColumn(col.PropertyName, updateEntity.GetColumn(col.PropertyName));
                    }
                }
            }
			#endregion

			#region Update both tables with conflicting records
            // Conflicting entities are copied to the conflict collections whenever those are
            // supplied, whatever syncDirection and conflictDirective are.
            x = 0;

            if (conflictHereCollection != null)
            {
                foreach (Chases thatEntity in ConflictsThis)
                {
                    Chases conflictEntity = thatEntity;

                    if (_SyncProgress != null)
                        _SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, x++, "Updating Conflicts Tables"));

                    Chases newEntity = conflictHereCollection.AddNew();
                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in conflictEntity.es.Meta.Columns)
                    {
                        // An entity already marked deleted above is read through its original
                        // values; otherwise its current values are copied.
                        newEntity.SetColumn(col.PropertyName, conflictEntity.es.IsDeleted ? conflictEntity.GetOriginalColumnValue(col.PropertyName) : conflictEntity.GetColumn(col.PropertyName));
                    }
                }

                // Each conflict collection is saved right after it is filled, before the main
                // collections are saved.
                conflictHereCollection.Save();
            }

            x = 0;

            if (conflictThereCollection != null)
            {
                foreach (Chases thisEntity in ConflictsThat)
                {
                    Chases conflictEntity = thisEntity;

                    if (_SyncProgress != null)
                        _SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, x++, "Updating Conflicts Tables"));

                    Chases newEntity = conflictThereCollection.AddNew();
                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in conflictEntity.es.Meta.Columns)
                    {
                        newEntity.SetColumn(col.PropertyName, conflictEntity.es.IsDeleted ? conflictEntity.GetOriginalColumnValue(col.PropertyName) : conflictEntity.GetColumn(col.PropertyName));
                    }
                }

                conflictThereCollection.Save();
            }
            #endregion

            // With isSyncSave set, Save on either collection keeps the copied ModifiedOn and
            // CreatedOn values instead of stamping the current time; both flags are cleared after
            // the saves.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            // Each side is saved only when it has pending changes.
            if (this.IsDirty)
                this.Save();

            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;
			#endregion

			// End the clock 
            sw.Stop();
            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

			
			// How to report something as complete
            if (_SyncProgress != null)
                _SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

            // Both stored queries are cleared once the sync has saved.
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Reports the local Count, falling back to the incoming Count when the local side is
            // empty; for example, 0 here and 12 there reports 12.
            stats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
            stats.ElapsedTime = sw.Elapsed;

            return stats;
	    }
        #endregion

        #region Save()
        /// <summary>
        /// Pending tombstones are saved first, and any failure there is passed on, so the main rows
        /// are not saved without them. Outside a sync, modified or dirty rows get ModifiedOn set to now and
        /// added rows get CreatedOn set to now. Added rows are also dirty, so they get ModifiedOn
        /// as well.
        /// </summary>
        public override void Save()
        {
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch(Exception)
            {
                throw;
            }

            if (!this.isSyncSave)
            {
                foreach (Chases obj in this)
                {
                    // DateTime.Now gives local time, and Sync compares the stored ModifiedOn
                    // values of the two collections directly.
                    if (obj.es.IsModified)
                        obj.ModifiedOn = DateTime.Now;

                    if (obj.es.IsDirty)
                        obj.ModifiedOn = DateTime.Now;

                    if (obj.es.IsAdded)
                    {
                        obj.CreatedOn = DateTime.Now;
                    }
                }
            }
            
            base.Save();
        }

        #endregion

        #region LoadAll()
        /// <summary>
        /// Discards pending tombstone changes before reloading, so deletions recorded but not yet
        /// saved are dropped; the result is whatever the base LoadAll returns.
        /// </summary>
        public override bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }
        #endregion

        #region RejectChanges()
        /// <summary>
        /// Rolls back the tombstones first, then the entities, so both return to their last loaded
        /// state.
        /// </summary>
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }
        #endregion

        #region GetDictionary()
        /// <summary>
        /// Reloads through LoadAll, then keys each entity by ChaseGUID. Dictionary.Add throws on a
        /// repeated key and .Value throws when ChaseGUID is null, so every row needs a unique
        /// non-null key.
        /// </summary>
        public Dictionary<Guid, Chases> GetDictionary()
        {
            this.LoadAll();
            Dictionary<Guid, Chases> dictionary = new Dictionary<Guid, Chases>();

            foreach (Chases item in this)
            {
                dictionary.Add(item.ChaseGUID.Value, item);
            }

            return dictionary;
        }

        #endregion GetDictionary
    }
    #endregion ChasesCollection
                
    #region class ChasesProxyStub
	/// <summary>
	/// Serializable wrapper around one Chases entity; its properties pass reads and writes through
	/// to the wrapped entity.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="ChasesProxyStub")]

	public class ChasesProxyStub : EntitySpaces.Core.esEntityProxyStub
    {
       	/// <summary>
       	/// Not serialized, so after deserialization it stays null until the Entity getter creates a
       	/// fresh Chases.
       	/// </summary>
       	[NonSerialized]
       	[XmlIgnore]
       	[System.CLSCompliant(false)]
		public Chases entity;

       	public ChasesProxyStub()
       	{
        	// Each constructor and the Entity accessors set this field and the base theEntity
        	// together, so both refer to the same entity.
        	this.theEntity = this.entity = new Chases();
       	}

       	public ChasesProxyStub(Chases obj)
       	{
        	this.theEntity = this.entity = obj;
       	}
            
        /// <summary>
        /// dirtyColumnsOnly is stored on the base, where IncludeColumn can use it when the column
        /// getters consult it.
        /// </summary>
        public ChasesProxyStub(Chases obj, bool dirtyColumnsOnly)
       	{
        	this.theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
       	}

	    public override Type GetEntityType()
		{
		    return typeof(Chases);
		}
					            
        #region StubProperties
        /// <summary>
        /// The key skips IncludeColumn and is always returned; for a deleted entity it comes from
        /// the original value, so a deleted row still carries its key.
        /// </summary>
        public System.Nullable<System.Guid> ChaseGUID
		{
			get
			{
                if(this.Entity.es.IsDeleted)
                    return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ChaseGUID");
				else
				    return this.Entity.ChaseGUID;
			}
			set
			{
        		this.Entity.ChaseGUID = value;
			}
		}
		
		/// <summary>
		/// Returns null when IncludeColumn excludes the column, so an omitted column and a real
		/// null look the same to a reader; the column properties below follow the same pattern.
		/// </summary>
		public System.String ChaseName
		{
			get
			{
				if(this.IncludeColumn("ChaseName"))
					return this.Entity.ChaseName;
				else
					return null;
			}
			set
			{
        		this.Entity.ChaseName = value;
			}
		}
		
		public System.String ChaseStartLocation
		{
			get
			{
				if(this.IncludeColumn("ChaseStartLocation"))
					return this.Entity.ChaseStartLocation;
				else
					return null;
			}
			set
			{
        		this.Entity.ChaseStartLocation = value;
			}
		}
		
		public System.String ChaseEndLocation
		{
			get
			{
				if(this.IncludeColumn("ChaseEndLocation"))
					return this.Entity.ChaseEndLocation;
				else
					return null;
			}
			set
			{
        		this.Entity.ChaseEndLocation = value;
			}
		}
		
		public System.String ChaseDescription
		{
			get
			{
				if(this.IncludeColumn("ChaseDescription"))
					return this.Entity.ChaseDescription;
				else
					return null;
			}
			set
			{
        		this.Entity.ChaseDescription = value;
			}
		}
		
		public System.String ChaseFillLevel
		{
			get
			{
				if(this.IncludeColumn("ChaseFillLevel"))
					return this.Entity.ChaseFillLevel;
				else
					return null;
			}
			set
			{
        		this.Entity.ChaseFillLevel = value;
			}
		}
		
		public System.String ChaseType
		{
			get
			{
				if(this.IncludeColumn("ChaseType"))
					return this.Entity.ChaseType;
				else
					return null;
			}
			set
			{
        		this.Entity.ChaseType = value;
			}
		}
		
		public System.Nullable<System.Int64> ChaseCapacity
		{
			get
			{
				if(this.IncludeColumn("ChaseCapacity"))
					return this.Entity.ChaseCapacity;
				else
					return null;
			}
			set
			{
        		this.Entity.ChaseCapacity = value;
			}
		}
		
		public System.Nullable<System.Guid> CircuitID
		{
			get
			{
				if(this.IncludeColumn("CircuitID"))
					return this.Entity.CircuitID;
				else
					return null;
			}
			set
			{
        		this.Entity.CircuitID = value;
			}
		}
		
		public System.Nullable<System.Int64> ChaseLength
		{
			get
			{
				if(this.IncludeColumn("ChaseLength"))
					return this.Entity.ChaseLength;
				else
					return null;
			}
			set
			{
        		this.Entity.ChaseLength = value;
			}
		}
		
		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if(this.IncludeColumn("CreatedOn"))
					return this.Entity.CreatedOn;
				else
					return null;
			}
			set
			{
        		this.Entity.CreatedOn = value;
			}
		}
		
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if(this.IncludeColumn("ModifiedOn"))
					return this.Entity.ModifiedOn;
				else
					return null;
			}
			set
			{
        		this.Entity.ModifiedOn = value;
			}
		}
		
		public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				if(this.IncludeColumn("RepGUID"))
					return this.Entity.RepGUID;
				else
					return null;
			}
			set
			{
        		this.Entity.RepGUID = value;
			}
		}
		
		/// <summary>
		/// Exposes the base row state as a string property so it travels with the stub.
		/// </summary>
		public string esRowState
		{
			get
			{				
				return this.TheRowState;
			}
			set
			{
	   			this.TheRowState = value;
			}				
		}

        #endregion

	    /// <summary>
	    /// Excluded from XML; creates a new Chases on first access when the field is null, for
	    /// example after deserialization.
	    /// </summary>
	    [XmlIgnore]
		public Chases Entity
		{
			get
			{
                if(this.entity == null)
                {
                    this.theEntity = this.entity = new Chases();
                }

				return this.entity;
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}
    }
	#endregion class ChasesProxyStub
	
    #region class ChasesCollectionProxyStub
	/// <summary>
	/// Serializable list of ChasesProxyStub built from a collection, which can rebuild a
	/// ChasesCollection from those stubs.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="ChasesCollectionProxyStub")]

	public class ChasesCollectionProxyStub : esEntityCollectionProxyStub
	{
       	/// <summary>
       	/// Not serialized; holds the collection that GetCollection builds, cached after the first
       	/// call.
       	/// </summary>
       	[NonSerialized]
		private ChasesCollection _coll;
        public List<ChasesProxyStub> Collection = new List<ChasesProxyStub>();

        protected ChasesCollectionProxyStub()
        {
        }

   		public ChasesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
   		{	        	
   		}

        public ChasesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
   		{	        	
   		}
            
        public override Type GetEntityType()
		{
		    return typeof(Chases);
		}

        /// <summary>
        /// Adds Deleted to the row filter so deleted entities are wrapped too. With dirtyRowsOnly,
        /// XOR flips the Unchanged flag, which drops unchanged rows when the filter had that flag
        /// set.
        /// </summary>
        public ChasesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
   		{
            coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

            if(dirtyRowsOnly)
            {
                coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
            }
        	
            foreach(Chases entity in coll)
			{					
				this.Collection.Add(new ChasesProxyStub(entity, dirtyColumnsOnly));
			}

            // Undoes the two filter changes after the loop; this restores the earlier filter when
            // it had Unchanged set and Deleted clear beforehand.
            coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

            if(dirtyRowsOnly)
            {
                coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
            }
   		}

		/// <summary>
		/// Built once from the stubs present at the first call; stubs added later are not reflected
		/// in the cached collection.
		/// </summary>
		public ChasesCollection GetCollection()
		{
            if (_coll == null)
            {
                _coll = new ChasesCollection();
                foreach (ChasesProxyStub stub in this.Collection)
                {
                    _coll.AttachEntity(stub.Entity);
                }
            }

			return _coll;
		}
	}
	#endregion class ChasesCollectionProxyStub

    #region ChasesQuery
	/// <summary>
	/// Concrete query class; the joinAlias overload sets the alias this query uses when it takes
	/// part in a join.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class ChasesQuery : esChasesQuery
	{		
        public ChasesQuery() {}
        public ChasesQuery(string joinAlias) { this.es.JoinAlias = joinAlias; }
	}
    #endregion ChasesQuery

	#region esChasesQuery
	/// <summary>
	/// Each column property returns a new esQueryItem bound to this query, with the column name and
	/// its type, for building conditions; Meta uses the same ChasesMetadata as the collection.
	/// </summary>
	[Serializable]
	public abstract class esChasesQuery : esDynamicQuery
	{
		protected override IMetadata Meta { get { return ChasesMetadata.Meta(); } }
		
		public esQueryItem ChaseGUID
		{
			get { return new esQueryItem(this, "ChaseGUID", esSystemType.Guid); }
		}

		
        public esQueryItem ChaseName
        {
            get { return new esQueryItem(this, "ChaseName", esSystemType.String); }
        }			

        public esQueryItem ChaseStartLocation
        {
            get { return new esQueryItem(this, "ChaseStartLocation", esSystemType.String); }
        }			

        public esQueryItem ChaseEndLocation
        {
            get { return new esQueryItem(this, "ChaseEndLocation", esSystemType.String); }
        }			

        public esQueryItem ChaseDescription
        {
            get { return new esQueryItem(this, "ChaseDescription", esSystemType.String); }
        }			

        public esQueryItem ChaseFillLevel
        {
            get { return new esQueryItem(this, "ChaseFillLevel", esSystemType.String); }
        }			

        public esQueryItem ChaseType
        {
            get { return new esQueryItem(this, "ChaseType", esSystemType.String); }
        }			

        public esQueryItem ChaseCapacity
        {
            get { return new esQueryItem(this, "ChaseCapacity", esSystemType.Int64); }
        }			

        public esQueryItem CircuitID
        {
            get { return new esQueryItem(this, "CircuitID", esSystemType.Guid); }
        }			

        public esQueryItem ChaseLength
        {
            get { return new esQueryItem(this, "ChaseLength", esSystemType.Int64); }
        }			

        public esQueryItem CreatedOn
        {
            get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
        }			

        public esQueryItem ModifiedOn
        {
            get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
        }			

        public esQueryItem RepGUID
        {
            get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
        }			

        protected esChasesQuery()
        {
        }
    }
	#endregion esChasesQuery
}
