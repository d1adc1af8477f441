/*
 * A serializable per-entity wrapper for a PermissionValueEnumsTombstones row that exposes Id,
 * DeletedPK, DeletedDate and the row state as properties. Setters write through to the entity.
 * Getters return null when the base IncludeColumn check excludes a column. Id instead falls back
 * to the stored original value when the entity is deleted.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	
	[Serializable]	
	[System.Xml.Serialization.XmlType(TypeName="PermissionValueEnumsTombstonesProxyStub")]
	public class PermissionValueEnumsTombstonesProxyStub : EntitySpaces.Core.esEntityProxyStub
	{		
		#region Constructors
		public PermissionValueEnumsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new PermissionValueEnumsTombstones();
		}

		public PermissionValueEnumsTombstonesProxyStub(PermissionValueEnumsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public PermissionValueEnumsTombstonesProxyStub(PermissionValueEnumsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion
		
		public override System.Type GetEntityType()
		{
			return typeof(PermissionValueEnumsTombstones);
		}
		
		#region esColumnProxy
	
		public System.Nullable<System.Guid> Id
		{
			get
			{
				// For a deleted entity, the key comes from the original value of the "ID" column,
				// so the stub still names the removed row.
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
				return this.Entity.Id;
			}

			set
			{
				this.Entity.Id = value;
			}
		}
		
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{	
				// An excluded column returns null, not the entity's value.
				if(this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK;
				else
					return default(System.Nullable<System.Guid>);
			}
			
			set
			{
				this.Entity.DeletedPK = value;
			}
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
			
			set
			{
				this.Entity.DeletedDate = value;
			}
		}
		
		
		#endregion
		
		#region esRowStateProxy
		public string esRowState
		{
			get
			{
				// Exposes the base row state as a public string property, so it is serialized with
				// the columns.
				return base.TheRowState;
			}
			
			set
			{
				base.TheRowState = value;
			}
		}
		#endregion

		#region Entity
		[System.Xml.Serialization.XmlIgnore]
		new public PermissionValueEnumsTombstones Entity
		{
			get
			{
				// Creates an empty entity when none is set, for example after deserialization,
				// because the field below is not serialized.
				if((object)this.entity == null)
				{
					this.theEntity = this.entity = new PermissionValueEnumsTombstones();
				}
				return this.entity;			
			}
			
			// Both fields are updated so the base stub and this class see one entity.
			set
			{
				this.theEntity = this.entity = value;
			}
		}
		#endregion
		
		#region Members
		
		/// <summary>
		/// Kept out of both binary and XML output, so the column properties carry the data.
		/// </summary>
		[System.NonSerialized]
		[System.CLSCompliant(false)]
		[System.Xml.Serialization.XmlIgnore]
		public PermissionValueEnumsTombstones entity;
		#endregion
	}
}
