using System;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	#region WorkOrderProxyStub

	[Serializable]
	[XmlType(TypeName="WorkOrderProxyStub")]
	public class WorkOrderProxyStub : EntitySpaces.Core.esEntityProxyStub
    {
		#region Override

		public WorkOrderProxyStub()
		{
			theEntity = entity = new WorkOrder();
		}

		public WorkOrderProxyStub(WorkOrder obj)
		{
			theEntity = entity = obj;
		}

		/// <summary>
		/// Stores dirtyColumnsOnly for IncludeColumn, which the property getters use to decide
		/// which columns to send.
		/// </summary>
		public WorkOrderProxyStub(WorkOrder obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override System.Type GetEntityType()
		{
			return typeof(WorkOrder);
		}

		#endregion
		
		
	
	
		public System.Nullable<System.Guid> FKProjectGUID
		{
			get
			{
				return this.IncludeColumn("FK_ProjectGUID") ? Entity.FKProjectGUID : (System.Nullable<System.Guid>)null;
			}
			
			set
			{
				Entity.FKProjectGUID = value;
			}
		}
		
		public System.Nullable<System.Guid> WorkOrderGUID
		{
			get
			{
				// The key is always serialized. A deleted row's values come from
				// GetOriginalColumnValue, so deletions still carry their WorkOrderGUID.
				return Entity.es.IsDeleted ?
					(System.Nullable<System.Guid>)Entity.GetOriginalColumnValue("WorkOrderGUID") :
					Entity.WorkOrderGUID;
			}
			
			set
			{
				Entity.WorkOrderGUID = value;
			}
		}
		
		public System.Nullable<System.DateTime> OrderDate
		{
			get
			{
				return this.IncludeColumn("OrderDate") ? Entity.OrderDate : (System.Nullable<System.DateTime>)null;
			}
			
			set
			{
				Entity.OrderDate = value;
			}
		}
		
		public System.Nullable<System.DateTime> CompletionDate
		{
			get
			{
				return this.IncludeColumn("CompletionDate") ? Entity.CompletionDate : (System.Nullable<System.DateTime>)null;
			}
			
			set
			{
				Entity.CompletionDate = value;
			}
		}
		
		public System.String Description
		{
			get
			{
				return this.IncludeColumn("Description") ? Entity.Description : null;
			}
			
			set
			{
				Entity.Description = value;
			}
		}
		
		public System.String AssignedTo
		{
			get
			{
				return this.IncludeColumn("AssignedTo") ? Entity.AssignedTo : null;
			}
			
			set
			{
				Entity.AssignedTo = value;
			}
		}
		
		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return this.IncludeColumn("CreatedOn") ? Entity.CreatedOn : (System.Nullable<System.DateTime>)null;
			}
			
			set
			{
				Entity.CreatedOn = value;
			}
		}
		
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return this.IncludeColumn("ModifiedOn") ? Entity.ModifiedOn : (System.Nullable<System.DateTime>)null;
			}
			
			set
			{
				Entity.ModifiedOn = value;
			}
		}

		/// <summary>
		/// Not serialized to XML. The getter creates an empty WorkOrder on demand, so the property
		/// setters work after deserialization.
		/// </summary>
		[XmlIgnore]
		public WorkOrder Entity
		{
			get
			{
				if(this.entity == null)
				{
					theEntity = this.entity = new WorkOrder();
				}

				return this.entity;
			}
			
			set
			{
				theEntity = this.entity = value;
			}
		}

		/// <summary>
		/// Not serialized; Entity and the constructors assign it together with the base class's
		/// theEntity.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public WorkOrder entity;

		/// <summary>
		/// Exposes the base row state as a public property so it travels with the stub.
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

   }
	#endregion
}
