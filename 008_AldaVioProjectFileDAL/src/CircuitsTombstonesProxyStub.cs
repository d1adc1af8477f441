/*
 * Serializable wrapper around a CircuitsTombstones entity that exposes its columns as plain
 * properties for XML serialization. The entity is excluded from both XML and binary serialization,
 * and Entity recreates an empty one on demand. Each constructor and the Entity setter keep the
 * entity field and the base theEntity pointing at the same object.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "CircuitsTombstonesProxyStub")]
	public class CircuitsTombstonesProxyStub : esEntityProxyStub
	{
		[System.Xml.Serialization.XmlIgnore]
		[NonSerialized]			
		[System.CLSCompliant(false)]		
		public CircuitsTombstones entity;
		
		public CircuitsTombstonesProxyStub()
		{		
			theEntity = entity = new CircuitsTombstones();
		}

		public CircuitsTombstonesProxyStub(CircuitsTombstones obj)
		{
			theEntity = entity = obj;
		}
		
		public CircuitsTombstonesProxyStub(CircuitsTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override System.Type GetEntityType()
		{
			return typeof(CircuitsTombstones);
		}
		
		public System.Guid? Id
		{
			get 
			{ 
				// Once the entity is marked deleted, the key is taken from the original column
				// value, so a deleted entity still carries its key.
				if (Entity.es.IsDeleted)
					return (System.Guid?)Entity.GetOriginalColumnValue(CircuitsTombstonesMetadata.ColumnNames.Id);
				else
					return Entity.Id;
			}
			
			set { this.Entity.Id = value; }
		}

				
		public System.Guid? DeletedPK
		{
			get 
			{
				// When IncludeColumn rejects the column, null is returned so the value is left out
				// of the serialized form.
				if (IncludeColumn(CircuitsTombstonesMetadata.PropertyNames.DeletedPK))
					return Entity.DeletedPK;
				else
					return null;
			}
			
			set { this.Entity.DeletedPK = value; }
		}
				
		public System.DateTime? DeletedDate
		{
			get 
			{
				if (IncludeColumn(CircuitsTombstonesMetadata.PropertyNames.DeletedDate))
					return Entity.DeletedDate;
				else
					return null;
			}
			
			set { this.Entity.DeletedDate = value; }
		}
		

		[XmlIgnore]
		public CircuitsTombstones Entity
		{
			get
			{
				if (this.entity == null)
				{
					theEntity = this.entity = new CircuitsTombstones();
				}
				
				return this.entity as CircuitsTombstones;
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}			
		
		/// <summary>
		/// Exposes the base row state as a string so it travels with the serialized properties.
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
}
