/*
 * Carries one UsersTombstones entity through XML or binary serialization. The entity itself is
 * skipped by both serializers, and its values travel through the nullable properties, which read
 * from and write to the entity.
 */
using System;
using EntitySpaces.Core;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "UsersTombstonesProxyStub")]
	public class UsersTombstonesProxyStub : esEntityProxyStub
	{
		#region ObjectProperties
        [NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]		
		public UsersTombstones entity;
		#endregion

		#region Constructors
		/// <summary>
		/// A serializer needs this constructor; it starts a fresh entity so deserialized property
		/// values have somewhere to go.
		/// </summary>
		public UsersTombstonesProxyStub() 
		{
			this.theEntity = this.entity = new UsersTombstones();
		}

		public UsersTombstonesProxyStub(UsersTombstones obj) 
		{
			this.theEntity = this.entity = obj;
		}
		
        public UsersTombstonesProxyStub(UsersTombstones obj, bool dirtyColumnsOnly) 
        {
            this.theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

		public override Type GetEntityType()  
		{  
		    return typeof(UsersTombstones);  
		} 
        #endregion

		#region Properties
		
		public System.Guid? Id
		{
			get 
			{
				// A deleted DataRow has no current values, so the key is read from the original
				// version; that way deletions still carry their Id.
				if(this.Entity.es.IsDeleted)
					return (System.Guid?)Entity.GetOriginalColumnValue(UsersTombstonesMetadata.ColumnNames.Id);
				else
					return Entity.Id;
			}

			set { Entity.Id = value; }
		}
		
		public System.Guid? DeletedPK
		{
			get 
			{
				// When IncludeColumn reports false, null is sent in place of the value.
				if (this.IncludeColumn(UsersTombstonesMetadata.ColumnNames.DeletedPK)) 
					return Entity.DeletedPK; 
				else			
					return null; 
			}

			set { Entity.DeletedPK = value; }
		}
		
		public System.DateTime? DeletedDate
		{
			get 
			{
				if (this.IncludeColumn(UsersTombstonesMetadata.ColumnNames.DeletedDate)) 
					return Entity.DeletedDate; 
				else			
					return null; 
			}

			set { Entity.DeletedDate = value; }
		}
		
		/// <summary>
		/// Exposes the base row state as a string so it is serialized along with the values.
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

		#region ObjectProperty
		
		[XmlIgnore]		
		public UsersTombstones Entity
		{
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new UsersTombstones();
				}

				return this.entity;
			}
			
			set
			{
				// Both fields are updated so the base stub and this class see one entity.
				this.theEntity = this.entity = value;
			}
		}
		
		#endregion
	}
}
