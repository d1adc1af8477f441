using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	#region WorkOrderDetailTombstonesProxyStub
	[Serializable]
	[XmlType(TypeName = "WorkOrderDetailTombstonesProxyStub")]
	public class WorkOrderDetailTombstonesProxyStub : esEntityProxyStub
	{
		#region Variable Declarations
		/// <summary>
		/// Marked non-serialized and XML-ignored, so after deserialization it is null until Entity
		/// creates a new one.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public WorkOrderDetailTombstones entity;
		#endregion
		
		public WorkOrderDetailTombstonesProxyStub()
		{
			this.theEntity = this.entity = new WorkOrderDetailTombstones();
		}
		
		public WorkOrderDetailTombstonesProxyStub(WorkOrderDetailTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// dirtyColumnsOnly is stored on the base stub.
		/// </summary>
		public WorkOrderDetailTombstonesProxyStub(WorkOrderDetailTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override Type GetEntityType()
		{
			return typeof(WorkOrderDetailTombstones);
		}
   		
		#region Entity Properties
		public Guid? Id
		{
			// A deleted row's key is read from its original value, so serialized deletions still
			// carry the key. Id is always written, while the other columns pass through
			// IncludeColumn.
			get { return this.Entity.es.IsDeleted ? (Guid?)this.Entity.GetOriginalColumnValue("ID") : this.Entity.Id; }
			set { this.Entity.Id = value; }
		}
	
		public System.Guid? DeletedPK
		{
			get
			{
				// When IncludeColumn returns false, null is returned for this column.
				if(this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK;
				else
					return default(System.Guid?);
			}
			
			set { this.Entity.DeletedPK = value; }
		}
		
		public System.DateTime? DeletedDate
		{
			get
			{
				if(this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate;
				else
					return default(System.DateTime?);
			}
			
			set { this.Entity.DeletedDate = value; }
		}


		/// <summary>
		/// Carries the row state as text, so the receiver can tell added, modified and deleted rows
		/// apart.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }	
		}

		#endregion
		
		#region Entity Property
		[XmlIgnore]
		public WorkOrderDetailTombstones Entity
		{
			// Lazily creates an empty entity when none is attached, which is the case after
			// deserialization, so property setters always have a target.
			get
			{
				if(this.entity == null)
				{
					this.theEntity = this.entity = new WorkOrderDetailTombstones();
				}
				return this.entity;
			}

			set { this.theEntity = this.entity = value; }
		}
		#endregion
	}
	#endregion
	
	#region WorkOrderDetailTombstonesCollectionProxyStub
	[Serializable]
	[XmlType(TypeName = "WorkOrderDetailTombstonesCollectionProxyStub")]
	public class WorkOrderDetailTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Variable Declarations
		[NonSerialized]
		private WorkOrderDetailTombstonesCollection _coll;
		#endregion
		
		protected WorkOrderDetailTombstonesCollectionProxyStub()
		{
			
		}
		
		public WorkOrderDetailTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		public WorkOrderDetailTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override Type GetEntityType()
		{
			return typeof(WorkOrderDetailTombstones);
		}

		/// <summary>
		/// Example: with a filter of CurrentRows (Unchanged, Added, ModifiedCurrent), OR adds
		/// Deleted, and with dirtyRowsOnly XOR removes Unchanged. That leaves Added,
		/// ModifiedCurrent and Deleted, so only changed and deleted rows are wrapped. The two steps
		/// after the loop reverse these toggles and restore CurrentRows.
		/// </summary>
		public WorkOrderDetailTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			foreach (WorkOrderDetailTombstones entity in coll)
			{
				this.Collection.Add(new WorkOrderDetailTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}
		}
		
		#region Collection Properties
		public List<WorkOrderDetailTombstonesProxyStub> Collection = new List<WorkOrderDetailTombstonesProxyStub>();
		#endregion

		#region GetCollection
		/// <summary>
		/// Built once from the stubs and cached, so stubs added to Collection later are not
		/// reflected.
		/// </summary>
		public WorkOrderDetailTombstonesCollection GetCollection()
		{
			if(this._coll == null)
			{
				this._coll = new WorkOrderDetailTombstonesCollection();

				foreach (WorkOrderDetailTombstonesProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity( stub.Entity );
				}
			}

			return this._coll;
		}
		#endregion
	}
	#endregion
}
