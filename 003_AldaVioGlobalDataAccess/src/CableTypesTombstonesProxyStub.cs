/*
 * Wraps one CableTypesTombstones entity so that its Id, DeletedPK, DeletedDate and row state
 * become plain properties a serializer can read and write. The base field theEntity and the typed
 * entity field are set together, so both refer to the same object. The getters read from the
 * entity, with special handling for deleted rows and excluded columns. The setters write straight
 * to the entity, which the Entity getter creates if it is missing.
 */
using System; 
using System.Data.Common; 
using System.Xml.Serialization; 
using System.Security.Permissions; 

using EntitySpaces.Core; 
using EntitySpaces.Interfaces; 

namespace AldaVio.GlobalDataAccess 
{
	[XmlType("CableTypesTombstonesProxyStub")]
	[Serializable()]
	public class CableTypesTombstonesProxyStub : esEntityProxyStub
	{	
		/// <summary>
		/// Skipped by both binary and XML serialization, so only the property values are sent.
		/// </summary>
		[NonSerialized]
		[XmlIgnore()]
		[CLSCompliant(false)]
		public CableTypesTombstones entity;

		public CableTypesTombstonesProxyStub()
		{
			// Sets both fields together so the base class and the typed accessors work on the same
			// entity.
			this.theEntity = this.entity = new CableTypesTombstones();
		}	
		
		public CableTypesTombstonesProxyStub(CableTypesTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public CableTypesTombstonesProxyStub(CableTypesTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override Type GetEntityType() { return typeof(CableTypesTombstones); }
		
		public System.Guid? Id
		{
			get
			{
				System.Guid? data = Entity.Id;
				// For a deleted row the getter returns the ID from the row's original values, so
				// the key is still sent with the deletion.
				if (Entity.es.IsDeleted) data = (System.Guid?)Entity.GetOriginalColumnValue("ID");
				return data;
				
			}
			set	{ Entity.Id = value; }
		}
		public System.Guid? DeletedPK
		{
			get
			{
				System.Guid? data = Entity.DeletedPK;
				// When the base's IncludeColumn reports that this column is left out, null is sent
				// in place of the value.
				if (!this.IncludeColumn("DeletedPK")) data = null;				
				return data;				
				
			}
			set	
			{
				Entity.DeletedPK = value;
			}
		}
		public System.DateTime? DeletedDate
		{
			get
			{
				System.DateTime? data = Entity.DeletedDate;
				if (!this.IncludeColumn("DeletedDate")) data = null;				
				return data;				
				
			}
			set	
			{
				Entity.DeletedDate = value;
			}
		}
		
		/// <summary>
		/// Exposes the base TheRowState as a public string property that serializers can write and
		/// read.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		
		[XmlIgnore()]
		public CableTypesTombstones Entity
		{
			get
			{
				// The entity field is not serialized, so after deserialization it is null. In that
				// case a new entity is created here and the incoming property setters fill it in.
				if (entity == null)
					this.theEntity =  this.entity = new CableTypesTombstones();
				return entity;
			}
			set
			{
				entity = value;
			}
		}
	}
}
