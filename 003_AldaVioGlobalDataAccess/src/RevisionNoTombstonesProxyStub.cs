using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType(TypeName = "RevisionNoTombstonesProxyStub")]
	public class RevisionNoTombstonesProxyStub : esEntityProxyStub
	{
		#region Constructors

		public RevisionNoTombstonesProxyStub()
		{
			this.theEntity = this.entity = new RevisionNoTombstones();
		}

		public RevisionNoTombstonesProxyStub(RevisionNoTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public RevisionNoTombstonesProxyStub(RevisionNoTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType()
		{
			return typeof(RevisionNoTombstones);
		}
		#endregion

		#region Properties

		public System.Nullable<System.Guid> Id
		{
			get
			{
				if (this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>) this.Entity.GetOriginalColumnValue(RevisionNoTombstonesMetadata.ColumnNames.Id);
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
		public RevisionNoTombstones entity;

		[XmlIgnore]
		public RevisionNoTombstones Entity
		{
			get
			{
				if(entity == null)
				{
					this.theEntity = entity = new RevisionNoTombstones();
				}

				return entity;
			}

			set{ entity = value; }
		}
		#endregion
	}
}
