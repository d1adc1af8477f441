using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("WorkOrder ({WorkOrderGUID})")]
	public class WorkOrder : esWorkOrder
	{
		private WorkOrderDetailCollection _WorkOrderDetailCollectionByFKWorkOrder;
		private WorkOrderQuery query;
		
		#region UpTo Properties
		[XmlIgnore]
		public WorkOrderDetailCollection WorkOrderDetailCollectionByFKWorkOrder
		{
			get
			{
				// Created once and loaded on first access; later reads return the cached
				// collection without querying again.
				if(this._WorkOrderDetailCollectionByFKWorkOrder == null)
				{
					this._WorkOrderDetailCollectionByFKWorkOrder = new WorkOrderDetailCollection();
					this._WorkOrderDetailCollectionByFKWorkOrder.es.Connection.Name = this.es.Connection.Name;
					// Registered for post-save so the children are saved after this order, once
					// its key exists.
					this.SetPostSave("WorkOrderDetailCollectionByFKWorkOrder", this._WorkOrderDetailCollectionByFKWorkOrder);
				
					// A new order with no key gets an empty, unfiltered collection and no foreign
					// key default.
					if (!this.WorkOrderGUID.HasValue)
					{
						return this._WorkOrderDetailCollectionByFKWorkOrder;
					}
					else
					{
						WorkOrderDetailQuery query = this._WorkOrderDetailCollectionByFKWorkOrder.Query;
						query.Where(this._WorkOrderDetailCollectionByFKWorkOrder.Query.FKWorkOrder == this.WorkOrderGUID);
						this._WorkOrderDetailCollectionByFKWorkOrder.Query.Load();

						// This is a 1 to Many, add a FK so that if new items are added they'll be linked to this parent
						this._WorkOrderDetailCollectionByFKWorkOrder.fks.Add("FK_WorkOrder", this.WorkOrderGUID);
					}
				}
				
				return this._WorkOrderDetailCollectionByFKWorkOrder;
			}

			set
			{
				// Only null is accepted; assigning null drops the cache so the next read reloads
				// from storage.
				if(value != null) throw new Exception("'value' Must be null");

				if(this._WorkOrderDetailCollectionByFKWorkOrder != null)
				{
					this.RemovePostSave("WorkOrderDetailCollectionByFKWorkOrder");
					this._WorkOrderDetailCollectionByFKWorkOrder = null;
					this.OnPropertyChanged("WorkOrderDetailCollectionByFKWorkOrder");
				}
			} 
		}
		
		[XmlIgnore]
		public ProjectInfo UpToProjectInfoByFKProjectGUID
		{
			get
			{
				// Nothing is loaded while the foreign key is null, so the getter returns null in
				// that case.
				if(this._UpToProjectInfoByFKProjectGUID == null && FKProjectGUID != null)
				{
					this._UpToProjectInfoByFKProjectGUID = new ProjectInfo();
					this._UpToProjectInfoByFKProjectGUID.es.Connection.Name = this.es.Connection.Name;
					// Pre-save registration saves the parent project before this order so its key
					// is available.
					this.SetPreSave("UpToProjectInfoByFKProjectGUID", this._UpToProjectInfoByFKProjectGUID);
				
					ProjectInfoQuery query = this._UpToProjectInfoByFKProjectGUID.Query;
					query.Where(this._UpToProjectInfoByFKProjectGUID.Query.ProejctInfoGUID == this.FKProjectGUID);
					this._UpToProjectInfoByFKProjectGUID.Query.Load();
				}
				
				return this._UpToProjectInfoByFKProjectGUID;
			}
			
			set
			{
				// Any earlier registration is removed first, so a null assignment leaves no parent
				// pending save.
				this.RemovePreSave("UpToProjectInfoByFKProjectGUID");
		
				bool changed = this._UpToProjectInfoByFKProjectGUID != value;
				
				if(value == null)
				{
					this.FKProjectGUID = null;
					this._UpToProjectInfoByFKProjectGUID = null;
				}
				else
				{
					// The key is copied now and again in ApplyPreSaveKeys, which picks up a key
					// the parent gets only when saved.
					this.FKProjectGUID = value.ProejctInfoGUID;
					this._UpToProjectInfoByFKProjectGUID = value;
					this.SetPreSave("UpToProjectInfoByFKProjectGUID", this._UpToProjectInfoByFKProjectGUID);
				}

								
				if(changed)
				{
					this.OnPropertyChanged("UpToProjectInfoByFKProjectGUID");
				}
			} 
		}
		#endregion
		
		#region Collection Properties
		/// <summary>
		/// Returns a 1 to 1 EntityCollection as a List
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "WorkOrderDetailCollectionByFKWorkOrder", typeof(WorkOrderDetailCollection), new WorkOrderDetail()));

			return props;
		}
		#endregion
		
		#region Save, Delete, Insert and Update Overrides
		/// <summary>
		/// Applies any keys that were set before a pre 'Save' call
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Deleted orders keep their stored key rather than taking a new one from the parent.
			if(!this.es.IsDeleted && this._UpToProjectInfoByFKProjectGUID != null)
			{
				this.FKProjectGUID = this._UpToProjectInfoByFKProjectGUID.ProejctInfoGUID;
			}
		}

		/// <summary>
		/// Applies any keys that were set before a post 'Save' save call
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(this._WorkOrderDetailCollectionByFKWorkOrder != null)
			{
				foreach(WorkOrderDetail obj in this._WorkOrderDetailCollectionByFKWorkOrder)
				{
					// Only newly added details get the parent key; existing rows keep their stored
					// link.
					if(obj.es.IsAdded)
					{
						obj.FKWorkOrder = this.WorkOrderGUID;
					}
				}
			}
		}
		
		/// <summary>
		/// Applies any keys that were set after a post one 'Save' save call
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion
		
		// Default Constructor
		public WorkOrder() 
		{
		}
		
		// Initialization Row - Creates a New Row and Adds it to the Table
		public WorkOrder(DataRow row) : base(row) 
		{
		}
		
		// Metadata
		override protected IMetadata Meta
		{
			get{ return WorkOrderMetadata.Meta(); }
		}
		
							
		// Rule: Always Override GetDynamicQuery() as Follows
		override protected esWorkOrderQuery GetDynamicQuery()
		{			
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			if(this.query == null)
			{
				this.query = new WorkOrderQuery();
				this.InitQuery(query);
			}

			return query;
		}
		
		// Standard	DynamicQuery Accessor
		[BrowsableAttribute( false )]
		public WorkOrderQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new WorkOrderQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}
		
		// Special ILite DynamicQuery Accessor - Flushes any previous queries and resets
		public void QueryReset()
		{
			this.query = null;
		}

		// Loading with ILite Query
		public bool Load(WorkOrderQuery query)
		{
			// The caller's query replaces the cached one and is bound to this entity's connection
			// and load handler.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		
		/// <summary>
		/// Marks the WorkOrder object to be deleted.
		/// 
		/// 1. You must call Save() to cause it to be deleted in the database.
		/// </summary>
		override public void MarkAsDeleted()
		{
			// Tombstones are recorded only when the entity belongs to a collection; a standalone
			// order is deleted without one.
			WorkOrderCollection coll = ((WorkOrderCollection)this.Collection);

			if(coll != null)
			{
				WorkOrderTombstonesCollection tombs = coll.GetTombstonesCollection();

				WorkOrderTombstonesCollection testColl = new WorkOrderTombstonesCollection();
				testColl.es.Connection = tombs.es.Connection;
				// Checks storage for an existing tombstone with this key so repeated deletes do
				// not record duplicates; tombstones added but not yet saved are not seen by this
				// check.
				testColl.Query.Where(testColl.Query.DeletedPK == this.WorkOrderGUID);
				
				if (!testColl.Query.Load())
				{

					WorkOrderTombstones tomb = tombs.AddNew();
					// Local time, not UTC, is recorded as the deletion time.
					tomb.DeletedDate = DateTime.Now;				
					tomb.DeletedPK = this.WorkOrderGUID;

					System.Console.WriteLine("Added Tombstone");				
				}
			}

			base.MarkAsDeleted();
		}
		

	}
}
