/*
 * Serializable wrapper for one cable pairs tombstone entity that exposes its columns as plain
 * properties. Each getter reads through Entity, which creates an empty entity when none is held.
 * The key comes from original values on deleted rows, and the other columns read as null when the
 * base's IncludeColumn rejects them. esRowState passes the row state through the base.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="CablePairsTombstonesProxyStub")]
	public class CablePairsTombstonesProxyStub : esEntityProxyStub
	{
		public CablePairsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new CablePairsTombstones();
		}
		
		public CablePairsTombstonesProxyStub(CablePairsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public CablePairsTombstonesProxyStub(CablePairsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override Type GetEntityType()
		{
			return typeof(CablePairsTombstones);
		}
		
		#region Nested ProxyStub Properties
		
		
		public System.Nullable<System.Guid> Id
		{
			get
			{
				// A deleted DataRow throws when its current values are read, so the key is taken
				// from the original version instead.
				if(this.Entity.es.IsDeleted)
				{
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(CablePairsTombstonesMetadata.ColumnNames.Id);
				}
				else
				{
					return this.Entity.Id;
				}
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
				// IncludeColumn decides from base state such as dirtyColumnsOnly; a column it
				// excludes reads as null.
				if(this.IncludeColumn(CablePairsTombstonesMetadata.ColumnNames.DeletedPK))
					return this.Entity.DeletedPK;
				else
					return null;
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
				if(this.IncludeColumn(CablePairsTombstonesMetadata.ColumnNames.DeletedDate))
					return this.Entity.DeletedDate;
				else
					return null;
			}
			set
			{
				this.Entity.DeletedDate = value;
			}

		}

		
		#endregion Nested ProxyStub Properties
		

		#region esRowState All Save/Update Types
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

		[System.Xml.Serialization.XmlIgnore]
		public CablePairsTombstones Entity
		{
			get
			{
				// Lazily creates an empty entity and sets both fields, so the base holds the same
				// object.
				if(this.entity == null)
				{
					this.theEntity = this.entity = new CablePairsTombstones();
				}
		
				return this.entity;
			}
			
			set
			{
				this.entity = value;
			}
			
		}

        /// <summary>
        /// Excluded from both binary and XML serialization; the stub's column properties carry the
        /// data instead.
        /// </summary>
        [NonSerialized]
        [System.Xml.Serialization.XmlIgnore]
        [CLSCompliant(false)]
        public CablePairsTombstones entity;
	}
}
