/*
 * Exposes one ProjectInfoTombstones entity as flat nullable properties plus a row-state string so
 * it can be serialized. The entity itself is excluded from both binary and XML serialization.
 * Every property reads and writes through Entity, which creates a blank entity when none is held.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Core;



namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName="ProjectInfoTombstonesProxyStub")]
	public class ProjectInfoTombstonesProxyStub : esEntityProxyStub
	{
		[NonSerialized]
		[XmlIgnore]			
		[System.CLSCompliant(false)]
		public ProjectInfoTombstones entity;

		public ProjectInfoTombstonesProxyStub()
		{
			this.theEntity = this.entity = new ProjectInfoTombstones();
		}

		public ProjectInfoTombstonesProxyStub(ProjectInfoTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// The flag is kept for the base class. The DeletedPK and DeletedDate getters ask
		/// IncludeColumn whether to emit their value.
		/// </summary>
		public ProjectInfoTombstonesProxyStub(ProjectInfoTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override Type GetEntityType() { return typeof(ProjectInfoTombstones); }

		#region Property Proxies

		public System.Guid? Id
		{
			get
			{
				// A deleted DataRow's current values cannot be read, so the original key value is
				// returned instead.
				if(this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue("ID");
				else
					return this.Entity.Id;
			}

			set
			{
				this.Entity.Id = value;
			}
		}

		public System.Guid? DeletedPK
		{
			get
			{
				// An excluded column serializes as null instead of its value.
				if(!this.IncludeColumn(ProjectInfoTombstonesMetadata.ColumnNames.DeletedPK))
					return new System.Guid?();
				
				return this.Entity.DeletedPK;
			}

			set
			{
				this.Entity.DeletedPK = value;
			}
		}

		public System.DateTime? DeletedDate
		{
			get
			{
				if(!this.IncludeColumn(ProjectInfoTombstonesMetadata.ColumnNames.DeletedDate))
					return new System.DateTime?();
				
				return this.Entity.DeletedDate;
			}

			set
			{
				this.Entity.DeletedDate = value;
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

		#region Entity Property

		[XmlIgnore]				
		public ProjectInfoTombstones Entity
		{
			get
			{
				if(this.entity == null)
				{
					this.theEntity = this.entity = new ProjectInfoTombstones();
				}

				return this.entity;
			}
			// Both entity and theEntity are replaced here.
			set
			{
				this.theEntity = this.entity = value;
			}
		}
		
		#endregion
	}
}
