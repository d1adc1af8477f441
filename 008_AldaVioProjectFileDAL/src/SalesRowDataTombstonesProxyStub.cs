/*
 * Serializable wrapper that carries one tombstone entity across the remoting boundary. Each public
 * property reads from or writes to the wrapped entity. That entity is held both in the entity
 * field here and in the base stub's theEntity field. The entity field is excluded from binary and
 * XML serialization, so the property values are what travel. A deleted row reports its key from
 * original values, and the other columns are sent only when IncludeColumn allows.
 */
#region Using directives

using System;
using System.Xml;
using System.Xml.Serialization;

using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	// This class is only used by the Web Remoting version of EntitySpaces
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlType(TypeName="SalesRowDataTombstonesProxyStub")]
	public class SalesRowDataTombstonesProxyStub : esEntityProxyStub
	{
		[System.NonSerialized()]
        [System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public SalesRowDataTombstones entity;

		public SalesRowDataTombstonesProxyStub()
		{
			this.theEntity = this.entity = new SalesRowDataTombstones();
		}
		
		public SalesRowDataTombstonesProxyStub(SalesRowDataTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public SalesRowDataTombstonesProxyStub(SalesRowDataTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

        public override Type GetEntityType()
        {
            return typeof(SalesRowDataTombstones);
        }
            
		public System.Nullable<System.Guid> Id
		{
			get
			{
                // ADO.NET does not allow reading the current version of a deleted DataRow, so for
                // a deleted row the key comes from the original value.
                if(this.Entity.es.IsDeleted == true)
                    return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
                else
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
				// When IncludeColumn reports the column excluded, the getter sends null in place
				// of the entity's value.
				if(this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK;
				else
					return default(System.Nullable<System.Guid>);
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
				if(this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate;
				else
					return default(System.Nullable<System.DateTime>);
			}
			
		    set
		    {
				this.Entity.DeletedDate = value;
			}
		}

		// This property is only used by the Web Remoting version of EntitySpaces
		public System.String esRowState
		{
			get
			{
				// Passes through to the base stub's TheRowState so the row state is serialized
				// alongside the columns.
				return this.TheRowState;
			}
			
			set
			{
				this.TheRowState = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public SalesRowDataTombstones Entity
		{
			get
			{
				// When entity is null, as after a constructor received null or Entity was set to
				// null, a blank entity is created so the setters always have a target.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new SalesRowDataTombstones();
				}
				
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
