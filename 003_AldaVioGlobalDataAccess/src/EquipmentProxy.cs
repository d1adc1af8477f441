using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType("EquipmentProxyStub")]
	public class EquipmentProxyStub : esEntityProxyStub 
	{
		/// <summary>
		/// Typed reference to the wrapped entity, assigned together with the inherited theEntity.
		/// It is excluded from XML and binary serialization. After binary deserialization it is
		/// null, and Entity recreates it on first use. XML deserialization runs the parameterless
		/// constructor, which already creates one.
		/// </summary>
		[XmlIgnore]
		[NonSerialized]
		[System.CLSCompliant(false)]
		public Equipment entity;
		
		/// <summary>
		/// Starts from a new, empty Equipment that the property setters fill in during XML
		/// deserialization.
		/// </summary>
		public  EquipmentProxyStub() 
		{
			this.theEntity = this.entity = new Equipment();
		}

		public EquipmentProxyStub(Equipment obj) 
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// Wraps the caller's entity without copying it, so any change made through the stub
		/// changes that entity.
		/// </summary>
		public EquipmentProxyStub(Equipment obj, bool dirtyColumnsOnly) 
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override Type GetEntityType()
		{
			return typeof(Equipment);
		}

		/// <summary>
		/// The key is never filtered by IncludeColumn, so every stub identifies its row. For a
		/// deleted entity the getter reads the original column value instead of the current one, so
		/// deleted rows still carry their key.
		/// </summary>
		public Nullable<System.Guid> EquipmentGUID
		{
			get
			{
				if(this.Entity.es.IsDeleted)
					return (System.Guid?)entity.GetOriginalColumnValue("EquipmentGUID");

				return this.Entity.EquipmentGUID;
			}
		
			// Setters write through without checking IncludeColumn. During XML deserialization,
			// only columns present in the input are set.
			set
			{
					this.Entity.EquipmentGUID = value;
			}
		}
		

		public Nullable<System.Guid> FKManufacturer
		{
			get
			{
				// IncludeColumn takes the database column name, which can differ from the property
				// name. FKManufacturer checks "FK_Manufacturer", and Sku below checks "SKU".
				if(this.IncludeColumn("FK_Manufacturer"))
					return this.Entity.FKManufacturer;
				else
					return null;
			}
		
			set
			{
					this.Entity.FKManufacturer = value;
			}
		}
		

		public System.String EquipmentName
		{
			get
			{
				if(this.IncludeColumn("EquipmentName"))
					return this.Entity.EquipmentName;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentName = value;
			}
		}
		

		public System.String Abbreviation
		{
			get
			{
				if(this.IncludeColumn("Abbreviation"))
					return this.Entity.Abbreviation;
				else
					return null;
			}
		
			set
			{
					this.Entity.Abbreviation = value;
			}
		}
		

		public System.String AccessoryOf
		{
			get
			{
				if(this.IncludeColumn("AccessoryOf"))
					return this.Entity.AccessoryOf;
				else
					return null;
			}
		
			set
			{
					this.Entity.AccessoryOf = value;
			}
		}
		

		public System.String EquipmentDescription
		{
			get
			{
				if(this.IncludeColumn("EquipmentDescription"))
					return this.Entity.EquipmentDescription;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentDescription = value;
			}
		}
		

		public System.String ManufacturerID
		{
			get
			{
				if(this.IncludeColumn("ManufacturerID"))
					return this.Entity.ManufacturerID;
				else
					return null;
			}
		
			set
			{
					this.Entity.ManufacturerID = value;
			}
		}
		

		public Nullable<System.Int32> EquipmentID
		{
			get
			{
				if(this.IncludeColumn("EquipmentID"))
					return this.Entity.EquipmentID;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentID = value;
			}
		}
		

		public System.String EquipmentType
		{
			get
			{
				if(this.IncludeColumn("EquipmentType"))
					return this.Entity.EquipmentType;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentType = value;
			}
		}
		

		public Nullable<System.Double> EquipmentWeight
		{
			get
			{
				if(this.IncludeColumn("EquipmentWeight"))
					return this.Entity.EquipmentWeight;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentWeight = value;
			}
		}
		

		public System.String EquipmentWeightValue
		{
			get
			{
				if(this.IncludeColumn("EquipmentWeightValue"))
					return this.Entity.EquipmentWeightValue;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentWeightValue = value;
			}
		}
		

		public Nullable<System.Double> EquipmentHeight
		{
			get
			{
				if(this.IncludeColumn("EquipmentHeight"))
					return this.Entity.EquipmentHeight;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentHeight = value;
			}
		}
		

		public System.String EquipmentHValue
		{
			get
			{
				if(this.IncludeColumn("EquipmentHValue"))
					return this.Entity.EquipmentHValue;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentHValue = value;
			}
		}
		

		public Nullable<System.Double> EquipmentWidth
		{
			get
			{
				if(this.IncludeColumn("EquipmentWidth"))
					return this.Entity.EquipmentWidth;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentWidth = value;
			}
		}
		

		public System.String EquipmentWValue
		{
			get
			{
				if(this.IncludeColumn("EquipmentWValue"))
					return this.Entity.EquipmentWValue;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentWValue = value;
			}
		}
		

		public Nullable<System.Double> EquipmentDepth
		{
			get
			{
				if(this.IncludeColumn("EquipmentDepth"))
					return this.Entity.EquipmentDepth;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentDepth = value;
			}
		}
		

		public System.String EquipmentDValue
		{
			get
			{
				if(this.IncludeColumn("EquipmentDValue"))
					return this.Entity.EquipmentDValue;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentDValue = value;
			}
		}
		

		public Nullable<System.Double> EquipmentPower
		{
			get
			{
				if(this.IncludeColumn("EquipmentPower"))
					return this.Entity.EquipmentPower;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentPower = value;
			}
		}
		

		public System.String EquipmentPValue
		{
			get
			{
				if(this.IncludeColumn("EquipmentPValue"))
					return this.Entity.EquipmentPValue;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentPValue = value;
			}
		}
		

		public System.String EquipmentVoltage
		{
			get
			{
				if(this.IncludeColumn("EquipmentVoltage"))
					return this.Entity.EquipmentVoltage;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentVoltage = value;
			}
		}
		

		public System.String EquipmentVValue
		{
			get
			{
				if(this.IncludeColumn("EquipmentVValue"))
					return this.Entity.EquipmentVValue;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentVValue = value;
			}
		}
		

		public Nullable<System.Boolean> DisplayAsDA
		{
			get
			{
				if(this.IncludeColumn("DisplayAsDA"))
					return this.Entity.DisplayAsDA;
				else
					return null;
			}
		
			set
			{
					this.Entity.DisplayAsDA = value;
			}
		}
		

		public System.String BlockRef
		{
			get
			{
				if(this.IncludeColumn("BlockRef"))
					return this.Entity.BlockRef;
				else
					return null;
			}
		
			set
			{
					this.Entity.BlockRef = value;
			}
		}
		

		public System.String EquipmentVendor1
		{
			get
			{
				if(this.IncludeColumn("EquipmentVendor1"))
					return this.Entity.EquipmentVendor1;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentVendor1 = value;
			}
		}
		

		public System.String EquipmentVendor2
		{
			get
			{
				if(this.IncludeColumn("EquipmentVendor2"))
					return this.Entity.EquipmentVendor2;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentVendor2 = value;
			}
		}
		

		public Nullable<System.Decimal> EquipmentCost1
		{
			get
			{
				if(this.IncludeColumn("EquipmentCost1"))
					return this.Entity.EquipmentCost1;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentCost1 = value;
			}
		}
		

		public Nullable<System.Decimal> EquipmentCost2
		{
			get
			{
				if(this.IncludeColumn("EquipmentCost2"))
					return this.Entity.EquipmentCost2;
				else
					return null;
			}
		
			set
			{
					this.Entity.EquipmentCost2 = value;
			}
		}
		

		/// <summary>
		/// Returns the entity's byte array as held. XmlSerializer writes a byte[] as base64 text.
		/// </summary>
		public System.Byte[] Image
		{
			get
			{
				if(this.IncludeColumn("Image"))
					return this.Entity.Image;
				else
					return null;
			}
		
			set
			{
					this.Entity.Image = value;
			}
		}
		

		public System.String ImagePath
		{
			get
			{
				if(this.IncludeColumn("ImagePath"))
					return this.Entity.ImagePath;
				else
					return null;
			}
		
			set
			{
					this.Entity.ImagePath = value;
			}
		}
		

		public System.String DocumentPath
		{
			get
			{
				if(this.IncludeColumn("DocumentPath"))
					return this.Entity.DocumentPath;
				else
					return null;
			}
		
			set
			{
					this.Entity.DocumentPath = value;
			}
		}
		

		public System.String DWGIconPath
		{
			get
			{
				if(this.IncludeColumn("DWGIconPath"))
					return this.Entity.DWGIconPath;
				else
					return null;
			}
		
			set
			{
					this.Entity.DWGIconPath = value;
			}
		}
		

		public System.String Sku
		{
			get
			{
				if(this.IncludeColumn("SKU"))
					return this.Entity.Sku;
				else
					return null;
			}
		
			set
			{
					this.Entity.Sku = value;
			}
		}
		

		public Nullable<System.Boolean> Approved
		{
			get
			{
				if(this.IncludeColumn("Approved"))
					return this.Entity.Approved;
				else
					return null;
			}
		
			set
			{
					this.Entity.Approved = value;
			}
		}
		

		public System.String Category
		{
			get
			{
				if(this.IncludeColumn("Category"))
					return this.Entity.Category;
				else
					return null;
			}
		
			set
			{
					this.Entity.Category = value;
			}
		}
		

		public System.String IndustrySectors
		{
			get
			{
				if(this.IncludeColumn("IndustrySectors"))
					return this.Entity.IndustrySectors;
				else
					return null;
			}
		
			set
			{
					this.Entity.IndustrySectors = value;
			}
		}
		

		public System.String Synonyms
		{
			get
			{
				if(this.IncludeColumn("Synonyms"))
					return this.Entity.Synonyms;
				else
					return null;
			}
		
			set
			{
					this.Entity.Synonyms = value;
			}
		}
		

		public System.String DisplayParams
		{
			get
			{
				if(this.IncludeColumn("DisplayParams"))
					return this.Entity.DisplayParams;
				else
					return null;
			}
		
			set
			{
					this.Entity.DisplayParams = value;
			}
		}
		

		public System.String User1
		{
			get
			{
				if(this.IncludeColumn("User1"))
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
				if(this.IncludeColumn("User2"))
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
				if(this.IncludeColumn("User3"))
					return this.Entity.User3;
				else
					return null;
			}
		
			set
			{
					this.Entity.User3 = value;
			}
		}
		

		public System.String User4
		{
			get
			{
				if(this.IncludeColumn("User4"))
					return this.Entity.User4;
				else
					return null;
			}
		
			set
			{
					this.Entity.User4 = value;
			}
		}
		

		public Nullable<System.Int32> ModifiedBy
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
		

		public Nullable<System.DateTime> ModifiedOn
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
		

		public Nullable<System.DateTime> CreatedOn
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
		

		public System.String ManufacturerName
		{
			get
			{
				if(this.IncludeColumn("ManufacturerName"))
					return this.Entity.ManufacturerName;
				else
					return null;
			}
		
			set
			{
					this.Entity.ManufacturerName = value;
			}
		}
		

		public System.String TagName
		{
			get
			{
				if(this.IncludeColumn("TagName"))
					return this.Entity.TagName;
				else
					return null;
			}
		
			set
			{
					this.Entity.TagName = value;
			}
		}
		

		/// <summary>
		/// Carries the row state as text through the inherited TheRowState. It is not filtered by
		/// IncludeColumn, so each stub records whether its row is added, modified or deleted.
		/// </summary>
		public System.String esRowState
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
		
		/// <summary>
		/// Creates a new Equipment when the field is null and stores it in both fields. The setter
		/// assigns only the typed field and leaves theEntity unchanged.
		/// </summary>
		[XmlIgnore]
		public Equipment Entity
		{
			get
			{
				if (this.entity == null)
					this.theEntity = this.entity = new Equipment();

				return this.entity;
			}

			set
			{
				this.entity = value;
			}
			
		}
	}
}

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType("EquipmentCollectionProxyStub")]
	public class EquipmentCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// Cache of the collection rebuilt by GetCollection; it is excluded from binary
		/// serialization.
		/// </summary>
		[NonSerialized]
		private EquipmentCollection _coll;
		/// <summary>
		/// Public list of stubs, which is the part of this object that gets serialized.
		/// </summary>
		public List<EquipmentProxyStub> Collection = new List<EquipmentProxyStub>();

		protected EquipmentCollectionProxyStub() : base()
		{
		}

		public EquipmentCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}

		public EquipmentCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		public override Type GetEntityType()
		{
			return typeof(Equipment);
		}

		public EquipmentCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) : base()
		{
				// RowStateFilter is a DataViewRowState flag set. OR-ing in Deleted lets deleted
				// rows appear during enumeration, and with dirtyRowsOnly, XOR removes Unchanged.
				// For example, CurrentRows (22) becomes 22|8 = 30, then 30^2 = 28 (Added, Deleted,
				// ModifiedCurrent). The final two steps undo this: 28^8 = 20, then 20|2 = 22. This
				// restore assumes Deleted was not in the filter beforehand and Unchanged was.
				coll.RowStateFilter |= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
				coll.RowStateFilter ^= DataViewRowState.Unchanged;

			// Enumeration follows the adjusted filter. Each visible row, including deleted ones,
			// becomes a stub that shares the entity instead of copying it.
			foreach (Equipment entity in coll)
			{
				this.Collection.Add(new EquipmentProxyStub(entity, dirtyColumnsOnly));
			}

				coll.RowStateFilter ^= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
				coll.RowStateFilter |= DataViewRowState.Unchanged;
		}

		/// <summary>
		/// Built once from the stubs and then cached, so stubs added to Collection afterwards are
		/// not included. Each stub's Entity is attached, which creates an empty Equipment for a
		/// stub that has none.
		/// </summary>
		public EquipmentCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new EquipmentCollection();

				foreach (EquipmentProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}

			return this._coll;
		}
	}
}
