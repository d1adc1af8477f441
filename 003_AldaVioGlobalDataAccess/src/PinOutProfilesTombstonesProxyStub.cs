/*
 * Serializable view of a single tombstone entity. Its public properties read from and write to the
 * wrapped entity, so an XML serializer can ship the row's values and row state. On the receiving
 * side the entity is rebuilt through the parameterless constructor and the property setters.
 */
using System;
using EntitySpaces.Core;
using System.Data.Common;
using System.Xml.Serialization;

namespace AldaVio.GlobalDataAccess
{
	[Serializable, XmlType("PinOutProfilesTombstonesProxyStub")]
	public class PinOutProfilesTombstonesProxyStub : esEntityProxyStub
	{
		public PinOutProfilesTombstonesProxyStub(PinOutProfilesTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public PinOutProfilesTombstonesProxyStub(){this.theEntity = this.entity = new PinOutProfilesTombstones();}

		public PinOutProfilesTombstonesProxyStub(PinOutProfilesTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		override public Type GetEntityType()
		{
			return typeof(PinOutProfilesTombstones);
		}

		#region Entity Properties

		
		public Guid? Id
		{
			get
			{
				// A deleted DataRow has no current values to read, so the key comes from the
				// original version; this lets deletions still carry their Id.
				if(Entity.es.IsDeleted)
				{
					return (Guid?)Entity.GetOriginalColumnValue(PinOutProfilesTombstonesMetadata.ColumnNames.Id);
				}
				return Entity.Id;					
			}
			set
			{
				Entity.Id = value;
			}
		}
		
		
		public Guid? DeletedPK
		{
			get
			{
				// Returns null for a column that IncludeColumn excludes. Id has no such check and
				// is always emitted.
				if(IncludeColumn(PinOutProfilesTombstonesMetadata.ColumnNames.DeletedPK))
				{
					return Entity.DeletedPK;
				}
				return null;
			}
			set
			{
				Entity.DeletedPK = value;
			}
		}
		
		
		public DateTime? DeletedDate
		{
			get
			{
				if(IncludeColumn(PinOutProfilesTombstonesMetadata.ColumnNames.DeletedDate))
				{
					return Entity.DeletedDate;
				}
				return null;
			}
			set
			{
				Entity.DeletedDate = value;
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

		[XmlIgnore]
		public PinOutProfilesTombstones Entity
		{
			get
			{
				// Recreated when null, because the entity field is not serialized; reads and
				// writes after deserialization still have an entity to work on.
				if (entity == null)
				{
					this.theEntity = this.entity = new PinOutProfilesTombstones();
				}
				return entity;
			}
			set
			{
				entity = value;
			}
		}

		[NonSerialized]
		[XmlIgnore]
        [CLSCompliant(false)]
		public PinOutProfilesTombstones entity;
		#endregion
	}
}
