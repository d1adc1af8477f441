/*
 * Serializable wrapper around one ProjectSignalTypesTombstones entity, exposing its columns as
 * plain properties for XML or binary transfer. The entity is held both in this class's field and
 * in the base stub's theEntity. The dirtyColumnsOnly flag decides, through IncludeColumn, whether
 * DeletedPK and DeletedDate carry their values or read as null.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="ProjectSignalTypesTombstonesProxyStub")]
	public class ProjectSignalTypesTombstonesProxyStub : esEntityProxyStub
	{
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public ProjectSignalTypesTombstones entity;

		/// <summary>
		/// XmlSerializer needs a parameterless constructor, and this one starts with an empty
		/// entity that the property setters then fill.
		/// </summary>
		public ProjectSignalTypesTombstonesProxyStub() 
		{
			this.theEntity = this.entity = new ProjectSignalTypesTombstones();
		}
		
		public ProjectSignalTypesTombstonesProxyStub(ProjectSignalTypesTombstones obj) 
		{
			this.theEntity = this.entity = obj;
		}

		public ProjectSignalTypesTombstonesProxyStub(ProjectSignalTypesTombstones obj, bool dirtyColumnsOnly) 
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override System.Type GetEntityType()
		{
			return typeof(ProjectSignalTypesTombstones);
		}
		
		public System.Nullable<System.Guid> Id
		{
			get
			{
				// A deleted DataRow's current values cannot be read, so the original Id is
				// returned instead; Id is never filtered by IncludeColumn.
				if (this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(ProjectSignalTypesTombstonesMetadata.ColumnNames.Id);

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
				if (this.IncludeColumn(ProjectSignalTypesTombstonesMetadata.ColumnNames.DeletedPK))
					return this.Entity.DeletedPK;
				else return null;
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
				if (this.IncludeColumn(ProjectSignalTypesTombstonesMetadata.ColumnNames.DeletedDate))
					return this.Entity.DeletedDate;
				else return null;
			}
			
			set
			{
				this.Entity.DeletedDate = value;
			}
		}
		
		/// <summary>
		/// Exposes the base stub's row state as a serializable string property, so it travels with
		/// the column values.
		/// </summary>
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
		
		[System.Xml.Serialization.XmlIgnore]
		public ProjectSignalTypesTombstones Entity
		{
			get
			{
				if (this.entity == null)
					this.theEntity = this.entity = new ProjectSignalTypesTombstones();

				return this.entity;
			}
			
			set
			{
				// Both fields are updated so the base stub and this class see one entity.
				this.theEntity = this.entity = value;
			}
		}
		
	}
}
