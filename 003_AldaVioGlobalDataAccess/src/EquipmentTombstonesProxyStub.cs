/*
 * Serializable carrier for one EquipmentTombstones entity. Its public properties read and write
 * straight through to the wrapped entity, so serializers see flat nullable values plus the row
 * state. Id is always sent, taken from the original row version when the entity is deleted.
 * DeletedPK and DeletedDate are sent only when the base IncludeColumn allows them; otherwise they
 * read as null.
 */
using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'EquipmentTombstones' table
	/// </summary>

	[Serializable]
	[XmlType(TypeName = "EquipmentTombstonesProxyStub")]
	public class EquipmentTombstonesProxyStub : esEntityProxyStub
	{		
		#region Constructors

		public EquipmentTombstonesProxyStub()
		{
			// Both fields point at the same entity, so the base class and this typed wrapper act
			// on one object.
			this.theEntity = this.entity = new EquipmentTombstones();
		}
	
		public EquipmentTombstonesProxyStub(EquipmentTombstones obj)
		{
			this.theEntity = this.entity = obj;		
		}

		/// <summary>
		/// Build a serializable ProxyStub using a Entity.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="dirtyColumnsOnly">If true passes only Modified columns as null.</param>
		public EquipmentTombstonesProxyStub(EquipmentTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
	
		public override Type GetEntityType()
		{
			return typeof(EquipmentTombstones);
		}
		#endregion
		
		#region Properties
		
		public System.Nullable<System.Guid> Id
		{
			get
			{
				// A deleted row's current values cannot be read in ADO.NET, so the key comes from
				// the original version.
				if (this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>) this.Entity.GetOriginalColumnValue("ID");
				else
					return Entity.Id;		
			}
			
			set
			{				
				Entity.Id = value;
			}			

		}	
	
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				if(this.IncludeColumn("DeletedPK"))
	            {
					return Entity.DeletedPK;
				}
				else
				{
					return default(System.Nullable<System.Guid>);
				}
			}
			
			set
			{
				Entity.DeletedPK = value;
			}			

		}	
	
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if(this.IncludeColumn("DeletedDate"))
	            {
					return Entity.DeletedDate;
				}
				else
				{
					return default(System.Nullable<System.DateTime>);
				}
			}
			
			set
			{
				Entity.DeletedDate = value;
			}			

		}	
		
		public string esRowState
		{
			get
			{
				// Exposes the base row state as a serializable property.
				return this.TheRowState;
			}
			set
			{
				this.TheRowState = value;
			}
		}
		#endregion
		
		#region Private Properties & Methods
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public EquipmentTombstones entity;
		
		[XmlIgnore]
		public EquipmentTombstones Entity 
		{ 
			get
			{
				if(entity == null)
				{
					// Created lazily, with theEntity set too so the base sees the same object, for
					// example after deserialization has left the non-serialized field null.
					this.theEntity = entity = new EquipmentTombstones();
				}
					
				return entity; 
			}
			
			set{ entity = value; }
		}
		#endregion
	}
}
