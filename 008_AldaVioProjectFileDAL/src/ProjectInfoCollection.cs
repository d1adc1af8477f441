/*
 * Wraps the generated project-info collection with typed access, lazy query creation and a
 * tombstone-based two-way sync. Sync loads both collections into dictionaries keyed by GUID. It
 * applies each side's tombstones as deletes, then compares ModifiedOn per key to pick adds and
 * replacements, and records rows changed after their deletion as conflicts. It then saves both
 * sides with IsSyncSave set. Save writes the tombstone collection before the rows and stamps
 * ModifiedOn and CreatedOn only outside a sync save. LoadAll and RejectChanges discard pending
 * tombstone changes along with the rows.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ProjectInfoCollection")]
	public class ProjectInfoCollection : esProjectInfoCollection			
    , IEnumerable<ProjectInfo>
	{
		/// <summary>
		/// Shared by Query, GetDynamicQuery and Load. It is created lazily and dropped by
		/// QueryReset, so the next access builds and binds a fresh one.
		/// </summary>
		private ProjectInfoQuery query;

		public ProjectInfoCollection()
		{
  		}
		
		/// <summary>
		/// Copies the entity references into a new list and leaves the collection itself unchanged.
		/// </summary>
		public static implicit operator List<ProjectInfo>(ProjectInfoCollection coll)
		{
			List<ProjectInfo> list = new List<ProjectInfo>();
			
			foreach (ProjectInfo emp in coll)	
				list.Add(emp);
				
			return list;
		}
		
		protected override IMetadata Meta
		{
			get { return ProjectInfoMetadata.Meta(); }
		}	

		/// <summary>
		/// Uses the same lazy creation as Query, so the framework and callers share one query
		/// object bound through InitQuery.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ProjectInfoQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new ProjectInfo(row);
		}

		protected override esEntity CreateEntity()
		{
			return new ProjectInfo();
		}




		[BrowsableAttribute(false)]
		public ProjectInfoQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectInfoQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// After this, the next Query or GetDynamicQuery call builds and binds a new query. Sync
		/// calls it at the end on both collections.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}


		/// <summary>
		/// Replaces the stored query with the caller's and binds it to this collection. It then
		/// loads through the Query getter, which now returns that same object.
		/// </summary>
		public bool Load(ProjectInfoQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		public ProjectInfo AddNew()
		{
			ProjectInfo entity = (ProjectInfo)this.AddNewEntity();
			
			return entity;
		}
	
		/// <summary>
		/// Typed wrapper over the base lookup by the GUID key.
		/// </summary>
		public ProjectInfo FindByPrimaryKey(System.Guid proejctInfoGUID)
		{
			return (ProjectInfo)base.FindByPrimaryKey(proejctInfoGUID);
		}


		/// <summary>
		/// The cast to the non-generic IEnumerable picks the base enumerator instead of this
		/// method. Each item is cast to ProjectInfo, which throws InvalidCastException for any
		/// other type.
		/// </summary>
		IEnumerator<ProjectInfo> IEnumerable<ProjectInfo>.GetEnumerator()
		{
			foreach (ProjectInfo obj in (IEnumerable)this)
			{
				yield return obj;
			}
		}
		
		
		#region Sync Code
		
		/// <summary>
		/// Occurs as the sync progresses.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;
		
        /// <summary>
        /// Created on first use with this collection's connection at that moment. Later connection
        /// changes are not copied to it.
        /// </summary>
        private ProjectInfoTombstonesCollection tombstonesCollection;
        
        public ProjectInfoTombstonesCollection GetTombstonesCollection()
        {
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new ProjectInfoTombstonesCollection();
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }

            return this.tombstonesCollection;
        }
        

 		/// <summary>
 		/// While true, Save keeps the ModifiedOn and CreatedOn values copied from the other side,
 		/// so the timestamp comparison in Sync sees the source values. Sync sets it on both
 		/// collections only around their saves.
 		/// </summary>
 		private bool isSyncSave = false;

		public bool IsSyncSave {
			get { return this.isSyncSave; }
			set { this.isSyncSave = value; }
		}

		/// <summary>
		/// Syncs with another ProjectInfo Collection updates and deletes, and optionally inserts.
		/// </summary>
		/// <exception cref="NullReferenceException">Thrown if <strong>IncomingCollection</strong> is null.</exception>
		/// <param name="IncomingCollection">The ProjectInfo Connection to sync with.</param>
		/// <param name="syncDirection">The direction of the sync.</param>
		/// <param name="conflictDirective">How should sync conflicts be handled.</param>
		/// <param name="conflictHereCollection">
		///     The ProjectInfo Collection that will receive all conflicts from this collection.
		/// </param>
		/// <param name="conflictThereCollection">
		///     The ProjectInfo Connection that will receive all conflicts from the IncomingCollection.
		/// </param>
		/// <returns>The statistics from this sync operation.</returns>
		public SyncStats Sync(ProjectInfoCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective,
		                      ProjectInfoCollection conflictHereCollection, ProjectInfoCollection conflictThereCollection)
		{
		    Stopwatch sw1 = new Stopwatch();
		    sw1.Start();
		    
		    // Every early exit below returns this as-is, with only CollectionName set.
		    SyncStats ss = new SyncStats();
		    ss.CollectionName = this.es.Destination;
		    
			if (IncomingCollection == null)
				throw new NullReferenceException("IncomingCollection cannot be null");

			// Determine if the incoming collection has data to sync
			if (syncDirection == SyncDirection.Import)
				if (!IncomingCollection.LoadAll())
					return ss;

			// Under the copy-to-conflict directive both conflict collections are required. If
			// either is null, the sync stops before anything is changed.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return ss;

			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return ss;

			if (this.SyncProgress != null)
				this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

			// Create these once to be more efficient
			List<ProjectInfo> ThisDeleteList = new List<ProjectInfo>();
			List<ProjectInfo> ThatDeleteList = new List<ProjectInfo>();

			List<ProjectInfo> AddToThisList = new List<ProjectInfo>();
			List<ProjectInfo> AddToThatList = new List<ProjectInfo>();

			List<ProjectInfo> ReplaceinThisList = new List<ProjectInfo>();
			List<ProjectInfo> ReplaceInThatList = new List<ProjectInfo>();

			List<ProjectInfo> ConflictsThisList = new List<ProjectInfo>();
			List<ProjectInfo> ConflictsThatList = new List<ProjectInfo>();

      		// GetDictionary calls LoadAll on each collection first, which also rejects pending
      		// tombstone changes. A repeated or missing key makes it throw.
      		Dictionary<System.Guid, ProjectInfo> ThisDictionary = this.GetDictionary();
      		Dictionary<System.Guid, ProjectInfo> ThatDictionary = IncomingCollection.GetDictionary();

			ProjectInfoTombstonesCollection ThisTomb = this.GetTombstonesCollection();
			ProjectInfoTombstonesCollection ThatTomb = IncomingCollection.GetTombstonesCollection();
			
            // Clears any query left on the tombstone collections before both are reloaded.
            ThisTomb.QueryReset();
            ThatTomb.QueryReset();

			ThisTomb.LoadAll();
			ThatTomb.LoadAll();
			
			// Each tombstone removes its key from both dictionaries and queues the matching row
			// for deletion on whichever side still holds it. A row whose ModifiedOn is later than
			// the tombstone's DeletedDate is also recorded as a conflict, but it is still deleted.
			// Removing the key keeps later tombstones and the compare passes from seeing that row
			// again.
			foreach (ProjectInfoTombstones pi in ThisTomb)
			{
				ProjectInfoTombstones ass = pi;

				// Tombstones without a deleted key are skipped.
				if (ass.DeletedPK.HasValue == false)
					continue;

				if (ThisDictionary.ContainsKey(ass.DeletedPK.Value))
				{
  					if (ThisDictionary[ass.DeletedPK.Value].ModifiedOn > ass.DeletedDate)
					{
						ConflictsThisList.Add(ThisDictionary[ass.DeletedPK.Value]);
					}

					ThisDeleteList.Add(ThisDictionary[ass.DeletedPK.Value]);
					ThisDictionary.Remove(ass.DeletedPK.Value);
				}

				if (ThatDictionary.ContainsKey(ass.DeletedPK.Value))
				{
 					if (ThatDictionary[ass.DeletedPK.Value].ModifiedOn > ass.DeletedDate)
					{ 
						ConflictsThatList.Add(ThatDictionary[ass.DeletedPK.Value]);
					}
					
					ThatDeleteList.Add(ThatDictionary[ass.DeletedPK.Value]);
					ThatDictionary.Remove(ass.DeletedPK.Value);
				}			
			}

			// Gives the incoming side's tombstones the same handling. Keys already removed by the
			// first loop are not found again, so no row is queued twice.
			foreach (ProjectInfoTombstones del in ThatTomb)
			{
				ProjectInfoTombstones ass = del;

				if (ass.DeletedPK.HasValue == false)
					continue;

				if (ThisDictionary.ContainsKey(ass.DeletedPK.Value))
				{
  					if (ThisDictionary[ass.DeletedPK.Value].ModifiedOn > ass.DeletedDate)
					{ 
						ConflictsThisList.Add(ThisDictionary[ass.DeletedPK.Value]);
					}
					
					ThisDeleteList.Add(ThisDictionary[ass.DeletedPK.Value]);
					ThisDictionary.Remove(ass.DeletedPK.Value);
				}

				if (ThatDictionary.ContainsKey(ass.DeletedPK.Value))
				{
  					if (ThatDictionary[ass.DeletedPK.Value].ModifiedOn > ass.DeletedDate)
					{ 
						ConflictsThatList.Add(ThatDictionary[ass.DeletedPK.Value]);
					}
					
					ThatDeleteList.Add(ThatDictionary[ass.DeletedPK.Value]);
					ThatDictionary.Remove(ass.DeletedPK.Value);
				}			
			}					       

           // Find The AddsThat & ReplacesThat
			foreach (KeyValuePair<System.Guid, ProjectInfo> kvp in ThisDictionary)
			{
			    
			    
				// Keys that exist only on this side get copied to the incoming side.
				if (!ThatDictionary.ContainsKey(kvp.Key))
				{
					AddToThatList.Add(kvp.Value);
				}
				
				if (ThatDictionary.ContainsKey(kvp.Key))
				{
					  
				  // A nullable comparison is false if either ModifiedOn is null, so .Value is only
				  // read when both have a value. The newer row must lead by more than one second.
				  // For example, 10:00:02.5 against 10:00:01 is 1.5 seconds and replaces the
				  // incoming row, while a 0.8 second lead leaves it alone.
				  if(kvp.Value.ModifiedOn > ThatDictionary[kvp.Key].ModifiedOn)
  					  if( (kvp.Value.ModifiedOn.Value - ThatDictionary[kvp.Key].ModifiedOn.Value).TotalSeconds > 1 ) 
						   ReplaceInThatList.Add(ThisDictionary[kvp.Key]);
				}
			}

          // Find The AddsThis & ReplacesThis
			foreach (KeyValuePair<System.Guid, ProjectInfo> kvp in ThatDictionary)
			{
				// Mirror pass: keys only on the incoming side are added here. An incoming row more
				// than one second newer replaces this side's copy. A shared key can reach at most
				// one replace list, since only the strictly newer side qualifies.
				if (!ThisDictionary.ContainsKey(kvp.Key))
				{
					AddToThisList.Add(kvp.Value);
				}
				
				if (ThisDictionary.ContainsKey(kvp.Key))
				{
                  if(kvp.Value.ModifiedOn > ThisDictionary[kvp.Key].ModifiedOn)
  					 if( (kvp.Value.ModifiedOn.Value - ThisDictionary[kvp.Key].ModifiedOn.Value).TotalSeconds > 1 )  
						ReplaceinThisList.Add(ThatDictionary[kvp.Key]);
				}
			}

			// The counts are recorded for every direction, including lists the chosen direction
			// never applies.
			ss.CollectionName = this.es.Destination;
			ss.RecordsAddedHere = AddToThisList.Count;
			ss.RecordsAddedThere = AddToThatList.Count;
			ss.RecordsConflictingHere = ConflictsThisList.Count;
			ss.RecordsConflictingThere = ConflictsThatList.Count;
			ss.RecordsDeletedHere = ThisDeleteList.Count;
			ss.RecordsDeletedThere = ThatDeleteList.Count;
			ss.RecordsUpdatedHere = ReplaceinThisList.Count;
			ss.RecordsUpdatedThere = ReplaceInThatList.Count;
			ss.SyncDirection = syncDirection;

      		System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count.ToString() );
			System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count.ToString() );
			System.Console.WriteLine("AddToThisList = " + AddToThisList.Count.ToString() );
			System.Console.WriteLine("AddToThatList = " + AddToThatList.Count.ToString() );
			System.Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count.ToString() );
			System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count.ToString() );
			System.Console.WriteLine("ConflictsThis = " + ConflictsThisList.Count.ToString() );
			System.Console.WriteLine("ConflictsThat = " + ConflictsThatList.Count.ToString() );
			
			System.Console.WriteLine("Elapsed Time to scan for changes = " +  sw1.Elapsed.ToString() );

			int x = 0;
			// Import applies changes to this collection, Export to the incoming one, and
			// Bidirectional to both. Deletes are only marked here and reach the database in the
			// saves at the end.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
   				foreach (ProjectInfo project in ThisDeleteList)
				{
					ProjectInfo thisCategory = project;
  					thisCategory.MarkAsDeleted();
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (ProjectInfo category in ThatDeleteList)
				{
					ProjectInfo thisCategory = category;
					thisCategory.MarkAsDeleted();
				}
			}
			
			x = 0;
			// Each new entity receives every column, primary key included, so both sides end up
			// with the same GUID for the row.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (ProjectInfo category in AddToThisList)
				{
					ProjectInfo thisCategory = category;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, x++, "Adding Items in This"));

					// AddNew ThisCategory too this Collection
					ProjectInfo newCategory = this.AddNew();

					// Do a Full Copy
					foreach (esColumnMetadata col in thisCategory.es.Meta.Columns)
						newCategory.SetColumn(col.PropertyName, thisCategory.GetColumn(col.PropertyName));
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				x = 0;
				foreach (ProjectInfo category in AddToThatList)
				{

					ProjectInfo thisCategory = category;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, x++, "Adding Items in That"));

					// AddNew ThisCategory too IncomingCollection
					ProjectInfo newCategory = IncomingCollection.AddNew();

					// Do a Full Copy
					foreach (esColumnMetadata col in thisCategory.es.Meta.Columns)
						newCategory.SetColumn(col.PropertyName, thisCategory.GetColumn(col.PropertyName));
				}
			}
			// The target row is found by key and every column except the key is overwritten, which
			// also carries the newer ModifiedOn across.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				x = 0;
				foreach (ProjectInfo project in ReplaceinThisList)
				{
					ProjectInfo thisCategory = project;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, x++, "Replacing Items in This"));

					// Find This Category int the this Collection so we can replace it
					ProjectInfo newCategory = this.FindByPrimaryKey(thisCategory.ProejctInfoGUID.Value);

					// Do Full Copy of Everything but the Primary Keys
					foreach (esColumnMetadata col in thisCategory.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
							newCategory.SetColumn(col.PropertyName, thisCategory.GetColumn(col.PropertyName));
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				x = 0;
				foreach (ProjectInfo project in ReplaceInThatList)
				{
					ProjectInfo thisCategory = project;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, x++, "Replacing Items in That"));

					// Find This Category int the IncomingCollection so we can replace it
					ProjectInfo newCategory = IncomingCollection.FindByPrimaryKey(thisCategory.ProejctInfoGUID.Value);

					// Do Full Copy of Everything but the Primary Keys
					foreach (esColumnMetadata col in thisCategory.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
							newCategory.SetColumn(col.PropertyName, thisCategory.GetColumn(col.PropertyName));
					}
				}
			}
			x = 0;

			// Conflict rows are copied whenever a conflict collection is supplied, whatever the
			// directive or direction. Rows already marked deleted above only expose their original
			// values, so those are copied instead.
			if (conflictHereCollection != null)
			{
				foreach (ProjectInfo project in ConflictsThisList)
				{
					ProjectInfo thisCategory = project;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(ConflictsThisList.Count, x++, "Updating Conflicts Tables"));

					// AddNew ThisCategory too the conflicts Collection
					ProjectInfo newCategory = conflictHereCollection.AddNew();

					// Do a Full Copy
					foreach (esColumnMetadata col in thisCategory.es.Meta.Columns)
						newCategory.SetColumn(col.PropertyName, thisCategory.es.IsDeleted ? thisCategory.GetOriginalColumnValue(col.PropertyName) : thisCategory.GetColumn(col.PropertyName));


				}
				conflictHereCollection.Save();
			}

			x = 0;

			if (conflictThereCollection != null)
			{
				foreach (ProjectInfo project in ConflictsThatList)
				{
					ProjectInfo thisCategory = project;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(ConflictsThatList.Count, x++, "Updating Conflicts Tables"));

					// AddNew ThisCategory too the conflicts Collection
					ProjectInfo newCategory = conflictThereCollection.AddNew();

					// Do a Full Copy
					foreach (esColumnMetadata col in thisCategory.es.Meta.Columns)
						newCategory.SetColumn(col.PropertyName, thisCategory.es.IsDeleted ? thisCategory.GetOriginalColumnValue(col.PropertyName) : thisCategory.GetColumn(col.PropertyName));
				}
				conflictThereCollection.Save();
			}
	
			// With the flag set, Save keeps the copied timestamps. Each collection is saved only
			// if dirty, and each Save writes its tombstones first.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			
			if (this.IsDirty)
			   this.Save();
			   
		   	if (IncomingCollection.IsDirty)
			   IncomingCollection.Save();
			   
			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			
		     
			
			sw1.Stop();
			System.Console.WriteLine("Elapsed Time = " +  sw1.Elapsed.ToString() );
			

			
			// The 10 and 0 passed here are fixed values, not record counts.
			if (this.SyncProgress != null)
		    		this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

			// Force a new query to db
			this.QueryReset();
			IncomingCollection.QueryReset();

			// Uses this side's count when it has rows, otherwise the incoming side's.
			ss.FinalRecordCount = (this.Count > 0) ? this.Count : IncomingCollection.Count;
			ss.ElapsedTime = sw1.Elapsed;
			
			return ss;
		}

        /// <summary>
        /// Tombstones are saved first, and any failure there is passed on, so that the records are
        /// not saved without them. Outside a sync save, the timestamps are set to local time before saving.
        /// </summary>
        public override void Save()
        {
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            { throw; }

			// Outside a sync save, changed rows get ModifiedOn set to local time and added rows
			// also get CreatedOn.
			if (!this.isSyncSave)
			{
				foreach (ProjectInfo dc in this)
				{
					if (dc.es.IsModified)
						dc.ModifiedOn = DateTime.Now;
				   
					if (dc.es.IsDirty)
						dc.ModifiedOn = DateTime.Now;
				   
					if (dc.es.IsAdded)
					{
						dc.CreatedOn = DateTime.Now;
					} 
				}
			}
			 
			 
			base.Save();
        }

        /// <summary>
        /// Pending tombstone changes are discarded before the rows reload.
        /// </summary>
        public override bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Tombstone changes are rolled back together with the rows, so neither is kept without
            // the other.
            this.GetTombstonesCollection().RejectChanges();
	        base.RejectChanges();
        }

		/// <summary>
		/// Use this to convert the collection <see cref="ProjectInfo"/> to a dictionary where the key value is <see cref="ProjectInfo ProejctInfoGUID"/>
		/// </summary>
		public Dictionary<System.Guid, ProjectInfo> GetDictionary()
		{
			// Reloads first through LoadAll, which also rejects pending tombstone changes.
			this.LoadAll();

			Dictionary<System.Guid, ProjectInfo> dict = new Dictionary<System.Guid, ProjectInfo>();

			foreach (ProjectInfo proj in this)
			{
				// Dictionary.Add throws ArgumentException on a repeated key, and .Value throws
				// InvalidOperationException for a row with no key.
				dict.Add(proj.ProejctInfoGUID.Value, proj);
			}

			return dict;
		}

		#endregion Sync Code
	}
}
