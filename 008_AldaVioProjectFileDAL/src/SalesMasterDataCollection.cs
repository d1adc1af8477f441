/*
 * Wraps loaded sales master rows as a typed EntitySpaces collection and reconciles two such
 * collections record by record. Sync loads both sides into dictionaries keyed by GUID. It uses
 * each side's tombstones collection to pull deleted keys out and queue deletions, then compares
 * the remaining rows by ModifiedOn to queue adds and updates, and applies only the sides that the
 * SyncDirection allows. Rows edited later than their tombstone are copied into optional conflict
 * collections. Save writes the tombstones collection before the rows and stamps CreatedOn and
 * ModifiedOn unless isSyncSave is set; Sync sets that flag on both collections around its final
 * saves.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Typed collection over the generated base. Enumerating it yields SalesMasterData entities,
	/// and Save, LoadAll and RejectChanges keep the companion tombstones collection in step with
	/// the rows.
	/// </summary>
	[Serializable]
	[XmlType("SalesMasterDataCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class SalesMasterDataCollection : esSalesMasterDataCollection, IEnumerable<SalesMasterData>
	{
		public SalesMasterDataCollection()
		{
		}

		/// <summary>
		/// Copies the current rows into a new List in enumeration order. Adding to or removing from
		/// the list afterwards does not change the collection, and a null collection throws as soon
		/// as the foreach starts.
		/// </summary>
		public static implicit operator List<SalesMasterData>(SalesMasterDataCollection coll)
		{
			List<SalesMasterData> list = new List<SalesMasterData>();
			
			foreach (SalesMasterData emp in coll)
				list.Add(emp);
				
			return list;
		}
			
		protected override IMetadata Meta 
		{
			get
			{ 
				return SalesMasterDataMetadata.Meta();
			} 
		}

		/// <summary>
		/// Builds and initialises the query on first use and caches it in the query field, which
		/// the Query property, Load and QueryReset also use.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SalesMasterDataQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}

		/// <summary>
		/// Wraps a DataRow that the base class has loaded in a typed entity.
		/// </summary>
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(System.Data.DataRow row)
		{
			return new SalesMasterData(row);
		}
		
		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new SalesMasterData();
		}

		#region Query Logic

		/// <summary>
		/// Uses the same lazy creation as GetDynamicQuery, so callers can set filters on the
		/// returned query before loading; the query persists until QueryReset clears it or Load
		/// replaces it.
		/// </summary>
		[BrowsableAttribute(false)]
		public SalesMasterDataQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SalesMasterDataQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Drops the cached query so the next access builds a fresh one with none of the earlier
		/// filters. Sync calls this on each tombstones collection before loading it and on both
		/// sides when it finishes.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Adopts the caller's query as the cached one and binds it with InitQuery, then loads
		/// through the Query property, which now returns that same object. The result is the
		/// loader's success flag.
		/// </summary>
		public bool Load(SalesMasterDataQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		public SalesMasterData AddNew()
		{
			return this.AddNewEntity() as SalesMasterData;
		}

		/// <summary>
		/// Looks up a row already held in the collection by its GUID key. The as cast gives null if
		/// the found entity is not a SalesMasterData, and Sync uses this method to find the copy of
		/// a row it is about to overwrite.
		/// </summary>
		public SalesMasterData FindByPrimaryKey(System.Guid salesMasterGUID)
		{
			return base.FindByPrimaryKey((object)salesMasterGUID) as SalesMasterData;
		}
		
		#endregion

		#region IEnumerable<SalesMasterData> Members

		/// <summary>
		/// Walks the non-generic enumerator. Any item that is not a SalesMasterData is yielded as
		/// null rather than throwing.
		/// </summary>
		IEnumerator<SalesMasterData> IEnumerable<SalesMasterData>.GetEnumerator()
		{
			foreach (object entity in (System.Collections.IEnumerable)this)
				yield return entity as SalesMasterData;
		}


		#endregion

        /// <summary>
        /// Sync raises this event with a total, a running index and a stage label. The synchronized
        /// add and remove lock on the instance, so concurrent subscriptions do not lose handlers.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { OnProgress += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { OnProgress -= value; }
        }
   
		/// ---------------------------------------------------------------------------------------------------------
		/// <summary>
		/// Creates/Gets the collection of all deleted items, deletions are tracked via the tombstones Table
		/// </summary>
		/// <returns>The tombstones collection</returns>
		/// ---------------------------------------------------------------------------------------------------------
		public SalesMasterDataTombstonesCollection GetTombstonesCollection()
		    {
			// The tombstones collection is created once per collection and then cached. The
			// connection is copied from this collection only at creation, so a connection set
			// afterwards is not passed on.
			if(this.tombstonesCollection == null)
			    {
				tombstonesCollection = new SalesMasterDataTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			    }
		return tombstonesCollection;
		    }
		/// <summary>
		/// Cached query shared by GetDynamicQuery, Query, Load and QueryReset; null means a new one
		/// is built on next use.
		/// </summary>
		private SalesMasterDataQuery query = null;
        /// <summary>
        /// Created lazily by GetTombstonesCollection and reused by Save, LoadAll, RejectChanges and
        /// Sync.
        /// </summary>
        private SalesMasterDataTombstonesCollection tombstonesCollection = null;
        /// <summary>
        /// Backing delegate for SyncProgress; every raise checks it for null first.
        /// </summary>
        private DALSyncProgressHandler OnProgress;

        /// <summary>
        /// When true, Save skips stamping CreatedOn and ModifiedOn. Sync sets it on both
        /// collections only around its closing saves.
        /// </summary>
        private bool isSyncSave = false;
        public bool IsSyncSave { get { return isSyncSave; } set { isSyncSave = value; } }
        /// <summary>
        /// Reconciles this collection with IncomingCollection and returns counts of what it queued.
        /// Deletions from both tombstone sets are decided first, and their keys are removed from
        /// both dictionaries, so a deleted row is never also treated as an add or an update. Import
        /// and Bidirectional change this side, Export and Bidirectional change the incoming side,
        /// and conflicts are copied whenever a conflict collection is supplied, whatever the
        /// direction.
        /// </summary>
        public SyncStats Sync(SalesMasterDataCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, SalesMasterDataCollection conflictHereCollection, SalesMasterDataCollection conflictThereCollection)
        {

            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            SyncStats ss = new SyncStats();
            ss.CollectionName = this.es.Destination;
            // A null incoming collection throws before anything else is touched.
            if (IncomingCollection == null) throw new NullReferenceException("IncomingCollection cannot be null");
            // For Import the incoming side is loaded first; if that load reports failure, the
            // stats come back with only the collection name set.
            if (syncDirection == SyncDirection.Import && ! IncomingCollection.LoadAll()) return ss;

            // CopyToCoflictdb needs both conflict collections; if either is missing, Sync returns
            // here with only the name filled in.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return ss;
            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return ss;
            

            
            // Progress arguments are total, index and message. This first report passes the number
            // of rows already held, with index zero.
            if (OnProgress != null) OnProgress(this, new DALProgressEventArgs(this.Count, 00, "Beginning Sync Scan"));
            // In these work lists, This means the current collection and That means the incoming
            // one. Building the lists changes no rows; all edits happen after the scan.
            List<SalesMasterData> ThisDeleteList = new List<SalesMasterData>();
            List<SalesMasterData> ThatDeleteList = new List<SalesMasterData>();
            List<SalesMasterData> AddToThisList = new List<SalesMasterData>();
            List<SalesMasterData> AddToThatList = new List<SalesMasterData>();
            List<SalesMasterData> ReplaceinThisList = new List<SalesMasterData>();
            List<SalesMasterData> ReplaceInThatList = new List<SalesMasterData>();
            List<SalesMasterData> ConflictsThis = new List<SalesMasterData>();
            List<SalesMasterData> ConflictsThat = new List<SalesMasterData>();

            // GetDictionary calls LoadAll on each side before keying the rows by SalesMasterGUID,
            // so both comparisons work on freshly loaded rows.
            Dictionary<Guid, SalesMasterData> ThisDictionary = this.GetDictionary();
            Dictionary<Guid, SalesMasterData> ThatDictionary = IncomingCollection.GetDictionary();

            // Both tombstone sets are reset and fully reloaded, so the scan sees every recorded
            // deletion.
            SalesMasterDataTombstonesCollection ThisTombstones = this.GetTombstonesCollection();
            SalesMasterDataTombstonesCollection ThatTombstones = IncomingCollection.GetTombstonesCollection();

            ThisTombstones.QueryReset();
            ThatTombstones.QueryReset();

            ThisTombstones.LoadAll();
            ThatTombstones.LoadAll();

            // A tombstone from either side deletes the matching row on both sides. Example: a row
            // edited at 10:05 with a tombstone dated 10:00 goes into ConflictsThis and also stays
            // in ThisDeleteList. Removing the key from the dictionary stops the second tombstone
            // loop and the add and update scans from handling the row again.
            foreach (SalesMasterDataTombstones tomb in ThisTombstones)
                    {
                SalesMasterDataTombstones Tombstones = tomb;
                // Tombstones without a key are skipped, because the Guid casts below would throw
                // on them.
                if (! Tombstones.DeletedPK.HasValue) continue;
 
                if (ThisDictionary.ContainsKey((Guid)Tombstones.DeletedPK))
                        {
                    if (ThisDictionary[(Guid)Tombstones.DeletedPK].ModifiedOn > Tombstones.DeletedDate)
                        {
                        ConflictsThis.Add(ThisDictionary[(Guid)Tombstones.DeletedPK]);
                        }
                    ThisDeleteList.Add(ThisDictionary[(Guid)Tombstones.DeletedPK]);
                    ThisDictionary.Remove((Guid)Tombstones.DeletedPK);
                        }
                if (ThatDictionary.ContainsKey((Guid)Tombstones.DeletedPK))
                        {
                    if (ThatDictionary[(Guid)Tombstones.DeletedPK].ModifiedOn > Tombstones.DeletedDate)
                        {
                            ConflictsThat.Add(ThatDictionary[(Guid)Tombstones.DeletedPK]);
                        }
                    ThatDeleteList.Add(ThatDictionary[(Guid)Tombstones.DeletedPK]);
                    ThatDictionary.Remove((Guid)Tombstones.DeletedPK);
                        }
                    }
            // Same handling for tombstones recorded on the incoming side; keys already removed by
            // the first loop are simply not found.
            foreach (SalesMasterDataTombstones tomb in ThatTombstones)
                    {
                SalesMasterDataTombstones Tombstones = tomb;
                if (!Tombstones.DeletedPK.HasValue) continue;
                if (ThisDictionary.ContainsKey((Guid)Tombstones.DeletedPK))
                        {
                    if (ThisDictionary[(Guid)Tombstones.DeletedPK].ModifiedOn > Tombstones.DeletedDate)
                        {
                        ConflictsThis.Add(ThisDictionary[(Guid)Tombstones.DeletedPK]);
                        }
                    ThisDeleteList.Add(ThisDictionary[(Guid)Tombstones.DeletedPK]);
                    ThisDictionary.Remove((Guid)Tombstones.DeletedPK);
                        }

                if (ThatDictionary.ContainsKey((Guid)Tombstones.DeletedPK))
                        {
                    if (ThatDictionary[(Guid)Tombstones.DeletedPK].ModifiedOn > Tombstones.DeletedDate)
                        {
                            ConflictsThat.Add(ThatDictionary[(Guid)Tombstones.DeletedPK]);
                        }
                    ThatDeleteList.Add(ThatDictionary[(Guid)Tombstones.DeletedPK]);
                    ThatDictionary.Remove((Guid)Tombstones.DeletedPK);
                        }
                    }

            // Rows found only here are added to the incoming side. Rows on both sides go to
            // ReplaceInThatList only if this copy is newer by more than one second. Example:
            // 10:00:02 here against 10:00:00 there is a 2 second span and is copied; 10:00:00.5
            // against 10:00:00 is not.
            foreach (KeyValuePair<Guid, SalesMasterData> kvp in ThisDictionary)
            {
                
                if (! ThatDictionary.ContainsKey(kvp.Key))
                {
                    AddToThatList.Add(kvp.Value);
                }
                if (ThatDictionary.ContainsKey(kvp.Key))
                    {
                    // A null ModifiedOn on either side makes this lifted comparison false, so the
                    // row is not replaced.
                    if (kvp.Value.ModifiedOn > ThatDictionary[kvp.Key].ModifiedOn)
                    {

                        TimeSpan span = kvp.Value.ModifiedOn.Value - ThatDictionary[kvp.Key].ModifiedOn.Value;
                        if (span.TotalSeconds > 1)
                            ReplaceInThatList.Add(ThisDictionary[kvp.Key]);
                        
                    }
                }
            }


            // Mirror of the loop above for the incoming side. A row that is newer on one side
            // lands in only one replace list, because the two spans point in opposite directions.
            foreach (KeyValuePair<Guid, SalesMasterData> kvp in ThatDictionary)
            {
                if (!ThisDictionary.ContainsKey(kvp.Key))
                        {
                    AddToThisList.Add(kvp.Value);
                        }

                if (ThisDictionary.ContainsKey(kvp.Key))
                        {
                    if (kvp.Value.ModifiedOn > ThisDictionary[kvp.Key].ModifiedOn)
                            {
                        TimeSpan span = kvp.Value.ModifiedOn.Value - ThisDictionary[kvp.Key].ModifiedOn.Value;
                        if (span.TotalSeconds > 1)
                            ReplaceinThisList.Add(ThatDictionary[kvp.Key]);
                                
                            }
                        }
                    }
            
           
            // The counts are taken before direction filtering, so an Export still reports rows
            // that would have been added or changed here.
            ss.CollectionName = this.es.Destination;
            ss.RecordsAddedHere = AddToThisList.Count;
            ss.RecordsAddedThere = AddToThatList.Count;
            ss.RecordsConflictingHere = ConflictsThis.Count;
            ss.RecordsConflictingThere = ConflictsThat.Count;
            ss.RecordsDeletedHere = ThisDeleteList.Count;
            ss.RecordsDeletedThere = ThatDeleteList.Count;
            ss.RecordsUpdatedHere = ReplaceinThisList.Count;
            ss.RecordsUpdatedThere = ReplaceInThatList.Count;
            ss.SyncDirection = syncDirection;

            System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            System.Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            System.Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            System.Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
            System.Console.WriteLine("Elapsed Time to scan for changes = " +sw.Elapsed.ToString());


            int index = 0;
             
            // Deletions are only marked here; they reach storage when the collections are saved at
            // the end.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (SalesMasterData entityRow in ThisDeleteList)
                {
                    SalesMasterData entityThis = entityRow as SalesMasterData;
                    entityThis.MarkAsDeleted();
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (SalesMasterData entityRow in ThatDeleteList)
                {
                    SalesMasterData entityThat = entityRow as SalesMasterData;
                    entityThat.MarkAsDeleted();
                }
            }

            index = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                // New rows get every column copied, key included, so both sides keep the same
                // SalesMasterGUID.
                foreach (SalesMasterData entityRow in AddToThisList)
                {
                    SalesMasterData entityThat = entityRow as SalesMasterData;
                    if (OnProgress != null) OnProgress(this, new DALProgressEventArgs(AddToThisList.Count, index++, "Adding Items in This"));
                    SalesMasterData entityThis = this.AddNew();
                    foreach (esColumnMetadata col in entityThat.es.Meta.Columns)
                    {
                        entityThis.SetColumn(col.PropertyName, entityThat.GetColumn(col.PropertyName));
                    }
                }
            }
            // Same copy in the other direction, adding rows to the incoming collection.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                index = 0;
                foreach (SalesMasterData entityRow in AddToThatList)
                {
                    SalesMasterData entityThis = entityRow as SalesMasterData;
                    if (OnProgress != null) OnProgress(this, new DALProgressEventArgs(AddToThatList.Count, index++, "Adding Items in That"));
                    SalesMasterData entityThat = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in entityThis.es.Meta.Columns)
                    {
                        entityThat.SetColumn(col.PropertyName, entityThis.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                index = 0;
                // Updates look up the existing row by key and copy every column except the key
                // columns onto it.
                foreach (SalesMasterData entityRow in ReplaceinThisList)
                {
                    SalesMasterData entityThat = entityRow as SalesMasterData;
                    if (OnProgress != null) OnProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, index++, "Replacing Items in This"));
                    SalesMasterData entityThis = this.FindByPrimaryKey((Guid)entityThat.SalesMasterGUID);
                    foreach (esColumnMetadata col in entityThat.es.Meta.Columns)
                    {
                        if (! col.IsInPrimaryKey)
                            entityThis.SetColumn(col.PropertyName, entityThat.GetColumn(col.PropertyName));
                    }
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                index = 0;
                foreach (SalesMasterData entityRow in ReplaceInThatList)
                {
                    SalesMasterData entityThis = entityRow as SalesMasterData;
                    if (OnProgress != null) OnProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, index++, "Replacing Items in That"));
                    SalesMasterData entityThat = IncomingCollection.FindByPrimaryKey((Guid)entityThis.SalesMasterGUID);
                    foreach (esColumnMetadata col in entityThis.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            entityThat.SetColumn(col.PropertyName, entityThis.GetColumn(col.PropertyName));
                    }
                }
            }

            index = 0;
            // Conflicting rows are appended as new rows to the conflict collection, which is saved
            // right away. A row that was marked deleted above has its original values copied
            // instead of its current ones; that happens only when the direction allowed deletion
            // on that side.
            if (conflictHereCollection != null)
            {
                foreach (SalesMasterData entityRow in ConflictsThis)
                    {
                    SalesMasterData entityConflict = entityRow as SalesMasterData;
                    if (OnProgress != null) OnProgress(this, new DALProgressEventArgs(ConflictsThis.Count, index++, "Updating Conflicts Tables"));
                    SalesMasterData entityThatC = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in entityConflict.es.Meta.Columns)
                        {
                        entityThatC.SetColumn(col.PropertyName, entityConflict.es.IsDeleted ? entityConflict.GetOriginalColumnValue(col.PropertyName) : entityConflict.GetColumn(col.PropertyName));
                        }
                }
                conflictHereCollection.Save();
            }

            index = 0;
            // Same copy for conflicts on the incoming side, into conflictThereCollection.
            if (conflictThereCollection != null)
            {
                foreach (SalesMasterData entityRow in ConflictsThat)
                    {
                    SalesMasterData entityConflict = entityRow as SalesMasterData;
                    if (OnProgress != null) OnProgress(this, new DALProgressEventArgs(ConflictsThat.Count, index++, "Updating Conflicts Tables"));
                    SalesMasterData entityThatC = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in entityConflict.es.Meta.Columns)
                        {
                        entityThatC.SetColumn(col.PropertyName, entityConflict.es.IsDeleted ? entityConflict.GetOriginalColumnValue(col.PropertyName) : entityConflict.GetColumn(col.PropertyName));
                        }
                }
                conflictThereCollection.Save();
                }
            // Save Together so that Tombstones are written onsave
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            // Each side is saved only if it has pending changes. The isSyncSave flag keeps Save
            // from overwriting the ModifiedOn values copied from the other side.
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();
            isSyncSave = false;
            IncomingCollection.isSyncSave = false;
            sw.Stop();
            System.Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());
            if (OnProgress != null) OnProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            // The cached queries are dropped, so later loads start from a fresh query.
            this.QueryReset();
            IncomingCollection.QueryReset();
            // FinalRecordCount takes this side's count, or the incoming side's count when this
            // side is empty.
            ss.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
            ss.ElapsedTime = sw.Elapsed;
            return ss;
           }
        /// <summary>
        /// Saves the tombstones first. Outside a sync it then sets ModifiedOn to now on every
        /// changed row and CreatedOn on added rows before the base save. Example: a row loaded with
        /// ModifiedOn 09:00, edited and saved at 11:30 stores 11:30, which is the value later syncs
        /// compare.
        /// </summary>
        public override void Save()
           {
            // Any failure saving tombstones is passed on, so the row save below does not run.
            try
                    {
                this.GetTombstonesCollection().Save();
                    }
            catch (Exception)
                    {
                    throw;
                    }


            if (! isSyncSave)
                {
                    foreach (SalesMasterData entity in this)
                    {
                        if (entity.es.IsModified) entity.ModifiedOn = DateTime.Now ;
                        if (entity.es.IsDirty) entity.ModifiedOn = DateTime.Now;
                        if (entity.es.IsAdded)
                        {
                            entity.CreatedOn = DateTime.Now;
                        }
                    }
                }
            base.Save();
           }
        /// <summary>
        /// Discards pending tombstone changes before reloading the rows.
        /// </summary>
        public override bool LoadAll()
           {
            this.GetTombstonesCollection().RejectChanges();
		    return base.LoadAll();
           }
		    /// <summary>
		    /// Rolls back pending tombstone changes together with the row changes.
		    /// </summary>
		    public override void RejectChanges()
           {
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		   }
        /// <summary>
        /// Reloads the collection and keys every row by SalesMasterGUID. A row with a null key
        /// fails the cast and a repeated key makes Add throw, so keys must be present and unique.
        /// </summary>
        public Dictionary<Guid, SalesMasterData> GetDictionary()
            {
            this.LoadAll();
            Dictionary<Guid, SalesMasterData> dict = new Dictionary<Guid, SalesMasterData>();
            foreach (SalesMasterData entity in this)
                {
                dict.Add((Guid)entity.SalesMasterGUID,entity);
                }
            return dict;
            }
    }
}
