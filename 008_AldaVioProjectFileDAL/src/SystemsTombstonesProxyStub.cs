using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable stand-in for a SystemsTombstones entity.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "SystemsTombstonesProxyStub")]
	public class SystemsTombstonesProxyStub : esEntityProxyStub 
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public SystemsTombstonesProxyStub()
			: base()
		{
			// The entity is held in two fields, the typed one here and the base one, and both must
			// point to the same object.
			this.theEntity = this.entity = new SystemsTombstones();
		}

		/// <summary>
		/// Given a SystemsTombstones, this will populate the proxy stub.
		/// </summary>
		public SystemsTombstonesProxyStub(SystemsTombstones obj)
			: base()
		{
			theEntity = this.entity = obj;
		}

		/// <summary>
		/// Given a SystemsTombstones, this will populate the proxy stub.
		/// </summary>
		public SystemsTombstonesProxyStub(SystemsTombstones obj, bool dirtyColumnsOnly)
			: base()
		{
			// When dirtyColumnsOnly is set, getters of unmodified columns return null through
			// IncludeColumn.
			theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		/// <summary>
		/// Returns the type of the the entity associated with this object
		/// </summary>
		public override Type GetEntityType() { return typeof(AldaVio.ProjectFile.DAL.SystemsTombstones); }

		/// <summary>
		/// Maps to SystemsTombstones.Id
		/// </summary>
		public System.Nullable< System.Guid> Id 
		{
			get
			{
				// A deleted row no longer exposes current values, so the key is read from the
				// original column value; the key stays readable for serializing a delete.
				if(this.Entity.es.IsDeleted)
					return (System.Nullable< System.Guid>)this.Entity.GetOriginalColumnValue("ID");
				else
					return this.Entity.Id;
			}
			set	{ this.Entity.Id = value; }
		}
  
		/// <summary>
		/// Maps to SystemsTombstones.DeletedPK
		/// </summary>
		public System.Nullable< System.Guid> DeletedPK 
		{
			get
			{
				// Excluded columns serialize as null rather than their stored value.
				if(!this.IncludeColumn("DeletedPK"))
					return default(System.Nullable< System.Guid>);
			
				return this.Entity.DeletedPK;
			}
			
			set	{ this.Entity.DeletedPK = value; }
		}
  
		/// <summary>
		/// Maps to SystemsTombstones.DeletedDate
		/// </summary>
		public System.Nullable< System.DateTime> DeletedDate 
		{
			get
			{
				if(!this.IncludeColumn("DeletedDate"))
					return default(System.Nullable< System.DateTime>);
			
				return this.Entity.DeletedDate;
			}
			
			set	{ this.Entity.DeletedDate = value; }
		}
	
		/// <summary>
		/// Row state of the wrapped entity.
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

		/// <summary>
		/// The wrapped entity, created on first access if none is set.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public SystemsTombstones Entity
		{
			get
			{
				// Deserialization does not restore the entity field, so a fresh entity is made on
				// first access.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new SystemsTombstones();
				}

				return this.entity;
			}
			set
			{
				// Both the typed field and theEntity are updated to the new entity.
				this.theEntity = this.entity = value;
			}
		}

		[System.NonSerialized]
		[CLSCompliant(false)]
		[System.Xml.Serialization.XmlIgnore]
		public SystemsTombstones entity;
	}
}
