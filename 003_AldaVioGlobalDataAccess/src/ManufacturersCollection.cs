using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Collection of manufacturer rows that can also merge itself with another copy, using each
	/// side's tombstone records to carry deletions across.
	/// </summary>
	[Serializable]
	[XmlType("ManufacturersCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class ManufacturersCollection : esManufacturersCollection, IEnumerable<Manufacturers>
	{
		private ManufacturersQuery query;

        public Manufacturers FindByManufacturerName(string name)
        {
            foreach (Manufacturers item in this)
            {
                // Matching ignores case; a null or empty stored name never matches, and a null
                // name argument throws once any row has a name.
                if(!string.IsNullOrEmpty(item.ManufacturerName) && item.ManufacturerName.ToLower() == name.ToLower())
                {
                    return item;
                }
            }
            return null;
        }

        public ManufacturersCollection()
		{
		}

		/// <summary>
		/// Copies references into a new list, so adding or removing list items leaves the
		/// collection unchanged.
		/// </summary>
		public static implicit operator List<Manufacturers>(ManufacturersCollection coll)
		{
			List<Manufacturers> list = new List<Manufacturers>();
			
			foreach (Manufacturers emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
			
		protected override IMetadata Meta
		{
			get
			{
				return ManufacturersMetadata.Meta();
			}
		}
		
        protected override esDynamicQuery GetDynamicQuery()
		{
			// Created lazily and kept, so a query built through Query is the same one the
			// framework runs until QueryReset clears it.
			if (this.query == null)
			{
				query = new ManufacturersQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
        protected override esEntity CreateEntityForCollection(System.Data.DataRow row)
		{
			return new Manufacturers(row);
		}
		
        protected override esEntity CreateEntity()
		{
			return new Manufacturers();
		}		
		
			
		[BrowsableAttribute( false )]
		public ManufacturersQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ManufacturersQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// The passed query replaces any earlier one and is bound to this collection before it
		/// loads.
		/// </summary>
		public bool Load(ManufacturersQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		public Manufacturers AddNew()
		{
			Manufacturers entity = this.AddNewEntity() as Manufacturers;			
			return entity;
		}
				
		
		public Manufacturers FindByPrimaryKey(System.Guid manuGUID)
		{
			return this.FindByPrimaryKey((object)manuGUID) as Manufacturers;
		}		
				
		#region IEnumerable<Manufacturers> Members
		
		IEnumerator<Manufacturers> IEnumerable<Manufacturers>.GetEnumerator()
		{
			foreach (Manufacturers obj in (System.Collections.IEnumerable)this)
			{
			    yield return obj;
			}
		}		
		#endregion
		
		#region Sync added
		
		public event DALSyncProgressHandler SyncProgress;
		private ManufacturersTombstonesCollection tombstonesCollection;
		private bool isSyncSave = false;
		
		/// <summary>
		/// Created once and bound to this collection's connection, so tombstones are read and saved
		/// through the same database as the rows.
		/// </summary>
		public ManufacturersTombstonesCollection GetTombstonesCollection()
		{
			if(tombstonesCollection == null)
			{
				tombstonesCollection = new ManufacturersTombstonesCollection();
				this.tombstonesCollection.es.Connection = this.es.Connection;
			}
			return this.tombstonesCollection;
		}
		
		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}
		
		/// <summary>
		/// Merges this collection with IncomingCollection. Rows named in either side's tombstones
		/// are deleted on both sides; rows on one side only are copied to the other; shared rows
		/// take the newer copy when it is more than one second newer. With Import only this side
		/// changes, with Export only the incoming side changes, with Bidirectional both do.
		/// Conflict rows are always written to any conflict collection passed in.
		/// </summary>
		public SyncStats Sync(
			ManufacturersCollection IncomingCollection, 
			SyncDirection syncDirection,
	   		ConflictDirective conflictDirective,
			ManufacturersCollection conflictHereCollection,
			ManufacturersCollection conflictThereCollection)
		{
			System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
	 		watch.Start();
	
			SyncStats syncStats = new SyncStats();
			syncStats.CollectionName = this.es.Destination;
			
			// Sanity Checks
			if (IncomingCollection == null)
			{
				throw new NullReferenceException("IncomingCollection cannot be null");			
			}
			// An Import run with no incoming rows and no incoming tombstones has nothing to bring
			// here, so it ends with empty statistics.
			if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll()
				&& !IncomingCollection.GetTombstonesCollection().LoadAll())
			{
				return syncStats;
			}
			// Both checks test CopyToCoflictdb, so that directive needs both conflict
			// collections or the run stops with empty statistics.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
			{
				return syncStats;
			}
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
			{
				return syncStats;
			}
			
			if(this.SyncProgress != null)
				this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

			List<Manufacturers> thisDeleteList = new List<Manufacturers>();
			List<Manufacturers> thatDeleteList = new List<Manufacturers>();
			List<Manufacturers> addToThisList = new List<Manufacturers>();
			List<Manufacturers> addToThatList = new List<Manufacturers>();
			List<Manufacturers> replaceInThisList = new List<Manufacturers>();
			List<Manufacturers> replaceInThatList = new List<Manufacturers>();
			List<Manufacturers> conflictsInThis = new List<Manufacturers>();
			List<Manufacturers> conflictsInThat = new List<Manufacturers>();
			
			// Collection dictionaries and tombstone collection object and pk objects
			Dictionary<System.Guid, Manufacturers> thisCollection = this.GetDictionary();
			Dictionary<System.Guid, Manufacturers> thatCollection = IncomingCollection.GetDictionary();
			ManufacturersTombstonesCollection thisTombstone = this.GetTombstonesCollection();
			ManufacturersTombstonesCollection thatTombstone = IncomingCollection.GetTombstonesCollection();
			// Clearing the cached queries makes LoadAll fetch every tombstone again rather than
			// reuse an earlier filtered query.
			thisTombstone.QueryReset();
			thatTombstone.QueryReset();
			thisTombstone.LoadAll();
			thatTombstone.LoadAll();
			
			// See if something needs to be removed here
			foreach(ManufacturersTombstones tomb in thisTombstone)
			{
				// A tombstone whose DeletedPK is null names no row and is skipped.
				if(tomb.DeletedPK.HasValue)
				{
					if(thisCollection.ContainsKey(tomb.DeletedPK.Value) )
					{
						// Conflict Because it's deleted somewhere here and modified there?
						if(
							thisCollection[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							conflictsInThis.Add(thisCollection[tomb.DeletedPK.Value]);
						}
						
						// Mark it for deletion
						thisDeleteList.Add(thisCollection[tomb.DeletedPK.Value]);
						
						// We found this so remove it from further processing
						thisCollection.Remove(tomb.DeletedPK.Value);
					}

					if(thatCollection.ContainsKey(tomb.DeletedPK.Value))
					{
						// Conflict Because it's deleted somewhere here and modified there?
						if(
							thatCollection[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							conflictsInThat.Add(thatCollection[tomb.DeletedPK.Value]);
						}
						
						// Mark it for deletion
						thatDeleteList.Add(thatCollection[tomb.DeletedPK.Value]);
						
						// We found this so remove it from further processing
						thatCollection.Remove(tomb.DeletedPK.Value);							
					}					
				}
			}
			
			// Same rules for the incoming side's tombstones, so a deletion made on either side
			// reaches both.
			foreach(ManufacturersTombstones tomb in thatTombstone)
			{
				if(tomb.DeletedPK.HasValue)
				{
					if(thisCollection.ContainsKey(tomb.DeletedPK.Value) )
					{
						// Conflict Because it's deleted somewhere here and modified there?
						if(
							thisCollection[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							conflictsInThis.Add(thisCollection[tomb.DeletedPK.Value]);
						}
						
						// Mark it for deletion
						thisDeleteList.Add(thisCollection[tomb.DeletedPK.Value]);
						
						// We found this so remove it from further processing
						thisCollection.Remove(tomb.DeletedPK.Value);
					}

					if(thatCollection.ContainsKey(tomb.DeletedPK.Value))
					{
						// Conflict Because it's deleted somewhere here and modified there?
						if(
							thatCollection[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							conflictsInThat.Add(thatCollection[tomb.DeletedPK.Value]);
						}
						
						// Mark it for deletion
						thatDeleteList.Add(thatCollection[tomb.DeletedPK.Value]);
						
						// We found this so remove it from further processing
						thatCollection.Remove(tomb.DeletedPK.Value);							
					}					
				}
			}
			

			
			// See if this has items that are not in the incoming (This Collection is here)
			foreach(KeyValuePair<System.Guid, Manufacturers> item in thisCollection)
			{
				// Rows here that the incoming side lacks are copied there.
				if(!thatCollection.ContainsKey(item.Key))
				{
					addToThatList.Add(item.Value);
				}
				
				if(thatCollection.ContainsKey(item.Key))
				{
					if(
						item.Value.ModifiedOn > thatCollection[item.Key].ModifiedOn
					)
					{
						// Both ModifiedOn values are known to be set here, because the lifted >
						// comparison is false when either is null, so a row with a null timestamp
						// is never replaced.
						TimeSpan span = item.Value.ModifiedOn.Value - thatCollection[item.Key].ModifiedOn.Value;
						
						// Differences of one second or less count as equal, so timestamps stored
						// with slightly different precision do not trigger a copy. Example:
						// 10:00:00.4 against 10:00:01.2 is 0.8 s, so nothing is replaced.
						if(span.TotalSeconds > 1)
						{
							replaceInThatList.Add(thisCollection[item.Key]);
						}
					}
				}				
			}

			// See if that has items that are not in the this
			foreach(KeyValuePair<System.Guid, Manufacturers> item in thatCollection)
			{
				if(!thisCollection.ContainsKey(item.Key))
				{
					addToThisList.Add(item.Value);
				}
				
				if(thisCollection.ContainsKey(item.Key))
				{
					if(
						item.Value.ModifiedOn > thisCollection[item.Key].ModifiedOn
					)
					{
						TimeSpan span = item.Value.ModifiedOn.Value - thisCollection[item.Key].ModifiedOn.Value;
						
						if(span.TotalSeconds > 1)
						{
							replaceInThisList.Add(thatCollection[item.Key]);							
						}
					}
				}
			}
			
			// Counts reflect what was found, not what the direction allows, so an Export run still
			// reports rows that would be added or deleted here.
			syncStats.CollectionName = this.es.Destination;
			syncStats.RecordsAddedHere = addToThisList.Count;
			syncStats.RecordsAddedThere = addToThatList.Count;
			syncStats.RecordsConflictingHere = conflictsInThis.Count;
			syncStats.RecordsConflictingThere = conflictsInThat.Count;
			syncStats.RecordsDeletedHere = thisDeleteList.Count;
			syncStats.RecordsDeletedThere = thatDeleteList.Count;
			syncStats.RecordsUpdatedHere = replaceInThisList.Count;
			syncStats.RecordsUpdatedThere = replaceInThatList.Count;
			syncStats.SyncDirection = syncDirection;
			
			System.Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
			System.Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);
			System.Console.WriteLine("AddToThisList = " + addToThisList.Count);
			System.Console.WriteLine("AddToThatList = " + addToThatList.Count);
			System.Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
			System.Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
			System.Console.WriteLine("ConflictsThis = " + conflictsInThis.Count);
			System.Console.WriteLine("ConflictsThat = " + conflictsInThat.Count);
			
			
			// Done, Finish the sync, NOW update
			System.Console.WriteLine("Elapsed Time to scan for changes = " + watch.Elapsed.ToString());
			
			int rowIndex;
			
			// Were deleting stuff
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				// Deletions are only marked here; the rows are removed from the database by the
				// Save calls further down.
				foreach(Manufacturers item in thisDeleteList)
				{
					item.MarkAsDeleted();
				}
			}
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach(Manufacturers item in thatDeleteList)
				{
					item.MarkAsDeleted();
				}
			}
			
			// Adding items will now just ADD to MEMORY no save, saves will happen later
			rowIndex = 0;
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach(Manufacturers item in addToThisList)
				{
					if(this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, rowIndex++, "Adding Items in This"));
					
					Manufacturers newRow = this.AddNew();
		
					// Every column is copied, the key included, so the new row keeps the same
					// ManuGUID as its source and later syncs match it.
					foreach(esColumnMetadata col in item.es.Meta.Columns)
					{
						newRow.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
					}
				}
			}
			
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				rowIndex = 0;
				foreach(Manufacturers item in addToThatList)
				{
					if(this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, rowIndex++, "Adding Items in That"));
					
					Manufacturers newRow = IncomingCollection.AddNew();
		
					foreach(esColumnMetadata col in item.es.Meta.Columns)
					{
						newRow.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
					}
				}
			}
			
			// Replacing items jsut changes the replace list items in memory, saves will happen later
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				rowIndex = 0;
				foreach(Manufacturers item in replaceInThisList)
				{
					if(this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count, rowIndex++, "Replacing Items in This"));
					
					// The row is found here because the replace list holds only keys present on
					// both sides after tombstone removal.
					Manufacturers replaceThisRow = this.FindByPrimaryKey(item.ManuGUID.Value);
		
					foreach(esColumnMetadata col in item.es.Meta.Columns)
					{
						// Key columns are skipped, since the row already has that key and changing
						// it would break the match.
						if(!col.IsInPrimaryKey)
						{
							replaceThisRow.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
						}
					}
				}
			}
			
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				rowIndex = 0;
				foreach(Manufacturers item in replaceInThatList)
				{
					if(this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, rowIndex++, "Replacing Items in That"));
					
					Manufacturers replaceThatRow = IncomingCollection.FindByPrimaryKey(item.ManuGUID.Value);
		
					foreach(esColumnMetadata col in item.es.Meta.Columns)
					{
						if(!col.IsInPrimaryKey)
						{
							replaceThatRow.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
						}
					}
				}
			}
		
			// Adding Conflict Items
			rowIndex = 0;
			if(conflictHereCollection != null)
			{
				foreach(Manufacturers item in conflictsInThis)
				{
					if(this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(conflictsInThis.Count, rowIndex++, "Updating Conflicts Tables"));
					
					Manufacturers newRow = conflictHereCollection.AddNew();
					foreach(esColumnMetadata col in item.es.Meta.Columns)
					{
						newRow.SetColumn(col.PropertyName, item.es.IsDeleted ? item.GetOriginalColumnValue(col.PropertyName) : item.GetColumn(col.PropertyName));
					}
				}
				// Conflict rows are saved at once, whatever the sync direction.
				conflictHereCollection.Save();
			}

			rowIndex = 0;
			if(conflictThereCollection != null)
			{
				foreach(Manufacturers item in conflictsInThat)
				{
					if(this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(conflictsInThat.Count, rowIndex++, "Updating Conflicts Tables"));
					
					Manufacturers newRow = conflictThereCollection.AddNew();
					
					foreach(esColumnMetadata col in item.es.Meta.Columns)
					{
						newRow.SetColumn(col.PropertyName, item.es.IsDeleted ? item.GetOriginalColumnValue(col.PropertyName) : item.GetColumn(col.PropertyName));
					}
				}
				conflictThereCollection.Save();
			}
			
			// Done, Finish the sync, NOW SAVE TO DISK THE ACCUMULATION OF THE ABOVE CHANGES
			
			// We need to tell the save function that this is a sync state so
			// appropriate stuff happens
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			
			if(this.IsDirty)
			{
				this.Save();
			}
			if(IncomingCollection.IsDirty)
			{
				IncomingCollection.Save();
			}
			
			// We need to tell the save function that this is a sync state so
			// appropriate stuff happens
			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			
			watch.Stop();
			System.Console.WriteLine("Elapsed Time = " + watch.Elapsed.ToString());
			
			if(this.SyncProgress != null)
				this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			
			// Clears the full-load queries used for the scan so later loads do not reuse them.
			this.QueryReset();
			IncomingCollection.QueryReset();
			
			// Falls back to the incoming count when this side is empty, e.g. an Export run into an
			// empty local table.
			syncStats.FinalRecordCount = (this.Count != 0) ? this.Count : IncomingCollection.Count;
			syncStats.ElapsedTime = watch.Elapsed;
			
			return syncStats;
		}

		/// <summary>
		/// Tombstones are saved first and a failure there is rethrown, so the rows are never saved
		/// without their tombstones.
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

			if(!isSyncSave)
			{
				// Mark as changed
				foreach(Manufacturers item in this)
				{
					if(item.es.IsModified)
					{
						// ModifiedOn drives the newer-wins rule in Sync, so every ordinary edit
						// must refresh it.
						item.ModifiedOn = DateTime.Now;
					}
					if(item.es.IsDirty)
					{
						item.ModifiedOn = DateTime.Now;
					}
					if(item.es.IsAdded)
					{
						item.CreatedOn = DateTime.Now;
					}
				}
			}
			base.Save();
		}
		
		public override bool LoadAll()
		{
			// Unsaved tombstones are discarded on reload so they cannot name rows the fresh load
			// no longer matches.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}
		
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}		
	
		public Dictionary<System.Guid, Manufacturers> GetDictionary()
		{
			// Reloads from the database first, so unsaved changes in this collection are replaced
			// by stored rows.
			this.LoadAll();
			
			Dictionary<System.Guid, Manufacturers> dic = new Dictionary<System.Guid, Manufacturers>();
		
			foreach(Manufacturers item in this)
			{
				// Throws if a row has a null ManuGUID or the same key appears twice.
				dic.Add(item.ManuGUID.Value, item);
			}
			return dic;
		}

		
		#endregion
	}
		
}
