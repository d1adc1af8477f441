/*
 * Wraps one ProjectRevisionsTombstones for XML or binary transport, exposing its columns as
 * properties that read through to the entity and write into it. A deleted row reports its ID from
 * the original row version. The other columns are returned only when IncludeColumn allows, which
 * depends on dirtyColumnsOnly. Entity creates an empty entity on demand, so setters have a target
 * during deserialization.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "ProjectRevisionsTombstonesProxyStub")]
	public class ProjectRevisionsTombstonesProxyStub : esEntityProxyStub
	{
		[NonSerialized] 
		[XmlIgnore] 
		[System.CLSCompliant( false )]
		public ProjectRevisionsTombstones entity;		
		
		public ProjectRevisionsTombstonesProxyStub()
		{
			// XmlSerializer needs this parameterless constructor; the empty entity receives the
			// values as the setters run.
			this.theEntity = this.entity = new ProjectRevisionsTombstones();
		}
		
		public ProjectRevisionsTombstonesProxyStub(ProjectRevisionsTombstones obj)
		{
			// Sets both fields so the base's theEntity and the typed field point at the same
			// object.
			this.theEntity = this.entity = obj;
		}

		public ProjectRevisionsTombstonesProxyStub(ProjectRevisionsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override Type GetEntityType()
		{
			return typeof(ProjectRevisionsTombstones);
		}

		//-----------------------------------------------
		// Id
		//-----------------------------------------------
		public System.Guid? Id
		{
			get	
			{ 
				// A deleted DataRow keeps its values only in the original version, so the key is
				// read from there.
				return (this.Entity.es.IsDeleted ) ? (System.Guid?)this.Entity.GetOriginalColumnValue("ID") : this.Entity.Id; 
			}
		
			set	
			{ 
				this.Entity.Id = value; 
			}
		}

		//-----------------------------------------------
		// DeletedPK
		//-----------------------------------------------
		public System.Guid? DeletedPK
		{
			get
			{ 
				// When the column is excluded, null is returned instead of the entity's value.
				if(this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK;
				else
					return default(System.Guid?);
			}
		
			set	
			{ 
				this.Entity.DeletedPK = value; 
			}
		}

		//-----------------------------------------------
		// DeletedDate
		//-----------------------------------------------
		public System.DateTime? DeletedDate
		{
			get
			{ 
				if(this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate;
				else
					return default(System.DateTime?);
			}
		
			set	
			{ 
				this.Entity.DeletedDate = value; 
			}
		}
		
		[XmlIgnore]
		public ProjectRevisionsTombstones Entity
		{
			get
			{
				// Lazily creates an empty entity and keeps theEntity in step.
				if (this.entity == null)
					this.theEntity = this.entity = new ProjectRevisionsTombstones();
				
				return this.entity; 
			}
			
			set{ this.theEntity = this.entity = value; }
		}
		
		/// <summary>
		/// Exposes the base's row state as a string, so the state is serialized with the stub.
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
	}
}
