/*
 * Serializable wrapper for one tombstone entity. Its properties read and write through the wrapped
 * entity. The key is always sent, the other columns go through IncludeColumn, and esRowState
 * carries the row state across.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("TblProjectPrefsTombstonesProxyStub")]
	public class TblProjectPrefsTombstonesProxyStub : esEntityProxyStub
	{
		#region Constructors
		public TblProjectPrefsTombstonesProxyStub()
		{
			// Sets both the base's theEntity and the typed field, so the base and typed views
			// refer to the same entity.
			this.theEntity = entity = new TblProjectPrefsTombstones();
		}
		
		public TblProjectPrefsTombstonesProxyStub(TblProjectPrefsTombstones obj)
		{
			this.theEntity = entity = obj;	
		}
		
		public TblProjectPrefsTombstonesProxyStub(TblProjectPrefsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = entity = obj;	
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override System.Type GetEntityType()
		{
			return typeof(TblProjectPrefsTombstones);
		}

		#endregion
		
		#region Properties
		
				
		public System.Nullable<System.Guid> Id 
		{
			get
			{
				// A deleted entity reports its key from the original column value, so deleted rows
				// still carry their key.
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(TblProjectPrefsTombstonesMetadata.ColumnNames.Id);
			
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
				// IncludeColumn decides whether this column is sent; when it is not, null is
				// returned in its place.
				if (this.IncludeColumn(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedPK)) return this.Entity.DeletedPK;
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
				if (this.IncludeColumn(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedDate)) return this.Entity.DeletedDate;
				return default(System.Nullable<System.DateTime>);
			}
			
			set
			{
				this.Entity.DeletedDate = value;
			}		
		}		
		
		[XmlIgnore]
		public TblProjectPrefsTombstones Entity
		{
			get
			{
				// After deserialization the non-serialized field is null, so a blank entity is
				// created for the setters to fill.
				if (entity == null)
				{
					this.theEntity = entity = new TblProjectPrefsTombstones();
				}
				return entity;
			}
			
			set
			{
				theEntity = entity = value;
			}
		}
		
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
		
		#region Private Vars
		
		[NonSerialized]
		[XmlIgnore]
		[System.CLSCompliant(false)]
		public TblProjectPrefsTombstones entity;
		#endregion
	}
}
