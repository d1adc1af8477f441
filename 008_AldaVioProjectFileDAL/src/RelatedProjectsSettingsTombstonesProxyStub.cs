using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Proxy stub for RelatedProjectsSettingsTombstones object. This is a class that is safe for serializing the entity object
	/// over web service calls, etc.
	/// </summary>
	[Serializable]
	[XmlType("RelatedProjectsSettingsTombstonesProxyStub")]
	public class RelatedProjectsSettingsTombstonesProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Serializer Only.
		/// </summary>
		public RelatedProjectsSettingsTombstonesProxyStub()
		{
			// Serializer constructor. It starts from a blank entity that deserialization then
			// fills.
			this.theEntity = this.entity = new RelatedProjectsSettingsTombstones();
		}
		
		/// <summary>
		/// Used internally to construct a proxy stub from an existing entity.
		/// </summary>
		/// <param name="obj"></param>
		public RelatedProjectsSettingsTombstonesProxyStub(RelatedProjectsSettingsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		/// <summary>
		/// When dirtyColumnsOnly is set, IncludeColumn skips unchanged columns and they serialize
		/// as null.
		/// </summary>
		public RelatedProjectsSettingsTombstonesProxyStub(RelatedProjectsSettingsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		public override Type GetEntityType()
		{
			return typeof(RelatedProjectsSettingsTombstones);
		}
		#region esDisplayOnlyProperties
		
		public System.Nullable<System.Guid> Id
		{
			get
			{
				// A deleted row's current values cannot be read, so its original key is sent
				// instead. This lets the receiver identify which row to delete.
				if(Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue(SalesRowDataTombstonesMetadata.ColumnNames.Id);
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
				// Excluded columns come out as null, so on the wire null can mean either "not
				// sent" or a real null.
				if (IncludeColumn(SalesRowDataTombstonesMetadata.ColumnNames.DeletedPK))
					return Entity.DeletedPK;
				else
					return default(System.Nullable<System.Guid>);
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
				if (IncludeColumn(SalesRowDataTombstonesMetadata.ColumnNames.DeletedDate))
					return Entity.DeletedDate;
				else
					return default(System.Nullable<System.DateTime>);
			}

			set
			{
				Entity.DeletedDate = value;
			}
		}
		

		/// <summary>
		/// Carries the row state, such as added, modified or deleted, so the receiver can rebuild
		/// it.
		/// </summary>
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
	
		/// <summary>
		/// Gets / sets the underlying entity being serialized to/from.
		/// </summary>
		[XmlIgnore]
		public RelatedProjectsSettingsTombstones Entity
		{
			// Recreates a blank entity if none is set. The entity field is not serialized, so it
			// starts null after binary deserialization.
			get
			{
				// This is now set in the constructor.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new RelatedProjectsSettingsTombstones();
				}
				return this.entity;
			}
			// Both fields are updated so the base stub and this class see one entity.
			set
			{
				this.theEntity = this.entity = value;
			}
		}

		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public RelatedProjectsSettingsTombstones entity;
	}
}
