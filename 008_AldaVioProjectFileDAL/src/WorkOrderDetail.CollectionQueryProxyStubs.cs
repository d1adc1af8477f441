/*
 * Wraps WorkOrderDetail rows in an EntitySpaces collection with its query type and serialization
 * proxy stubs. The collection creates its query on first use and builds entities from data rows.
 * Its Sync method compares this collection with an incoming one by WorkDetGUID, using tombstone
 * records and ModifiedOn times to plan deletes, adds, updates and conflicts, then applies them by
 * direction and saves both sides. Save writes tombstones before entities and stamps times unless a
 * sync save is flagged. The proxy stubs wrap single entities and whole collections for
 * serialization, including rows already marked deleted.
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
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{	
	/// <summary>
	/// Encapsulates the 'WorkOrderDetail' collection
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("WorkOrderDetailCollection")]
	public class WorkOrderDetailCollection : esWorkOrderDetailCollection , IEnumerable<WorkOrderDetail>
	{	
		/// <summary>
		/// Shared by GetDynamicQuery, Query and Load; it stays null until first use and after
		/// QueryReset, so the next access builds and initializes a fresh query.
		/// </summary>
		private WorkOrderDetailQuery query;

		#region Convenience Methods

		/// <summary>
		/// Enumerates the collection into a new list; the list holds the same entity objects, so
		/// edits made through it reach the collection's entities.
		/// </summary>
		public static implicit operator List<WorkOrderDetail>(WorkOrderDetailCollection coll)
		{
			List<WorkOrderDetail> list = new List<WorkOrderDetail>();
			
			foreach (WorkOrderDetail emp in coll)
				list.Add(emp);
				
			return list;
		}
		
		#endregion
	
		protected override IMetadata Meta 
		{
			get { return WorkOrderDetailMetadata.Meta(); }
		}
		
		#region Query Logic
		/// <summary>
		/// Uses the same lazy creation as the Query property, so the base class and callers work on
		/// one query object.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new WorkOrderDetailQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		[BrowsableAttribute(false)]
		public WorkOrderDetailQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WorkOrderDetailQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Sync calls this on both collections at its end, so any filter left on the old query is
		/// not reused.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		
		/// <summary>
		/// The given query replaces any existing one and is initialized against this collection
		/// before loading, so later Query access returns this same object.
		/// </summary>
		public bool Load(WorkOrderDetailQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		#endregion
		
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new WorkOrderDetail(row);
		}

		protected override EntitySpaces.Core.esEntity CreateEntity() 
		{
			return new WorkOrderDetail();
		}		
		
			
		#region IEnumerable<WorkOrderDetail> Members

		/// <summary>
		/// Walks the non-generic enumeration; an element that is not a WorkOrderDetail comes out as
		/// null through the as cast.
		/// </summary>
		IEnumerator<WorkOrderDetail> IEnumerable<WorkOrderDetail>.GetEnumerator()
		{
			IEnumerable coll = this;
			foreach (object entity in coll)
				yield return entity as WorkOrderDetail;
		}

		#endregion

		#region AddNew
		/// <summary>
		/// Hides the base AddNew so callers get the typed entity; the as cast yields null if the
		/// base returns another type.
		/// </summary>
		public new WorkOrderDetail AddNew()
		{
			WorkOrderDetail entity = base.AddNewEntity() as WorkOrderDetail;			
			return entity;
		}
		#endregion
		
		#region FindByPrimaryKey
		/// <summary>
		/// 
		///		Finds a WorkOrderDetail by its primary key
		/// 
		/// </summary>
		/// <param name="workDetGUID"></param>
		/// 
		/// <returns>WorkOrderDetail</returns>
		public WorkOrderDetail FindByPrimaryKey(System.Guid workDetGUID)
		{
			// The as cast yields null when the base lookup returns null or another type.
			return base.FindByPrimaryKey(workDetGUID) as WorkOrderDetail;
		}
		#endregion
		
		#region Sync methods / events / etc
		/// <summary>
		/// Raised from Sync with a total, a position and a phase message; each raise checks first
		/// that there are subscribers.
		/// </summary>
		public  event DALSyncProgressHandler SyncProgress;
			
		/// <summary>
		/// Created on the first GetTombstonesCollection call and kept for the collection's
		/// lifetime.
		/// </summary>
		private WorkOrderDetailTombstonesCollection tombstonesCollection;

		/// <summary>
		/// The connection is copied only when the tombstone collection is first created; a later
		/// change to this collection's connection is not passed on.
		/// </summary>
		public WorkOrderDetailTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new WorkOrderDetailTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			}			
			return tombstonesCollection;
		}

		/// <summary>
		/// While true, Save skips CreatedOn and ModifiedOn stamping, so rows copied during Sync
		/// keep the other side's times.
		/// </summary>
		bool isSyncSave = false;
		
		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}

		
		public SyncStats Sync(WorkOrderDetailCollection IncomingCollection, 
								SyncDirection syncDirection, 
								ConflictDirective conflictDirective, 
								WorkOrderDetailCollection conflictHereCollection, 
								WorkOrderDetailCollection conflictThereCollection)
		{
			System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
			
			sw.Start();
			
			SyncStats stats = new SyncStats();
			// Set before the early returns below, so even an aborted sync reports which collection
			// it concerned.
			stats.CollectionName = base.es.Destination;
						
			// Null input is rejected before any loading or change.
			if (IncomingCollection == null)
				throw new System.NullReferenceException("IncomingCollection cannot be null");
			
			// For Import the incoming side must load; if LoadAll returns false, the stats come
			// back with nothing changed.
			if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
				return stats;

			// CopyToCoflictdb needs both conflict collections; if either is missing the method
			// returns before scanning.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return stats;
			
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return stats;
			
			if (this.SyncProgress != null)
				this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
			

			// In these list names "This" means this collection and "That" means the incoming one.
			List<WorkOrderDetail> ThisDeleteList = new List<WorkOrderDetail>();
			List<WorkOrderDetail> ThatDeleteList = new List<WorkOrderDetail>();
			
			List<WorkOrderDetail> AddToThisList = new List<WorkOrderDetail>();							
			List<WorkOrderDetail> AddToThatList = new List<WorkOrderDetail>();			

			List<WorkOrderDetail> ReplaceinThisList = new List<WorkOrderDetail>();
			List<WorkOrderDetail> ReplaceInThatList = new List<WorkOrderDetail>();
			
			List<WorkOrderDetail> ConflictsThis = new List<WorkOrderDetail>();
			List<WorkOrderDetail> ConflictsThat = new List<WorkOrderDetail>();
			
			// GetDictionary reloads each side with LoadAll before keying by WorkDetGUID; a
			// duplicate key or a null WorkDetGUID makes it throw.
			Dictionary<System.Guid, WorkOrderDetail> thisDict = this.GetDictionary();
			Dictionary<System.Guid, WorkOrderDetail> thatDict = IncomingCollection.GetDictionary();
			
			WorkOrderDetailTombstonesCollection thisTombstones = this.GetTombstonesCollection();
			WorkOrderDetailTombstonesCollection thatTombStones = IncomingCollection.GetTombstonesCollection();
						
			// Resetting the query before LoadAll makes the tombstones load through a newly
			// initialized query rather than one left from earlier use.
			thisTombstones.QueryReset();
			thatTombStones.QueryReset();
			
			thisTombstones.LoadAll();
			thatTombStones.LoadAll();
						
			// A tombstone from this side deletes the record on both sides; a record with
			// ModifiedOn later than DeletedDate is also listed as a conflict but is still deleted.
			// If either time is null the lifted comparison is false, so no conflict is recorded.
			foreach (WorkOrderDetailTombstones tombstone in thisTombstones)
			{
				// Tombstones without a key are skipped.
				if (tombstone.DeletedPK == null)
					continue;

				if (thisDict.ContainsKey(tombstone.DeletedPK.Value))
				{
					if (thisDict[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
					{
						ConflictsThis.Add(thisDict[tombstone.DeletedPK.Value]);
					}
					ThisDeleteList.Add(thisDict[tombstone.DeletedPK.Value]);
					// Removing the key keeps the record out of the add and replace passes, and
					// keeps the second tombstone loop from queuing it again.
					thisDict.Remove(tombstone.DeletedPK.Value);
				}
				
				if (thatDict.ContainsKey(tombstone.DeletedPK.Value))
				{
					if (thatDict[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
					{
						ConflictsThat.Add(thatDict[tombstone.DeletedPK.Value]);
					}
						
					ThatDeleteList.Add(thatDict[tombstone.DeletedPK.Value]);
					thatDict.Remove(tombstone.DeletedPK.Value);
				}				
			}
						
			// Same handling for the incoming side's tombstones; because keys were removed above,
			// each record is queued for deletion on a side at most once.
			foreach (WorkOrderDetailTombstones tombstone in thatTombStones)
			{
				if (tombstone.DeletedPK == null)
					continue;

				if (thisDict.ContainsKey(tombstone.DeletedPK.Value))
				{
					if (thisDict[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
					{
						ConflictsThis.Add(thisDict[tombstone.DeletedPK.Value]);
					}
						
					ThisDeleteList.Add(thisDict[tombstone.DeletedPK.Value]);
					thisDict.Remove(tombstone.DeletedPK.Value);
				}
				
				if (thatDict.ContainsKey(tombstone.DeletedPK.Value))
				{
					if (thatDict[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
					{
						ConflictsThat.Add(thatDict[tombstone.DeletedPK.Value]);
					}
					
					ThatDeleteList.Add(thatDict[tombstone.DeletedPK.Value]);
					thatDict.Remove(tombstone.DeletedPK.Value);
				}
			}

			// A key only here is queued to be added there. A key on both sides is copied there
			// only when this side is more than one second newer: 10:00:01.5 against 10:00:00.0
			// gives 1.5 s and is queued, while 0.8 s apart counts as equal. The lifted comparison
			// is false if either time is null, so the Value reads only run with both set.
			foreach (var item in thisDict)
			{
				if (!thatDict.ContainsKey(item.Key))
				{
					AddToThatList.Add(item.Value);
				}

				if (thatDict.ContainsKey(item.Key))
				{
					if (item.Value.ModifiedOn > thatDict[item.Key].ModifiedOn)
					{
						TimeSpan span = item.Value.ModifiedOn.Value - thatDict[item.Key].ModifiedOn.Value;
						
						if (span.TotalSeconds > 1.00)
							ReplaceInThatList.Add(thisDict[item.Key]);
					}
				}
			}
			
			// Mirror of the previous pass, queuing adds and newer records for this collection.
			foreach (var item in thatDict)
			{
				if (!thisDict.ContainsKey(item.Key))
				{
					AddToThisList.Add(item.Value);
				}
				
				if (thisDict.ContainsKey(item.Key))
				{
					if (item.Value.ModifiedOn > thisDict[item.Key].ModifiedOn)
					{
						TimeSpan span = item.Value.ModifiedOn.Value - thisDict[item.Key].ModifiedOn.Value;
						if (span.TotalSeconds > 1.00)
							ReplaceinThisList.Add(thatDict[item.Key]);						
					}
				}				
			}

			// Counts are taken before direction is applied, so an Export run still reports planned
			// changes here.
			stats.CollectionName = base.es.Destination;
			stats.RecordsAddedHere = AddToThisList.Count;
			stats.RecordsAddedThere = AddToThatList.Count;
			stats.RecordsConflictingHere = ConflictsThis.Count;
			stats.RecordsConflictingThere = ConflictsThat.Count;
			stats.RecordsDeletedHere = ThisDeleteList.Count;
			stats.RecordsDeletedThere = ThatDeleteList.Count;
			stats.RecordsUpdatedHere = ReplaceinThisList.Count;
			stats.RecordsUpdatedThere = ReplaceInThatList.Count;
			stats.SyncDirection = syncDirection;
			
			Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
			Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
						
			Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());
			
			// Reused as the progress position and reset before each phase.
			int i = 0;
						
			// Deletes are only marked here; rows go when Save runs at the end. Import acts on this
			// side, Export on the incoming side, Bidirectional on both.
			if (syncDirection == SyncDirection.Bidirectional || 
				syncDirection == SyncDirection.Import)
			{
				foreach (WorkOrderDetail item in ThisDeleteList)
				{
					WorkOrderDetail sourceEmp = item;					
					sourceEmp.MarkAsDeleted();
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || 
				syncDirection == SyncDirection.Export)
			{
				foreach (WorkOrderDetail item in ThatDeleteList)
				{
					WorkOrderDetail sourceEmp = item;					
					sourceEmp.MarkAsDeleted();
				}
			}

			i = 0;
			
			if (syncDirection == SyncDirection.Bidirectional || 
				syncDirection == SyncDirection.Import)
			{
				// Adds copy every column, the primary key included, so the new row keeps the
				// source's WorkDetGUID.
				foreach (WorkOrderDetail item in AddToThisList)
				{
					WorkOrderDetail sourceEmp = item;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
					
					WorkOrderDetail newEmp = this.AddNew();
					
					foreach (esColumnMetadata col in sourceEmp.es.Meta.Columns)
					{
						newEmp.SetColumn(col.PropertyName, sourceEmp.GetColumn(col.PropertyName));		
					}
				}
			}
			
			if (syncDirection == SyncDirection.Bidirectional || 
				syncDirection == SyncDirection.Export)
			{
				i = 0;
				
				foreach (WorkOrderDetail item in AddToThatList)
				{
					WorkOrderDetail sourceEmp = item;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
					
					WorkOrderDetail newEmp = IncomingCollection.AddNew();
					
					foreach (esColumnMetadata col in sourceEmp.es.Meta.Columns)
					{
						newEmp.SetColumn(col.PropertyName, sourceEmp.GetColumn(col.PropertyName));		
					}
				}
			}
						
			if (syncDirection == SyncDirection.Bidirectional || 
				syncDirection == SyncDirection.Import)
			{
				i = 0;
				
				// Replacements find the target by WorkDetGUID and copy only non-key columns,
				// leaving the key unchanged.
				foreach (WorkOrderDetail item in ReplaceinThisList)
				{
					WorkOrderDetail sourceEmp = item;
										
					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, i++, "Replacing Items in This"));

					
					WorkOrderDetail newEmp = this.FindByPrimaryKey(sourceEmp.WorkDetGUID.Value);						
					
					foreach (esColumnMetadata col in sourceEmp.es.Meta.Columns)
					{						
						if (!col.IsInPrimaryKey)
							newEmp.SetColumn(col.PropertyName, sourceEmp.GetColumn(col.PropertyName));		
					}					
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || 
				syncDirection == SyncDirection.Export)
			{
				i = 0;
				
				foreach (WorkOrderDetail item in ReplaceInThatList)
				{
					WorkOrderDetail sourceEmp = item;
										
					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
					
					WorkOrderDetail newEmp = IncomingCollection.FindByPrimaryKey(sourceEmp.WorkDetGUID.Value);
					
					foreach (esColumnMetadata col in sourceEmp.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
							newEmp.SetColumn(col.PropertyName, sourceEmp.GetColumn(col.PropertyName));		
					}
				}
			}
			
			i = 0;
			
			// Conflict copies run whenever a conflict collection is given, whatever
			// conflictDirective is. Rows already marked deleted above are copied from their
			// original column values. Each conflict collection is saved at once, before the main
			// saves.
			if (conflictHereCollection != null)
			{
				foreach (WorkOrderDetail item  in ConflictsThis)
				{
					WorkOrderDetail sourceEmp = item;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, i++, "Updating Conflicts Tables"));
					
					WorkOrderDetail newEmp = conflictHereCollection.AddNew();
					
					foreach (esColumnMetadata col in sourceEmp.es.Meta.Columns)
					{
						newEmp.SetColumn(col.PropertyName, sourceEmp.es.IsDeleted ? sourceEmp.GetOriginalColumnValue(col.PropertyName) : sourceEmp.GetColumn(col.PropertyName));		
					}
				}

				conflictHereCollection.Save();
			}
			
			i = 0;
			
			if (conflictThereCollection != null)
			{
				foreach (WorkOrderDetail item  in ConflictsThat)
				{
					WorkOrderDetail sourceEmp = item;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, i++, "Updating Conflicts Tables"));
					
					WorkOrderDetail newEmp = conflictThereCollection.AddNew();

					foreach (esColumnMetadata col in sourceEmp.es.Meta.Columns)
					{
						newEmp.SetColumn(col.PropertyName, sourceEmp.es.IsDeleted ? sourceEmp.GetOriginalColumnValue(col.PropertyName) : sourceEmp.GetColumn(col.PropertyName));		
					}
				}

				conflictThereCollection.Save();
			}
			
			// Both flags are set so the saves below keep the copied ModifiedOn and CreatedOn
			// values, then cleared afterwards.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			
			// Each side is saved only when it has pending changes; Save writes its tombstones
			// first.
			if (this.IsDirty == true)
				this.Save();
			
			if (IncomingCollection.IsDirty == true)
				IncomingCollection.Save();
			
			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			
			sw.Stop();
			
			Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

			// The final event always reports a total of 10 at position 0.
			if (this.SyncProgress != null)
				this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

			this.QueryReset();
			
			IncomingCollection.QueryReset();
			
			// Takes this side's count, falling back to the incoming side's count when this side is
			// empty.
			stats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = sw.Elapsed;
									
			return stats;			
		}

		/// <summary>
		/// Deletion records are saved first, and any failure there is passed on, so the entity save
		/// does not run without them. Outside a sync save, rows are stamped with local time before saving.
		/// </summary>
		public override void Save()
		{
			try
			{
				this.GetTombstonesCollection().Save();
			}
			catch (Exception) { throw; }
			
			// Stamps use local time, and Sync compares these ModifiedOn values with the other
			// side's and with tombstone dates.
			if (this.isSyncSave == false)
			{
				foreach (WorkOrderDetail item in this)
				{
					if (item.es.IsModified == true)
						item.ModifiedOn = System.DateTime.Now;

					if (item.es.IsDirty == true)
						item.ModifiedOn = System.DateTime.Now;
					
					// Added rows also get CreatedOn; outside a sync save any earlier CreatedOn on
					// a new row is overwritten.
					if (item.es.IsAdded == true)
					{
						item.CreatedOn = System.DateTime.Now;
					}
					
				}						
			}
			
			base.Save();
			
		}

		/// <summary>
		/// Pending tombstone changes are discarded before each reload, and GetDictionary calls
		/// this, so Sync drops any unsaved deletion records.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}
		
		/// <summary>
		/// Tombstones are rolled back together with the entity rows.
		/// </summary>
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}
		
		/// <summary>
		/// Loads the collection and maps each WorkDetGUID to its entity for Sync's lookups.
		/// </summary>
		public Dictionary<System.Guid, WorkOrderDetail> GetDictionary()
		{
			this.LoadAll();
			Dictionary<System.Guid, WorkOrderDetail> dict = new Dictionary<System.Guid, WorkOrderDetail>();
			
			foreach (WorkOrderDetail item in this)
			{
				dict.Add(item.WorkDetGUID.Value, item);			
			}
			
			return dict;
		}

		#endregion		
	}
	
	/// <summary>
	/// Encapsulates the 'WorkOrderDetail' table
	/// </summary>
[Serializable]
[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class WorkOrderDetailQuery : esWorkOrderDetailQuery
	{
		public WorkOrderDetailQuery()
		{
			
		}
		
		/// <summary>
		/// The alias is stored on the query for use when it takes part in a join.
		/// </summary>
		public WorkOrderDetailQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

	/// <summary>
	/// Serializable wrapper around one WorkOrderDetail; the base stub and this class both point at
	/// the same entity.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="WorkOrderDetailProxyStub")]
	public class WorkOrderDetailProxyStub : esEntityProxyStub {
		
		/// <summary>
		/// Internal use.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public WorkOrderDetail entity = null;				

		/// <summary>
		/// Both fields point to one new empty entity.
		/// </summary>
		public WorkOrderDetailProxyStub() {
			this.theEntity = this.entity = new WorkOrderDetail();
		}
		
		public WorkOrderDetailProxyStub(WorkOrderDetail obj) {
			this.theEntity = this.entity = obj;				
		}
		
		/// <summary>
		/// Specify the dirtyColumnsOnly flag to only serialize columns that have been changed.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="dirtyColumnsOnly"></param>
		public WorkOrderDetailProxyStub(WorkOrderDetail obj, bool dirtyColumnsOnly) {
			// The stored flag feeds IncludeColumn, which the column getters below check.
			this.theEntity = this.entity = obj;	
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}	
		
		public override Type GetEntityType() {
            return typeof(WorkOrderDetail);
        }
		
		#region Properties
		
		/// <summary>
		/// The key ignores IncludeColumn so it is always serialized; a deleted row reads its
		/// original value.
		/// </summary>
		public System.Nullable<System.Guid> WorkDetGUID
		{
			get
			{
	        	if(this.Entity.es.IsDeleted)
	        		return (System.Nullable<System.Guid>) this.Entity.GetOriginalColumnValue("WorkDetGUID");
				else
					return this.Entity.WorkDetGUID;
			}
			set
			{	
				this.Entity.WorkDetGUID = value;
			}
		}
		
		
		/// <summary>
		/// Like the getters below, it returns null when IncludeColumn excludes the column, so null
		/// can mean either an excluded column or a real null.
		/// </summary>
		public System.String Item
		{
			get
			{
				if(this.IncludeColumn("Item"))
					return Entity.Item;
				else
					return null;
			}
			set
			{
				this.Entity.Item = value;
								
			}
		}
		
		
		public System.String Description
		{
			get
			{
				if(this.IncludeColumn("Description"))
					return Entity.Description;
				else
					return null;
			}
			set
			{
				this.Entity.Description = value;
								
			}
		}
		
		
		public System.Nullable<System.Guid> CableID
		{
			get
			{
				if(this.IncludeColumn("CableID"))
					return Entity.CableID;
				else
					return null;
			}
			set
			{
				this.Entity.CableID = value;
								
			}
		}
		
		
		public System.Nullable<System.Guid> SysNameID
		{
			get
			{
				if(this.IncludeColumn("SysNameID"))
					return Entity.SysNameID;
				else
					return null;
			}
			set
			{
				this.Entity.SysNameID = value;
								
			}
		}
		
		
		public System.Nullable<System.Guid> CktID
		{
			get
			{
				if(this.IncludeColumn("CktID"))
					return Entity.CktID;
				else
					return null;
			}
			set
			{
				this.Entity.CktID = value;
								
			}
		}
		
		
		public System.Nullable<System.Guid> FKWorkOrder
		{
			get
			{
				if(this.IncludeColumn("FK_WorkOrder"))
					return Entity.FKWorkOrder;
				else
					return null;
			}
			set
			{
				this.Entity.FKWorkOrder = value;
								
			}
		}
		
		
		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if(this.IncludeColumn("CreatedOn"))
					return Entity.CreatedOn;
				else
					return null;
			}
			set
			{
				this.Entity.CreatedOn = value;
								
			}
		}
		
		
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if(this.IncludeColumn("ModifiedOn"))
					return Entity.ModifiedOn;
				else
					return null;
			}
			set
			{
				this.Entity.ModifiedOn = value;
								
			}
		}
		
		#region esRowState
        /// <summary>
        /// Passes the row state through to the base stub so it is serialized with the row.
        /// </summary>
        public string esRowState
        {
            get
            {
                return base.TheRowState;
            }
			set
            {
				base.TheRowState = value;
			}
        }
        #endregion

		/// <summary>
		/// Creates an empty entity on first read if none was set, updating both fields.
		/// </summary>
		[XmlIgnore]
		public WorkOrderDetail Entity
		{
			get
			{
				if (this.entity == null)
					this.theEntity = this.entity = new WorkOrderDetail();								
					
				return this.entity;				
			}
			
			set
			{			
				// Both fields are updated so the base stub and this class see one entity.
				this.theEntity = this.entity = value;
			}
		}
		#endregion
	}
	
	/// <summary>
	/// Serializable wrapper that holds one proxy stub per entity of a collection.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="WorkOrderDetailCollectionProxyStub")]
	public class WorkOrderDetailCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private WorkOrderDetailCollection _coll = null;
	
		/// <summary>
		/// The serialized list of stubs; GetCollection rebuilds a collection from it.
		/// </summary>
		public List<WorkOrderDetailProxyStub> Collection = new List<WorkOrderDetailProxyStub>();
			
		/// <summary>
		/// Parameterless constructor for serializers.
		/// </summary>
		protected WorkOrderDetailCollectionProxyStub()
		{
		}
		
		public WorkOrderDetailCollectionProxyStub(esEntityCollection coll) : 
			this(coll, false, false)
		{
		}
			
		public WorkOrderDetailCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : 
			this(coll, dirtyRowsOnly, false)
		{
		}
		
		
		public override Type GetEntityType() 
		{
			return typeof(WorkOrderDetail);
        }	
	
		/// <summary>
		/// Widens RowStateFilter with Deleted so deleted rows are wrapped too; dirtyRowsOnly
		/// toggles Unchanged with XOR, so a filter of Unchanged, Added and ModifiedCurrent becomes
		/// Added, ModifiedCurrent and Deleted. The same toggles at the end give back the starting
		/// filter when it had Unchanged set and Deleted unset.
		/// </summary>
		public WorkOrderDetailCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			// The foreach casts each element to WorkOrderDetail, so any other entity type throws
			// InvalidCastException.
			foreach (WorkOrderDetail entity in coll)
			{
				this.Collection.Add(new WorkOrderDetailProxyStub(entity,dirtyColumnsOnly));
			}
            
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;		

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;				
			}
		}
				
		/// <summary>
		/// Built once from the stubs through AttachEntity; stubs added to Collection after the
		/// first call are not included.
		/// </summary>
		public WorkOrderDetailCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new WorkOrderDetailCollection();
				
				foreach (WorkOrderDetailProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
