/*
 * Serializable wrapper for one outputs tombstone entity that exposes its columns as plain
 * properties. Each getter reads through Entity, which creates an empty entity when none is held.
 * The key comes from original values on deleted rows, and the other columns read as null when the
 * base's IncludeColumn rejects them. esRowState passes the row state through the base, so the
 * receiver can tell added, changed and deleted rows apart.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="OutputsTombstonesProxyStub")]
	public class OutputsTombstonesProxyStub : esEntityProxyStub
	{
		public OutputsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new OutputsTombstones();
		}
		
		public OutputsTombstonesProxyStub(OutputsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public OutputsTombstonesProxyStub(OutputsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override Type GetEntityType()
		{
			return typeof(OutputsTombstones);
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
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(OutputsTombstonesMetadata.ColumnNames.Id);
				}
				else
				{
					return ((OutputsTombstones)(this.Entity)).Id;
				}
			}
			set
			{
				((OutputsTombstones)(this.Entity)).Id = value;
			}

		}

		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// IncludeColumn decides from base state such as dirtyColumnsOnly; a column it
				// excludes reads as null.
				if(this.IncludeColumn(OutputsTombstonesMetadata.ColumnNames.DeletedPK))
					return ((OutputsTombstones)(this.Entity)).DeletedPK;
				else
					return null;
			}
			set
			{
				((OutputsTombstones)(this.Entity)).DeletedPK = value;
			}

		}

		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if(this.IncludeColumn(OutputsTombstonesMetadata.ColumnNames.DeletedDate))
					return ((OutputsTombstones)(this.Entity)).DeletedDate;
				else
					return null;
			}
			set
			{
				((OutputsTombstones)(this.Entity)).DeletedDate = value;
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
		public OutputsTombstones Entity
		{
			get
			{
				// Lazily creates an empty entity and sets both fields, so the base holds the same
				// object.
				if(this.entity == null)
				{
					this.theEntity = this.entity = new OutputsTombstones();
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
        public OutputsTombstones entity;
	}
}
