/*
 * Holds a set of AccountInfo rows on top of the EntitySpaces base collection, and adds LINQ
 * enumeration, a lazily built query, and a two-way sync with a second collection of the same type.
 * Sync loads both collections and their deletion records, keyed by GUID. It sorts rows into
 * delete, add, update and conflict lists, applies them by direction, copies conflicts to the given
 * conflict collections, and then saves both sides. During that save the IsSyncSave flag tells the
 * Save override not to restamp ModifiedOn and CreatedOn. Save writes the deletion records before
 * the rows, and LoadAll and RejectChanges both discard pending changes to those records first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("AccountInfoCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class AccountInfoCollection : esAccountInfoCollection, IEnumerable<AccountInfo>
	{
		#region LINQ Support

		#region GetEnumerator

		/// <summary>
		/// Necessary for LINQ/IEnumerable
		/// </summary>
		/// <returns></returns>
		IEnumerator<AccountInfo> IEnumerable<AccountInfo>.GetEnumerator()
		{
			// Casting to the non-generic interface uses the base enumerator; enumerating as
			// IEnumerable<AccountInfo> here would call this same method again and never end.
			foreach (AccountInfo entity in (System.Collections.IEnumerable)this)
				yield return entity;
		} 

		#endregion		

		#region LINQ To SQL Aliases
 
		/// <summary>
		/// Necessary to support LINQ To Sql aliases. 
		/// </summary>
		public static implicit operator List<AccountInfo>(AccountInfoCollection coll)
		{
			// The list is new, but it holds the same entity objects, so edits to an entity through
			// the list also show in the collection, while adding to or removing from the list does
			// not.
			List<AccountInfo> list = new List<AccountInfo>();
		
			foreach (AccountInfo entity in coll)
				list.Add(entity);
				
			return list;
		}

		#endregion	
		
		#endregion	
		
		/// <summary>
		/// Created on first use by both Query and GetDynamicQuery, replaced by Load and cleared by
		/// QueryReset, so the base class and callers always work with one shared query object.
		/// </summary>
		private AccountInfoQuery query;	
		/// <summary>
		/// Created once by GetTombstonesCollection and reused by Sync, Save, LoadAll and
		/// RejectChanges.
		/// </summary>
		private AccountInfoTombstonesCollection tombstonesCollection;

		
		/// <summary>
		/// Used internally. For advanced users only.
		/// </summary>
		public AccountInfoCollection()
		{
		}	
	
		
		protected override IMetadata Meta
		{ 
			get {return AccountInfoMetadata.Meta();}
		}	
		
		
		/// <summary>
		/// Uses the same lazy setup as Query, so a query the caller has customised is the one the
		/// base class runs.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{		
			if (this.query == null) 
			{
				this.query = new AccountInfoQuery();
				base.InitQuery(query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Wraps a row that already exists in the loaded data, rather than making an empty entity.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new AccountInfo(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new AccountInfo();
		}	

		
		#region Housekeeping methods
		/// <summary>
		/// Gets the AccountInfo object for all the properties
		/// of the AccountInfo object. This Query object can then be used to do more customization
		/// of the query such as adding sorting or more where clause items, etc. before loading the collection.
		/// Example usage:
		///	
		///		AccountInfoCollection coll = new AccountInfoCollection();
		///		AccountInfoQuery query = coll.Query;
		///		query.OrderBy(query.Column1, EntitySpaces.DynamicQuery.esOrderByDir.Descending);
		///		coll.Load(query);
		///		
		/// </summary>
		[BrowsableAttribute( false )]
		public AccountInfoQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new AccountInfoQuery();
					base.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Resets the collection to its original state.		
		/// </summary>
		public void QueryReset()
		{
			// The next read of Query or GetDynamicQuery builds a fresh query, which drops any
			// sorting or filters set before.
			this.query = null;
		}


		/// <summary>
		/// Loads the data using an advanced query
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public bool Load(AccountInfoQuery query)
		{
			// The given query replaces the stored one before InitQuery binds it to this
			// collection, so the following Query read returns this same object and loads it.
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}


		/// <summary>
		/// Adds a new empty AccountInfo entity to the collection.
		/// </summary>
		/// <returns></returns>
		public AccountInfo AddNew()
		{
			// The as cast returns null if the base returns anything other than an AccountInfo.
			AccountInfo entity = base.AddNewEntity() as AccountInfo;
			return entity;
		}

		public AccountInfo FindByPrimaryKey(System.Guid accountInfoGUID)
		{
			// Returns null when no loaded row has this key, because the as cast turns a missing
			// match into null.
			return base.FindByPrimaryKey(accountInfoGUID) as AccountInfo;
		}
		#endregion

		#region ISyncable Members
        
		/// <summary>
		/// Holds the combined progress handlers; Sync checks it for null before each report.
		/// </summary>
		DALSyncProgressHandler cx = null;
		
		/// <summary>
		/// Event that gets broadcast at a particular interval
		/// </summary>
		public event DALSyncProgressHandler SyncProgress
		{
			// Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler while combining.
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add{ cx = (DALSyncProgressHandler)System.Delegate.Combine(cx, value); }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove { cx = (DALSyncProgressHandler)System.Delegate.Remove(cx, value); }
		}

		/// <summary>
		/// Is this a sync save 
		/// </summary>
		private bool isSyncSave;
        
		/// <summary>
		/// Returns a AccountInfoTombstonesCollection for use with Synchronizing
		/// </summary>
		/// <returns>AccountInfoTombstonesCollection</returns>
		public AccountInfoTombstonesCollection GetTombstonesCollection()
		{
            // The connection is copied only when the deletion-record collection is first created;
            // later changes to this collection's connection are not passed on to it.
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new AccountInfoTombstonesCollection();
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }

			return this.tombstonesCollection;
		}

		/// <summary>
		/// When true, Save leaves ModifiedOn and CreatedOn as they are; Sync sets it on both
		/// collections around its final saves.
		/// </summary>
		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}
		
		/// <summary>
		/// Syncs this collection with the incomingCollection based on all the parameters
		/// </summary>
		/// <param name="IncomingCollection"></param>
		/// <param name="syncDirection"></param>
		/// <param name="conflictDirective"></param>
		/// <param name="conflictHereCollection"></param>
		/// <param name="conflictThereCollection"></param>
		/// <returns></returns>
        public SyncStats Sync(AccountInfoCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, AccountInfoCollection conflictHereCollection, AccountInfoCollection conflictThereCollection)
        {
            // Timed from the start, the elapsed time is printed after the scan and again at the
            // end, and is stored in the returned stats.
            System.Diagnostics.Stopwatch time = new Stopwatch();
            time.Start();

            SyncStats stats = new SyncStats();
            stats.CollectionName = this.es.Destination;
            
            if (IncomingCollection == null) throw new NullReferenceException("IncomingCollection cannot be null");
            // For an import, the incoming side must load; if LoadAll returns false, the stats come
            // back with only CollectionName set and nothing has changed.
            if (syncDirection == SyncDirection.Import && IncomingCollection.LoadAll() == false) return stats;
            // The CopyToCoflictdb directive needs both conflict collections; if either is null,
            // Sync returns before any scan.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return stats;
            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return stats;

            if(cx != null) cx(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
            
            // In every list name, Here means this collection and There means the incoming one.
            List<AccountInfo> SortDeleteHere = new List<AccountInfo>();
			List<AccountInfo> SortDeleteThere = new List<AccountInfo>();
            List<AccountInfo> SortAddHere = new List<AccountInfo>();
			List<AccountInfo> SortAddThere = new List<AccountInfo>();
            List<AccountInfo> SortUpdateHere = new List<AccountInfo>();
			List<AccountInfo> SortUpdateThere = new List<AccountInfo>();
            List<AccountInfo> SortConflictHere = new List<AccountInfo>();
			List<AccountInfo> SortConflictThere = new List<AccountInfo>();
			
			// Both dictionaries reload their collection through GetDictionary, so the scan works
			// on freshly loaded rows that are the live entities of each collection.
			Dictionary<Guid, AccountInfo> CollectionHere = this.GetDictionary();
			Dictionary<Guid, AccountInfo> CollectionThere = IncomingCollection.GetDictionary();
			
			AccountInfoTombstonesCollection Tombstones = this.GetTombstonesCollection();
			AccountInfoTombstonesCollection TombstonesIncoming = IncomingCollection.GetTombstonesCollection();
			// Resetting the queries before LoadAll makes each deletion-record collection load with
			// a fresh query, not one left over from earlier use.
			Tombstones.QueryReset();
			TombstonesIncoming.QueryReset();
            Tombstones.LoadAll();
            TombstonesIncoming.LoadAll();
			
			// For each local deletion record whose key exists on a side, that row goes on the
			// side's delete list and is removed from its dictionary, so the add and update passes
			// below skip it. If the row was changed after the deletion date (row 10:05, deleted
			// 10:00), it is also listed as a conflict, but it is still deleted.
			foreach (AccountInfoTombstones ts in Tombstones)
			{
				AccountInfoTombstones o = ts;
                
                if (o.DeletedPK.HasValue == false)  // Can't sync a item that doesn't have a primary key
                {
					continue;
                }


				if (CollectionHere.ContainsKey(o.DeletedPK.Value))
				{
				    // A lifted DateTime? comparison is false when either value is null, so a row
				    // or record with no date never counts as a conflict.
				    if (CollectionHere[o.DeletedPK.Value].ModifiedOn > o.DeletedDate)
					{
						SortConflictHere.Add(CollectionHere[o.DeletedPK.Value]);
					}
					SortDeleteHere.Add(CollectionHere[o.DeletedPK.Value]);
					CollectionHere.Remove(o.DeletedPK.Value);
				}
				
				if (CollectionThere.ContainsKey(o.DeletedPK.Value))
				{
					if (CollectionThere[o.DeletedPK.Value].ModifiedOn > o.DeletedDate)
					{
						SortConflictThere.Add(CollectionThere[o.DeletedPK.Value]);
					}
					SortDeleteThere.Add(CollectionThere[o.DeletedPK.Value]);
					CollectionThere.Remove(o.DeletedPK.Value);
				}
			}
			// Keys already handled by the local records were removed above, so a row deleted on
			// both sides is listed only once.
			foreach (AccountInfoTombstones ts in TombstonesIncoming)
			{
				AccountInfoTombstones o = ts;
                
                if (o.DeletedPK.HasValue == false)  // Can't sync a item that doesn't have a primary key
                {
					continue;
                }

				
				if (CollectionHere.ContainsKey(o.DeletedPK.Value))
				{
				    if (CollectionHere[o.DeletedPK.Value].ModifiedOn > o.DeletedDate)
					{
						SortConflictHere.Add(CollectionHere[o.DeletedPK.Value]);
					}
					SortDeleteHere.Add(CollectionHere[o.DeletedPK.Value]);
					CollectionHere.Remove(o.DeletedPK.Value);
				}
				
				if (CollectionThere.ContainsKey(o.DeletedPK.Value))
				{
                    if (CollectionThere[o.DeletedPK.Value].ModifiedOn > o.DeletedDate)
					{
						SortConflictThere.Add(CollectionThere[o.DeletedPK.Value]);
					}
					SortDeleteThere.Add(CollectionThere[o.DeletedPK.Value]);
					CollectionThere.Remove(o.DeletedPK.Value);
				}
			}		
			// Each surviving local row is added to the other side when its key is missing there.
			// It updates the other side when its own ModifiedOn is later by more than one second.
			foreach (KeyValuePair<Guid, AccountInfo> keyAndValue in CollectionHere)
			{
				KeyValuePair<Guid, AccountInfo> o = keyAndValue;
               
                if (CollectionThere.ContainsKey(o.Key) == false)
				{
					SortAddThere.Add(o.Value);
				}
				if (CollectionThere.ContainsKey(o.Key))
				{
                    if (o.Value.ModifiedOn > CollectionThere[o.Key].ModifiedOn)
					{
                        // The Value reads are reached only after the comparison above was true,
                        // which needs both dates to be set. Example: here 10:00:01.5 and there
                        // 10:00:00 give 1.5 s, so the row updates; a gap of 0.8 s is treated as no
                        // change.
                        TimeSpan span = o.Value.ModifiedOn.Value - CollectionThere[o.Key].ModifiedOn.Value;

						if(span.TotalSeconds > 1)
						    SortUpdateThere.Add(CollectionHere[o.Key]);
					}
				}
			}
			// Mirrors the pass above: incoming rows with no local match are added here, and those
			// newer by more than one second update the local row.
			foreach (KeyValuePair<Guid, AccountInfo> keyAndValue in CollectionThere)
			{
				KeyValuePair<Guid, AccountInfo> o = keyAndValue;
				
				if (CollectionHere.ContainsKey(o.Key) == false)
				{
					SortAddHere.Add(o.Value);
				}
				if (CollectionHere.ContainsKey(o.Key))
				{
                    if (o.Value.ModifiedOn > CollectionHere[o.Key].ModifiedOn)
					{
						TimeSpan span = o.Value.ModifiedOn.Value - CollectionHere[o.Key].ModifiedOn.Value;
						
						if(span.TotalSeconds > 1)
						    SortUpdateHere.Add(CollectionThere[o.Key]);
					}
				}
			}
			
			// The counts come from the sorted lists before the direction is applied, so an Export
			// still reports planned RecordsAddedHere even though those rows are not added.
			stats.CollectionName = this.es.Destination;
			stats.RecordsAddedHere = SortAddHere.Count;
			stats.RecordsAddedThere = SortAddThere.Count;
			stats.RecordsConflictingHere = SortConflictHere.Count;
			stats.RecordsConflictingThere = SortConflictThere.Count;
			stats.RecordsDeletedHere = SortDeleteHere.Count;
			stats.RecordsDeletedThere = SortDeleteThere.Count;
			stats.RecordsUpdatedHere = SortUpdateHere.Count;
			stats.RecordsUpdatedThere = SortUpdateThere.Count;
			stats.SyncDirection = syncDirection;

			Console.WriteLine("ThisDeleteList = " + SortDeleteHere.Count);
			Console.WriteLine("ThatDeleteList = " + SortDeleteThere.Count);
			Console.WriteLine("AddToThisList = " + SortAddHere.Count);
			Console.WriteLine("AddToThatList = " + SortAddThere.Count);
			Console.WriteLine("ReplaceinThisList = " + SortUpdateHere.Count);
			Console.WriteLine("ReplaceInThatList = " + SortUpdateThere.Count);
			Console.WriteLine("ConflictsThis = " + SortConflictHere.Count);
			Console.WriteLine("ConflictsThat = " + SortConflictThere.Count);
			Console.WriteLine("Elapsed Time to scan for changes = " + time.Elapsed.ToString());
						
			int count = 0;
			
			#region Delete This
			// MarkAsDeleted only flags the rows; they are removed from storage by the Save near
			// the end of Sync.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import) 
			{
				foreach (AccountInfo o  in	SortDeleteHere)
				{
						AccountInfo entity = o;
						entity.MarkAsDeleted();
				}


        
			}
			#endregion
			
			#region Delete That
			// Deletions on the incoming side run only for Bidirectional or Export.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export) 
			{
				foreach (AccountInfo o  in	SortDeleteThere)
				{
						AccountInfo entity = o;
                        entity.MarkAsDeleted();
				}
                
			}
			#endregion

			count = 0;

			#region Add Here
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import) 
			{
				foreach (AccountInfo o  in SortAddHere)
				{
                    if (cx != null) cx(this, new DALProgressEventArgs(SortAddHere.Count, count++, "Adding Items in This"));
                    AccountInfo entity = o;
					// Every column is copied, including the primary key, so the new row keeps the
					// same AccountInfoGUID as its source.
					AccountInfo inserted = this.AddNew();
		
					foreach (esColumnMetadata col in entity.es.Meta.Columns)
					{
						inserted.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
					}
				}
				
				
			}
			#endregion
			
			#region Add That

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export) 
			{
				count = 0;
				
				foreach (AccountInfo o  in SortAddThere)
				{
                    if (cx != null) cx(this, new DALProgressEventArgs(SortAddThere.Count, count++, "Adding Items in That"));
                    AccountInfo entity = o;
					AccountInfo inserted = IncomingCollection.AddNew();
					
					foreach (esColumnMetadata col in entity.es.Meta.Columns)
					{
						inserted.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
					}
				}
				

			}
			#endregion

			
			#region Update Here
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import) 
			{
				count = 0;
				foreach (AccountInfo o  in SortUpdateHere)
				{
                    if (cx != null) cx(this, new DALProgressEventArgs(SortUpdateHere.Count, count++, "Replacing Items in This"));
                    AccountInfo entity = o;
					// The target row is found in this collection by GUID, and all non-key columns
					// are copied, ModifiedOn included, so both sides end with the same timestamp.
					AccountInfo inserted = this.FindByPrimaryKey(entity.AccountInfoGUID.Value);

					foreach (esColumnMetadata col in entity.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
							inserted.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
					}
				}
				
			}
			#endregion
			
			#region Update That
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export) 
			{
				count = 0;
				foreach (AccountInfo o  in SortUpdateThere)
				{
                    if (cx != null) cx(this, new DALProgressEventArgs(SortUpdateThere.Count, count++, "Replacing Items in That"));
                    AccountInfo entity = o;
					// Same as the local update, but the row is looked up in IncomingCollection and
					// written there.
					AccountInfo inserted = IncomingCollection.FindByPrimaryKey(entity.AccountInfoGUID.Value);

					foreach (esColumnMetadata col in entity.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
							inserted.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
					}
				}
				
			}
			#endregion



			#region Conflict Resolution

			// Conflicts are copied whenever a conflict collection is given, whatever the direction
			// or directive.
			count = 0;
			if (conflictHereCollection != null)
			{
				foreach (AccountInfo o  in SortConflictHere)
				{
                    if (cx != null) cx(this, new DALProgressEventArgs(SortConflictHere.Count, count++, "Updating Conflicts Tables"));
                    AccountInfo entity = o;
					AccountInfo inserted = conflictHereCollection.AddNew();

					foreach (esColumnMetadata col in entity.es.Meta.Columns)
					{
						// Rows already marked deleted above are copied from their original values,
						// so the conflict copy holds the data as loaded.
						inserted.SetColumn(col.PropertyName, entity.es.IsDeleted ? entity.GetOriginalColumnValue(col.PropertyName) : entity.GetColumn(col.PropertyName));
					}
				}
				
				// Each conflict collection is saved here, before either main collection is saved.
				conflictHereCollection.Save();
			}
			
			count = 0;
			if (conflictThereCollection != null)
			{
				foreach (AccountInfo o  in SortConflictThere)
				{
                    if (cx != null) cx(this, new DALProgressEventArgs(SortConflictThere.Count, count++, "Updating Conflicts Tables"));
                    AccountInfo entity = o;
					AccountInfo inserted = conflictThereCollection.AddNew();

					foreach (esColumnMetadata col in entity.es.Meta.Columns)
					{
						inserted.SetColumn(col.PropertyName, entity.es.IsDeleted ? entity.GetOriginalColumnValue(col.PropertyName) : entity.GetColumn(col.PropertyName));
					}
					
				}
				
				conflictThereCollection.Save();
			}
			#endregion
			
			// With the flag set, the Save override keeps the ModifiedOn and CreatedOn values
			// copied across, so synced rows do not look newer on the next run.
			isSyncSave = true;
            IncomingCollection.isSyncSave = true;
			
            // Each Save also writes that collection's deletion records first, through the Save
            // override.
            if (this.IsDirty)                     this.Save();
			if (IncomingCollection.IsDirty)       IncomingCollection.Save();
			
			isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			
			time.Stop();
            Console.WriteLine("Elapsed Time = " + time.Elapsed.ToString());

            // The final report always passes 10 and 0 as its numbers, whatever the row counts.
            if(cx != null) cx(this, new DALProgressEventArgs(10, 0, "Done"));

            this.QueryReset();
            IncomingCollection.QueryReset();

            // Example: if this collection ends with 0 rows and the incoming one has 7,
            // FinalRecordCount is 7; otherwise it is this collection's count.
            stats.FinalRecordCount = (this.Count != 0) ? this.Count : IncomingCollection.Count;
            stats.ElapsedTime = time.Elapsed;

            return stats;

        }
        #endregion

        /// <summary>
        /// Tombstones are saved first, and a failure there is passed on, so the main save does
        /// not run.
        /// </summary>
        public override void Save()
        {
           try {
                this.GetTombstonesCollection().Save();
            } catch (Exception) { throw; }

			
			// Timestamps are set only for normal saves; Sync sets isSyncSave so that copied
			// timestamps stay as they were.
			if (isSyncSave == false)
			{
				foreach (AccountInfo o in this)
				{
					// DateTime.Now is local time, and Sync compares these values directly, so both
					// sides are stamped in the same way.
					if (o.es.IsModified) o.ModifiedOn = DateTime.Now;
					if (o.es.IsDirty)    o.ModifiedOn = DateTime.Now;
					if (o.es.IsAdded) 
					{
						o.CreatedOn = DateTime.Now;
					}	
				}
			}
            // The base save runs after the stamping, so the new timestamps are written in the same
            // save.
            base.Save();
			
        }
		
        public override bool LoadAll()
        {
            // Pending changes to deletion records are dropped before the reload, so the rows and
            // their records start from stored state.
            this.GetTombstonesCollection().RejectChanges();

            return base.LoadAll();
        }
		public override void RejectChanges()
		{
            // Deletion records are rolled back together with the rows, so the two never disagree
            // about pending deletes.
            this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}
		
		#region Dictionary Methods
		public Dictionary<System.Guid, AccountInfo> GetDictionary()
		{
			// Every call reloads the collection, and the dictionary values are the collection's
			// own entities, so Sync can mark them deleted or change them in place.
			this.LoadAll();
			Dictionary<Guid, AccountInfo> CollectionHere = new Dictionary<Guid, AccountInfo>();
			
			foreach (AccountInfo entity in this) 
			{
				// A row with a null AccountInfoGUID throws InvalidOperationException from Value,
				// and two rows with the same GUID throw ArgumentException from Add.
				CollectionHere.Add(entity.AccountInfoGUID.Value, entity);
			}
			return CollectionHere;
		}
		#endregion
	}
}
