/*
 * Loads and saves WorkOrder rows, and syncs two collections of them: it compares each collection's
 * rows and deletion markers and then copies adds, updates and deletions in the chosen direction.
 * Sync builds a primary-key dictionary for each side with GetDictionary and applies the deletion
 * markers from both tombstone collections first. It then sorts the remaining keys into add and
 * replace lists, marks or copies rows, and saves both sides. The tombstone collection is created
 * lazily and shares this collection's connection. Save, LoadAll and RejectChanges also act on the
 * tombstone collection. The isSyncSave flag lets Sync save without Save restamping ModifiedOn.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Typed collection of WorkOrder entities; foreach over it yields WorkOrder instances through
	/// the IEnumerable&lt;WorkOrder&gt; implementation below.
	/// </summary>
	[Serializable]
	[XmlType("WorkOrderCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class WorkOrderCollection : esWorkOrderCollection, IEnumerable<WorkOrder>
    {
		/// <summary>
		/// Lazily created query shared by GetDynamicQuery and the Query property; QueryReset clears
		/// it so the next access builds a fresh one.
		/// </summary>
		WorkOrderQuery query = null;
		/// <summary>
		/// Deletion markers for this table, created on first use by GetTombstonesCollection and
		/// reused after that.
		/// </summary>
		WorkOrderTombstonesCollection tombstonesCollection = null;
		/// <summary>
		/// Backing delegate for the SyncProgress event; Sync checks it for null before each
		/// progress report.
		/// </summary>
		DALSyncProgressHandler di;
		/// <summary>
		/// While true, Save keeps the existing ModifiedOn and CreatedOn values instead of stamping
		/// them with the current time.
		/// </summary>
		bool isSyncSave = false;

		public WorkOrderCollection()
		{
		}

		/// <summary>
		/// Copies the entity references into a new list, in the collection's enumeration order.
		/// </summary>
		public static implicit operator List<WorkOrder>(WorkOrderCollection coll)
		{
			List<WorkOrder> list = new List<WorkOrder>();

			foreach (WorkOrder entity in coll)
				list.Add(entity);

			return list;
		}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return WorkOrderMetadata.Meta(); }
		}

		/// <summary>
		/// Same lazy creation as the Query property, so the base class and callers work with one
		/// query object.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(null == query)
			{
				query = new WorkOrderQuery();
				InitQuery(query);
			}
			return query;
		}


		 protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new WorkOrder(row);
		}

		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new WorkOrder();
		}
		
		#region Query Logic
		
		[Browsable(false)]
		public WorkOrderQuery Query
		{
			get
			{
				if(null == query)
				{
					query = new WorkOrderQuery();
					InitQuery(query);
				}
				return query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Replaces the stored query with the caller's and initialises it before loading, so a
		/// later Query access returns this same query.
		/// </summary>
		public bool Load(WorkOrderQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}		
	
		#endregion

		public WorkOrder AddNew()
		{
			WorkOrder entity = (WorkOrder)this.AddNewEntity();
			
			return entity;
		}
		
		/// <summary>
		/// Casts the base lookup result to WorkOrder; a null result stays null.
		/// </summary>
		public WorkOrder FindByPrimaryKey(System.Guid workOrderGUID)
		{
			return (WorkOrder)base.FindByPrimaryKey(workOrderGUID);
		}

		#region IEnumerable<WorkOrder> Members

		/// <summary>
		/// Walks the non-generic enumerator and casts each item, so foreach over
		/// WorkOrderCollection yields typed entities.
		/// </summary>
		IEnumerator<WorkOrder> IEnumerable<WorkOrder>.GetEnumerator()
		{
			foreach (WorkOrder entity in (System.Collections.IEnumerable)this)
				yield return entity;
		}

		#endregion

		/// <summary>
		/// Custom accessors keep subscribers in the di field, which Sync invokes directly for
		/// progress reports.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress
		{
			add 
			{
				di += value;
			}
			remove
			{
				di -= value;
			}

		}

		/// <summary>
		/// The connection is copied only when the tombstone collection is first created, so a later
		/// change to this collection's connection does not reach it.
		/// </summary>
		public WorkOrderTombstonesCollection GetTombstonesCollection()
		{
			if (this.tombstonesCollection == null)
			{
				this.tombstonesCollection = new WorkOrderTombstonesCollection();
				this.tombstonesCollection.es.Connection = base.es.Connection;
			}

			return this.tombstonesCollection;
		}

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
		/// Rows deleted by either side's markers are removed first; the remaining keys then decide
		/// adds and updates. Import changes only this collection, Export only IncomingCollection,
		/// and Bidirectional changes both. Conflict rows are always written to the conflict
		/// collections that are not null. Returns counts of every planned change, even for changes
		/// the chosen direction does not apply.
		/// </summary>
		public SyncStats Sync(WorkOrderCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, WorkOrderCollection conflictHereCollection, WorkOrderCollection conflictThereCollection)
		{
			Stopwatch watch = new Stopwatch();
			watch.Start();

			SyncStats stats = new SyncStats();
			stats.CollectionName = this.es.Destination;

			if (IncomingCollection == null)
				throw new System.NullReferenceException("IncomingCollection cannot be null");

			// An import from an empty source does nothing, and the stats come back all zero.
			if (syncDirection == SyncDirection.Import && IncomingCollection.LoadAll() == false)
				return stats;

			// With CopyToCoflictdb, a missing conflict collection on either side ends the sync
			// before any change, returning the stats with zero counts.
			if ((conflictHereCollection == null && (conflictDirective == ConflictDirective.CopyToCoflictdb)))
				return stats;

			if ((conflictThereCollection == null && (conflictDirective == ConflictDirective.CopyToCoflictdb)))
				return stats;

			if (di != null) 
				di(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

			List<WorkOrder> thisDeleteList = new List<WorkOrder>();
			List<WorkOrder> thatDeleteList = new List<WorkOrder>();
			List<WorkOrder> addToThisList = new List<WorkOrder>();
			List<WorkOrder> addToThatList = new List<WorkOrder>();
			List<WorkOrder> replaceInThisList = new List<WorkOrder>();
			List<WorkOrder> replaceInThatList = new List<WorkOrder>();
			List<WorkOrder> conflictThisList = new List<WorkOrder>();
			List<WorkOrder> conflictThatList = new List<WorkOrder>();

			// GetDictionary reloads each collection, so both sides are compared against freshly
			// loaded rows; for an import the incoming side is loaded twice.
			Dictionary<Guid, WorkOrder> thisPk = this.GetDictionary();
			Dictionary<Guid, WorkOrder> thatPk = IncomingCollection.GetDictionary();

			WorkOrderTombstonesCollection tombstonesOne = this.GetTombstonesCollection();
			WorkOrderTombstonesCollection tombstonesTwo = IncomingCollection.GetTombstonesCollection();

			// Resetting the queries makes LoadAll fetch every marker, not rows limited by an
			// earlier query.
			tombstonesOne.QueryReset();
			tombstonesTwo.QueryReset();

			tombstonesOne.LoadAll();
			tombstonesTwo.LoadAll();

			// A row matched by a marker is always scheduled for deletion; if it was modified after
			// the marker's DeletedDate, it is also recorded as a conflict. The key is then removed
			// from the dictionary, so it is neither added nor updated later.
			foreach (WorkOrderTombstones item in tombstonesOne)
			{
				WorkOrderTombstones tombstoneThis = item;

				if (!tombstoneThis.DeletedPK.HasValue)
					continue;

				if (thisPk.ContainsKey(tombstoneThis.DeletedPK.Value))
				{
					if (thisPk[tombstoneThis.DeletedPK.Value].ModifiedOn > tombstoneThis.DeletedDate)
					{
						conflictThisList.Add(thisPk[tombstoneThis.DeletedPK.Value]);
					}

					thisDeleteList.Add(thisPk[tombstoneThis.DeletedPK.Value]);
					thisPk.Remove(tombstoneThis.DeletedPK.Value);
				}

				if (thatPk.ContainsKey(tombstoneThis.DeletedPK.Value))
				{
					if (thatPk[tombstoneThis.DeletedPK.Value].ModifiedOn > tombstoneThis.DeletedDate)
					{
						conflictThatList.Add(thatPk[tombstoneThis.DeletedPK.Value]);
					}

					thatDeleteList.Add(thatPk[tombstoneThis.DeletedPK.Value]);
					thatPk.Remove(tombstoneThis.DeletedPK.Value);
				}

			}

			// Same handling for the incoming side's markers; a key already removed by the first
			// loop is not matched again, so each row is deleted at most once.
			foreach (WorkOrderTombstones item in tombstonesTwo)
			{
				WorkOrderTombstones tombstoneThis = item;

				if (!tombstoneThis.DeletedPK.HasValue)
					continue;

				if (thisPk.ContainsKey(tombstoneThis.DeletedPK.Value))
				{
					if (thisPk[tombstoneThis.DeletedPK.Value].ModifiedOn > tombstoneThis.DeletedDate)
					{
						conflictThisList.Add(thisPk[tombstoneThis.DeletedPK.Value]);
					}

					thisDeleteList.Add(thisPk[tombstoneThis.DeletedPK.Value]);
					thisPk.Remove(tombstoneThis.DeletedPK.Value);
				}

				if (thatPk.ContainsKey(tombstoneThis.DeletedPK.Value))
				{
					if (thatPk[tombstoneThis.DeletedPK.Value].ModifiedOn > tombstoneThis.DeletedDate)
					{
						conflictThatList.Add(thatPk[tombstoneThis.DeletedPK.Value]);
					}

					thatDeleteList.Add(thatPk[tombstoneThis.DeletedPK.Value]);
					thatPk.Remove(tombstoneThis.DeletedPK.Value);
				}
			}


			// A key only here is added there. A key on both sides is replaced there only if this
			// side is newer by more than one second. For example, 10:00:05 here against 10:00:03
			// there is a 2 s difference and is copied, while 0.8 s is ignored.
			foreach (KeyValuePair<Guid, WorkOrder> thisKeyPair in thisPk)
			{
				if (thatPk.ContainsKey(thisKeyPair.Key) == false)
				{
					addToThatList.Add(thisKeyPair.Value);
				}

				if (thatPk.ContainsKey(thisKeyPair.Key) == true)
				{
					if (thisKeyPair.Value.ModifiedOn > thatPk[thisKeyPair.Key].ModifiedOn)
					{
						TimeSpan diff = thisKeyPair.Value.ModifiedOn.Value - thatPk[thisKeyPair.Key].ModifiedOn.Value;

						if (diff.TotalSeconds > 1) replaceInThatList.Add(thisPk[thisKeyPair.Key]);
					}
				}
			}

			// Mirror of the loop above: a key only in the incoming collection is added here, and
			// an incoming row newer by more than one second replaces the local one.
			foreach (KeyValuePair<Guid, WorkOrder> thatKeyPair in thatPk)
			{

				if (thisPk.ContainsKey(thatKeyPair.Key) == false)
				{
					addToThisList.Add(thatKeyPair.Value);
				}

				if (thisPk.ContainsKey(thatKeyPair.Key) == true)
				{
					if (thatKeyPair.Value.ModifiedOn > thisPk[thatKeyPair.Key].ModifiedOn)
					{
						TimeSpan diff = thatKeyPair.Value.ModifiedOn.Value - thisPk[thatKeyPair.Key].ModifiedOn.Value;

						if (diff.TotalSeconds > 1) replaceInThisList.Add(thatPk[thatKeyPair.Key]);
					}
				}
			}

			stats.CollectionName = this.es.Destination;
			stats.RecordsAddedHere = addToThisList.Count;
			stats.RecordsAddedThere = addToThatList.Count;
			stats.RecordsConflictingHere = conflictThisList.Count;
			stats.RecordsConflictingThere = conflictThatList.Count;
			stats.RecordsDeletedHere = thisDeleteList.Count;
			stats.RecordsDeletedThere = thatDeleteList.Count;
			stats.RecordsUpdatedHere = replaceInThisList.Count;
			stats.RecordsUpdatedThere = replaceInThatList.Count;
			stats.SyncDirection = syncDirection;


			Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count );
			Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count );
			Console.WriteLine("AddToThisList = " + addToThisList.Count );
			Console.WriteLine("AddToThatList = " + addToThatList.Count );
			Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count );
			Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count );
			Console.WriteLine("ConflictsThis = " + conflictThisList.Count );
			Console.WriteLine("ConflictsThat = " + conflictThatList.Count );
			Console.WriteLine("Elapsed Time to scan for changes = " + watch.Elapsed.ToString());

			int progressStatus = 0;


			// Deletions are only marked here; they reach the database in the Save calls at the
			// end.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (WorkOrder entity in thisDeleteList)
				{
					WorkOrder deleteThis = entity;
					deleteThis.MarkAsDeleted();
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (WorkOrder entity in thatDeleteList)
				{
					WorkOrder deleteThis = entity;
					deleteThis.MarkAsDeleted();
				}
			}

			progressStatus = 0;
			WorkOrder o;

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				// Every column, the primary key included, is copied, so the new row keeps the same
				// WorkOrderGUID as its source.
				foreach (WorkOrder entity in addToThisList)
				{
					WorkOrder addThis = entity;

					if (di != null) di(this, new DALProgressEventArgs(addToThisList.Count, progressStatus++, "Adding Items in This"));

					o = this.AddNew();

					foreach (esColumnMetadata a in addThis.es.Meta.Columns)
					{
						o.SetColumn(a.PropertyName, addThis.GetColumn(a.PropertyName));
					}

				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				progressStatus = 0;
				foreach (WorkOrder entity in addToThatList)
				{
					WorkOrder addThis = entity;

					if (di != null) di(this, new DALProgressEventArgs(addToThatList.Count, progressStatus++, "Adding Items in That"));

					o = IncomingCollection.AddNew();

					foreach (esColumnMetadata a in addThis.es.Meta.Columns)
					{
						o.SetColumn(a.PropertyName, addThis.GetColumn(a.PropertyName));
					}

				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				progressStatus = 0;
				foreach (WorkOrder entity in replaceInThisList)
				{
					WorkOrder o2 = entity;
					WorkOrder replaceIn;

					if (di != null) di(this, new DALProgressEventArgs(replaceInThisList.Count, progressStatus++, "Replacing Items in This"));

					// The key came from this collection's own dictionary, so the lookup finds the
					// row; primary-key columns are skipped so the key never changes.
					replaceIn = this.FindByPrimaryKey(o2.WorkOrderGUID.Value);

					foreach (esColumnMetadata a in o2.es.Meta.Columns)
					{
						if (a.IsInPrimaryKey == false) replaceIn.SetColumn(a.PropertyName, o2.GetColumn(a.PropertyName));
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				progressStatus = 0;
				foreach (WorkOrder entity in replaceInThatList)
				{
					WorkOrder o2 = entity;
					WorkOrder replaceIn;

					if (di != null) di(this, new DALProgressEventArgs(replaceInThatList.Count, progressStatus++, "Replacing Items in That"));

					replaceIn = IncomingCollection.FindByPrimaryKey(o2.WorkOrderGUID.Value);

					foreach (esColumnMetadata a in o2.es.Meta.Columns)
					{
						if (a.IsInPrimaryKey == false) replaceIn.SetColumn(a.PropertyName, o2.GetColumn(a.PropertyName));
					}
				}
			}

			progressStatus = 0;

			// Rows already marked as deleted above contribute their original column values to the
			// conflict copy. Each conflict collection is saved right away, before the main
			// collections.
			if (conflictHereCollection != null)
			{
				foreach (WorkOrder entity in conflictThisList)
				{
					WorkOrder o2 = entity;
					WorkOrder c;

					if (di != null) di(this, new DALProgressEventArgs(conflictThisList.Count, progressStatus++, "Updating Conflicts Tables"));

					c = conflictHereCollection.AddNew();

					foreach (esColumnMetadata a in o2.es.Meta.Columns)
					{
						c.SetColumn(a.PropertyName, o2.es.IsDeleted ? o2.GetOriginalColumnValue(a.PropertyName) : o2.GetColumn(a.PropertyName));
					}
				}

				conflictHereCollection.Save();
			}

			progressStatus = 0;

			if (conflictThereCollection != null)
			{
				foreach (WorkOrder entity in conflictThatList)
				{
					WorkOrder o2 = entity;
					WorkOrder c;

					if (di != null) di(this, new DALProgressEventArgs(conflictThatList.Count, progressStatus++, "Updating Conflicts Tables"));

					c = conflictThereCollection.AddNew();

					foreach (esColumnMetadata a in o2.es.Meta.Columns)
					{
						c.SetColumn(a.PropertyName, o2.es.IsDeleted ? o2.GetOriginalColumnValue(a.PropertyName) : o2.GetColumn(a.PropertyName));
					}
				}

				conflictThereCollection.Save();
			}



			// The flag stops Save from stamping ModifiedOn with the current time; otherwise every
			// synced row would look newer than its source at the next sync. It is cleared again
			// after both saves.
			isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			if (IsDirty) Save();
			if (IncomingCollection.IsDirty) IncomingCollection.Save();

			isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			watch.Stop();
			Console.WriteLine("Elapsed Time = " + watch.Elapsed.ToString());

			if (di != null) di(this, new DALProgressEventArgs(10, 0, "Done"));

			// Clearing the queries makes later loads on either collection start from a fresh
			// query.
			QueryReset();

			IncomingCollection.QueryReset();

			// Reports this collection's count, or the incoming count when this collection is
			// empty.
			stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = watch.Elapsed;
			return stats;
		}

		/// <summary>
		/// Markers are saved first and any error there is passed on, so the work order save does
		/// not run.
		/// </summary>
		public override void Save()
		{
			try
			{
				GetTombstonesCollection().Save();
			}
			catch (Exception)
			{
				throw;
			}

			// ModifiedOn is stamped for every modified or dirty row; added rows count as dirty
			// too, so they get both ModifiedOn and CreatedOn.
			if (!isSyncSave)
			{

				foreach (WorkOrder o in this)
				{
					if (o.es.IsModified) o.ModifiedOn = DateTime.Now;
					if (o.es.IsDirty) o.ModifiedOn = DateTime.Now;

					if (o.es.IsAdded)
					{
						o.CreatedOn = DateTime.Now;
					}

				}
			}


			base.Save();
		}

		/// <summary>
		/// Pending, unsaved deletion markers are discarded before rows are reloaded.
		/// </summary>
		public override bool LoadAll()
		{
			GetTombstonesCollection().RejectChanges();

			return base.LoadAll();
		}

		public override void RejectChanges()
		{
			GetTombstonesCollection().RejectChanges();

			base.RejectChanges();
		}

		/// <summary>
		/// Reloads all rows before building the map. A null WorkOrderGUID makes the Guid cast
		/// throw, and a duplicate key makes Dictionary.Add throw.
		/// </summary>
		public Dictionary<Guid, WorkOrder> GetDictionary()
		{
			LoadAll();

			Dictionary<Guid, WorkOrder> dict = new Dictionary<Guid, WorkOrder>();

			foreach (WorkOrder item in this)
			{
				dict.Add((Guid)item.WorkOrderGUID, item);
			}

			return dict;
		}
			
	}
}
