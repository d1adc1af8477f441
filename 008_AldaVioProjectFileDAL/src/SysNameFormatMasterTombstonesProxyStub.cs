/*
 * Wraps master tombstone entities for XML and binary serialization. The single stub exposes the
 * entity's columns as nullable properties that read and write through a lazily created entity. The
 * collection stub copies a collection's rows into a list of stubs, optionally only changed rows,
 * and can rebuild a collection from that list.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Proxy provides after the fact type safety for the serializer.
	/// Since there's no way to do partial class methods in a separate file.
	/// </summary>
	[Serializable]
	[XmlType("SysNameFormatMasterTombstonesProxyStub")]
	public class SysNameFormatMasterTombstonesProxyStub : esEntityProxyStub
	{		
		// entity created within the constructor		 
		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public SysNameFormatMasterTombstones entity;
		
		public SysNameFormatMasterTombstonesProxyStub() : base()
		{
			theEntity = this.entity = new SysNameFormatMasterTombstones();
		}
		
		public SysNameFormatMasterTombstonesProxyStub(SysNameFormatMasterTombstones obj) : base()
		{
			theEntity = this.entity = obj;
		}
		
		public SysNameFormatMasterTombstonesProxyStub(SysNameFormatMasterTombstones obj, bool dirtyColumnsOnly) : base()
		{
			theEntity = this.entity = obj; this.dirtyColumnsOnly = dirtyColumnsOnly;
		}		
		
		public override Type GetEntityType()
		{
            return typeof(SysNameFormatMasterTombstones);
		}
		 
		public Guid? Id
		{
            // ADO.NET does not allow reading a deleted DataRow's current values, so for a deleted
            // entity the key comes from the original row version.
            get { if( Entity.es.IsDeleted) return (Guid?)Entity.GetOriginalColumnValue(SysNameFormatMasterTombstonesMetadata.ColumnNames.Id); else return Entity.Id; }
			set	{ Entity.Id = value; }
		}
		
		public Guid? DeletedPK
		{
            // Returns null unless the base stub's IncludeColumn accepts the column, so an excluded
            // column is written as null; Id has no such check and always carries its value.
            get { if( IncludeColumn(SysNameFormatMasterTombstonesMetadata.ColumnNames.DeletedPK)) return Entity.DeletedPK; else return null;}
			set	{ Entity.DeletedPK = value; }
		}
		
		public DateTime? DeletedDate
		{
            get { if( IncludeColumn(SysNameFormatMasterTombstonesMetadata.ColumnNames.DeletedDate)) return Entity.DeletedDate; else return null;}
			set	{ Entity.DeletedDate = value; }
		}
		
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}
		
		[XmlIgnore]
		public SysNameFormatMasterTombstones Entity
		{
			// The entity field is not binary-serialized and can be null after deserialization. The
			// first access then creates an empty entity and assigns it to theEntity as well, so
			// property setters always have a target.
			get
			{ 
				if (this.entity == null)
				{
					theEntity = this.entity = new SysNameFormatMasterTombstones();
				}
				
				return this.entity;
			}
			
			set
			{
				// Both fields are updated so the base stub and this class see one entity.
				this.theEntity = this.entity = value;
			}
		}
	}

	#region SysNameFormatMasterTombstonesProxyCollectionStub

	/// <summary>
	/// Proxy provides after the fact type safety for the serializer.
	/// Since there's no way to do partial class methods in a separate file
	/// </summary>
	[Serializable]
	[XmlType("SysNameFormatMasterTombstonesCollectionProxyStub")]
	public class SysNameFormatMasterTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// Not serialized; after deserialization GetCollection rebuilds it from Collection on the
		/// first call.
		/// </summary>
		[NonSerialized]
		private SysNameFormatMasterTombstonesCollection _coll;
		
		/// <summary>
		/// Public list of entity stubs that the serializers write and read; the copying constructor
		/// fills it.
		/// </summary>
		public List<SysNameFormatMasterTombstonesProxyStub> Collection = new List<SysNameFormatMasterTombstonesProxyStub>();
		
		protected SysNameFormatMasterTombstonesCollectionProxyStub() : base()
		{
		}
		
		public SysNameFormatMasterTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		public SysNameFormatMasterTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}		
		
        public override Type GetEntityType()
        {
            return typeof(SysNameFormatMasterTombstones);
        }        
        		
		/// <summary>
		/// Temporarily changes the collection's RowStateFilter so that enumeration yields the rows
		/// to copy. For example, a CurrentRows filter (Unchanged | Added | ModifiedCurrent) with
		/// dirtyRowsOnly true becomes Added | ModifiedCurrent | Deleted. The two toggles after the
		/// loop return it to CurrentRows.
		/// </summary>
		public SysNameFormatMasterTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) : base()
		{			
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				// XOR toggles the flag, so this removes Unchanged only when it was set beforehand.
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			// Every enumerated entity is wrapped with the same dirtyColumnsOnly setting.
			foreach (SysNameFormatMasterTombstones entity in coll)
			{
				Collection.Add(new SysNameFormatMasterTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
			
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}		
		}
		
		/// <summary>
		/// Builds the collection once by attaching each stub's entity, then returns the cached
		/// instance; an empty list gives an empty collection.
		/// </summary>
		public SysNameFormatMasterTombstonesCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new SysNameFormatMasterTombstonesCollection();
				
				foreach (SysNameFormatMasterTombstonesProxyStub stub in Collection)
				{	
					_coll.AttachEntity(stub.Entity);
				}
				
			}
			
			return _coll; 
		}		
	}
	
    #endregion

} // namespace
