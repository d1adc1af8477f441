/*
 * Wraps one Kits entity for serialization, with one public property per column that reads from or
 * writes to the wrapped entity. On deserialization a stub starts with a fresh Kits, and the
 * setters fill it in. On serialization the getters return null for any column that IncludeColumn
 * rejects; the key column skips that check and, for a deleted entity, comes from the original
 * value. The row state travels as a string through esRowState.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType( TypeName = "KitsProxyStub" ) ]
	public class KitsProxyStub : esEntityProxyStub
	{
		
		// Not Serialized (used for rapid serialization) 
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		public Kits entity = null;
		
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to create the stub before it sets
		/// the properties.
		/// </summary>
		public KitsProxyStub()
		{
			this.theEntity = entity = new Kits();
		}
		
		public KitsProxyStub(Kits obj)
		{
			this.theEntity = entity = obj;
		}
		
		/// <summary>
		/// The collection stub forwards its dirtyColumnsOnly flag through this constructor.
		/// </summary>
		public KitsProxyStub(Kits obj, bool dirtyColumnsOnly)
		{
			this.theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		public override Type GetEntityType()
		{
			return typeof(Kits);
		}
		
		#region Column Properties

		public Nullable<System.Guid> KitsGUID
		{
			get
			{
				// KitsGUID skips the IncludeColumn check, so the key is written even when other
				// columns are left out; for a deleted entity the original value is read, which
				// keeps the key of the row to delete.
				if(this.Entity.es.IsDeleted)
				return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(KitsMetadata.ColumnNames.KitsGUID);
				else return this.Entity.KitsGUID;
			}
			
			set { this.Entity.KitsGUID = value; }
		}
		
		public Nullable<System.Guid> FKManuID
		{
			get
			{
				// A null here can mean an excluded column or a stored null; a reader cannot tell
				// the two apart.
				if(!this.IncludeColumn( KitsMetadata.ColumnNames.FKManuID ))	return null;
				else return this.Entity.FKManuID;
			}
			
			set { this.Entity.FKManuID = value; }
		}
		
		public String KitName
		{
			get
			{
				if(!this.IncludeColumn( KitsMetadata.ColumnNames.KitName ))	return null;
				else return this.Entity.KitName;
			}
			
			set { this.Entity.KitName = value; }
		}
		
		public String Description
		{
			get
			{
				if(!this.IncludeColumn( KitsMetadata.ColumnNames.Description ))	return null;
				else return this.Entity.Description;
			}
			
			set { this.Entity.Description = value; }
		}
		
		public String PartNumber
		{
			get
			{
				if(!this.IncludeColumn( KitsMetadata.ColumnNames.PartNumber ))	return null;
				else return this.Entity.PartNumber;
			}
			
			set { this.Entity.PartNumber = value; }
		}
		
		public String Sku
		{
			get
			{
				if(!this.IncludeColumn( KitsMetadata.ColumnNames.Sku ))	return null;
				else return this.Entity.Sku;
			}
			
			set { this.Entity.Sku = value; }
		}
		
		public Nullable<System.Boolean> Approved
		{
			get
			{
				if(!this.IncludeColumn( KitsMetadata.ColumnNames.Approved ))	return null;
				else return this.Entity.Approved;
			}
			
			set { this.Entity.Approved = value; }
		}
		
		public Nullable<System.Int32> ModifiedBy
		{
			get
			{
				if(!this.IncludeColumn( KitsMetadata.ColumnNames.ModifiedBy ))	return null;
				else return this.Entity.ModifiedBy;
			}
			
			set { this.Entity.ModifiedBy = value; }
		}
		
		public Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if(!this.IncludeColumn( KitsMetadata.ColumnNames.ModifiedOn ))	return null;
				else return this.Entity.ModifiedOn;
			}
			
			set { this.Entity.ModifiedOn = value; }
		}
		
		public Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if(!this.IncludeColumn( KitsMetadata.ColumnNames.CreatedOn ))	return null;
				else return this.Entity.CreatedOn;
			}
			
			set { this.Entity.CreatedOn = value; }
		}
		
		
		/// <summary>
		/// Passes the row state straight through to TheRowState as a string, so it is serialized
		/// along with the columns.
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
		
		#region Properties Not In The Proxy Stub
		/// <summary>
		/// XmlIgnore keeps the entity itself out of the XML; only the column properties above are
		/// written.
		/// </summary>
		[XmlIgnore()]
		new public Kits Entity
		{
			get
			{
				// Lazily creates an empty Kits and assigns it to both entity and theEntity, so the
				// base stub and this stub refer to the same object.
				if ( this.entity == null ) { this.theEntity = entity = new Kits(); }
				return this.entity;
			}
			set { this.entity = value; }
		}
		#endregion
		
	}
}
