/*
 * Serializable wrapper around one PermissionsTombstones entity. It passes the entity's column
 * values and row state through public properties, while the entity field itself is excluded from
 * serialization. The typed entity field and the base's theEntity are set together. Id is always
 * sent, falling back to the original value for a deleted entity. The other columns are sent only
 * when IncludeColumn allows them, so a stub built with dirtyColumnsOnly can leave them null.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("PermissionsTombstonesProxyStub")]
	public class PermissionsTombstonesProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// The parameterless constructor gives XML serialization a fresh empty entity to fill
		/// through the property setters.
		/// </summary>
		public PermissionsTombstonesProxyStub()
		{
			theEntity = entity = new PermissionsTombstones();
		}		

		public PermissionsTombstonesProxyStub(PermissionsTombstones obj)
		{
			theEntity = entity = obj;
		}
	
		public PermissionsTombstonesProxyStub(PermissionsTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override System.Type GetEntityType()
		{
			return typeof(PermissionsTombstones);
		}
		
		[NonSerialized]
		[System.CLSCompliant(false)]
		[XmlIgnore]
		public PermissionsTombstones entity;

		#region Entity Properties
        
        public System.Guid? Id
        {
            get
            {
                // A deleted entity's key is read from its original column value, so a deleted row
                // still carries its key.
                if (this.Entity.es.IsDeleted)
                    return (System.Guid?)Entity.GetOriginalColumnValue(PermissionsTombstonesMetadata.ColumnNames.Id);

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
                if (IncludeColumn(PermissionsTombstonesMetadata.ColumnNames.DeletedPK))
                    return this.Entity.DeletedPK;

                return null;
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
                if (IncludeColumn(PermissionsTombstonesMetadata.ColumnNames.DeletedDate))
                    return this.Entity.DeletedDate;

                return null;
            }

            set
            {
                this.Entity.DeletedDate = value;
            }
        }        


		
		/// <summary>
		/// The row state travels as a string through the base's TheRowState.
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

		#endregion

		#region IProxyStub Members
	
		[XmlIgnore]
		public PermissionsTombstones Entity
		{
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new PermissionsTombstones();;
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
