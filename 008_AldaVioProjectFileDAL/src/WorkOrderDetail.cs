/*
 * Binds one work order detail row to its parent work order and records tombstones when a detail is
 * deleted. The association property loads the parent on first read by matching its WorkOrderGUID
 * to FKWorkOrder. It caches the parent in the field the base class also clears, and registers it
 * as a pre-save item so ApplyPreSaveKeys can copy the parent's key back into FKWorkOrder before a
 * save. Queries are created on demand, wired to this entity through InitQuery, and replaced when
 * Load is given a new query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("WorkOrderDetail ({WorkDetGUID})")]
	public class WorkOrderDetail : esWorkOrderDetail
	{
		#region UpToWorkOrderByFKWorkOrder - Association Many to One
		/// <summary>
		/// The load result is not checked, so once FKWorkOrder is set the cached WorkOrder is
		/// returned whether or not a matching row was found. A null FKWorkOrder with nothing cached
		/// returns null without running a query.
		/// </summary>
		[XmlIgnore]
		public WorkOrder UpToWorkOrderByFKWorkOrder
		{
			get
			{
				if(this._UpToWorkOrderByFKWorkOrder == null && FKWorkOrder != null)
				{
					this._UpToWorkOrderByFKWorkOrder = new WorkOrder();
					this._UpToWorkOrderByFKWorkOrder.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToWorkOrderByFKWorkOrder", this._UpToWorkOrderByFKWorkOrder);
					this._UpToWorkOrderByFKWorkOrder.Query.Where(this._UpToWorkOrderByFKWorkOrder.Query.WorkOrderGUID == this.FKWorkOrder);
					this._UpToWorkOrderByFKWorkOrder.Query.Load();
				}
				
				return this._UpToWorkOrderByFKWorkOrder;
			}
			
			set
			{
				this.RemovePreSave("UpToWorkOrderByFKWorkOrder");
				
				// Computed before the assignments below because setting FKWorkOrder makes the base
				// setter null the cached parent and raise its own change event.
				bool changed = this._UpToWorkOrderByFKWorkOrder != value;

				if(value == null)
				{
					this.FKWorkOrder = null;
					this._UpToWorkOrderByFKWorkOrder = null;
				}
				else
				{
					// The key must be set before the field. The FKWorkOrder setter clears
					// _UpToWorkOrderByFKWorkOrder when the key changes, so swapping these two
					// lines would drop the object just assigned.
					this.FKWorkOrder = value.WorkOrderGUID;
					this._UpToWorkOrderByFKWorkOrder = value;
					this.SetPreSave("UpToWorkOrderByFKWorkOrder", this._UpToWorkOrderByFKWorkOrder);
				}
				
				if (changed)
				{
					this.OnPropertyChanged("UpToWorkOrderByFKWorkOrder");
				}
			}
		}
		#endregion
		

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		
		protected override void ApplyPreSaveKeys()
		{
			// Deleted rows are skipped, so marking a detail deleted leaves its foreign key as it
			// was.
			if(!this.es.IsDeleted)
			{
				if(this._UpToWorkOrderByFKWorkOrder != null)
				{
					this.FKWorkOrder = this._UpToWorkOrderByFKWorkOrder.WorkOrderGUID;
				}
				
			}	
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		public WorkOrderDetail()
		{
		}

		public WorkOrderDetail(DataRow row)
			: base(row)
		{
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return WorkOrderDetailMetadata.Meta();
			}
		}
		
		#region Query Logic
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esWorkOrderDetailQuery GetDynamicQuery()
		{
			this.QueryReset();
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
		
		public void QueryReset()
		{
			this.query = null;
		}


		/// <summary>
		/// Takes over the caller's query, then InitQuery points its load callback and connection at
		/// this entity so the results fill this row.
		/// </summary>
		public bool Load(WorkOrderDetailQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private WorkOrderDetailQuery query;
		#endregion
		
		/// <summary>
		/// Override for tombstoning.
		/// </summary>
		public override void MarkAsDeleted()
		{
			WorkOrderDetailCollection coll = (WorkOrderDetailCollection)this.Collection;

			// An entity that is not in a collection gets no tombstone but is still marked deleted
			// below.
			if (coll != null)
			{
				WorkOrderDetailTombstonesCollection tombstones = (WorkOrderDetailTombstonesCollection)coll.GetTombstonesCollection();
				WorkOrderDetailTombstonesCollection searchTombstones = new WorkOrderDetailTombstonesCollection();
				searchTombstones.es.Connection = tombstones.es.Connection;
				searchTombstones.Query.Where(searchTombstones.Query.DeletedPK.Equal(this.WorkDetGUID));
				// A tombstone is added only when the database holds none for this key, so deleting
				// the same key again does not store a second one.
				if (!searchTombstones.Query.Load())
				{
					WorkOrderDetailTombstones t = tombstones.AddNew();
					t.DeletedDate = DateTime.Now;
					t.DeletedPK = this.WorkDetGUID;
					System.Console.WriteLine("Added Tombstone");
				}
			}

			base.MarkAsDeleted();
		}
	}
}
