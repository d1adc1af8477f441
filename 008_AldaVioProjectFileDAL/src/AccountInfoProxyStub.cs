/*
 * Wraps a single AccountInfo entity so it can be serialized and sent to another process. Each
 * column is exposed as a property whose setter writes straight into the entity. Its getter returns
 * null when the base IncludeColumn check leaves that column out. The key is the exception: it is
 * always returned, and for a deleted entity it is read from the original values. The public entity
 * field and the base theEntity field are always set together, so the base class and this class
 * share one entity.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "AccountInfoProxyStub")]
	public class AccountInfoProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Left out of both binary and XML serialization; only the column properties carry data,
		/// and theEntity is set from it in every constructor.
		/// </summary>
		[NonSerialized]
		[CLSCompliantAttribute(false)]
		[XmlIgnore()]
		public AccountInfo entity = null;

		/// <summary>
		/// Used to marshal ProxyStub
		/// </summary> 
		public AccountInfoProxyStub()
			: base()
		{
			// Deserialization uses this constructor, so it starts with an empty entity that the
			// property setters then fill.
			this.theEntity = this.entity = new AccountInfo();  
		}

		/// <summary>
		/// Used to marshal over the wire
		/// </summary>
		public AccountInfoProxyStub(AccountInfo obj)
			: base()
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// Used to marshal single entity over the wire
		/// </summary>
		public AccountInfoProxyStub(AccountInfo obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			// The flag goes into the base dirtyColumnsOnly field and is not used by this class
			// directly.
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		/// <summary>
		/// Return the esEntity's type
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(AccountInfo);
		}
		
		#region Properties
		public Guid? AccountInfoGUID
		{
		    get
		    {
		        // The key is not checked against IncludeColumn, so every stub sends it. A deleted
		        // row reports its original key, so the receiver can still tell which row was
		        // deleted.
		        return (this.Entity.es.IsDeleted) ?
		               (Guid?)this.Entity.GetOriginalColumnValue("AccountInfoGUID") :
		               this.Entity.AccountInfoGUID;
		    }
		    set 
		    {
		        this.Entity.AccountInfoGUID = value;
		    }
		}
		 		 
		public System.String AccountName
		{
		    get
		    {
		        // Returning null for a left-out column means a column that was not sent and a
		        // column that holds null look the same to the receiver; every column property
		        // below uses the same check.
		        if (this.IncludeColumn("AccountName")) 
					return this.Entity.AccountName;
				else
					return null; 
		    }
		    set 
		    {
		        // Setters skip the IncludeColumn check, so on deserialization any value received
		        // is written into the entity.
		        this.Entity.AccountName = value;
		    }
		}
		 		 
		public System.String ContactName
		{
		    get
		    {
		        if (this.IncludeColumn("ContactName")) 
					return this.Entity.ContactName;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.ContactName = value;
		    }
		}
		 		 
		public System.String ContactPhone
		{
		    get
		    {
		        if (this.IncludeColumn("ContactPhone")) 
					return this.Entity.ContactPhone;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.ContactPhone = value;
		    }
		}
		 		 
		public System.String ContactFax
		{
		    get
		    {
		        if (this.IncludeColumn("ContactFax")) 
					return this.Entity.ContactFax;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.ContactFax = value;
		    }
		}
		 		 
		public System.String ContactEmail
		{
		    get
		    {
		        if (this.IncludeColumn("ContactEmail")) 
					return this.Entity.ContactEmail;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.ContactEmail = value;
		    }
		}
		 		 
		public System.String AccountWebsite
		{
		    get
		    {
		        if (this.IncludeColumn("AccountWebsite")) 
					return this.Entity.AccountWebsite;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.AccountWebsite = value;
		    }
		}
		 		 
		public System.String AccountAddress1
		{
		    get
		    {
		        if (this.IncludeColumn("AccountAddress1")) 
					return this.Entity.AccountAddress1;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.AccountAddress1 = value;
		    }
		}
		 		 
		public System.String AccountAddress2
		{
		    get
		    {
		        if (this.IncludeColumn("AccountAddress2")) 
					return this.Entity.AccountAddress2;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.AccountAddress2 = value;
		    }
		}
		 		 
		public System.String AccountCity
		{
		    get
		    {
		        if (this.IncludeColumn("AccountCity")) 
					return this.Entity.AccountCity;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.AccountCity = value;
		    }
		}
		 		 
		public System.String AccountState
		{
		    get
		    {
		        if (this.IncludeColumn("AccountState")) 
					return this.Entity.AccountState;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.AccountState = value;
		    }
		}
		 		 
		public System.String AccountPostalCode
		{
		    get
		    {
		        if (this.IncludeColumn("AccountPostalCode")) 
					return this.Entity.AccountPostalCode;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.AccountPostalCode = value;
		    }
		}
		 		 
		public System.String User1
		{
		    get
		    {
		        if (this.IncludeColumn("User1")) 
					return this.Entity.User1;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.User1 = value;
		    }
		}
		 		 
		public System.String User2
		{
		    get
		    {
		        if (this.IncludeColumn("User2")) 
					return this.Entity.User2;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.User2 = value;
		    }
		}
		 		 
		public System.String User3
		{
		    get
		    {
		        if (this.IncludeColumn("User3")) 
					return this.Entity.User3;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.User3 = value;
		    }
		}
		 		 
		public System.Guid? ProjectID
		{
		    get
		    {
		        if (this.IncludeColumn("ProjectID")) 
					return this.Entity.ProjectID;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.ProjectID = value;
		    }
		}
		 		 
		public System.String User4
		{
		    get
		    {
		        if (this.IncludeColumn("User4")) 
					return this.Entity.User4;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.User4 = value;
		    }
		}
		 		 
		public DateTime? CreatedOn
		{
		    get
		    {
		        if (this.IncludeColumn("CreatedOn")) 
					return this.Entity.CreatedOn;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.CreatedOn = value;
		    }
		}
		 		 
		public DateTime? ModifiedOn
		{
		    get
		    {
		        if (this.IncludeColumn("ModifiedOn")) 
					return this.Entity.ModifiedOn;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.ModifiedOn = value;
		    }
		}
		 		 
		public System.Guid? RepGUID
		{
		    get
		    {
		        if (this.IncludeColumn("RepGUID")) 
					return this.Entity.RepGUID;
				else
					return null; 
		    }
		    set 
		    {
		        this.Entity.RepGUID = value;
		    }
		}
	
		public Nullable<System.Int32> ProjectRevisionCount
        { 
			get
			{
				// This property takes the column name from the metadata constant, while the others
				// pass string literals.
				if(this.IncludeColumn(AccountInfoMetadata.ColumnNames.ProjectRevisionCount))
					return this.Entity.ProjectRevisionCount;
				else
					return null;
			}
			
			set
			{
				this.Entity.ProjectRevisionCount = value;
			}
        }
		 
		public string esRowState
		{
			get
			{
				// Passes the base row state through as a serializable property, so the receiver
				// can tell added, changed and deleted rows apart.
				return base.TheRowState;
			}
			set
			{
				base.TheRowState = value;
			}
		}
		#endregion

		#region Entity

		[XmlIgnore()]
		public AccountInfo Entity
		{
			get
			{
				// Creates an empty entity if none is set, for example after the setter was given
				// null, so callers never get null from this property.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new AccountInfo();   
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
