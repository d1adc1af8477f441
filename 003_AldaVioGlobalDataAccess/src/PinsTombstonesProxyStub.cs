/*
 * Wraps PinsTombstones entities and collections in serializable stubs. The entity reference is
 * excluded from serialization, so only the public Id, DeletedPK, DeletedDate and esRowState values
 * and the Collection list travel. On the receiving side, Entity recreates an empty entity when
 * needed, and GetCollection rebuilds a collection by attaching each stub's entity.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;


namespace AldaVio.GlobalDataAccess
{	
	[XmlType(TypeName = "PinsTombstonesProxyStub")]
	[Serializable]
	public class PinsTombstonesProxyStub : esEntityProxyStub
	{
		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public PinsTombstones entity;

		public PinsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new PinsTombstones();		
		}
		
		public PinsTombstonesProxyStub(PinsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public PinsTombstonesProxyStub(PinsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;		
		}
		
		public override Type GetEntityType()
		{
			return typeof(PinsTombstones);
		}
		
		/// <summary>
		/// Gets or sets the Id.
		/// </summary>
		public System.Guid? Id
		{ 
			get
			{
				// A deleted entity reports its key from the original column value, so stubs for
				// deleted rows still carry the key.
				if(this.Entity.es.IsDeleted)	
					return (System.Guid?)this.Entity.GetOriginalColumnValue(PinsTombstonesMetadata.ColumnNames.Id);			
				return this.Entity.Id;
			}
			set
			{	
				this.Entity.Id = value;
			}
		}
		/// <summary>
		/// Maps to PinsTombstones.DeletedPK
		/// </summary>
		public System.Guid? DeletedPK
		{ 
			get
			{
				// When IncludeColumn rejects the column, the getter returns null instead of the
				// entity's value.
				if(this.IncludeColumn(PinsTombstonesMetadata.ColumnNames.DeletedPK))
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
		/// Maps to PinsTombstones.DeletedDate
		/// </summary>
		public System.DateTime? DeletedDate
		{ 
			get
			{
				if(this.IncludeColumn(PinsTombstonesMetadata.ColumnNames.DeletedDate))
				return this.Entity.DeletedDate;
				else
				return null;
			}
			set
			{	
				this.Entity.DeletedDate = value;
			}
		}

		public string esRowState
		{
			get	{ return base.TheRowState; }
			set { base.TheRowState = value;	}
		}

		[XmlIgnore]
		public PinsTombstones Entity
		{ 
			get
			{
				// Lazily creates an empty entity, for example after binary deserialization, which
				// leaves the NonSerialized field null.
				if(this.entity == null)
					this.theEntity = this.entity = new PinsTombstones();
					
				return (PinsTombstones)this.entity;
			}
			set
			{				
				this.entity = (PinsTombstones)value;
			}
		}
	}

	[XmlType(TypeName = "PinsTombstonesCollectionProxyStub")]
	[Serializable]
	public class PinsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{

		[NonSerialized]
		private PinsTombstonesCollection _coll;
		public List<PinsTombstonesProxyStub> Collection = new List<PinsTombstonesProxyStub>();

		protected PinsTombstonesCollectionProxyStub ()
		{
		
		}

		public PinsTombstonesCollectionProxyStub (esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		public PinsTombstonesCollectionProxyStub (esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override Type GetEntityType ()
		{
			return typeof(PinsTombstones);
		}	

		public PinsTombstonesCollectionProxyStub (esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) 
		{
			// Adds Deleted to the filter so deleted rows are wrapped too; with dirtyRowsOnly, the
			// XOR clears Unchanged. For example, a filter starting at CurrentRows (Unchanged,
			// Added, ModifiedCurrent) lets the loop see the Added, ModifiedCurrent and Deleted
			// rows.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;
			if(dirtyRowsOnly) coll.RowStateFilter ^= DataViewRowState.Unchanged;

			foreach(PinsTombstones entity in (IEnumerable)coll)
				Collection.Add(new PinsTombstonesProxyStub(entity, dirtyColumnsOnly));

			// Undoes both changes in reverse so the caller's collection gets its filter back; in
			// the example above it returns to CurrentRows.
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;
			if(dirtyRowsOnly) coll.RowStateFilter |= DataViewRowState.Unchanged;
		}
		
		public PinsTombstonesCollection GetCollection()
		{
			// Built once per stub; _coll is NonSerialized, so a deserialized stub rebuilds it from
			// Collection.
			if (this._coll == null)
			{
				this._coll = new PinsTombstonesCollection();
				foreach(PinsTombstonesProxyStub obj in this.Collection)
					_coll.AttachEntity(obj.Entity);
			}
			
			return this._coll;
		}
	}		
}
