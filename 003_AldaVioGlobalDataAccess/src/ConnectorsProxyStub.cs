/*
 * Wraps one Connectors entity and exposes each of its columns as a public property for
 * serialization. Every getter except ConnectorGUID and esRowState asks IncludeColumn first and
 * returns null when that column is excluded, which depends on the dirtyColumnsOnly flag. Every
 * setter writes straight to the wrapped entity, so deserializing the properties fills the entity
 * again. ConnectorGUID is always sent, and for a deleted row it is read from the original value.
 */
using System;
using EntitySpaces.Core;
 
namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="ConnectorsProxyStub")]
	public class ConnectorsProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Kept out of both binary and XML serialization, so only the property values travel;
		/// theEntity is the base class reference and is kept pointing at the same object.
		/// </summary>
		[NonSerialized]
		[CLSCompliantAttribute(false)]
		[System.Xml.Serialization.XmlIgnore]		
		public Connectors entity;

		#region Constructors
		public ConnectorsProxyStub()
		{
			// The parameterless constructor creates an empty entity so that the setters have a
			// target while the object is being deserialized.
			this.theEntity = this.entity = new Connectors();
		}
		
		public ConnectorsProxyStub(Connectors obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// When dirtyColumnsOnly is true, IncludeColumn can exclude unchanged columns, and their
		/// getters then return null.
		/// </summary>
		public ConnectorsProxyStub(Connectors obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion
        
		public override Type GetEntityType()
		{
			return typeof(Connectors);
		}
		
		#region ConnectorGUID
		/// <summary>
		/// The key is read without IncludeColumn, so it is present even when only dirty columns are
		/// sent. A deleted row supplies its original key value.
		/// </summary>
		public System.Guid? ConnectorGUID
		{
			get
			{ 			
				if(this.Entity.es.IsDeleted)
					return (Guid?)this.Entity.GetOriginalColumnValue("ConnectorGUID");
			
				return this.Entity.ConnectorGUID; 
				
			}
			set
			{
				this.Entity.ConnectorGUID = value;
			}
		}
		#endregion

		#region PrimaryKey
		
		public System.Int32? PrimaryKey
		{
			get
			{
				if(this.IncludeColumn("Primary key"))
					return this.Entity.PrimaryKey;
				else
					return null;
			}
			set
			{ 
                this.Entity.PrimaryKey = value;
			}
		}		
		#endregion
		
		#region Connector
		
		public System.String Connector
		{
			get
			{
				if(this.IncludeColumn("Connector"))
					return this.Entity.Connector;
				else
					return null;
			}
			set
			{
				this.Entity.Connector = value; 
			}
		}		
		#endregion

		#region Description
		
		public System.String Description
		{
			get
			{
				if(this.IncludeColumn("Description"))
					return this.Entity.Description;
				else
					return null;
			}
			set
			{
				this.Entity.Description = value; 
			}
		}		
		#endregion
		
		#region DefaultPinOut
		
		public System.String DefaultPinOut
		{
			get
			{
				if(this.IncludeColumn("DefaultPinOut"))
					return this.Entity.DefaultPinOut;
				else
					return null;
			}
			set
			{
				this.Entity.DefaultPinOut = value; 
			}
		}		
		#endregion

		#region Manufacturer
		
		public System.String Manufacturer
		{
			get
			{
				if(this.IncludeColumn("Manufacturer"))
					return this.Entity.Manufacturer;
				else
					return null;
			}
			set
			{
				this.Entity.Manufacturer = value; 
			}
		}		
		#endregion
		
		#region PartNumber
		
		public System.String PartNumber
		{
			get
			{
				if(this.IncludeColumn("PartNumber"))
					return this.Entity.PartNumber;
				else
					return null;
			}
			set
			{
				this.Entity.PartNumber = value; 
			}
		}		
		#endregion

		#region TerminationMethod
		
		public System.String TerminationMethod
		{
			get
			{
				if(this.IncludeColumn("TerminationMethod"))
					return this.Entity.TerminationMethod;
				else
					return null;
			}
			set
			{
				this.Entity.TerminationMethod = value; 
			}
		}		
		#endregion
		
		#region ConnVendor1
		
		public System.String ConnVendor1
		{
			get
			{
				if(this.IncludeColumn("ConnVendor1"))
					return this.Entity.ConnVendor1;
				else
					return null;
			}
			set
			{
				this.Entity.ConnVendor1 = value; 
			}
		}		
		#endregion

		#region ConnVendor2
		
		public System.String ConnVendor2
		{
			get
			{
				if(this.IncludeColumn("ConnVendor2"))
					return this.Entity.ConnVendor2;
				else
					return null;
			}
			set
			{
				this.Entity.ConnVendor2 = value; 
			}
		}		
		#endregion
		
		#region ConnCost1
		
		public System.Decimal? ConnCost1
		{
			get
			{
				if(this.IncludeColumn("ConnCost1"))
					return this.Entity.ConnCost1;
				else
					return null;
			}
			set
			{
				this.Entity.ConnCost1 = value; 
			}
		}		
		#endregion

		#region ConnCost2
		
		public System.Decimal? ConnCost2
		{
			get
			{
				if(this.IncludeColumn("ConnCost2"))
					return this.Entity.ConnCost2;
				else
					return null;
			}
			set
			{
				this.Entity.ConnCost2 = value; 
			}
		}		
		#endregion
		
		#region ModifiedBy
		
		public System.Int32? ModifiedBy
		{
			get
			{
				if(this.IncludeColumn("ModifiedBy"))
					return this.Entity.ModifiedBy;
				else
					return null;
			}
			set
			{
				this.Entity.ModifiedBy = value; 
			}
		}		
		#endregion

		#region ModifiedOn
		
		/// <summary>
		/// Like the other column properties, a null here means either that the column was excluded
		/// or that the stored value is null.
		/// </summary>
		public System.DateTime? ModifiedOn
		{
			get
			{
				if(this.IncludeColumn("ModifiedOn"))
					return this.Entity.ModifiedOn;
				else
					return null;
			}
			set
			{
				this.Entity.ModifiedOn = value; 
			}
		}		
		#endregion
		
		#region CreatedOn
		
		public System.DateTime? CreatedOn
		{
			get
			{
				if(this.IncludeColumn("CreatedOn"))
					return this.Entity.CreatedOn;
				else
					return null;
			}
			set
			{
				this.Entity.CreatedOn = value; 
			}
		}		
		#endregion
		
		#region esRowState
		
		/// <summary>
		/// Carries the row state string so that the receiving side can tell added, modified and
		/// deleted rows apart.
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
		
		#region Properties
		[System.Xml.Serialization.XmlIgnore]		
		public Connectors Entity
		{
			get 
			{
				// Creates an entity on first access if none exists and points theEntity at it as
				// well.
				if (this.entity == null) { this.theEntity = this.entity = new Connectors(); }
				return this.entity;
			}
			set
			{ 
				this.entity = value;
			}
		}
		#endregion
		
	}
}
