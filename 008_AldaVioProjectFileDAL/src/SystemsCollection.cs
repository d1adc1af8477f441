/*
 * Holds the Systems rows keyed by SysNameGUID and merges two such collections by comparing them in
 * memory. Sync first loads both sides and their tombstone collections. It removes every record
 * named by either side's tombstones, flagging records modified after their deletion as conflicts.
 * It then compares the remaining rows by key and ModifiedOn to plan adds and updates. The plan is
 * applied according to SyncDirection, conflicts are copied to the optional conflict collections,
 * and both sides are saved with IsSyncSave set so that Save leaves the copied dates alone. Save,
 * LoadAll and RejectChanges also act on the lazily created tombstone collection, and the finder
 * methods reuse one shared query object.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Typed collection of Systems entities; the key used throughout is SysNameGUID.
	/// </summary>
	[Serializable]
	[XmlType("SystemsCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class SystemsCollection : esSystemsCollection, IEnumerable<Systems>
	{
		/// <summary>
		/// Created on first use by GetTombstonesCollection and then shared by Save, LoadAll,
		/// RejectChanges and Sync; it takes this collection's connection when it is created.
		/// </summary>
		SystemsTombstonesCollection tombstonesCollection;
		/// <summary>
		/// While true, Save skips stamping ModifiedOn and CreatedOn, so values copied during Sync
		/// are stored unchanged. Sync sets it directly on the incoming collection as well.
		/// </summary>
		private bool isSyncSave;
		/// <summary>
		/// Shared by GetDynamicQuery, Query, Load and the finders; QueryReset clears it so the next
		/// access builds a fresh query without earlier Where clauses.
		/// </summary>
		private SystemsQuery query;

		/// <summary>
		/// Raised during Sync with a total, a running index and a step label; each loop restarts
		/// the index at zero.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;

		public SystemsTombstonesCollection GetTombstonesCollection()
		{
			if (this.tombstonesCollection == null)
			{
				tombstonesCollection = new SystemsTombstonesCollection();
				this.tombstonesCollection.es.Connection = this.es.Connection;
			}
			return this.tombstonesCollection;
		}

		public bool IsSyncSave { get { return isSyncSave; } set { isSyncSave = value; } }

		/// <summary>
		/// Returns counts of what the scan found, filled in before any change is applied. For
		/// Import or Export, the counts for the other side therefore include changes that are never
		/// written. Example: with Import, a row found only in this collection counts in
		/// RecordsAddedThere but is not copied. Both collections are reloaded through GetDictionary
		/// before comparing.
		/// </summary>
		public SyncStats Sync(SystemsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, SystemsCollection conflictHereCollection, SystemsCollection conflictThereCollection)
		{
			
			Stopwatch sw = new Stopwatch();
			sw.Start();

			SyncStats stats = new SyncStats();
			stats.CollectionName = this.es.Destination;

			// A missing incoming side throws at once, before anything is loaded or reported.
			if (IncomingCollection == null)
				throw new NullReferenceException("IncomingCollection cannot be null");

			// An import with an empty incoming side returns zeroed stats, with no scan and no
			// save.
			if (syncDirection == SyncDirection.Import && IncomingCollection.LoadAll() == false)
				return stats;

			// Copying to a conflict store needs both conflict collections; if either is missing,
			// nothing is scanned or saved, and the stats hold only the collection name.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return stats;

			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return stats;

			if (SyncProgress != null)
				SyncProgress(this,new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

			List<Systems> thisDeleteList = new List<Systems>();
			List<Systems> thatDeleteList = new List<Systems>();

			List<Systems> addToThisList = new List<Systems>();
			List<Systems> addToThatList = new List<Systems>();

			List<Systems> replaceInThisList = new List<Systems>();
			List<Systems> replaceInThatList = new List<Systems>();
			
			List<Systems> conflictsThis = new List<Systems>();
			List<Systems> conflictsThat = new List<Systems>();
			
			// The tombstone pass removes deleted keys from these dictionaries, so the date pass
			// below never treats those keys as adds.
			Dictionary<Guid, Systems> thisDictionary = this.GetDictionary();
			Dictionary<Guid, Systems> thatDictionary = IncomingCollection.GetDictionary();
			
			SystemsTombstonesCollection thisTombstonesCollection = this.GetTombstonesCollection();
			SystemsTombstonesCollection thatTombstonesCollection = IncomingCollection.GetTombstonesCollection();

			thisTombstonesCollection.QueryReset();
			thatTombstonesCollection.QueryReset();
			thisTombstonesCollection.LoadAll();
			thatTombstonesCollection.LoadAll();			

			#region Tombstone pass

			// Each tombstone is matched against both sides. A record still present is queued for
			// deletion even if it changed after DeletedDate; in that case it is also listed as a
			// conflict. Removing the key afterwards means a second tombstone for the same key,
			// from either side, adds nothing more. Example: a row modified at 10:05 and deleted at
			// 10:00 is both deleted and recorded as a conflict.
			foreach (var item in thisTombstonesCollection)
			{
			    SystemsTombstones t = item;
				if (t.DeletedPK.HasValue)
				{
					if (thisDictionary.ContainsKey(t.DeletedPK.Value))
					{
						if (thisDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
						{
							conflictsThis.Add(thisDictionary[t.DeletedPK.Value]);
						}
						thisDeleteList.Add(thisDictionary[t.DeletedPK.Value]);
						thisDictionary.Remove(t.DeletedPK.Value);
					}
					
					if (thatDictionary.ContainsKey(t.DeletedPK.Value))
					{
						if (thatDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
						{
							conflictsThat.Add(thatDictionary[t.DeletedPK.Value]);
						}
						thatDeleteList.Add(thatDictionary[t.DeletedPK.Value]);
						thatDictionary.Remove(t.DeletedPK.Value);
					}  
				}
			}

            // Same checks for the incoming side's tombstones; keys already removed by the loop
            // above are not found again here.
            foreach (var item in thatTombstonesCollection)
            {
                SystemsTombstones t = item;
                if (t.DeletedPK.HasValue)
                {
                    if (thisDictionary.ContainsKey(t.DeletedPK.Value))
                    {
                        if (thisDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                        {
                            conflictsThis.Add(thisDictionary[t.DeletedPK.Value]);
                        }
                        thisDeleteList.Add(thisDictionary[t.DeletedPK.Value]);
                        thisDictionary.Remove(t.DeletedPK.Value);
                    }

                    if (thatDictionary.ContainsKey(t.DeletedPK.Value))
                    {
                        if (thatDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                        {
                            conflictsThat.Add(thatDictionary[t.DeletedPK.Value]);
                        }
                        thatDeleteList.Add(thatDictionary[t.DeletedPK.Value]);
                        thatDictionary.Remove(t.DeletedPK.Value);
                    }  
                }
            }
            #endregion

			#region The date pass

			// Keys found only here become adds for the other side. Keys on both sides become
			// updates there only when this copy is more than one second newer. Example: 10:00:02
			// against 10:00:00 differs by 2 seconds and is replaced; 10:00:01 against 10:00:00
			// differs by exactly 1 and is left alone.
			foreach (var item in thisDictionary)
			{
				KeyValuePair<Guid, Systems> t = item;
				if (!thatDictionary.ContainsKey(t.Key))
				{
					addToThatList.Add(t.Value);
				}

				if (thatDictionary.ContainsKey(t.Key))
				{
					if (t.Value.ModifiedOn > thatDictionary[t.Key].ModifiedOn)
					{
						TimeSpan ts1 = (TimeSpan)(t.Value.ModifiedOn - thatDictionary[t.Key].ModifiedOn);
						if (ts1.TotalSeconds > 1)
							replaceInThatList.Add(thisDictionary[t.Key]);
					}
				}	
			}

			// Mirror of the loop above for the incoming side. A key lands in at most one replace
			// list, since only the strictly newer side qualifies.
			foreach (var item in thatDictionary)
			{
				KeyValuePair<Guid, Systems> t = item;
				if (!thisDictionary.ContainsKey(t.Key))
				{
					addToThisList.Add(t.Value);
				}

				if (thisDictionary.ContainsKey(t.Key))
				{
					if (t.Value.ModifiedOn > thisDictionary[t.Key].ModifiedOn)
					{
						TimeSpan ts1 = (TimeSpan)(t.Value.ModifiedOn - thisDictionary[t.Key].ModifiedOn);

						if (ts1.TotalSeconds > 1)
							replaceInThisList.Add(thatDictionary[t.Key]);
					}
				}
				
			}




			#endregion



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



			// The scan results are also written to the console; these lines do not affect the
			// result.
			Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);

			Console.WriteLine("AddToThisList = " + addToThisList.Count);
			Console.WriteLine("AddToThatList = " + addToThatList.Count);

			Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);

			Console.WriteLine("ConflictsThis = " + conflictsThis.Count);
			Console.WriteLine("ConflictsThat = " + conflictsThat.Count);

			Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());


			int num = 0;
			
			// Deletions only mark rows; nothing reaches the store until the Save calls near the
			// end. Import deletes only in this collection, Export only in the incoming one, and
			// Bidirectional in both.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (var item in thisDeleteList)
				{
					Systems t = item;
					t.MarkAsDeleted();
				}
			}
			
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (var item in thatDeleteList)
				{
					Systems t = item;
					t.MarkAsDeleted();
				}
			}

			num = 0;
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				// Rows found only in the incoming collection are copied into new entities here,
				// column by column including the key, so each copy keeps the same SysNameGUID. In
				// these loops the source is named thisCopy and the target thatCopy.
				foreach (var item in addToThisList)
				{
					Systems thisCopy = item;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, num++, "Adding Items in This"));

					Systems thatCopy = this.AddNew();
					
					foreach (var c in thisCopy.es.Meta.Columns)
					{
						thatCopy.SetColumn(c.PropertyName, thisCopy.GetColumn(c.PropertyName));
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				num = 0;
				foreach (var item in addToThatList)
				{
					Systems thisCopy = item;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, num++, "Adding Items in That"));

					// Export side: rows found only here are added to the incoming collection the
					// same way.
					Systems thatCopy = IncomingCollection.AddNew();
					
					foreach (var c in thisCopy.es.Meta.Columns)
					{
						thatCopy.SetColumn(c.PropertyName, thisCopy.GetColumn(c.PropertyName));
					}
				}
			}


			// The target is looked up by key, and every column except the key is overwritten from
			// the newer side.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				num = 0;
				foreach (var item in replaceInThisList)
				{
					Systems thisCopy = item;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count, num++,"Replacing Items in This"));

					Systems thatCopy = this.FindByPrimaryKey(thisCopy.SysNameGUID.Value);

					foreach (var col in thisCopy.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
							thatCopy.SetColumn(col.PropertyName, thisCopy.GetColumn(col.PropertyName));
					}
				}
			}
		
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				num = 0;
				foreach (var item in replaceInThatList)
				{
					Systems thisCopy = item;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, num++, "Replacing Items in That"));

					Systems thatCopy = IncomingCollection.FindByPrimaryKey(thisCopy.SysNameGUID.Value);

					foreach (var col in thisCopy.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
							thatCopy.SetColumn(col.PropertyName, thisCopy.GetColumn(col.PropertyName));
					}
				}
			}
			num = 0;			
			// Conflicts are copied whenever a conflict collection is given, whatever the
			// direction. A row that was marked deleted above is read through its original values.
			// A row on a side the direction did not change is read normally.
			if (conflictHereCollection != null)
			{
				foreach (var item in conflictsThis)
				{
					Systems thisCopy = item;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(conflictsThis.Count, num++, "Updating Conflicts Tables"));

					Systems thatCopy = conflictHereCollection.AddNew();
					
					foreach (var c in thisCopy.es.Meta.Columns)
					{
						thatCopy.SetColumn(c.PropertyName, thisCopy.es.IsDeleted ? thisCopy.GetOriginalColumnValue(c.PropertyName) : thisCopy.GetColumn(c.PropertyName));
					}
				}
				conflictHereCollection.Save();
			}
			num = 0; 
			if (conflictThereCollection != null)
			{
				foreach (var item in conflictsThat)
				{
					Systems thisCopy = item;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(conflictsThat.Count, num++, "Updating Conflicts Tables"));

					Systems thatCopy = conflictThereCollection.AddNew();

					foreach (var c in thisCopy.es.Meta.Columns)
					{
						thatCopy.SetColumn(c.PropertyName, thisCopy.es.IsDeleted ? thisCopy.GetOriginalColumnValue(c.PropertyName) : thisCopy.GetColumn(c.PropertyName));
					}
				}
				conflictThereCollection.Save();
			}
			// IsSyncSave is raised on both sides only around these saves, so Save keeps the copied
			// ModifiedOn and CreatedOn values instead of stamping the current time. Each side is
			// saved only if it has pending changes.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			if (this.IsDirty) this.Save();
			if (IncomingCollection.IsDirty) IncomingCollection.Save();
			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			sw.Stop();
			Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());
			if (SyncProgress != null)
				SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			// Both queries are cleared so that later loads on either collection start from an
			// unfiltered query.
			this.QueryReset();
			IncomingCollection.QueryReset();

			// Example: if this side holds 0 rows and the incoming side holds 12, the result is 12.
			stats.FinalRecordCount = (this.Count > 0) ? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = sw.Elapsed;
			return stats;
			
		}
		
	
		/// <summary>
		/// Tombstones are saved first. Any failure there is passed on, so the entity save does not
		/// run.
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
			
			// Outside Sync, every modified or dirty row gets ModifiedOn set to now, and each added
			// row also gets CreatedOn. A row matching both checks is stamped twice, each time with
			// its own DateTime.Now reading.
			if (!isSyncSave)
			{
				foreach (Systems t in this)
				{
					if (t.es.IsModified)
						t.ModifiedOn = DateTime.Now;

					if (t.es.IsDirty)
						t.ModifiedOn = DateTime.Now;

					if (t.es.IsAdded)
					{
						t.CreatedOn = DateTime.Now;
					}

				}
			}
			base.Save();
		}
		
		public override bool LoadAll()
		{
			// Pending tombstone changes are discarded before reloading, so they are not saved
			// later alongside the reloaded rows.
			this.GetTombstonesCollection().RejectChanges();		
			return base.LoadAll();
		}

		public override void RejectChanges()
		{
			// Tombstone changes are discarded along with the entity changes.
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads the collection, then maps each row by SysNameGUID. A null SysNameGUID makes
		/// Value throw InvalidOperationException, and two rows with the same key make
		/// Dictionary.Add throw ArgumentException. Either error ends Sync before any change is
		/// applied.
		/// </summary>
		public Dictionary<Guid, Systems> GetDictionary()
		{
			this.LoadAll();
			Dictionary<Guid, Systems> d = new Dictionary<Guid, Systems>();
			
			foreach (Systems t in this)
			{
				d.Add(t.SysNameGUID.Value, t);
			}
			return d;
		}

		public SystemsCollection()
		{
		}
		
		/// <summary>
		/// Copies the current rows into a new list; adding or removing rows in the collection later
		/// does not change the list.
		/// </summary>
		public static implicit operator List<Systems>(SystemsCollection coll)
		{
			var list = new List<Systems>();

			foreach (Systems e in coll)
				list.Add(e);

			return list;
		}
		
	    protected override IMetadata Meta
	    {
	        get { return SystemsMetadata.Meta(); }
	    }
		
		/// <summary>
		/// Shares its lazily built instance with the Query property, so filters set through Query
		/// apply here too.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SystemsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new Systems(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new Systems();
		}
		
		#region Query Logic
		[BrowsableAttribute( false )]
		public SystemsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SystemsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}

		#region GetList

		/// <summary>
		/// Replaces the shared query with the one passed in; later reads of Query return it until
		/// QueryReset.
		/// </summary>
		public bool Load(SystemsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion

		#endregion
		#region Public Methods
		
		/// <summary> 
		/// Creates a new <see cref="Systems"/> object and adds it to the SystemsCollection collection.
		/// </summary>
		/// <returns>Returns the newly created <see cref="Systems"/> object.</returns>
		public Systems AddNew()
		{
			Systems entity = this.AddNewEntity() as Systems;
			
			return entity;
		}
		
		/// <summary> 
		/// Finds the <see cref="Systems"/> object with the <i>Primary Key</i> passed to
		/// this method.
		/// </summary>
		/// <param name="sysNameGUID">The PK of the record to load.</param>
		/// <returns>Returns the <see cref="Systems"/> object if found, otherwise null.</returns>
		public Systems FindByPrimaryKey(System.Guid sysNameGUID)
		{
			return this.FindByPrimaryKey((object)sysNameGUID) as Systems;
		}

		#endregion
		
		#region IEnumerable<Systems> Members

		/// <summary>
		/// Wraps the non-generic enumerator; an item that is not a Systems is yielded as null by
		/// the as cast.
		/// </summary>
		IEnumerator<Systems> IEnumerable<Systems>.GetEnumerator()
		{
			IEnumerable enumerable = this;
			IEnumerator iterator = enumerable.GetEnumerator();

			while (iterator.MoveNext())
			{
				yield return iterator.Current as Systems;
			}
		}
		#endregion
		

		/// <summary>
		/// Each finder clears the shared query, filters on one column and loads the result into
		/// this collection itself. It returns this when Load reports a result and null otherwise,
		/// so callers must check for null.
		/// </summary>
		public SystemsCollection FindByLocation(string location)
        {
            QueryReset();
            Query.Where(Query.Location == location);
            if (Query.Load()) return this;
             else return null;            
		}
		
		public SystemsCollection FindBySysName(string SysName)
        {
            QueryReset();
            Query.Where(Query.Sysname == SysName);
            if (Query.Load()) return this;
            else return null;            
        }

		public SystemsCollection FindBySysNameGUID(System.Guid? sysNameGUID)
        {
            QueryReset();
            Query.Where(Query.SysNameGUID == sysNameGUID);
            if (Query.Load()) return this;
            else return null;            
        }

        public bool LoadDuplicateSysNames()
        {
            // The raw SQL groups by SysName, so each loaded row holds only SysName and an unnamed
            // count column, not full Systems records. The method returns whatever the base Load
            // reports.
            return base.Load(esQueryType.Text, "select SysName, count(SysName)  from Systems group by SysName having count(SysName) > 1");
      
        }
	}
}
