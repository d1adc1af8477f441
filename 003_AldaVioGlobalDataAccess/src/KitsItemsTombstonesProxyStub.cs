using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType(TypeName = "KitsItemsTombstonesProxyStub")]
	public class KitsItemsTombstonesProxyStub : esEntityProxyStub
	{
		#region Constructors

		public KitsItemsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new KitsItemsTombstones();
		}

		public KitsItemsTombstonesProxyStub(KitsItemsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public KitsItemsTombstonesProxyStub(KitsItemsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType()
		{
			return typeof(KitsItemsTombstones);
		}
		#endregion

		#region Properties

		public System.Nullable<System.Guid> Id
		{
			get
			{
				if (this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>) this.Entity.GetOriginalColumnValue(KitsItemsTombstonesMetadata.ColumnNames.Id);
				else
					return Entity.Id;
			}

			set
			{
				Entity.Id = value;
			}
		}

		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				if(this.IncludeColumn("DeletedPK"))
	            {
					return Entity.DeletedPK;
				}
				else
				{
					return default(System.Nullable<System.Guid>);
				}
			}

			set
			{
				Entity.DeletedPK = value;
			}
		}

		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if(this.IncludeColumn("DeletedDate"))
	            {
					return Entity.DeletedDate;
				}
				else
				{
					return default(System.Nullable<System.DateTime>);
				}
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
				return this.TheRowState;
			}
			set
			{
				this.TheRowState = value;
			}
		}

		#endregion

		#region Private Properties & Methods

		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public KitsItemsTombstones entity;

		[XmlIgnore]
		public KitsItemsTombstones Entity
		{
			get
			{
				if(entity == null)
				{
					this.theEntity = entity = new KitsItemsTombstones();
				}

				return entity;
			}

			set{ entity = value; }
		}
		#endregion
	}
}
