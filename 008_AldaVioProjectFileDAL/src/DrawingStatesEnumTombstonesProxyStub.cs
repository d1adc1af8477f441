/*
 * Serializable wrapper for one DrawingStatesEnumTombstones entity, exposing its columns as
 * nullable properties for transfer. The constructors and the Entity property point the base stub's
 * theEntity and the local entity field at the same object, creating an empty entity when none is
 * given. The dirtyColumnsOnly flag, passed on by the collection stub, is stored for the base
 * stub's IncludeColumn checks.
 */
using System;
using System.Data.Common; 
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces; 

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName="DrawingStatesEnumTombstonesProxyStub")]
	public class DrawingStatesEnumTombstonesProxyStub : esEntityProxyStub
	{
		public DrawingStatesEnumTombstonesProxyStub()
		{
			this.theEntity = this.entity = new DrawingStatesEnumTombstones();
		}
		
		public DrawingStatesEnumTombstonesProxyStub(DrawingStatesEnumTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public DrawingStatesEnumTombstonesProxyStub(DrawingStatesEnumTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType()
		{
			return typeof(DrawingStatesEnumTombstones);
		}

		#region DrawingStatesEnumTombstonesProxyStub Members

		public System.Guid? Id 
		{
			get
			{
				// ADO.NET does not allow a deleted row's current values to be read, so the key
				// comes from the original row version.
				if(Entity.es.IsDeleted)
					return (System.Guid?)Entity.GetOriginalColumnValue(DrawingStatesEnumTombstonesMetadata.ColumnNames.Id);
				else
					return Entity.Id;
			}
			set 
			{ 
				Entity.Id = value; 
			}
		}
            
		public System.Guid? DeletedPK 
		{
			get
			{
				// Returns null for columns that IncludeColumn rejects, so those columns carry no
				// value in the serialized form.
				return this.IncludeColumn(DrawingStatesEnumTombstonesMetadata.ColumnNames.DeletedPK) ? 
					Entity.DeletedPK : null;
			}
			set { Entity.DeletedPK = value; }
		}
		
		public System.DateTime? DeletedDate 
		{
			get
			{
				return this.IncludeColumn(DrawingStatesEnumTombstonesMetadata.ColumnNames.DeletedDate) ? 
					Entity.DeletedDate : null;
			}
			set { Entity.DeletedDate = value; }
		}
		
		public string esRowState
		{
			// Exposes the base stub's row state as text so that it is serialized along with the
			// columns.
			get { return base.TheRowState; }
			set { base.TheRowState = value; } 
		}
		
		#endregion	

		[XmlIgnore]
		public DrawingStatesEnumTombstones Entity
		{
			get
			{
				// Lazily creates an empty entity, for example after deserialization, where this
				// non-serialized field comes back null.
				if(this.entity == null)
					this.theEntity = this.entity = new DrawingStatesEnumTombstones();
				return this.entity;
			}
			set
			{
				// Both fields are updated so the base stub and this class see one entity.
				this.theEntity = this.entity = value;
			}
		}
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public DrawingStatesEnumTombstones entity;
	}
}
