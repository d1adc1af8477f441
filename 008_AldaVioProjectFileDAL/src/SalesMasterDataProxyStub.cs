/*
 * Serializable wrapper for one SalesMasterData row that exposes each column as a public property
 * for transport. Getters read through Entity and return null or an empty Nullable when
 * IncludeColumn excludes that column; setters always write through to the entity. The entity and
 * theEntity fields are always assigned together, so the base class sees the same object.
 */
using System;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "SalesMasterDataProxyStub")]
	public class SalesMasterDataProxyStub : EntitySpaces.Core.esEntityProxyStub
	{
		/// <summary>
		/// Not serialized; after deserialization the Entity getter creates an empty entity if none
		/// is set, and the property setters fill it.
		/// </summary>
		[NonSerialized]
		[XmlIgnoreAttribute]
		[CLSCompliant(false)]
		public SalesMasterData entity;
		
		public SalesMasterDataProxyStub()
		{
			theEntity = entity = new SalesMasterData();
		}

		public SalesMasterDataProxyStub(SalesMasterData obj)
		{
			theEntity = entity = obj;
		}

		public SalesMasterDataProxyStub(SalesMasterData obj, bool dirtyColumnsOnly)
		{
			this.dirtyColumnsOnly = dirtyColumnsOnly;
			theEntity = entity = obj;
		}
				
		public override Type GetEntityType()
		{
			return typeof(SalesMasterData);
		}

		/// <summary>
		/// The key is never filtered by IncludeColumn, so every stub identifies its row. For a row
		/// marked deleted, the original column value is read instead of the current one.
		/// </summary>
		public Nullable<System.Guid> SalesMasterGUID
		{
			get 
			{
					return (this.Entity.es.IsDeleted) ? 
						(Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("SalesMasterGUID") : this.Entity.SalesMasterGUID;
			}
			
			set { this.Entity.SalesMasterGUID = value; }
		}

		public System.String DocType
		{
			get { return this.IncludeColumn("DocType") ? this.Entity.DocType : null; }
			set { this.Entity.DocType = value; }
		}

		public System.String DocNo
		{
			get { return this.IncludeColumn("DocNo") ? this.Entity.DocNo : null; }
			set { this.Entity.DocNo = value; }
		}

		public System.String Order
		{
			get { return this.IncludeColumn("Order") ? this.Entity.Order : null; }
			set { this.Entity.Order = value; }
		}

		public System.String JobNo
		{
			get { return this.IncludeColumn("JobNo") ? this.Entity.JobNo : null; }
			set { this.Entity.JobNo = value; }
		}

		public System.String ProjectName
		{
			get { return this.IncludeColumn("ProjectName") ? this.Entity.ProjectName : null; }
			set { this.Entity.ProjectName = value; }
		}

		public System.String SellToName
		{
			get { return this.IncludeColumn("SellToName") ? this.Entity.SellToName : null; }
			set { this.Entity.SellToName = value; }
		}

		public System.String RelatedProjectNo
		{
			get { return this.IncludeColumn("RelatedProjectNo") ? this.Entity.RelatedProjectNo : null; }
			set { this.Entity.RelatedProjectNo = value; }
		}

		public System.String FileName
		{
			get { return this.IncludeColumn("FileName") ? this.Entity.FileName : null; }
			set { this.Entity.FileName = value; }
		}

		public Nullable<System.Guid> ProjectID
		{
			// Value-type columns return an empty Nullable rather than null when excluded.
			get { return this.IncludeColumn("ProjectID") ? this.Entity.ProjectID : new Nullable<System.Guid>(); }
			set { this.Entity.ProjectID = value; }
		}

		public System.String FilePath
		{
			get { return this.IncludeColumn("FilePath") ? this.Entity.FilePath : null; }
			set { this.Entity.FilePath = value; }
		}

		public Nullable<System.DateTime> CreatedOn
		{
			get { return this.IncludeColumn("CreatedOn") ? this.Entity.CreatedOn : new Nullable<System.DateTime>(); }
			set { this.Entity.CreatedOn = value; }
		}

		public Nullable<System.DateTime> ModifiedOn
		{
			get { return this.IncludeColumn("ModifiedOn") ? this.Entity.ModifiedOn : new Nullable<System.DateTime>(); }
			set { this.Entity.ModifiedOn = value; }
		}

		public Nullable<System.Guid> RepGUID
		{
			get { return this.IncludeColumn("RepGUID") ? this.Entity.RepGUID : new Nullable<System.Guid>(); }
			set { this.Entity.RepGUID = value; }
		}

		/// <summary>
		/// Carries the base class's TheRowState text through serialization.
		/// </summary>
		public string esRowState
		{
			get { return TheRowState; }
			set { TheRowState = value; }
		}
		
		
		/// <summary>
		/// Hidden from XML, because the column properties above carry the data. It is created on
		/// demand, so setters also work on a stub built without an entity.
		/// </summary>
		[XmlIgnore]
		public SalesMasterData Entity
		{
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new SalesMasterData();
				}
				return this.entity;
			}
			
			set { this.theEntity = this.entity = value; }
		}
	}
}
