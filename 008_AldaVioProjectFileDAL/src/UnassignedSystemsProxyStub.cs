/*
 * Wraps one UnassignedSystems entity as a serializable stub whose properties read and write
 * straight through to the entity's columns. The entity field is excluded from binary and XML
 * serialization; the column properties and esRowState carry its data instead. A stub created by
 * the parameterless constructor gets a fresh entity to receive deserialized values. When built
 * with dirtyColumnsOnly, IncludeColumn decides which column values appear, while the key is always
 * emitted.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "UnassignedSystemsProxyStub")]
	public class UnassignedSystemsProxyStub : esEntityProxyStub
	{
		[NonSerialized, System.Xml.Serialization.XmlIgnore(), CLSCompliant(false)]
		public UnassignedSystems entity;
		
		public UnassignedSystemsProxyStub()
		{
			// entity and the base class's theEntity are always assigned together, so both refer to
			// the same object.
			this.theEntity = entity = new UnassignedSystems();
		}
		
		public UnassignedSystemsProxyStub(UnassignedSystems obj)
		{
			this.theEntity = entity = obj;
		}

		public UnassignedSystemsProxyStub(UnassignedSystems obj, bool dirtyColumnsOnly)
		{
			this.theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(UnassignedSystems);
		}

		public System.Guid? SysNameGUID
		{
			get
			{ 
				// A deleted DataRow's current values cannot be read, so for deletions the key
				// comes from the original version. There is no IncludeColumn check here, so every
				// stub carries the key.
				if(this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue(UnassignedSystemsMetadata.ColumnNames.SysNameGUID);
				else
					return this.Entity.SysNameGUID;
			}
			set
			{
				this.Entity.SysNameGUID = value;
			}
		}
		
		public System.Guid? FKDrawing
		{
			get
			{
				// Returns null when IncludeColumn excludes the column, so a dirty-columns-only
				// stub leaves out unchanged values. Every column property below follows the same
				// pattern.
				if (this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.FKDrawing))
					return this.Entity.FKDrawing;
				else
					return null;
			}
			set
			{
				this.Entity.FKDrawing = value;
			}
		}
		
		public System.String FigureHandle
		{
			get
			{
				if (this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.FigureHandle))
					return this.Entity.FigureHandle;
				else
					return null;
			}
			set
			{
				this.Entity.FigureHandle = value;
			}
		}
		
		public System.String Manufacturer
		{
			get
			{
				if (this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.Manufacturer))
					return this.Entity.Manufacturer;
				else
					return null;
			}
			set
			{
				this.Entity.Manufacturer = value;
			}
		}
		
		public System.String EquipmentName
		{
			get
			{
				if (this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.EquipmentName))
					return this.Entity.EquipmentName;
				else
					return null;
			}
			set
			{
				this.Entity.EquipmentName = value;
			}
		}
		
		public System.String EntityType
		{
			get
			{
				if (this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.EntityType))
					return this.Entity.EntityType;
				else
					return null;
			}
			set
			{
				this.Entity.EntityType = value;
			}
		}
		
		public System.String CurrentProjectRevision
		{
			get
			{
				if (this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.CurrentProjectRevision))
					return this.Entity.CurrentProjectRevision;
				else
					return null;
			}
			set
			{
				this.Entity.CurrentProjectRevision = value;
			}
		}
		
		public System.DateTime? CreatedOn
		{
			get
			{
				if (this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.CreatedOn))
					return this.Entity.CreatedOn;
				else
					return null;
			}
			set
			{
				this.Entity.CreatedOn = value;
			}
		}
		
		public System.DateTime? ModifiedOn
		{
			get
			{
				if (this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.ModifiedOn))
					return this.Entity.ModifiedOn;
				else
					return null;
			}
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}
		
		public System.Guid? FigureID
		{
			get
			{
				if (this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.FigureID))
					return this.Entity.FigureID;
				else
					return null;
			}
			set
			{
				this.Entity.FigureID = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public UnassignedSystems Entity
		{
			get
			{
				// Created lazily, so a stub whose entity was set to null still gives the column
				// setters a target.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new UnassignedSystems();
				}

				return this.entity;
			}
		
			set
			{
				this.theEntity = this.entity = value;
			}
		}
		
		public string esRowState
		{
			get
			{
				// Exposes the base class's row-state text as a serialized property alongside the
				// column values.
				return this.TheRowState;
			}

			set
			{
				this.TheRowState = value;
			}
		}
	}
}
