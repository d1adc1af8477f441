using System;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serves as a ProxyStub for the LockCablesTombstones entity.
	/// </summary>
	[Serializable]
	[XmlType("LockCablesTombstonesProxyStub")]

	public class LockCablesTombstonesProxyStub : esEntityProxyStub
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the LockCablesTombstonesProxyStub class.
		/// </summary>
		public LockCablesTombstonesProxyStub()
		{
			// Both the base field and the typed field point at the same new entity, so base and
			// typed views agree.
			this.theEntity = this.entity = new LockCablesTombstones();
		}	
		
		/// <summary>
		/// Initializes a new instance of the LockCablesTombstonesProxyStub class.
		/// </summary>
		public LockCablesTombstonesProxyStub(LockCablesTombstones obj)
		{
			this.theEntity = this.entity = obj;
			
		}
		
		/// <summary>
		/// Initializes a new instance of the LockCablesTombstonesProxyStub class.
		/// </summary>
		public LockCablesTombstonesProxyStub(LockCablesTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion
		
		#region Protected Overrides
		
		/// <summary>
		/// Used internally to get the entity's type.
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(LockCablesTombstones);
		}
		
		#endregion

		#region esMetadata Properties
		
		/// <summary>
		/// Maps to LockCables_tombstones.ID
		/// </summary>
		public System.Guid? Id
		{
			get
			{			
				// A deleted entity no longer exposes current values, so the key is read from the
				// original column value to keep the row identifiable.
				if(this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue(LockCablesTombstonesMetadata.ColumnNames.Id);
				else
					return this.Entity.Id;
			}
			
			set
			{
				this.Entity.Id = value;
			}
		}
		
		/// <summary>
		/// Maps to LockCables_tombstones.DeletedPK
		/// </summary>
		public System.Guid? DeletedPK
		{
			get
			{			
				// When only dirty columns are serialized, unchanged columns return null so they
				// are left out of the payload.
				if(this.IncludeColumn(LockCablesTombstonesMetadata.ColumnNames.DeletedPK))
					return this.Entity.DeletedPK;
				else
					return null;
			}
			
			set
			{
				this.Entity.DeletedPK = value;
			}
		}
		
		/// <summary>
		/// Maps to LockCables_tombstones.DeletedDate
		/// </summary>
		public System.DateTime? DeletedDate
		{
			get
			{			
				if(this.IncludeColumn(LockCablesTombstonesMetadata.ColumnNames.DeletedDate))
					return this.Entity.DeletedDate;
				else
					return null;
			}
			
			set
			{
				this.Entity.DeletedDate = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the entity's rowState.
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
		
		#endregion
		
		#region ProxyStub Properties
		
		/// <summary>
		/// Typed Entity Property.
		/// </summary>
		[XmlIgnore]
		public LockCablesTombstones Entity
		{
			// After deserialization the entity field is not serialized and may be null; a new
			// entity is created and both fields are set again.
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new LockCablesTombstones();
				}
				return this.entity;
			}
			
			// Both fields are updated so the base stub and this class see one entity.
			set
			{
				this.theEntity = this.entity = value;
			}
		}
		
		/// <summary>
		/// Typed Entity Field.
		/// <remarks>NonSerialized - This field is never serialized.</remarks>
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public LockCablesTombstones entity;
		#endregion
	}
}
