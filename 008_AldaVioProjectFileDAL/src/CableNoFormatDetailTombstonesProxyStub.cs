/*
 * Wraps one CableNoFormatDetailTombstones entity for XML serialization. Each typed property reads
 * from or writes to the wrapped entity. That entity is held both in the typed entity field and in
 * the base class's theEntity, and every assignment here sets both to the same object. The getters
 * for non-key columns return null unless the base's IncludeColumn admits the column. The
 * dirtyColumnsOnly flag passed from the collection stub is handed to the base for that check. The
 * Id getter reads the original value for deleted rows.
 */
using System;
using System.Security.Permissions;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serves as an XmlSerialization proxy for AldaVio.ProjectFile.DAL.CableNoFormatDetailTombstones type.
	/// </summary>
	[Serializable]
	[XmlType("CableNoFormatDetailTombstonesProxyStub")]
	public class CableNoFormatDetailTombstonesProxyStub : esEntityProxyStub
	{
		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public CableNoFormatDetailTombstones entity = null;
		
		public CableNoFormatDetailTombstonesProxyStub() 
		{ 
			// The serializer uses this constructor, so it starts with a fresh empty entity for the
			// property setters to write into.
			this.theEntity = this.entity = new CableNoFormatDetailTombstones();
		}
		
		public CableNoFormatDetailTombstonesProxyStub(CableNoFormatDetailTombstones obj) 
		{
			this.theEntity = this.entity = obj;
		} 
		
		public CableNoFormatDetailTombstonesProxyStub(CableNoFormatDetailTombstones obj, bool dirtyColumnsOnly) 
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		} 
		
		public override Type GetEntityType()
		{
			return typeof(CableNoFormatDetailTombstones);
		}
		#region Typed Properties
		
		public System.Nullable<System.Guid> Id
		{
			get 
			{ 
				// In ADO.NET a deleted DataRow has no current version to read, so the key is taken
				// from the original column value. This lets a deleted row still carry its Id.
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
					
				return this.Entity.Id; 
			}
			set { this.Entity.Id = value; }
		}
		
		public System.Nullable<System.Guid> DeletedPK
		{
			get 
			{
				// A column that is left out reads as null, exactly like a stored null.
				if(this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK; 
				else
					return default(System.Nullable<System.Guid>);
			}
			set { this.Entity.DeletedPK = value; }
		}
		
		public System.Nullable<System.DateTime> DeletedDate
		{
			get 
			{
				if(this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate; 
				else
					return default(System.Nullable<System.DateTime>);
			}
			set { this.Entity.DeletedDate = value; }
		}
		
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}
		#endregion
		
		#region IEntityProxyStub  Members
		/// <summary>
		/// The entity is created on the first read if none is set. Each assignment also updates
		/// theEntity, so the base class and this typed view hold the same object.
		/// </summary>
		[XmlIgnore]
		public CableNoFormatDetailTombstones Entity
		{
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new CableNoFormatDetailTombstones();				
				}
				
				return this.entity;
			}
			set
			{
				this.theEntity = this.entity = value;
			}
		}
		
	
		#endregion
	}
}
