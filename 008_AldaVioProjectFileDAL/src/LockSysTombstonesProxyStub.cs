/*
 * Wraps one LockSysTombstones entity for XML serialization. The typed properties forward to the
 * wrapped entity, which is kept identical in the entity field and the base's theEntity. The
 * DeletedPK and DeletedDate getters give null when the base's IncludeColumn leaves the column out.
 * Id reads the original value once the row is deleted. esRowState passes the base row state
 * through so it is serialized with the values.
 */
using System;
using System.Security.Permissions;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serves as an XmlSerialization proxy for AldaVio.ProjectFile.DAL.LockSysTombstones type.
	/// </summary>
	[Serializable]
	[XmlType("LockSysTombstonesProxyStub")]
	public class LockSysTombstonesProxyStub : esEntityProxyStub
	{
		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public LockSysTombstones entity = null;
		
		public LockSysTombstonesProxyStub() 
		{ 
			// Used by the XML serializer, so it starts with an empty entity that the deserialized
			// property values are written into.
			this.theEntity = this.entity = new LockSysTombstones();
		}
		
		public LockSysTombstonesProxyStub(LockSysTombstones obj) 
		{
			this.theEntity = this.entity = obj;
		} 
		
		public LockSysTombstonesProxyStub(LockSysTombstones obj, bool dirtyColumnsOnly) 
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		} 
		
		public override Type GetEntityType()
		{
			return typeof(LockSysTombstones);
		}
		#region Typed Properties
		
		public System.Nullable<System.Guid> Id
		{
			get 
			{ 
				// A deleted DataRow's current values cannot be read in ADO.NET, so the original ID
				// value is returned instead.
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
					
				return this.Entity.Id; 
			}
			set { this.Entity.Id = value; }
		}
		
		public System.Nullable<System.Guid> DeletedPK
		{
			get 
			{
				// Here null can mean either a column that was left out or a stored null. The
				// caller cannot tell the two apart.
				if(this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK; 
				else
					return default(System.Nullable<System.Guid>);
			}
			set { this.Entity.DeletedPK = value; }
		}
		
		public System.Nullable<System.DateTime> DeletedDate
		{
			get 
			{
				if(this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate; 
				else
					return default(System.Nullable<System.DateTime>);
			}
			set { this.Entity.DeletedDate = value; }
		}
		
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}
		#endregion
		
		#region IEntityProxyStub  Members
		/// <summary>
		/// The entity is created lazily when it is missing. The setter keeps theEntity in step with
		/// the typed field.
		/// </summary>
		[XmlIgnore]
		public LockSysTombstones Entity
		{
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new LockSysTombstones();				
				}
				
				return this.entity;
			}
			set
			{
				this.theEntity = this.entity = value;
			}
		}
		
	
		#endregion
	}
}
