/*
 * Wraps one tombstone entity for XML serialization: the entity itself is excluded, and its values
 * travel through the Id, DeletedPK, DeletedDate and esRowState properties. The constructors and
 * the Entity setter keep entity and the base's theEntity pointing at the same object. The
 * dirtyColumnsOnly flag is stored on the base, whose IncludeColumn decides which column values the
 * getters expose.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL 
{	
	[Serializable, XmlType("RelatedProjectsTombstonesProxyStub")]
	public class RelatedProjectsTombstonesProxyStub : esEntityProxyStub
	{
		public RelatedProjectsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new RelatedProjectsTombstones();
		}
		
		public RelatedProjectsTombstonesProxyStub(RelatedProjectsTombstones obj) 
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// dirtyColumnsOnly is stored on the base stub, where IncludeColumn reads it when the
		/// getters below run.
		/// </summary>
		public RelatedProjectsTombstonesProxyStub(RelatedProjectsTombstones obj, bool dirtyColumnsOnly) 
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override Type GetEntityType()
		{
			return typeof(RelatedProjectsTombstones);
		}

		#region Data Properties

		/// <summary>
		/// For a deleted entity the getter returns the original column value, so the key still
		/// travels with a deleted row.
		/// </summary>
		public System.Guid? Id
		{
			get
			{
				if(this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue(RelatedProjectsTombstonesMetadata.ColumnNames.Id);
				else
					return this.Entity.Id;
			}
			
			set
			{
				this.Entity.Id = value;
			}
		}

		/// <summary>
		/// When IncludeColumn rejects the column the getter yields null, so that column carries no
		/// value in the serialized stub.
		/// </summary>
		public System.Guid? DeletedPK
		{
			get
			{
				if(this.IncludeColumn(RelatedProjectsTombstonesMetadata.ColumnNames.DeletedPK))
					return this.Entity.DeletedPK;
				else
					return default(System.Guid?);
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
				if(this.IncludeColumn(RelatedProjectsTombstonesMetadata.ColumnNames.DeletedDate))
					return this.Entity.DeletedDate;
				else
					return default(System.DateTime?);
			}
			
			set
			{
				this.Entity.DeletedDate = value;
			}
		}
		#endregion

		
		/// <summary>
		/// Exposes the base row state as text so it is serialized together with the column values.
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

		#region Entity

		/// <summary>
		/// The getter creates an empty entity on first access when none was given, so the property
		/// setters always have a target.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public RelatedProjectsTombstones Entity
		{
			get{
				if(this.entity == null)
				{
					this.theEntity = this.entity = new RelatedProjectsTombstones();
				}
				
				return this.entity; 
			}
			// Both fields are updated so the base stub and this class see one entity.
			set{ this.theEntity = this.entity = value; }
		}

		/// <summary>
		/// Kept out of both binary and XML serialization; only the data properties above carry the
		/// values.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[NonSerialized]
		[CLSCompliant(false)]
		public RelatedProjectsTombstones entity;
		#endregion
	}	
}
