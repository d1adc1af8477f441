#region Using directives

using System;
using System.Data.SqlClient;

using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// A proxy class used for serialization of
	/// AccountInfoTombstones
	/// </summary>
	[Serializable]
	[XmlType("AccountInfoTombstonesProxyStub")]
	public class AccountInfoTombstonesProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Default constructor, used in serialization. 
		/// </summary>
		public AccountInfoTombstonesProxyStub()
		{
			// Both fields must point to the same entity, since the base works with theEntity and
			// this class with entity.
			theEntity = this.entity = new AccountInfoTombstones();
		}

		/// <summary>
		/// This constructor should only be called by the entity object. It is used to 
		/// create a proxy object, which contains a snapshot of the entity backed by this proxy.
		/// </summary>
		/// <param name="obj">This is an instance of the business entity AccountInfoTombstones .</param> 
		public AccountInfoTombstonesProxyStub(AccountInfoTombstones obj)
		{
			theEntity = this.entity = obj;
		}

		/// <summary>
		/// Constructs an AccountInfoTombstonesProxyStub object
		/// with a specific initial set.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="dirtyColumnsOnly">if true only dirty columns will be serialized</param> 
		public AccountInfoTombstonesProxyStub(AccountInfoTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = this.entity = obj;
			
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType()
		{
			return typeof(AccountInfoTombstones);
		}

		/// <summary>
		/// Maps to AccountInfoTombstones.ID.
		/// </summary>
		public System.Nullable<System.Guid> Id
		{
			get
			{
				// If we're deleted, a field would have been set to default(T); 
				// we want to instead return the original value if it exists
				if (this.Entity.es.IsDeleted)
				{
					// A deleted row no longer exposes current values, so the key is read from the
					// original version to identify the deletion.
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(AccountInfoTombstonesMetadata.ColumnNames.Id);
				}

				return this.Entity.Id;
			}
			set { this.Entity.Id = value; }
		}

		/// <summary>
		/// Maps to AccountInfoTombstones.DeletedPK.
		/// </summary>
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// With dirtyColumnsOnly, unchanged columns return null so they are left out of the
				// serialized output.
				if(IncludeColumn(AccountInfoTombstonesMetadata.ColumnNames.DeletedPK))
					return this.Entity.DeletedPK;
				
				return null;
			}
			set { this.Entity.DeletedPK = value; }
		}

		/// <summary>
		/// Maps to AccountInfoTombstones.DeletedDate.
		/// </summary>
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if(IncludeColumn(AccountInfoTombstonesMetadata.ColumnNames.DeletedDate))
					return this.Entity.DeletedDate;
				
				return null;
			}
			set { this.Entity.DeletedDate = value; }
		}

		/// <summary>
		/// Used internally, for XML Serialization.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		
		/// <summary>
		/// Used internally, for XML Serialization.
		/// </summary>
		[XmlIgnore]
		public AccountInfoTombstones Entity
		{
			get
			{
				// Deserialization can set properties before any entity exists, so one is created
				// on first use.
				if (this.entity == null)
					theEntity = this.entity = new AccountInfoTombstones();

				return this.entity;
			}
			set
			{
				// Both fields are updated so the base stub and this class see one entity.
				this.theEntity = this.entity = value;
			}
		}

		/// <summary>
		/// Excluded from serialization; the entity is rebuilt from the proxy properties.
		/// </summary>
		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public AccountInfoTombstones entity;
	}
}
