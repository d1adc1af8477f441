/*
 * Wraps one UnassignedCablesTombstones entity so it can be serialized, exposing its Id, DeletedPK
 * and DeletedDate columns and its row state as plain properties. The public entity field and the
 * base theEntity field are set together in every constructor and setter, so both point at the same
 * object. The Entity property creates an empty entity when the field is null, as after
 * deserialization, because the field itself is not serialized.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName="UnassignedCablesTombstonesProxyStub")]
	public class UnassignedCablesTombstonesProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Excluded from binary and XML serialization, so the column properties below carry the
		/// data instead.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public UnassignedCablesTombstones entity;

		public UnassignedCablesTombstonesProxyStub()
		{
			this.theEntity = entity = new UnassignedCablesTombstones();
		}

		public UnassignedCablesTombstonesProxyStub(UnassignedCablesTombstones obj)
		{
			this.theEntity = entity = obj;
		}

		public UnassignedCablesTombstonesProxyStub(UnassignedCablesTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		override public System.Type GetEntityType()
		{
			return typeof(UnassignedCablesTombstones);
		}
				
		
		#region Base Table Column Public Properties	
		
		public System.Guid? Id
		{
			get
			{
				// A deleted row keeps only its original values, so for a deleted entity the key is
				// read from the original column value.
				if(this.Entity.es.IsDeleted)
				{
					return (System.Guid?)Entity.GetOriginalColumnValue(UnassignedCablesTombstonesMetadata.ColumnNames.Id);
				}
				else
				{
					return this.Entity.Id;
				}
			}
			
			set
			{
				this.Entity.Id = value;
			}
		}
		
		public System.Guid? DeletedPK
		{
			get
			{
				// Returns null whenever IncludeColumn rejects the column, so a null here can mean
				// the column was left out rather than stored as null.
				if (this.IncludeColumn(UnassignedCablesTombstonesMetadata.ColumnNames.DeletedPK))
					return this.Entity.DeletedPK;
				else
					return null;
			}
			
			set
			{
				this.Entity.DeletedPK = value;
			}
		}
		
		public System.DateTime? DeletedDate
		{
			get
			{
				if (this.IncludeColumn(UnassignedCablesTombstonesMetadata.ColumnNames.DeletedDate))
					return this.Entity.DeletedDate;
				else
					return null;
			}
			
			set
			{
				this.Entity.DeletedDate = value;
			}
		}
			
		#endregion

		#region Protected - Utlity Methods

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

		#endregion
				
		#region Entity Properties	
		
		[XmlIgnore]
		public UnassignedCablesTombstones Entity
		{
			get
			{
				if(this.entity == null)
				{
				    this.theEntity = entity = new UnassignedCablesTombstones();
				}
				
				return this.entity;
			}
			
			set
			{
				// Both fields are updated so the base stub and this class see one entity.
				this.theEntity = this.entity = value;
			}
		}
		#endregion
	};
}
