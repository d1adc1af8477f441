/*
 * Serializable wrapper around one BOMDetailTombstones entity that exposes its columns as plain
 * properties for transfer. Each property reads or writes through Entity. Every constructor and
 * setter keeps the base stub's theEntity field pointing at the same object as entity.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Used internally by EntitySpaces to support web services.
	/// </summary>	
	[XmlType("BOMDetailTombstonesProxyStub")] 
	[Serializable]
	public class BOMDetailTombstonesProxyStub : esEntityProxyStub
	{
		#region TheEntity Property
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public BOMDetailTombstones entity;
		
		[XmlIgnore]
		public BOMDetailTombstones Entity
		{
			get
			{
				// Creates an empty entity when none is held, so the column properties never
				// dereference null.
				if(this.entity == null)
				{
					this.theEntity = this.entity = new BOMDetailTombstones();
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
		
		public BOMDetailTombstonesProxyStub() 
		{ 
			this.theEntity = this.entity = new BOMDetailTombstones();
		}
		
		public BOMDetailTombstonesProxyStub(BOMDetailTombstones obj) 
		{ 
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// Same as the one-argument constructor, but it also records dirtyColumnsOnly in the base
		/// stub.
		/// </summary>
		public BOMDetailTombstonesProxyStub(BOMDetailTombstones obj, bool dirtyColumnsOnly) 
		{ 
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		#region Object Properties Exposed For Web Services

		public System.Nullable<System.Guid> Id
		{
			get
			{
				// For a deleted entity, the original column value is read instead of the current
				// one, so the key of the removed record still travels. Id is returned without any
				// IncludeColumn check.
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(BOMDetailTombstonesMetadata.ColumnNames.Id);
				else
					return this.Entity.Id;
			}
			set
			{
				this.Entity.Id = value;
			}
		}
		
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// When IncludeColumn rejects the column, null is sent in its place. The setter
				// always writes through to the entity.
				if(IncludeColumn(BOMDetailTombstonesMetadata.ColumnNames.DeletedPK))
					return this.Entity.DeletedPK;
				else
					return default(System.Nullable<System.Guid>);
			}
			set
			{
				this.Entity.DeletedPK = value;
			}
		}
		
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if(IncludeColumn(BOMDetailTombstonesMetadata.ColumnNames.DeletedDate))
					return this.Entity.DeletedDate;
				else
					return default(System.Nullable<System.DateTime>);
			}
			set
			{
				this.Entity.DeletedDate = value;
			}
		}
		

		#endregion
	
		#region esRowState Property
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
		#endregion					
	
		public override System.Type GetEntityType()
		{
			return typeof(BOMDetailTombstones);
		}
	}
}
