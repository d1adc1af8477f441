/*
 * Holds a set of cable type rows and keeps two such sets, with their tombstone records of deleted
 * keys, in step. Sync loads both sides through GetDictionary and removes rows named by either
 * side's tombstones. It sorts the remaining rows into add and replace lists by key and ModifiedOn,
 * applies those lists as the SyncDirection allows, and saves both sides. Save, LoadAll and
 * RejectChanges each act on the tombstone collection before the base collection, so rows and
 * tombstones move together. One lazily created query object is shared by Query, GetDynamicQuery
 * and Load until QueryReset clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Entity collection for cable type rows that adds tombstone tracking and a two-way sync on top
	/// of the base EntitySpaces collection. Enumerating it through IEnumerable&lt;CableTypes&gt;
	/// yields typed rows.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("CableTypesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class CableTypesCollection : esCableTypesCollection, IEnumerable<CableTypes>
	{
		/// <summary>
		/// Lazily built query shared by Query and GetDynamicQuery. When it is null, the next access
		/// creates and initializes a fresh one.
		/// </summary>
		private CableTypesQuery query;		

		/// <summary>
		/// Created on the first GetTombstonesCollection call and reused after that, so Save,
		/// LoadAll, RejectChanges and Sync all work on the same tombstone set.
		/// </summary>
		private CableTypesTombstonesCollection tombstonesCollection;		
		/// <summary>
		/// Handlers raised during Sync with a count, a position and a step text. Each raise checks
		/// for null first, so Sync also runs with no subscriber.
		/// </summary>
		private DALSyncProgressHandler syncProgress;		
		/// <summary>
		/// While true, Save leaves ModifiedOn and CreatedOn untouched. Sync sets it around its own
		/// saves.
		/// </summary>
		private bool isSyncSave = false;

		#region Properties

		public CableTypesCollection()
		{
		}

		/// <summary>
		/// Copies the row references into a new list on every conversion, and an empty collection
		/// gives an empty list. Adding to or removing from the list does not change the collection.
		/// </summary>
		public static implicit operator List<CableTypes>(CableTypesCollection coll)
		{
			List<CableTypes> list = new List<CableTypes>();

			foreach (CableTypes obj in coll)
			{
				list.Add(obj);
			}

			return list;
		}

		protected override IMetadata Meta
		{
			get
			{
				return CableTypesMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Uses the same lazy creation as Query, so the base class and callers work with one query
		/// object.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new CableTypesQuery();
				InitQuery(this.query);
			}
			
			return this.query;
		}
		
		/// <summary>
		/// Wraps a loaded DataRow in a typed CableTypes row.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new CableTypes(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new CableTypes();
		}

		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Hidden from property grids. Reading it creates and initializes the query whenever the
		/// field is null.
		/// </summary>
		[BrowsableAttribute( false )]
		public CableTypesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CableTypesQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		/// <summary>
		/// Drops the stored query so the next access starts from a new one. Sync calls this on both
		/// sides at the end.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Replaces the stored query with the caller's, initializes it for this collection and runs
		/// it. The result is whatever the query's Load returns.
		/// </summary>
		public bool Load(CableTypesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return Query.Load();
		}

		/// <summary>
		/// 	Adds a new entity to the CableTypesCollection collection.
		/// </summary>
		/// <returns>CableTypes.</returns>
		public CableTypes AddNew()
		{
			// The as-cast yields null if the base creates a row of another type. Sync copies every
			// added row through this method.
			CableTypes entity = base.AddNewEntity() as CableTypes;
			
			return entity;
		}

		#endregion

		#region GUIDFilter
		
		/// <summary>
		/// Typed lookup by the GUID key, where the as-cast gives null for a result that is not a
		/// CableTypes. Sync uses it to find the row that a replace overwrites.
		/// </summary>
		public CableTypes FindByPrimaryKey(System.Guid cableTypeGUID)
		{
			return base.FindByPrimaryKey(cableTypeGUID) as CableTypes;
		}
		
		#endregion

		#region IEnumerable<CableTypes> Members

		/// <summary>
		/// Casting to the non-generic IEnumerable selects the base enumerator, so this yields the
		/// same rows, cast to CableTypes.
		/// </summary>
		IEnumerator<CableTypes> IEnumerable<CableTypes>.GetEnumerator()
		{
			foreach (CableTypes obj in (System.Collections.IEnumerable)this)
			{
				yield return obj;
			}
		}

		#endregion

		/// <summary>
		/// Synchronized accessors lock on the instance, so handlers added or removed from different
		/// threads do not overwrite each other's delegate updates.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.syncProgress += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.syncProgress -= value;
			}
		}

		/// <summary>
		/// Created once and given this collection's connection at that moment. A connection
		/// assigned to this collection later is not copied to it.
		/// </summary>
		public CableTypesTombstonesCollection GetTombstonesCollection()
		{
			if (this.tombstonesCollection == null)
			{
				this.tombstonesCollection = new CableTypesTombstonesCollection();
				this.tombstonesCollection.es.Connection = this.es.Connection;				
			}

			return this.tombstonesCollection;
		}

		/// <summary>
		/// Public switch for the same flag Sync sets. While it is true, Save skips stamping
		/// ModifiedOn and CreatedOn.
		/// </summary>
		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}


		/// <summary>
		/// Brings this collection and IncomingCollection into agreement. Tombstones from both sides
		/// are applied first, then adds and updates are found by key and ModifiedOn. Import writes
		/// only here, Export only there, and Bidirectional both. With ConflictDirective.CopyToCoflictdb, both
		/// conflict collections must be non-null or the call returns empty stats without changes.
		/// </summary>
		public SyncStats Sync(CableTypesCollection IncomingCollection, SyncDirection syncDirection,
			ConflictDirective conflictDirective,
			CableTypesCollection conflictHereCollection, CableTypesCollection conflictThereCollection)
		{
			// The timer covers both the scan and the writes, and its value goes to the console
			// output and to ElapsedTime.
			Stopwatch timer = new Stopwatch();
			timer.Start();
			SyncStats syncStats = new SyncStats();
			syncStats.CollectionName = this.es.Destination;

			if (IncomingCollection == null)
			{
				throw new NullReferenceException("IncomingCollection cannot be null");
			}

			// An import from an incoming store that holds no records and no tombstones has nothing
			// to apply, so it returns empty stats.
			if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll()
				&& !IncomingCollection.GetTombstonesCollection().LoadAll())
			{
				return syncStats;
			}

			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
			{
				return syncStats;
			}

			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
			{
				return syncStats;
			}

			if (this.syncProgress != null)
			{
				this.syncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
			}

			// In these work lists, This/Here names this collection and That/There names the
			// incoming one. A row can be in a delete list and a conflict list at the same time.
			List<CableTypes> ThisDeleteList = new List<CableTypes>();
			List<CableTypes> ThatDeleteList = new List<CableTypes>();
			List<CableTypes> AddToThisList = new List<CableTypes>();
			List<CableTypes> AddToThatList = new List<CableTypes>();
			List<CableTypes> ReplaceInThisList = new List<CableTypes>();
			List<CableTypes> ReplaceInThatList = new List<CableTypes>();

			List<CableTypes> ConflictsHere = new List<CableTypes>();
			List<CableTypes> ConflictsThere = new List<CableTypes>();

			// Each GetDictionary call reloads its collection through LoadAll and keys the rows by
			// CableTypeGUID, so a null key or a repeated key throws here.
			Dictionary<Guid, CableTypes> hereRows = this.GetDictionary();
			Dictionary<Guid, CableTypes> thereRows = IncomingCollection.GetDictionary();

			// The first tombstone set comes from this collection and the second from the incoming
			// one, and each set is applied to both sides.
			CableTypesTombstonesCollection tombstonesCollectionThere = this.GetTombstonesCollection();
			CableTypesTombstonesCollection tombstonesCollectionHere = IncomingCollection.GetTombstonesCollection();

			// Resetting the queries and loading again reads both tombstone sets afresh before they
			// are used.
			tombstonesCollectionThere.QueryReset();
			tombstonesCollectionHere.QueryReset();

			tombstonesCollectionThere.LoadAll();
			tombstonesCollectionHere.LoadAll();

			// When a tombstone's key is found on a side, that row goes to the side's delete list
			// and is removed from the dictionary, so the later loops neither add nor replace it.
			// If the row's ModifiedOn is later than DeletedDate, for example edited at 10:05 after
			// a 10:00 delete, it is also recorded as a conflict but is still deleted.
			foreach (CableTypesTombstones tombstone in tombstonesCollectionThere)
			{
				// Tombstones without a key are skipped.
				if (tombstone.DeletedPK != null)
				{
					if (hereRows.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (hereRows[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							ConflictsHere.Add(hereRows[tombstone.DeletedPK.Value]);
						}
						ThisDeleteList.Add(hereRows[tombstone.DeletedPK.Value]);
						hereRows.Remove(tombstone.DeletedPK.Value);
					}

					if (thereRows.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (thereRows[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							ConflictsThere.Add(thereRows[tombstone.DeletedPK.Value]);
						}
						ThatDeleteList.Add(thereRows[tombstone.DeletedPK.Value]);
						thereRows.Remove(tombstone.DeletedPK.Value);
					}
				}
			}

			// Applies the same rules to the incoming tombstones. A key that was also in the first
			// set has already left both dictionaries, so it is not listed twice.
			foreach (CableTypesTombstones tombstone in tombstonesCollectionHere)
			{
				if (tombstone.DeletedPK != null)
				{
					if (hereRows.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (hereRows[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							ConflictsHere.Add(hereRows[tombstone.DeletedPK.Value]);
						}
						ThisDeleteList.Add(hereRows[tombstone.DeletedPK.Value]);
						hereRows.Remove(tombstone.DeletedPK.Value);
					}

					if (thereRows.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (thereRows[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							ConflictsThere.Add(thereRows[tombstone.DeletedPK.Value]);
						}
						ThatDeleteList.Add(thereRows[tombstone.DeletedPK.Value]);
						thereRows.Remove(tombstone.DeletedPK.Value);
					}
				}
			}

			// Keys found only here go to AddToThatList. For keys on both sides, this row replaces
			// the incoming one only if it is newer by more than one second: 10:00:02 against
			// 10:00:00 is a 2-second gap and a replace, while 10:00:00.8 against 10:00:00 is not.
			// If either ModifiedOn is null, the lifted comparison is false and nothing is
			// replaced.
			foreach (KeyValuePair<Guid, CableTypes> pair in hereRows)
			{
				if (thereRows.ContainsKey(pair.Key) == false)
				{
					AddToThatList.Add(pair.Value);
				}

				if (thereRows.ContainsKey(pair.Key) == true)
				{
					if (((pair.Value.ModifiedOn > thereRows[pair.Key].ModifiedOn))  )
					{
						TimeSpan diff = pair.Value.ModifiedOn.Value - thereRows[pair.Key].ModifiedOn.Value;

						if (diff.TotalSeconds > 1)
						{
							ReplaceInThatList.Add(hereRows[pair.Key]);
						}
					}
				}
			}

			// Mirrors the loop above: keys found only in the incoming set go to AddToThisList, and
			// incoming rows newer by more than one second go to ReplaceInThisList. Equal times, or
			// gaps of one second or less, leave both rows as they are.
			foreach (KeyValuePair<Guid, CableTypes> pair in thereRows)
			{
				if (hereRows.ContainsKey(pair.Key) == false)
				{
					AddToThisList.Add(pair.Value);
				}

				if (hereRows.ContainsKey(pair.Key) == true)
				{
					if (((pair.Value.ModifiedOn > hereRows[pair.Key].ModifiedOn))  )
					{
						TimeSpan diff = pair.Value.ModifiedOn.Value - hereRows[pair.Key].ModifiedOn.Value;

						if (diff.TotalSeconds > 1)
						{
							ReplaceInThisList.Add(thereRows[pair.Key]);
						}
					}
				}
			}

			// The stats count what the scan found, whatever the direction. With Import, the There
			// counts are reported but never applied.
			syncStats.CollectionName = this.es.Destination;
			syncStats.RecordsAddedHere = AddToThisList.Count;
			syncStats.RecordsAddedThere = AddToThatList.Count;
			syncStats.RecordsConflictingHere = ConflictsHere.Count;
			syncStats.RecordsConflictingThere = ConflictsThere.Count;
			syncStats.RecordsDeletedHere = ThisDeleteList.Count;
			syncStats.RecordsDeletedThere = ThatDeleteList.Count;
			syncStats.RecordsUpdatedHere = ReplaceInThisList.Count;
			syncStats.RecordsUpdatedThere = ReplaceInThatList.Count;
			syncStats.SyncDirection = syncDirection;

			System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			System.Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
			System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			System.Console.WriteLine("ConflictsThis = " + ConflictsHere.Count);
			System.Console.WriteLine("ConflictsThat = " + ConflictsThere.Count);
			System.Console.WriteLine("Elapsed Time to scan for changes = " + timer.Elapsed.ToString());
			int x = 0;

			// Deletions run first: Import and Bidirectional mark rows here, and Export and
			// Bidirectional mark incoming rows. Nothing leaves the store until the saves below.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (CableTypes sourceAddedRow in ThisDeleteList)
				{			
					sourceAddedRow.MarkAsDeleted();
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (CableTypes sourceAddedRow in ThatDeleteList)
				{
					sourceAddedRow.MarkAsDeleted();
				}
			}

			x = 0;

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				// Every column is copied, the key included, so the new row here keeps the incoming
				// GUID and ModifiedOn.
				foreach (CableTypes sourceAddedRow in AddToThisList)
				{
					if (this.syncProgress != null)
					{
						this.syncProgress(this, new DALProgressEventArgs(AddToThisList.Count, x++, "Adding Items in This"));
					}
					CableTypes newRow = this.AddNew();

					foreach (esColumnMetadata column in sourceAddedRow.es.Meta.Columns)
					{
						newRow.SetColumn(column.PropertyName,
							sourceAddedRow.GetColumn(column.PropertyName));
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				x = 0;
				// Performs the same full-column copy into the incoming collection for rows that
				// exist only here.
				foreach (CableTypes incomingAddedRow in AddToThatList)
				{
					if (this.syncProgress != null)
					{
						this.syncProgress(this, new DALProgressEventArgs(AddToThatList.Count, x++, "Adding Items in That"));
					}
					CableTypes newRow = IncomingCollection.AddNew();

					foreach (esColumnMetadata column in incomingAddedRow.es.Meta.Columns)
					{
						newRow.SetColumn(column.PropertyName,
							incomingAddedRow.GetColumn(column.PropertyName));
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				x = 0;
				// Overwrites every non-key column of the matching row here, leaving its key as
				// FindByPrimaryKey found it.
				foreach (CableTypes changedRow in ReplaceInThisList)
				{
					if (this.syncProgress != null)
					{
						this.syncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, x++, "Replacing Items in This"));
					}
					CableTypes newRow = this.FindByPrimaryKey(changedRow.CableTypeGUID.Value);

					foreach (esColumnMetadata column in changedRow.es.Meta.Columns)
					{
						if (!column.IsInPrimaryKey)
						{
							newRow.SetColumn(column.PropertyName,
								changedRow.GetColumn(column.PropertyName));
						}
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				x = 0;
				// Performs the same overwrite on the incoming side, using the rows that were newer
				// here.
				foreach (CableTypes changedRow in ReplaceInThatList)
				{
					if (this.syncProgress != null)
					{
						this.syncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, x++, "Replacing Items in That"));
					}
					CableTypes newRow = IncomingCollection.FindByPrimaryKey(changedRow.CableTypeGUID.Value);

					foreach (esColumnMetadata column in changedRow.es.Meta.Columns)
					{
						if (!column.IsInPrimaryKey)
						{
							newRow.SetColumn(column.PropertyName,
								changedRow.GetColumn(column.PropertyName));
						}
					}
				}
			}

			x = 0;
			// Conflict rows are written whenever a conflict collection is given, regardless of
			// direction, and that collection is saved at once.
			if (conflictHereCollection != null)
			{
				foreach (CableTypes sourceConflictRow in ConflictsHere)
				{
					if (this.syncProgress != null)
					{
						this.syncProgress(this, new DALProgressEventArgs(ConflictsHere.Count, x++, "Updating Conflicts Tables"));
					}
					CableTypes newRow = conflictHereCollection.AddNew();

					// Rows already marked deleted above are read from their original values. Rows
					// the direction left undeleted are read as they stand.
					foreach (esColumnMetadata column in sourceConflictRow.es.Meta.Columns)
					{
						newRow.SetColumn(column.PropertyName,
							sourceConflictRow.es.IsDeleted ? sourceConflictRow.GetOriginalColumnValue(column.PropertyName) : sourceConflictRow.GetColumn(column.PropertyName));
					}
				}

				conflictHereCollection.Save();
			}

			x = 0;
			if (conflictThereCollection != null)
			{
				foreach (CableTypes incomingConflictRow in ConflictsThere)
				{
					if (this.syncProgress != null)
					{
						this.syncProgress(this, new DALProgressEventArgs(ConflictsThere.Count, x++, "Updating Conflicts Tables"));
					}
					CableTypes newRow = conflictThereCollection.AddNew();

					foreach (esColumnMetadata column in incomingConflictRow.es.Meta.Columns)
					{
						newRow.SetColumn(column.PropertyName,
							incomingConflictRow.es.IsDeleted ? incomingConflictRow.GetOriginalColumnValue(column.PropertyName) : incomingConflictRow.GetColumn(column.PropertyName));
					}
				}

				conflictThereCollection.Save();
			}

			// The flags stop Save from stamping the copied rows with DateTime.Now, so those rows
			// keep the ModifiedOn and CreatedOn taken from the other side.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			// Each side saves only when it holds changes, and its Save writes the tombstone
			// collection before the rows.
			if (this.IsDirty)
				this.Save();

			if (IncomingCollection.IsDirty)
				IncomingCollection.Save();

			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			timer.Stop();
			System.Console.WriteLine("Elapsed Time = " + timer.Elapsed.ToString());

			if (this.syncProgress != null)
			{
				this.syncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			}

			// Clearing the queries makes later loads on either collection start fresh.
			this.QueryReset();
			IncomingCollection.QueryReset();
			// Reports this side's count, or the incoming count when this side is empty. For
			// example, 0 here and 7 incoming reports 7.
			syncStats.FinalRecordCount = (this.Count > 0) ? this.Count : IncomingCollection.Count;
			syncStats.ElapsedTime = timer.Elapsed;
			return syncStats;
		}

		/// <summary>
		/// The tombstone collection is saved first, and a failure there is rethrown so the records
		/// are not saved without it. Outside a sync, ModifiedOn is set on modified or dirty rows
		/// and CreatedOn on added rows. An added row can therefore get both.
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

			if (!isSyncSave)
			{
				// Each row is checked separately for modified, dirty and added, and DateTime.Now
				// is read on every assignment, so the times within one row can differ slightly.
				foreach (CableTypes record in this)
				{
					if (record.es.IsModified)
					{
						record.ModifiedOn = DateTime.Now;
					}

					if (record.es.IsDirty)
					{
						record.ModifiedOn = DateTime.Now;
					}

					if (record.es.IsAdded)
					{
						record.CreatedOn = DateTime.Now;
					}				
				}
			}

			// The rows are written only after the tombstones are saved and the timestamps are set.
			base.Save();
		}

		/// <summary>
		/// Pending tombstone changes are discarded before the rows reload, so unsaved tombstones
		/// are not carried past a reload.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		/// <summary>
		/// Also undoes tombstone changes, so the rows and their tombstones roll back together.
		/// </summary>
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads through LoadAll first, so the dictionary holds the rows that load returns rather
		/// than the collection's state before the call. Dictionary.Add throws on a repeated key,
		/// and .Value throws on a null CableTypeGUID.
		/// </summary>
		public Dictionary<Guid, CableTypes> GetDictionary()
		{
			this.LoadAll();
			Dictionary<Guid, CableTypes> pairs = new Dictionary<Guid, CableTypes>();

			foreach (CableTypes row in this)
			{
				pairs.Add(row.CableTypeGUID.Value, row);
			}

			return pairs;
		}
	}
}
