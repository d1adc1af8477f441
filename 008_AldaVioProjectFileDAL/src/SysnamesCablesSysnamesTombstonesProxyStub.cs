/*
 * Serializable wrapper around one SysnamesCablesSysnamesTombstones entity. Its properties read
 * from and write to the wrapped entity, so a serializer can carry the column values and the row
 * state. The same entity is kept in both the entity field and the base theEntity field.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "SysnamesCablesSysnamesTombstonesProxyStub")]
	public class SysnamesCablesSysnamesTombstonesProxyStub : esEntityProxyStub
	{
        /// <summary>
        /// Excluded from binary and XML serialization; the values travel through the properties
        /// instead.
        /// </summary>
        [NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
        [CLSCompliant(false)]
		public SysnamesCablesSysnamesTombstones entity;
		
		public SysnamesCablesSysnamesTombstonesProxyStub()
		{
			this.theEntity = this.entity = new SysnamesCablesSysnamesTombstones();
		}

		public SysnamesCablesSysnamesTombstonesProxyStub(SysnamesCablesSysnamesTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public SysnamesCablesSysnamesTombstonesProxyStub(SysnamesCablesSysnamesTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType()
		{
			return typeof(SysnamesCablesSysnamesTombstones);
		}
		
		public System.Nullable<System.Guid> Id
		{
			get
			{
				// A deleted row keeps only its original values, so the key is read from the
				// original ID column.
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
					
				return this.Entity.Id;
			}
			
			set	{ this.Entity.Id = value; }
		}
		
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// When IncludeColumn rejects the column, the getter returns null instead of the
				// value.
				if (this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK;
				
				return null;
			}
			
			set	{ this.Entity.DeletedPK = value;  }
		}
		
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if (this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate;
				
				return null;
			}
			
			set	{ this.Entity.DeletedDate = value;  }
		}		

		/// <summary>
		/// Carries the row state along with the serialized values.
		/// </summary>
		public string esRowState
		{
			get
			{
				return this.TheRowState;
			}
			
			set
			{
				this.TheRowState = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public SysnamesCablesSysnamesTombstones Entity 
		{
			get
			{
				// Binary deserialization skips constructors, so this non-serialized field can be
				// null; a new entity is created on first access.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new SysnamesCablesSysnamesTombstones();
				}
				
				return this.entity; 
			}
			
			// Both fields are updated so the base stub and this class see one entity.
			set {this.theEntity = this.entity = value; }
		}
	}
}
