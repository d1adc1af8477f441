using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Collection Class wrapping the quering results of the SalesRowDataCollection class.
	/// Use this class to execute queries that return multiple SalesRowData Objects.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("SalesRowDataCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class SalesRowDataCollection: esSalesRowDataCollection, System.Collections.Generic.IEnumerable<SalesRowData>
	{		
		public event DALSyncProgressHandler SyncProgress;
	
		private SalesRowDataTombstonesCollection tombstonesCollection;
		private bool isSyncSave;
		private SalesRowDataQuery query;

		public SalesRowDataTombstonesCollection GetTombstonesCollection()
		{
			// The tombstones collection is created lazily, once per collection, and it uses this
			// collection's connection.
			if (tombstonesCollection == null)
			{
				tombstonesCollection =  new SalesRowDataTombstonesCollection();
				tombstonesCollection.es.Connection = base.es.Connection;
			}
			return tombstonesCollection;
		}
		// I cant find a way to properly identify IsSyncSave
		// Cant compare against the PK cuz the value is b==being assigned 
		// We need some way to store the saves being performed, otherwise 
		// we have no way of knowing if a row has been modified by a user and 
		// thus updated the Modified On at time of last save
		public bool IsSyncSave
		{
			set
			{
				this.isSyncSave = value;
			}
			get
			{
				return this.isSyncSave;
			}
		}
		
		// The Sync method sort of violates the relationship 
		// we have with esCollections versus objects. In an attempt
		// to maintain the integrity of a single method, mods to the 
		// data are performed within the collection, where sync operates on
		// esCollections which represent data on two different devices
		// a more elegant solution may be to place the Sync method on the 
		// Object level, operate on an object rather than an esCollection
		// It performs relatively fast though.
		
		public SyncStats Sync
		(
			SalesRowDataCollection IncomingCollection, 
			SyncDirection syncDirection,
			ConflictDirective conflictDirective,
			SalesRowDataCollection conflictHereCollection,
			SalesRowDataCollection conflictThereCollection
		)
		{
			System.Diagnostics.Stopwatch timer = new System.Diagnostics.Stopwatch();
			timer.Start();
			SyncStats syncStats = new SyncStats();
			syncStats.CollectionName = this.es.Destination;
			// If the incoming data is empty on import, or a conflict
			// collection is missing, we have no reason to sync, nothing to do here, return.
			
			if (IncomingCollection == null) throw new NullReferenceException("IncomingCollection cannot be null");
			// On import with no incoming data, the method returns empty stats before any list is
			// built or this side is loaded.
			if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll()) return syncStats;
			// With CopyToCoflictdb, both conflict collections are needed; if either is null,
			// nothing is synced.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return syncStats;
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return syncStats;
			
			// Place these in a list
			if (this.SyncProgress != null) this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
			List<SalesRowData> ThisDeleteList = new List<SalesRowData>();  // Delete items from here
			List<SalesRowData> ThatDeleteList = new List<SalesRowData>();  // Delete items from that
			List<SalesRowData> AddToThisList = new List<SalesRowData>();  // Insert items from that in here
			List<SalesRowData> AddToThatList = new List<SalesRowData>();  // Insert items from this in that
			List<SalesRowData> ReplaceinThisList = new List<SalesRowData>(); // Update this item from incoming
			List<SalesRowData> ReplaceInThatList = new List<SalesRowData>();  // Update that item from this
			List<SalesRowData> ConflictsThis = new List<SalesRowData>();	// Record these in conflictsHere
			List<SalesRowData> ConflictsThat = new List<SalesRowData>();	// Record these in conflictsThere
			
			// Get all the data into memory
			Dictionary <Guid, SalesRowData> Here = this.GetDictionary();
			Dictionary <Guid, SalesRowData> There = IncomingCollection.GetDictionary();
			SalesRowDataTombstonesCollection TombstonesHere = this.GetTombstonesCollection();
			SalesRowDataTombstonesCollection TombstonesThere = IncomingCollection.GetTombstonesCollection();

			// The queries are reset before LoadAll so that each tombstone table is loaded with a
			// fresh query.
			TombstonesHere.QueryReset();
			TombstonesThere.QueryReset();
			TombstonesHere.LoadAll();
			TombstonesThere.LoadAll();

			// Loop through the tombstones to obtain the sync hsitory 
			// Add Delete lists
			// Add conflicts lists
			foreach (SalesRowDataTombstones t in TombstonesHere)
			{  
				//  Was there a tombstone and is it in this collection to mark as deleted?
				if (!t.DeletedPK.HasValue) continue;
			
				if (Here.ContainsKey(t.DeletedPK.Value))
				{
					// Start Conflict Check, if the record we are going to delete in here
					// was updated after the time of deletion, mark as conflict,
					// add to conflict report.
					if (Here[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
					{
						// Should not be there, date is after sync date
						ConflictsThis.Add(Here[t.DeletedPK.Value]);
					}
					// A row named by a tombstone is always deleted, even when it was edited after
					// the deletion date; the conflict list only keeps a copy of it for the
					// conflict table.
					ThisDeleteList.Add(Here[t.DeletedPK.Value]);  // Add for delete, either conflict OR Just Delete!
					// Removing the key stops this row from being treated as an insert or update by
					// the scans below, and stops the second tombstone loop from listing it twice.
					Here.Remove(t.DeletedPK.Value);
				}
				if (There.ContainsKey(t.DeletedPK.Value))
				{
					if (There[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
					{
						ConflictsThat.Add(There[t.DeletedPK.Value]);
					}
					ThatDeleteList.Add(There[t.DeletedPK.Value]);
					There.Remove(t.DeletedPK.Value);
				}
			}
			
			// Repeat for tombstones that
			foreach (SalesRowDataTombstones t in TombstonesThere)
			{
				if (!t.DeletedPK.HasValue) continue;
				
				// Tombstones from the other side are applied to both dictionaries, so a deletion
				// made on either side removes the row on both.
				if (Here.ContainsKey(t.DeletedPK.Value))
				{
					// Start Conflict Check, if the record we are goign to delete in here
					// was updated after the time of deletion, mark as conflict,
					// add to conflict report.
					if (Here[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
					{
						// Should not be there, date is after sync date
						ConflictsThis.Add(Here[t.DeletedPK.Value]);
					}
					ThisDeleteList.Add(Here[t.DeletedPK.Value]);  // Add for delete, either conflict OR Just Delete!
					Here.Remove(t.DeletedPK.Value);
				}
				if (There.ContainsKey(t.DeletedPK.Value))
				{
					if (There[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
					{
						ConflictsThat.Add(There[t.DeletedPK.Value]);
					}
					ThatDeleteList.Add(There[t.DeletedPK.Value]);
					There.Remove(t.DeletedPK.Value);
				}
			}
			// By now both dictionaries hold only rows no tombstone refers to, so a missing
			// counterpart means a new row rather than a deleted one.
			foreach (KeyValuePair<Guid, SalesRowData> kvp in Here)
			{
				// Records in here that lack a counterpart, are Inserts.
				if (There.ContainsKey(kvp.Key) == false)
				{
					AddToThatList.Add(kvp.Value);
				}
				// Records in here where dates on here are greater than dates on there
				// are addsUpdates.  Cut out records < 1 second apart.
				if (There.ContainsKey(kvp.Key))
				{
					// Only a gap of more than one second counts as an edit. For example,
					// 10:00:00.5 against 10:00:01.2 is 0.7 seconds, so the row is left alone. This
					// assumes ModifiedOn has a value on both rows, because .Value is read.
					if (kvp.Value.ModifiedOn > There[kvp.Key].ModifiedOn)
						if ((kvp.Value.ModifiedOn.Value - There[kvp.Key].ModifiedOn.Value).TotalSeconds > 1)
						ReplaceInThatList.Add(Here[kvp.Key]);
				}
			}
			foreach (KeyValuePair<Guid, SalesRowData> kvp in There)
			{
				// Same as above
				if (Here.ContainsKey(kvp.Key) == false)
				{
					AddToThisList.Add(kvp.Value);
				}
				if (Here.ContainsKey(kvp.Key))
				{
					if (kvp.Value.ModifiedOn > Here[kvp.Key].ModifiedOn) 
						if ((kvp.Value.ModifiedOn.Value - Here[kvp.Key].ModifiedOn.Value).TotalSeconds > 1)
						ReplaceinThisList.Add(There[kvp.Key]);
				}
			}
			// Report details
			syncStats.CollectionName = this.es.Destination;
			syncStats.RecordsAddedHere = AddToThisList.Count;
			syncStats.RecordsAddedThere = AddToThatList.Count;
			syncStats.RecordsConflictingHere = ConflictsThis.Count;
			syncStats.RecordsConflictingThere = ConflictsThat.Count;
			syncStats.RecordsDeletedHere = ThisDeleteList.Count;
			syncStats.RecordsDeletedThere = ThatDeleteList.Count;
			syncStats.RecordsUpdatedHere = ReplaceinThisList.Count;
			syncStats.RecordsUpdatedThere = ReplaceInThatList.Count;
			syncStats.SyncDirection = syncDirection;
			
			Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
			Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
			Console.WriteLine("Elapsed Time to scan for changes = " + timer.Elapsed.ToString());
			// x is the progress index reported to SyncProgress, and it restarts at zero for each
			// phase.
			int x = 0;
			// Remove all the records here or there that are older
			// from their tombstones
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				// Deletions here happen only when syncing Bidirectional or Import. The delete
				// counts in the stats are reported regardless of direction.
				foreach (SalesRowData p in ThisDeleteList)
				{
					p.MarkAsDeleted();
				}
			}
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (SalesRowData p in ThatDeleteList)
				{
					p.MarkAsDeleted();
				}
			}
			x = 0;
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (SalesRowData p in AddToThisList )
				{
					if (this.SyncProgress != null) 
						this.SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, x++, "Adding Items in This"));
					// All columns are copied, including the primary key, so the new row keeps the
					// same SalesRowGUID as its source.
					SalesRowData np = AddNew();
					foreach (esColumnMetadata col in p.es.Meta.Columns)
					{
						np.SetColumn(col.PropertyName, p.GetColumn(col.PropertyName));
					}
				}
			}
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				x = 0;
				foreach (SalesRowData p in AddToThatList)
				{
					if (this.SyncProgress != null) 
						this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, x++, "Adding Items in That"));
					SalesRowData np = IncomingCollection.AddNew();
					foreach (esColumnMetadata col in p.es.Meta.Columns)
					{
						np.SetColumn(col.PropertyName, p.GetColumn(col.PropertyName));
					}
				}
			}
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				x = 0;
				foreach (SalesRowData p in ReplaceinThisList)
				{
					if (this.SyncProgress != null) 
						this.SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, x++, "Replacing Items in This"));
					SalesRowData rp = this.FindByPrimaryKey(p.SalesRowGUID.Value);
					foreach (esColumnMetadata col in p.es.Meta.Columns)
					{
						// Primary key columns are skipped, so the found row keeps its own key.
						// FindByPrimaryKey is expected to succeed because the GUID was present in
						// the dictionary.
						if (col.IsInPrimaryKey == false) rp.SetColumn(col.PropertyName, p.GetColumn(col.PropertyName));
					}

				}
			}
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				x = 0;
				foreach (SalesRowData p in ReplaceInThatList)
				{
					if (this.SyncProgress != null) 
						this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, x++, "Replacing Items in That"));
					SalesRowData rp = IncomingCollection.FindByPrimaryKey(p.SalesRowGUID.Value);
					foreach (esColumnMetadata col in p.es.Meta.Columns)
					{
						if (col.IsInPrimaryKey == false) rp.SetColumn(col.PropertyName, p.GetColumn(col.PropertyName));
					}
				}
			}
			x = 0;
            
            // Conflict copies are written whatever the sync direction, and they are saved before
            // either main collection.
            if(conflictHereCollection != null)
            {
                foreach (SalesRowData p in ConflictsThis)
                {
                    if (this.SyncProgress != null) this.SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, x++, "Updating Conflicts Tables"));
                    SalesRowData np = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in p.es.Meta.Columns)
                    {
                        np.SetColumn(col.PropertyName, p.es.IsDeleted ? p.GetOriginalColumnValue(col.PropertyName) : p.GetColumn(col.PropertyName));
                    }
                }
                conflictHereCollection.Save();
            }
            x = 0;
            if (conflictThereCollection != null)
            {
                foreach (SalesRowData p in ConflictsThat)
                {
                    if (this.SyncProgress != null) this.SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, x++, "Updating Conflicts Tables"));
                    SalesRowData np = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in p.es.Meta.Columns)
                    {
                        np.SetColumn(col.PropertyName, p.es.IsDeleted ? p.GetOriginalColumnValue(col.PropertyName) : p.GetColumn(col.PropertyName));
                    }
                }
                conflictThereCollection.Save();
            }

			// Save without updating datatimestamps
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			if (this.IsDirty) this.Save();
			if (IncomingCollection.IsDirty) IncomingCollection.Save();
			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			timer.Stop();
			Console.WriteLine("Elapsed Time = " + timer.Elapsed.ToString());
			if (this.SyncProgress != null) this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			this.QueryReset();
			IncomingCollection.QueryReset();
			// If this collection ends up empty after the reset, the incoming collection's count is
			// reported instead.
			syncStats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
			syncStats.ElapsedTime = timer.Elapsed;
			return syncStats;
		}


		public override void Save()
		{
			// A failure saving the tombstones is passed on, so the rows are not saved without them.
			try { this.GetTombstonesCollection().Save(); }
			catch (Exception x){ throw; }
			
			// ModifiedOn is columnname of the DataTimeStamp
			// We need a DataTimestamp to facilitate easy syncrhonziation
			// Options: Ignore the collection and let a user impliment, wrap
			// each write to the table like extended properties, or 
			// set values in each collection here.  I do not wish to ask the enduser
			// to call these extended classes seperately, so we are implimenting 
			// it here in the collection.
			if (isSyncSave == false)
			{
				foreach (SalesRowData entity in this)
				{
					if (entity.es.IsModified)  entity.ModifiedOn = DateTime.Now;
					if (entity.es.IsDirty) entity.ModifiedOn = DateTime.Now;
					if (entity.es.IsAdded)
					{
						entity.CreatedOn = DateTime.Now;
					}
				}

			}
			base.Save();
		}
		
		
		// Legacy Databases don't support tombstones
		 public override bool LoadAll()
        {
            // Pending tombstone changes are discarded whenever the rows are reloaded or their
            // changes are rejected, so the tombstones stay in step with the loaded data.
            GetTombstonesCollection().RejectChanges();
            return base.LoadAll ();
        }
		 // And every time a query is executed, we need to clear it
		 public override void RejectChanges()
        {
            GetTombstonesCollection().RejectChanges();
           base.RejectChanges();
        }

		// Its just a DataTable wrappe too, same principle, used to do a fast left join compare instead of linear search with foreach
		public Dictionary <Guid, SalesRowData> GetDictionary()
		{
			// LoadAll reloads the whole table each time. A null SalesRowGUID throws on .Value, and
			// a duplicate GUID makes Add throw.
			this.LoadAll();
			Dictionary <Guid, SalesRowData> dr = new Dictionary <Guid, SalesRowData>();
			foreach (SalesRowData proj in this)
			{
				dr.Add(proj.SalesRowGUID.Value, proj);
			}
			return dr;
		}

		
	    /// <summary>
	    ///		Converts this collection to a List collection type.
	    /// </summary>
	    public static implicit operator List<SalesRowData>(SalesRowDataCollection coll)
	    {
	        List<SalesRowData> list = new List<SalesRowData>();
	        
	        foreach (SalesRowData emp in coll)
	        	list.Add(emp);
	    
	        return list;
	    }

		override protected IMetadata Meta
		{
			get { return AldaVio.ProjectFile.DAL.SalesRowDataMetadata.Meta(); }
		}
		
		/// <summary>
		/// The query is built lazily and reused until QueryReset clears it.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
            if (this.query == null)
            {
                this.query = new SalesRowDataQuery();
                this.InitQuery(this.query);
            }
			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new SalesRowData(row);
		}

        override protected esEntity CreateEntity()
        {
            return new SalesRowData();
        }

		#region Query Logic
		
		[System.ComponentModel.Browsable(false)]
		public SalesRowDataQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SalesRowDataQuery();
					InitQuery(this.query);
				}
		
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// The query that is passed in replaces the stored one and is used for the load.
		/// </summary>
		public bool Load(SalesRowDataQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		#region Indexers

		public SalesRowData AddNew()
		{
			SalesRowData entity = base.AddNewEntity() as SalesRowData;

			return entity;
		}

		public SalesRowData FindByPrimaryKey(System.Guid salesRowGUID)
		{
			return base.FindByPrimaryKey(salesRowGUID) as SalesRowData;
		}
		#endregion

		/// <summary>
		/// Each non-generic item is cast with "as", so an item of another type comes out as null.
		/// </summary>
		IEnumerator<SalesRowData> IEnumerable<SalesRowData>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = this;
			foreach (object entity in enumer)
				yield return entity as SalesRowData;
		}
	}
}
