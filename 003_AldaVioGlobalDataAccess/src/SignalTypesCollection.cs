/*
 * Holds SignalTypes rows and adds two-way synchronization with another SignalTypesCollection that
 * is tracked by key and by a tombstone collection of deleted keys. Sync loads both sides and both
 * tombstone sets, sorts every key into delete, add, replace and conflict lists, then applies only
 * the lists the SyncDirection allows. Conflicts are copied to the conflict collections, and both
 * sides are saved with isSyncSave set so Save keeps the copied timestamps. Save writes tombstones
 * first and otherwise stamps ModifiedOn and CreatedOn. LoadAll and RejectChanges also discard
 * pending tombstone changes, so both sets stay in step.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{	
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("SignalTypesCollection")]
	public partial class SignalTypesCollection : esSignalTypesCollection, IEnumerable<SignalTypes>
	{
		public SignalTypesCollection()
		{
		}
		
		/// <summary>
		/// Copies the entity references into a new list; later changes to the list do not affect
		/// the collection.
		/// </summary>
		public static implicit operator List<SignalTypes>(SignalTypesCollection coll)
		{
			List<SignalTypes> list = new List<SignalTypes>();
			
			foreach (SignalTypes emp in coll)
				list.Add(emp);
				
			return list;
		}
		
		#region Housekeeping methods

		override protected IMetadata Meta
		{
			get { return SignalTypesMetadata.Meta(); }
		}

		/// <summary>
		/// The query is created lazily and wired by InitQuery so its loaded rows fill this
		/// collection; the Query property repeats the same steps.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SignalTypesQuery();
				this.InitQuery(query);
			}

			return this.query;   
		}

		override protected EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new SignalTypes(row);
		}

		override protected esEntity CreateEntity()
		{
			return new SignalTypes();
		}

		#endregion
		
		[BrowsableAttribute( false )]
		public SignalTypesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SignalTypesQuery();
					this.InitQuery(query);
				}
	
				return query;
			}
		}

		public void QueryReset()
		{
			query = null;
		}

		/// <summary>
		/// Replaces any current query with the given one and re-wires it before loading, so the
		/// rows go into this collection.
		/// </summary>
		public bool Load(SignalTypesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return (this.Query.Load());
		}

		public SignalTypes AddNew()
		{
			SignalTypes entity = this.AddNewEntity() as SignalTypes;
			
			return entity;
		}

		public SignalTypes FindByPrimaryKey(System.Guid sigGUID)
		{
			return base.FindByPrimaryKey(sigGUID) as SignalTypes;
		}

		#region IEnumerable<SignalTypes> Members

		IEnumerator<SignalTypes> IEnumerable<SignalTypes>.GetEnumerator()
		{
            foreach (object entity in (IEnumerable)this)
				yield return entity as SignalTypes;
		}

		#endregion
		
		private SignalTypesQuery query;
		private SignalTypesTombstonesCollection tombstonesCollection;

		#region Sync

		public event DALSyncProgressHandler SyncProgress;
		
		/// <summary>
		/// Created on first call and given this collection's connection, so tombstones are read and
		/// written through the same connection.
		/// </summary>
		public SignalTypesTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new SignalTypesTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;
		}

		private bool isSyncSave = false;

		/// <summary>
		/// When true, Save skips setting ModifiedOn and CreatedOn; Sync sets it on both sides only
		/// around its own saves.
		/// </summary>
		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}
		
		public SyncStats Sync(SignalTypesCollection IncomingCollection,
			SyncDirection syncDirection,
			ConflictDirective conflictDirective,
			SignalTypesCollection conflictHereCollection,
			SignalTypesCollection conflictThereCollection)
		{
			Stopwatch stopwatch = new Stopwatch();
			stopwatch.Start();

			SyncStats s = new SyncStats();
			s.CollectionName = this.es.Destination;

			// A null incoming collection raises an error rather than returning empty stats.
			if (IncomingCollection == null)
				throw new NullReferenceException("IncomingCollection cannot be null");

			// For an import, if the incoming side and its tombstones both load nothing, there is
			// nothing to bring in, and stats with zero counts are returned.
			if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll() &&
				!IncomingCollection.GetTombstonesCollection().LoadAll())
				return s;

			// CopyToCoflictdb needs both conflict collections; if either is null, Sync stops here
			// and returns stats with zero counts.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return s;

			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return s;
            
			if (SyncProgress != null)
				SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

			// Action list to be handled later
			List<SignalTypes> thisDeleteList = new List<SignalTypes>();
			List<SignalTypes> thatDeleteList = new List<SignalTypes>();

			List<SignalTypes> addToThisList = new List<SignalTypes>();
			List<SignalTypes> addToThatList = new List<SignalTypes>();

			List<SignalTypes> replaceInThisList = new List<SignalTypes>();
			List<SignalTypes> replaceInThatList = new List<SignalTypes>();

			List<SignalTypes> thisConflictsList = new List<SignalTypes>();
			List<SignalTypes> thatConflictsList = new List<SignalTypes>();

			// GetDictionary calls LoadAll on each side, which also discards pending tombstone
			// changes before the tombstones are reloaded below.
			Dictionary<System.Guid, SignalTypes> thisDictionary = this.GetDictionary();
			Dictionary<System.Guid, SignalTypes> thatDictionary = IncomingCollection.GetDictionary();

			SignalTypesTombstonesCollection thisTombstones = this.GetTombstonesCollection();
			SignalTypesTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();

			// Clearing the cached queries makes LoadAll fetch the full tombstone tables rather
			// than a narrower earlier query.
			thisTombstones.QueryReset();
			thatTombstones.QueryReset();
			
			thisTombstones.LoadAll();
			thatTombstones.LoadAll();

			// skim across tombstones

			foreach (SignalTypesTombstones row in thisTombstones)
			{

				// A tombstone from either side removes the key from both dictionaries and queues
				// the entity for deletion there. If the entity was modified after DeletedDate, it
				// is also recorded as a conflict but still deleted. For example, ModifiedOn at
				// 10:05 and DeletedDate at 10:00 gives both a conflict entry and a delete.
				if (row.DeletedPK != null)
				{
					if (thisDictionary.ContainsKey((Guid)row.DeletedPK))
					{

						if (thisDictionary[(Guid)row.DeletedPK].ModifiedOn > row.DeletedDate)
						{
							thisConflictsList.Add(thisDictionary[(Guid)row.DeletedPK]);
						}
						thisDeleteList.Add(thisDictionary[(Guid)row.DeletedPK]);
						thisDictionary.Remove((Guid)row.DeletedPK);
					}

					if (thatDictionary.ContainsKey((Guid)row.DeletedPK))
					{
						if (thatDictionary[(Guid)row.DeletedPK].ModifiedOn > row.DeletedDate)
						{
							thatConflictsList.Add(thatDictionary[(Guid)row.DeletedPK]);
						}
						thatDeleteList.Add(thatDictionary[(Guid)row.DeletedPK]);
						thatDictionary.Remove((Guid)row.DeletedPK);
					}

				}
			}

			// Same handling for the incoming side's tombstones; a key already removed by the first
			// loop is not found again, so it is not queued twice.
			foreach (SignalTypesTombstones row in thatTombstones)
			{
				if (row.DeletedPK != null)
				{
					if (thisDictionary.ContainsKey((Guid)row.DeletedPK))
					{

						if (thisDictionary[(Guid)row.DeletedPK].ModifiedOn > row.DeletedDate)
						{
							thisConflictsList.Add(thisDictionary[(Guid)row.DeletedPK]);
						}
						thisDeleteList.Add(thisDictionary[(Guid)row.DeletedPK]);
						thisDictionary.Remove((Guid)row.DeletedPK);
					}

					if (thatDictionary.ContainsKey((Guid)row.DeletedPK))
					{
						if (thatDictionary[(Guid)row.DeletedPK].ModifiedOn > row.DeletedDate)
						{
							thatConflictsList.Add(thatDictionary[(Guid)row.DeletedPK]);
						}
						thatDeleteList.Add(thatDictionary[(Guid)row.DeletedPK]);
						thatDictionary.Remove((Guid)row.DeletedPK);
					}
				}
			}

			// Keys only here are added there. For keys on both sides, the newer ModifiedOn wins,
			// but only when it is ahead by more than one second.
			foreach (KeyValuePair<System.Guid, SignalTypes> kvp in thisDictionary)
			{
				if (!thatDictionary.ContainsKey(kvp.Key))
				{
					addToThatList.Add(kvp.Value);
				}

				if (thatDictionary.ContainsKey(kvp.Key))
				{
					if (kvp.Value.ModifiedOn > thatDictionary[kvp.Key].ModifiedOn)
					{
						TimeSpan ts = (TimeSpan)((DateTime)kvp.Value.ModifiedOn - (DateTime)thatDictionary[kvp.Key].ModifiedOn);
						// Example: 10:00:05 here against 10:00:03 there gives 2 seconds, so the
						// row is replaced there; 10:00:03.5 against 10:00:03 gives 0.5 seconds and
						// nothing is done.
						if (ts.TotalSeconds > 1)
						{
							replaceInThatList.Add(thisDictionary[kvp.Key]);
						}
					}
				}

			}

			// Mirrors the previous loop: keys only on the incoming side are added here, and newer
			// incoming rows replace local ones.
			foreach (KeyValuePair<System.Guid, SignalTypes> kvp in thatDictionary)
			{
				if (!thisDictionary.ContainsKey(kvp.Key))
				{
					addToThisList.Add(kvp.Value);
				}
				if (thisDictionary.ContainsKey(kvp.Key))
				{
					if (kvp.Value.ModifiedOn > thisDictionary[kvp.Key].ModifiedOn)
					{
						TimeSpan ts = (TimeSpan)((DateTime)kvp.Value.ModifiedOn - (DateTime)thisDictionary[kvp.Key].ModifiedOn);
						if (ts.TotalSeconds > 1)
						{
							replaceInThisList.Add(thatDictionary[kvp.Key]);
						}
					}
				}
			}

			s.CollectionName = this.es.Destination;
			s.RecordsAddedHere = addToThisList.Count;
			s.RecordsAddedThere = addToThatList.Count;
			s.RecordsConflictingHere = thisConflictsList.Count;
			s.RecordsConflictingThere = thatConflictsList.Count;
			s.RecordsDeletedHere = thisDeleteList.Count;
			s.RecordsDeletedThere = thatDeleteList.Count;
			s.RecordsUpdatedHere = replaceInThisList.Count;
			s.RecordsUpdatedThere = replaceInThatList.Count;
			s.SyncDirection = syncDirection;

			Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);

			Console.WriteLine("AddToThisList = " + addToThisList.Count);
			Console.WriteLine("AddToThatList = " + addToThatList.Count);

			Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);

			Console.WriteLine("ConflictsThis = " + thisConflictsList.Count);
			Console.WriteLine("ConflictsThat = " + thatConflictsList.Count);

			Console.WriteLine("Elapsed Time to scan for changes = " + stopwatch.Elapsed.ToString());
            
			int c = 0;
			// Import and Bidirectional change only this collection, and Export and Bidirectional
			// change only the incoming one. The same rule gates the add and replace steps below.
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.Import)
			{
				foreach (SignalTypes x in thisDeleteList)
				{
					x.MarkAsDeleted();
				}
			}
            
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.Export)
			{
				foreach (SignalTypes x in thatDeleteList)
				{
					x.MarkAsDeleted();
				}
			}

			c = 0;
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.Import)
			{
				// Each new row gets every column, key included, copied from the source entity, so
				// the key matches on both sides.
				foreach (SignalTypes x in addToThisList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, c++, "Adding Items in This"));
					SignalTypes entity = this.AddNew();

					foreach (esColumnMetadata col in x.es.Meta.Columns)
					{
						entity.SetColumn(col.PropertyName, x.GetColumn(col.PropertyName));
					}
				}
			}
            
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.Export)
			{
				c = 0;
				foreach (SignalTypes x in addToThatList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, c++, "Adding Items in That"));
					SignalTypes entity = IncomingCollection.AddNew();

					foreach (esColumnMetadata col in x.es.Meta.Columns)
					{
						entity.SetColumn(col.PropertyName, x.GetColumn(col.PropertyName));
					}
				}
			}
            
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.Import)
			{
				c = 0;
				foreach (SignalTypes x in replaceInThisList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count, c++, "Replacing Items in This"));

					// Key columns are skipped when copying; the row is found by SigGUID, and only
					// its other columns are overwritten.
					SignalTypes entity = this.FindByPrimaryKey((Guid)x.SigGUID);

					foreach (esColumnMetadata col in x.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
						{
							entity.SetColumn(col.PropertyName, x.GetColumn(col.PropertyName));
						}
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.Export)
			{
				c = 0;
				foreach (SignalTypes x in replaceInThatList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, c++, "Replacing Items in That"));

					SignalTypes entity = IncomingCollection.FindByPrimaryKey((Guid)x.SigGUID);
					foreach (esColumnMetadata col in x.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
						{
							entity.SetColumn(col.PropertyName, x.GetColumn(col.PropertyName));
						}
					}
				}
			}

			c = 0;
			// Conflicts are copied whenever a conflict collection is given, whatever the
			// direction, and that collection is saved at once.
			if (conflictHereCollection != null)
			{
				foreach (SignalTypes x in thisConflictsList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(thisConflictsList.Count, c++, "Updating Conflicts Tables"));
					SignalTypes entity = conflictHereCollection.AddNew();

					foreach (esColumnMetadata col in x.es.Meta.Columns)
					{
						// Rows already marked deleted above are read through their original
						// values, since their current values are not used once deleted.
						entity.SetColumn(col.PropertyName, x.es.IsDeleted ? x.GetOriginalColumnValue(col.PropertyName) : x.GetColumn(col.PropertyName));
					}
				}
				conflictHereCollection.Save();
			}

			c = 0;
        	if (conflictThereCollection != null)
			{
				foreach (SignalTypes x in thatConflictsList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(thatConflictsList.Count, c++, "Updating Conflicts Tables"));
					SignalTypes entity = conflictThereCollection.AddNew();

					foreach (esColumnMetadata col in x.es.Meta.Columns)
					{
						entity.SetColumn(col.PropertyName, x.es.IsDeleted ? x.GetOriginalColumnValue(col.PropertyName) : x.GetColumn(col.PropertyName));
					}
				}
				conflictThereCollection.Save();
			}

			// With the flag set, Save keeps the ModifiedOn and CreatedOn values copied from the
			// other side instead of stamping the current time. The flags are cleared after both
			// saves.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			if (this.IsDirty)
				this.Save();

			if (IncomingCollection.IsDirty)
				IncomingCollection.Save();

			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			stopwatch.Stop();


			Console.WriteLine("Elapsed Time = " + stopwatch.Elapsed.ToString());

			if (SyncProgress != null)
				SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

			this.QueryReset();
			IncomingCollection.QueryReset();

			// If this side ends empty, the incoming side's count is reported instead.
			s.FinalRecordCount = (this.Count > 0) ? this.Count : IncomingCollection.Count;
			s.ElapsedTime = stopwatch.Elapsed;

			return s;
		}

		#region saving override

		public override void Save()
		{
			try
			{
				// Tombstones are saved first, and any error from that save is rethrown so the
				// main save does not run.
				this.GetTombstonesCollection().Save();
			}
			catch (Exception)
			{
				throw;
			}
			// Outside a sync, each modified or dirty row gets ModifiedOn set to local time, and
			// each added row gets CreatedOn set, before the base save.
			if (!isSyncSave)
			{
				foreach (SignalTypes x in this)
				{
					if (x.es.IsModified)
					{
						x.ModifiedOn = System.DateTime.Now;
					}
					if (x.es.IsDirty)
					{
						x.ModifiedOn = System.DateTime.Now;
					}
					if (x.es.IsAdded)
					{
						x.CreatedOn = System.DateTime.Now;
					}
				}
			}
			base.Save();
		}
		#endregion
		#region load all to match sync behavior

		public override bool LoadAll()
		{
			// Pending tombstone changes are thrown away before reloading, so tombstones do not
			// drift from the reloaded rows.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}
		#endregion
		#region reject override

		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}
		#endregion
		#region get dictionary

		public Dictionary<System.Guid, SignalTypes> GetDictionary()
		{
			// Reloads the collection first, so the dictionary reflects the stored rows and not a
			// narrower earlier query.
			this.LoadAll();

			Dictionary<System.Guid, SignalTypes> hash = new Dictionary<System.Guid, SignalTypes>();

			foreach (SignalTypes x in this)
			{
				// A null SigGUID fails the cast, and a duplicate key makes Add throw, so each row
				// must have a distinct key.
				hash.Add((Guid)x.SigGUID, x);
			}
			return hash;
		}

		#endregion
		#endregion
	}
}
