/*
 * Serializable wrapper for one drawings tombstone entity that exposes its columns as properties a
 * serializer can read and write through the wrapped entity. The reference is kept in both entity
 * and the inherited theEntity.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "DrawingsTombstonesProxyStub")]
    public class DrawingsTombstonesProxyStub : esEntityProxyStub
	{
		[System.NonSerialized]
		[System.CLSCompliant(false)]
		[System.Xml.Serialization.XmlIgnore]
		public DrawingsTombstones entity;	

        public DrawingsTombstonesProxyStub() 
        {
            theEntity = entity = new DrawingsTombstones(); 
        }

        public DrawingsTombstonesProxyStub(DrawingsTombstones obj)
        {
            theEntity = entity = obj;
        }

        public DrawingsTombstonesProxyStub(DrawingsTombstones obj, bool dirtyColumnsOnly)
        {
            theEntity = entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }
        
        public override Type GetEntityType()
        {
            return typeof(DrawingsTombstones);
        }

		public System.Guid? Id
		{
			get
			{
				// A deleted DataRow cannot be read in its current version, so the key of a deleted
				// row comes from its original value. Id ignores the column filter used by the
				// other properties.
				if (Entity.es.IsDeleted)
					return (System.Guid?)Entity.GetOriginalColumnValue(DrawingsTombstonesMetadata.ColumnNames.Id);

				return Entity.Id;
			}
		
			set { Entity.Id = value; }
		}
		
		public System.Guid? DeletedPK
		{
			get
			{
				// When the inherited IncludeColumn check excludes the column, null is written
				// instead of the value.
				if(IncludeColumn(DrawingsTombstonesMetadata.ColumnNames.DeletedPK))
					return Entity.DeletedPK;
				else
					return default(System.Guid?);
			}
		
			set { Entity.DeletedPK = value; }
		}
		
		public System.DateTime? DeletedDate
		{
			get
			{
				if(IncludeColumn(DrawingsTombstonesMetadata.ColumnNames.DeletedDate))
					return Entity.DeletedDate;
				else
					return default(System.DateTime?);
			}
		
			set { Entity.DeletedDate = value; }
		}
		

		public string esRowState
		{
		    // Exposes the inherited row-state text as a serializable property.
		    get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}

		[XmlIgnore]
		public DrawingsTombstones Entity
		{
			get 
			{ 
                // entity is excluded from serialization, and binary deserialization skips
                // constructors, so it can be null here. Both references are set together.
                if (this.entity == null)
				    theEntity = this.entity = new DrawingsTombstones();

				return this.entity; 
			}
			set { this.theEntity = this.entity = value; }
		}

		
    }
}
