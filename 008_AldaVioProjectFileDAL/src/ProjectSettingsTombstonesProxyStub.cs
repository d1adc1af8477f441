/*
 * Wraps one ProjectSettingsTombstones entity for serialization, exposing its columns as plain
 * nullable properties and its row state as a string. The constructors and the Entity property set
 * entity and theEntity together. Id is always returned, and for deleted entities it comes from the
 * original value. The other columns return null when IncludeColumn excludes them, as can happen
 * when the stub was made with dirtyColumnsOnly.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("ProjectSettingsTombstonesProxyStub")]
	public class ProjectSettingsTombstonesProxyStub : esEntityProxyStub
	{
		public ProjectSettingsTombstonesProxyStub()
		{
			theEntity = this.entity = new ProjectSettingsTombstones();
		}
		
		public ProjectSettingsTombstonesProxyStub(ProjectSettingsTombstones obj)
		{
			theEntity = this.entity = obj;
		}
		
		public ProjectSettingsTombstonesProxyStub(ProjectSettingsTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override Type GetEntityType()
		{
			return typeof(ProjectSettingsTombstones);
		}

		#region Persistent Properties
		/// <summary>
		/// Maps to ProjectSettingsTombstones.ID
		/// </summary>
		public System.Guid? Id
		{
			get
			{
				// A deleted entity's key is read from the original column value, so a stub for a
				// deletion still carries the Id of the removed row.
				return this.Entity.es.IsDeleted ?
					(System.Guid?)this.Entity.GetOriginalColumnValue("ID") :
					this.Entity.Id;
			}

			set
			{
				this.Entity.Id = value;
			}
		}				

		/// <summary>
		/// Maps to ProjectSettingsTombstones.DeletedPK
		/// </summary>
		public System.Guid? DeletedPK
		{
			get
			{
				// When IncludeColumn returns false, null is returned in place of the entity's
				// value.
				if (IncludeColumn("DeletedPK"))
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
		/// Maps to ProjectSettingsTombstones.DeletedDate
		/// </summary>
		public System.DateTime? DeletedDate
		{
			get
			{
				if (IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate;
				else
					return null;
			}

			set
			{
				this.Entity.DeletedDate = value;
			}
		}				

		#endregion
		
		#region Private Properties
		/// <summary>
		/// Hides the base member and exposes the base TheRowState as a read-write string under this
		/// name.
		/// </summary>
		public new string esRowState
		{
			get
			{
				return TheRowState;
			}
			set
			{
				TheRowState = value;
			}
		}
		#endregion
		
		#region ProxyStub To Hierarchical
		#endregion
		
		#region ProxyStub To Addtional Database Objects
		#endregion
		
		/// <summary>
		/// Not serialized and ignored by XmlSerializer; the Entity property recreates it when it is
		/// missing.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public ProjectSettingsTombstones entity;
		
		[XmlIgnore]
		public ProjectSettingsTombstones Entity
		{
			// A missing entity, for example on a copy built by a serializer, is replaced by a new
			// empty one, which is also stored in theEntity.
			get { if (this.entity == null) {
					theEntity = this.entity = new ProjectSettingsTombstones();
				} 
				return this.entity; }
			set { this.theEntity = this.entity = value; }
		}

	}
}
