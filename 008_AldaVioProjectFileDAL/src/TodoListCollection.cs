namespace AldaVio.ProjectFile.DAL
{

	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Xml.Serialization;

	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;

	/// <summary>
	/// Represents a strongly typed collection of TodoList objects.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TodoListCollection")]
	public class TodoListCollection : esTodoListCollection, IEnumerable<TodoList>
	{
		/// <summary>
		/// Created on first use by GetTombstonesCollection; Save, LoadAll and RejectChanges all
		/// reach it through that method, so they act on the same instance.
		/// </summary>
		private TodoListTombstonesCollection tombstonesCollection;
		/// <summary>
		/// Raised at the start of the scan, once for each add, replace and conflict row, and once
		/// at the end, each time with a total, a running index and a message; every raise is
		/// skipped when no handler is attached.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;		
		public TodoListTombstonesCollection GetTombstonesCollection ()
		{
			// The connection is copied from this collection only when the tombstone collection is
			// first built, so this collection's connection must be set before the first call.
			if (this.tombstonesCollection == null)
			{
				this.tombstonesCollection = new TodoListTombstonesCollection();
				this.tombstonesCollection.es.Connection = base.es.Connection;
			}
			
			return this.tombstonesCollection;
		}


		/// <summary>
		/// Sync sets this to true on both collections just around their Save calls and back to
		/// false afterwards.
		/// </summary>
		private bool isSyncSave = false;

		private TodoListQuery query;

		/// <summary>
		/// Used internally by sync code
		/// Marks whether or not this collection was loaded for sync
		/// This is used to bypass ModifiedOn setting for TodoList that need to be updated via
		/// the Sync Operation in Save()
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

		/// <summary>
		/// The returned counts come from the scan lists before the direction filter is applied, so
		/// an Export still reports RecordsAddedHere even though nothing is added here. Both sides
		/// are reloaded through GetDictionary before they are compared.
		/// </summary>
		public SyncStats Sync(TodoListCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective,	TodoListCollection conflictHereCollection, TodoListCollection conflictThereCollection)
		{
			Stopwatch sw = new Stopwatch ();
			sw.Start ();

			SyncStats stats = new SyncStats ();
			stats.CollectionName = es.Destination;

			// A null incoming collection is rejected before any loading or event.
			if (IncomingCollection == null)
			{
				throw new NullReferenceException ("IncomingCollection cannot be null");
			}

			// An import from an empty incoming side returns zero stats at once.
			if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
			{
				return stats;
			}

			// With the CopyToCoflictdb directive both conflict collections are required; if either
			// is missing the method returns empty stats without changing any rows.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
			{
				return stats;
			}

			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
			{
				return stats;
			}

			if (this.SyncProgress != null)
			{
				DALProgressEventArgs scanInProgress = new DALProgressEventArgs (this.Count, 0, "Beginning Sync Scan");
				this.SyncProgress (this, scanInProgress);
			}


			// The delete, replace and conflict lists hold rows of the side named by This or That.
			// The two Add lists hold the source rows that are to be copied to the other side.
			List<TodoList> ThisDeleteList = new List<TodoList>();
			List<TodoList> ThatDeleteList = new List<TodoList>();
			List<TodoList> AddToThisList = new List<TodoList>();
			List<TodoList> AddToThatList = new List<TodoList>();
			List<TodoList> ReplaceinThisList = new List<TodoList>();
			List<TodoList> ReplaceInThatList = new List<TodoList>();
			List<TodoList> ConflictsThis = new List<TodoList>();
			List<TodoList> ConflictsThat = new List<TodoList>();

			// Keys are removed from these dictionaries as tombstones match, so the add and replace
			// passes below never touch a deleted key.
			Dictionary<Guid, TodoList> dictionary = this.GetDictionary ();
			Dictionary<Guid, TodoList> destinationDictionary	= IncomingCollection.GetDictionary ();

			TodoListTombstonesCollection tombstonesHere = this.GetTombstonesCollection();
			TodoListTombstonesCollection tombstonesThere = IncomingCollection.GetTombstonesCollection();

			tombstonesHere.QueryReset();
			tombstonesThere.QueryReset();

			// Both tombstone tables are read in full; a tombstone from either side deletes the key
			// on both sides.
			tombstonesHere.LoadAll();
			tombstonesThere.LoadAll();


			// A row edited after its deletion date is still deleted, and it is also listed as a
			// conflict so it can be copied out. Example: DeletedDate 09:00 and ModifiedOn 09:05
			// put the row in both ThisDeleteList and ConflictsThis. Tombstones without DeletedPK
			// are ignored.
			foreach (TodoListTombstones tombstone in tombstonesHere)
			{
				if (tombstone.DeletedPK.HasValue == false) { continue; }

				if (dictionary.ContainsKey (tombstone.DeletedPK.Value))
				{
					if (dictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
					{
						ConflictsThis.Add (dictionary[tombstone.DeletedPK.Value]);
					}

					ThisDeleteList.Add (dictionary[tombstone.DeletedPK.Value]);
					dictionary.Remove (tombstone.DeletedPK.Value);
				}

				if (destinationDictionary.ContainsKey (tombstone.DeletedPK.Value))
				{
					if (destinationDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
					{
						ConflictsThat.Add (destinationDictionary[tombstone.DeletedPK.Value]);
					}						
					
					ThatDeleteList.Add (destinationDictionary[tombstone.DeletedPK.Value]);						
					destinationDictionary.Remove (tombstone.DeletedPK.Value);						
				}
			}


			// Same rules for the incoming side's tombstones. A key already removed by the first
			// loop is not found again, so a key tombstoned on both sides is queued only once per
			// side.
			foreach (TodoListTombstones tombstone in tombstonesThere)
			{
				if (tombstone.DeletedPK.HasValue == false) { continue; }

				if (dictionary.ContainsKey (tombstone.DeletedPK.Value))
				{
					if (dictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
					{
						ConflictsThis.Add (dictionary[tombstone.DeletedPK.Value]);
					}

					ThisDeleteList.Add (dictionary[tombstone.DeletedPK.Value]);
					dictionary.Remove (tombstone.DeletedPK.Value);
				}

				if (destinationDictionary.ContainsKey (tombstone.DeletedPK.Value))
				{
					if (destinationDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
					{
						ConflictsThat.Add (destinationDictionary[tombstone.DeletedPK.Value]);
					}						
					
					ThatDeleteList.Add (destinationDictionary[tombstone.DeletedPK.Value]);						
					destinationDictionary.Remove (tombstone.DeletedPK.Value);						
				}
			}



			// A key found only here is copied there. A key on both sides is replaced there only
			// when this copy is newer by more than one second: 10:00:02.5 against 10:00:01 gives
			// 1.5 s and a replace, while 10:00:01.8 against 10:00:01 gives 0.8 s and nothing
			// happens. If either ModifiedOn is null the comparison is false and the row is left
			// alone.
			foreach (KeyValuePair<Guid, TodoList> tombstone in dictionary)
			{
				if (destinationDictionary.ContainsKey (tombstone.Key) == false)
				{
					AddToThatList.Add (tombstone.Value);
				}
						
				// Comparing time span seconds
				if (destinationDictionary.ContainsKey (tombstone.Key))
				{
					if (tombstone.Value.ModifiedOn > destinationDictionary[tombstone.Key].ModifiedOn)
					{
						TimeSpan t = tombstone.Value.ModifiedOn.Value -
							destinationDictionary[tombstone.Key].ModifiedOn.Value;
								
						if ( t.TotalSeconds > 1.0)
							ReplaceInThatList.Add (dictionary[tombstone.Key]);
					}
				}
			}
						
			// Mirror of the pass above for keys in IncomingCollection: new keys are copied here,
			// and rows that are newer there by more than one second replace the copies here.
			foreach (KeyValuePair<Guid, TodoList> destinationKeyPair in destinationDictionary)
			{
				if (dictionary.ContainsKey (destinationKeyPair.Key) == false)
				{
					AddToThisList.Add (destinationKeyPair.Value);
				}

				// Compare TimeSpan seconds
				if (dictionary.ContainsKey (destinationKeyPair.Key))
				{
					if (destinationKeyPair.Value.ModifiedOn > dictionary[destinationKeyPair.Key].ModifiedOn)
					{
						TimeSpan t = destinationKeyPair.Value.ModifiedOn.Value -
							dictionary[destinationKeyPair.Key].ModifiedOn.Value;
						
						if ( t.TotalSeconds > 1.0)
							ReplaceinThisList.Add (destinationDictionary[destinationKeyPair.Key]);
					}
				}
			}

			stats.CollectionName		= es.Destination;
			stats.RecordsAddedHere		= AddToThisList.Count;
			stats.RecordsAddedThere		= AddToThatList.Count;
			stats.RecordsConflictingHere	= ConflictsThis.Count;
			stats.RecordsConflictingThere	= ConflictsThat.Count;
			stats.RecordsDeletedHere	= ThisDeleteList.Count;
			stats.RecordsDeletedThere	= ThatDeleteList.Count;
			stats.RecordsUpdatedHere	= ReplaceinThisList.Count;
			stats.RecordsUpdatedThere	= ReplaceInThatList.Count;
			stats.SyncDirection		= syncDirection;

			Console.WriteLine ("ThisDeleteList = " + ThisDeleteList.Count);
			Console.WriteLine ("ThatDeleteList = " + ThatDeleteList.Count);
			Console.WriteLine ("AddToThisList = " + AddToThisList.Count);
			Console.WriteLine ("AddToThatList = " + AddToThatList.Count);
			Console.WriteLine ("ReplaceinThisList = " + ReplaceinThisList.Count);
			Console.WriteLine ("ReplaceInThatList = " + ReplaceInThatList.Count);
			Console.WriteLine ("ConflictsThis = " + ConflictsThis.Count);
			Console.WriteLine ("ConflictsThat = " + ConflictsThat.Count);
			Console.WriteLine ("Elapsed Time to scan for changes = " + sw.Elapsed.ToString ());

			int counter = 0;
		
			// Deletions are only marked here; the rows leave the store when the Save calls near
			// the end run.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (TodoList delete in ThisDeleteList)
				{
					TodoList e = delete;
					e.MarkAsDeleted ();
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (TodoList delete in ThatDeleteList)
				{
					TodoList e = delete;
					e.MarkAsDeleted ();
				}
			}				


			counter = 0;

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (TodoList add in AddToThisList)
				{
					TodoList e = add;

					if (this.SyncProgress != null)
					{
						DALProgressEventArgs addInThisProgress = new DALProgressEventArgs (AddToThisList.Count, counter++, "Adding Items in This");
						this.SyncProgress (this, addInThisProgress);
					}
	
					TodoList n = this.AddNew ();
					foreach (esColumnMetadata col in e.es.Meta.Columns)
					{
						n.SetColumn (col.PropertyName, e.GetColumn (col.PropertyName));
					}					
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{				
			        counter = 0;
	
				foreach (TodoList add in AddToThatList)
				{
					TodoList e = add;

					if (this.SyncProgress != null)
					{
						DALProgressEventArgs addInThatProgress = new DALProgressEventArgs (AddToThatList.Count, counter++, "Adding Items in That");
						this.SyncProgress (this, addInThatProgress);
					}					
	
					TodoList n = IncomingCollection.AddNew ();
					foreach (esColumnMetadata col in e.es.Meta.Columns)
					{
						n.SetColumn (col.PropertyName, e.GetColumn (col.PropertyName));
					}					
				}
			}			

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
        		        counter = 0;				
			
				foreach (TodoList replace in ReplaceinThisList)
				{
					TodoList e = replace;
					
					if (this.SyncProgress != null)
					{
						DALProgressEventArgs replaceThisProgress = new DALProgressEventArgs (ReplaceinThisList.Count, counter++, "Replacing Items in This");
						this.SyncProgress (this, replaceThisProgress);
					}					
									
					// The replace pass found this key in this collection's dictionary, so the row
					// is expected here. Key columns are skipped, so only data columns change.
					TodoList n = this.FindByPrimaryKey (e.TodoGUID.Value);
					foreach (esColumnMetadata col in e.es.Meta.Columns)
					{
						if (col.IsInPrimaryKey == false)
							n.SetColumn (col.PropertyName, e.GetColumn (col.PropertyName));
					}					
				}				
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{				
		                counter = 0;

				foreach (TodoList replace in ReplaceInThatList)
				{
					TodoList e = replace;
					
					if (this.SyncProgress != null)
					{
						DALProgressEventArgs replaceThatProgress = new DALProgressEventArgs (ReplaceInThatList.Count, counter++, "Replacing Items in That");
						this.SyncProgress (this, replaceThatProgress);
					}					
									
					TodoList n = IncomingCollection.FindByPrimaryKey (e.TodoGUID.Value);
					foreach (esColumnMetadata col in e.es.Meta.Columns)
					{
						if (col.IsInPrimaryKey == false)
							n.SetColumn (col.PropertyName, e.GetColumn (col.PropertyName));
					}					
				}			
			}

			counter = 0;

			// Conflict rows are written whatever the syncDirection, and each conflict collection
			// is saved before the main collections.
			if (conflictHereCollection != null)
			{
				foreach (TodoList conflict in ConflictsThis)
				{
					TodoList e = conflict;

					if (this.SyncProgress != null)
					{
						DALProgressEventArgs conflictProgress = new DALProgressEventArgs (ConflictsThis.Count, counter++, "Updating Conflicts Tables");
						this.SyncProgress (this, conflictProgress);
					}
	
					TodoList n = conflictHereCollection.AddNew ();
					foreach (esColumnMetadata col in e.es.Meta.Columns)
					{
						// Rows already marked deleted above are read through their original
						// values, because the current values of a deleted row are not available.
						n.SetColumn (col.PropertyName, e.es.IsDeleted ? e.GetOriginalColumnValue (col.PropertyName) : e.GetColumn (col.PropertyName));
					}	
				}

				conflictHereCollection.Save ();
			}

			counter = 0;

			if (conflictThereCollection != null)
			{
				foreach (TodoList conflict in ConflictsThat)
				{
					TodoList e = conflict;

					if (this.SyncProgress != null)
					{
						DALProgressEventArgs conflictProgress = new DALProgressEventArgs (ConflictsThat.Count, counter++, "Updating Conflicts Tables");
						this.SyncProgress (this, conflictProgress);
					}
	
					TodoList n = conflictThereCollection.AddNew ();
					foreach (esColumnMetadata col in e.es.Meta.Columns)
					{
						n.SetColumn (col.PropertyName, e.es.IsDeleted ? e.GetOriginalColumnValue (col.PropertyName) : e.GetColumn (col.PropertyName));
					}	
				}

				conflictThereCollection.Save ();
			}

			// Suppressing the stamping in Save keeps the copied ModifiedOn values equal on both
			// sides. If Save restamped them, the receiving side would look newer and the row would
			// be sent back on the next sync.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			if (this.IsDirty)
				this.Save ();

			if (IncomingCollection.IsDirty)
				IncomingCollection.Save ();

			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			
			sw.Stop ();

			Console.WriteLine ("Elapsed Time = " + sw.Elapsed.ToString ());

			if (this.SyncProgress != null)
			{
				DALProgressEventArgs delKeysComplete = new DALProgressEventArgs (10, 0, "Done");
				this.SyncProgress (this, delKeysComplete);					
			}
			
			// Both queries are dropped so that later loads start from a fresh query.
			this.QueryReset ();
			IncomingCollection.QueryReset ();

			// Reports this side's count unless it is zero, in which case the incoming side's count
			// is used.
			stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = sw.Elapsed;

			return stats;
		}

		/// <summary>
		/// Saves pending deletion records first and passes on any error from that step. Outside sync,
		/// it stamps ModifiedOn on changed rows and both CreatedOn and ModifiedOn on added rows,
		/// using local time.
		/// </summary>
		public override void Save ()
		{
			try
			{
				// Tombstones are written first; an exception there stops the save before any row
				// is touched.
				this.GetTombstonesCollection ().Save ();
			}
			catch (Exception)
			{
				throw;
			}

			if (this.isSyncSave == false)
			{
				//	Track ModifiedOn and CreatedOn during normal operations
				foreach (TodoList item in this)
				{
					// Each DateTime.Now is read separately, so on an added row CreatedOn and
					// ModifiedOn can differ by a few ticks.
					if (item.es.IsModified)
						item.ModifiedOn = DateTime.Now;

					if (item.es.IsDirty)
						item.ModifiedOn = DateTime.Now;

					if (item.es.IsAdded)
					{
						item.CreatedOn = DateTime.Now;
					}
				}
			}

			base.Save ();
		}

		public override bool LoadAll ()
		{
			// Pending tombstone changes are discarded before reloading, so deletion records queued
			// against the old rows are not saved later.
			this.GetTombstonesCollection ().RejectChanges ();
			return base.LoadAll ();
		}

		public override void RejectChanges ()
		{
			// Tombstones are rejected together with the rows, so a rolled-back delete leaves no
			// deletion record behind.
			this.GetTombstonesCollection ().RejectChanges ();
			base.RejectChanges ();
		}

		public Dictionary<Guid, TodoList> GetDictionary ()
		{
			this.LoadAll ();

			Dictionary<Guid, TodoList> dictionary = new Dictionary<Guid, TodoList>();

			foreach (TodoList item in this)
			{
				dictionary.Add (item.TodoGUID.Value, item);
			}

			return dictionary;
		}

		public TodoListCollection()
		{}

		//	Perfomance Boost for Code that needs to iterate and has
		//	already performed or has no need for an object
		//	implicit operator saves a List loop.
		//	Saves on an iteration.
		public static implicit operator List<TodoList>(TodoListCollection coll)
		{
  			// Enumerates the collection once into a new list and leaves the collection unchanged.
  			List<TodoList> list = new List<TodoList>();
  
  			foreach (TodoList entity in coll)
    			list.Add(entity);
  
  			return list;
		}

		#region IEnumerable<TodoList> Members

		IEnumerator<TodoList> IEnumerable<TodoList>.GetEnumerator()
		{
			foreach (object entity in (IEnumerable)this)
				yield return entity as TodoList;
		}

		#endregion

		
		protected override IMetadata Meta
		{
			get
			{
				return TodoListMetadata.Meta();
			}
		}
				
		/// <summary>
		/// Shares the query field with the Query property, so both return the same instance until
		/// QueryReset or Load replaces it.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TodoListQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TodoList(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TodoList();
		}		
		
		
		#region Query Logic
		[BrowsableAttribute( false )]
		public TodoListQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TodoListQuery();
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
		/// The passed query replaces the stored one, and Query then returns it because the field is
		/// no longer null.
		/// </summary>
		public bool Load(TodoListQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}	
		#endregion
		

		#region Fetch By Entity Logic
		public TodoList AddNew()
		{
			TodoList entity = base.AddNewEntity() as TodoList;
			
			return entity;
		}

		
		#region Fetch by Primary Key - Composite Fields
		/// <summary>
		/// Allows you to retrieve a single record using it's composite primary keys.
		///  Note: There are multiple overloads of this method.
		/// </summary>
		public TodoList FindByPrimaryKey(System.Guid todoGUID)
		{
			return base.FindByPrimaryKey(todoGUID) as TodoList;
		}
		#endregion
				
		#endregion
	}
}
