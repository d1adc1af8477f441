/*
 * Maps one row of the Equipment table onto typed, nullable properties. Each property reads and
 * writes a named column through the esEntity base helpers. A record is loaded by its
 * EquipmentGUID, either with a dynamic query or with a stored procedure. When a query has been
 * wired up by InitQuery, its result table reaches OnQueryLoaded, which fills the entity and
 * rejects more than one row. SetProperty and the nested esStrings class let callers set columns by
 * name or as text; text is parsed into each column's type, and an empty string becomes null.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'Equipment' table
	/// </summary>

	[Serializable]
	public abstract class esEquipment : esEntity
	{
		/// <summary>
		/// Cached related Manufacturers object. The FKManufacturer setter resets it to null
		/// whenever SetSystemGuid returns true, so a key change made through that setter does not
		/// keep a stale parent object.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal Manufacturers _UpToManufacturersByFKManufacturer;

		/// <summary>
		/// The base implementation returns null. LoadByPrimaryKeyDynamic calls Where and Load on
		/// whatever this returns, so the dynamic load path works only through an override that
		/// supplies a real query object.
		/// </summary>
		protected virtual esEquipmentQuery GetDynamicQuery()
		{
			return null;
		}

		/// <summary>
		/// Creates an entity with no row. SetProperty adds a new row on first use if none exists
		/// yet.
		/// </summary>
		public esEquipment()
		{
		}
		
		/// <summary>
		/// Binds the entity to an existing DataRow passed to the base, for example one row taken
		/// from a collection's table.
		/// </summary>
		public esEquipment(DataRow row) : base(row)
		{
		}
		
		/// <summary>
		/// Chooses the load path from the connection's SqlAccessType. DynamicSQL builds a query;
		/// any other value calls the stored procedure. The bool result is passed back unchanged
		/// from whichever path runs.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid equipmentGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(equipmentGUID);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(equipmentGUID);
			}
		}

		/// <summary>
		/// Same dispatch as the other overload, but the caller's sqlAccessType overrides the
		/// connection setting for this one call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid equipmentGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(equipmentGUID);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(equipmentGUID);
			}
		}

		/// <summary>
		/// Filters on EquipmentGUID equality and loads the result. When the query was prepared by
		/// InitQuery, the loaded table goes to OnQueryLoaded, which throws if more than one row
		/// matches.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid equipmentGUID)
		{
			esEquipmentQuery query = this.GetDynamicQuery();
			query.Where(query.EquipmentGUID == equipmentGUID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid equipmentGUID)
		{
			// The parameter name "EquipmentGUID" is passed to the procedure named by
			// es.spLoadByPrimaryKey, so it must match that procedure's parameter name.
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("EquipmentGUID", equipmentGUID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Applies each entry in the dictionary's own enumeration order. A key that is not a string
		/// makes the foreach cast throw InvalidCastException. An unknown name makes SetProperty
		/// throw partway through, and entries applied before it stay set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values) 
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value) 
		{
			// Creates a row first, so that both the str setters and the typed setters below have a
			// row to write into.
			if (this.Row == null) this.AddNew();
			
			// The lookup uses the property name, which is the same spelling the switch cases below
			// use.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						
						// Every string case goes through esStrings, so the text is converted to
						// the column's type. An empty string or null stores null rather than an
						// empty value.
						case "EquipmentGUID" : this.str.EquipmentGUID = (string)value; break; 						
						case "FKManufacturer" : this.str.FKManufacturer = (string)value; break; 						
						case "EquipmentName" : this.str.EquipmentName = (string)value; break; 						
						case "Abbreviation" : this.str.Abbreviation = (string)value; break; 						
						case "AccessoryOf" : this.str.AccessoryOf = (string)value; break; 						
						case "EquipmentDescription" : this.str.EquipmentDescription = (string)value; break; 						
						case "ManufacturerID" : this.str.ManufacturerID = (string)value; break; 						
						case "EquipmentID" : this.str.EquipmentID = (string)value; break; 						
						case "EquipmentType" : this.str.EquipmentType = (string)value; break; 						
						case "EquipmentWeight" : this.str.EquipmentWeight = (string)value; break; 						
						case "EquipmentWeightValue" : this.str.EquipmentWeightValue = (string)value; break; 						
						case "EquipmentHeight" : this.str.EquipmentHeight = (string)value; break; 						
						case "EquipmentHValue" : this.str.EquipmentHValue = (string)value; break; 						
						case "EquipmentWidth" : this.str.EquipmentWidth = (string)value; break; 						
						case "EquipmentWValue" : this.str.EquipmentWValue = (string)value; break; 						
						case "EquipmentDepth" : this.str.EquipmentDepth = (string)value; break; 						
						case "EquipmentDValue" : this.str.EquipmentDValue = (string)value; break; 						
						case "EquipmentPower" : this.str.EquipmentPower = (string)value; break; 						
						case "EquipmentPValue" : this.str.EquipmentPValue = (string)value; break; 						
						case "EquipmentVoltage" : this.str.EquipmentVoltage = (string)value; break; 						
						case "EquipmentVValue" : this.str.EquipmentVValue = (string)value; break; 						
						case "DisplayAsDA" : this.str.DisplayAsDA = (string)value; break; 						
						case "BlockRef" : this.str.BlockRef = (string)value; break; 						
						case "EquipmentVendor1" : this.str.EquipmentVendor1 = (string)value; break; 						
						case "EquipmentVendor2" : this.str.EquipmentVendor2 = (string)value; break; 						
						case "EquipmentCost1" : this.str.EquipmentCost1 = (string)value; break; 						
						case "EquipmentCost2" : this.str.EquipmentCost2 = (string)value; break; 						
						case "ImagePath" : this.str.ImagePath = (string)value; break; 						
						case "DocumentPath" : this.str.DocumentPath = (string)value; break; 						
						case "DWGIconPath" : this.str.DWGIconPath = (string)value; break; 						
						case "Sku" : this.str.Sku = (string)value; break; 						
						case "Approved" : this.str.Approved = (string)value; break; 						
						case "Category" : this.str.Category = (string)value; break; 						
						case "IndustrySectors" : this.str.IndustrySectors = (string)value; break; 						
						case "Synonyms" : this.str.Synonyms = (string)value; break; 						
						case "DisplayParams" : this.str.DisplayParams = (string)value; break; 						
						case "User1" : this.str.User1 = (string)value; break; 						
						case "User2" : this.str.User2 = (string)value; break; 						
						case "User3" : this.str.User3 = (string)value; break; 						
						case "User4" : this.str.User4 = (string)value; break; 						
						case "ModifiedBy" : this.str.ModifiedBy = (string)value; break; 						
						case "ModifiedOn" : this.str.ModifiedOn = (string)value; break; 						
						case "CreatedOn" : this.str.CreatedOn = (string)value; break; 						
						case "ManufacturerName" : this.str.ManufacturerName = (string)value; break; 						
						case "TagName" : this.str.TagName = (string)value; break; 						
						
						// A name found in metadata but with no case here, such as Image, leaves
						// the entity unchanged on this route. Image is settable only through the
						// typed branch, using a byte array.
						default:
							break;
					}
				}
				else
				{
					// Non-string values are assigned only when their runtime type name exactly
					// matches the column's type. There is no widening: a boxed Int32 5 for
					// EquipmentWeight fails the "System.Double" test and the column stays as it
					// was.
					switch (name)
					{
						
						case "EquipmentGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.EquipmentGUID = (System.Guid?)value;
							break;
						
						case "FKManufacturer":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FKManufacturer = (System.Guid?)value;
							break;
						
						case "EquipmentID":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.EquipmentID = (Int32?)value;
							break;
						
						case "EquipmentWeight":
						
							if (value == null || value.GetType().ToString() == "System.Double")
								this.EquipmentWeight = (System.Double?)value;
							break;
						
						case "EquipmentHeight":
						
							if (value == null || value.GetType().ToString() == "System.Double")
								this.EquipmentHeight = (System.Double?)value;
							break;
						
						case "EquipmentWidth":
						
							if (value == null || value.GetType().ToString() == "System.Double")
								this.EquipmentWidth = (System.Double?)value;
							break;
						
						case "EquipmentDepth":
						
							if (value == null || value.GetType().ToString() == "System.Double")
								this.EquipmentDepth = (System.Double?)value;
							break;
						
						case "EquipmentPower":
						
							if (value == null || value.GetType().ToString() == "System.Double")
								this.EquipmentPower = (System.Double?)value;
							break;
						
						case "DisplayAsDA":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.DisplayAsDA = (System.Boolean?)value;
							break;
						
						case "EquipmentCost1":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.EquipmentCost1 = (System.Decimal?)value;
							break;
						
						case "EquipmentCost2":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.EquipmentCost2 = (System.Decimal?)value;
							break;
						
						// The only way SetProperty writes Image. The value must be exactly a byte
						// array.
						case "Image":
						
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.Image = (byte[])value;
							break;
						
						case "Approved":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.Approved = (System.Boolean?)value;
							break;
						
						case "ModifiedBy":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ModifiedBy = (Int32?)value;
							break;
						
						case "ModifiedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						
						case "CreatedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
						
						// String-typed columns have no case in this branch, so a non-string value
						// for a name like EquipmentName or Sku is not written.
						default:
							break;
					}
				} 
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// The table has this column but the metadata does not. The value is written
				// straight into the DataRow with no type check here, so any conversion error comes
				// from the DataRow itself.
				this.Row[name] = value;
			}
			else
			{
				// The name matches neither a metadata property nor a table column, so the call
				// fails with the name included in the message.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Primary key used by both LoadByPrimaryKey paths. SetProperty and esStrings also accept
		/// it as text.
		/// </summary>
		public virtual System.Guid? EquipmentGUID
		{
			get
			{
				return base.GetSystemGuid("EquipmentGUID");
			}
			
			set
			{
				base.SetSystemGuid("EquipmentGUID", value);
			}
		}
		
		/// <summary>
		/// Maps to Equipment.FK_Manufacturer
		/// </summary>
		public virtual System.Guid? FKManufacturer
		{
			// The property name differs from the column name: the column is "FK_Manufacturer".
			get
			{
				return base.GetSystemGuid("FK_Manufacturer");
			}
			
			set
			{
				// When SetSystemGuid returns true, the cached parent object is dropped so it can
				// be fetched again for the new key.
				if(base.SetSystemGuid("FK_Manufacturer", value))
				{
					this._UpToManufacturersByFKManufacturer = null;
				}
			}
		}		
		
		/// <summary>
		/// The string properties from here on pass values straight to and from a column of the same
		/// name. Their esStrings wrappers turn null into an empty string on read, and an empty
		/// string into null on write.
		/// </summary>
		public virtual System.String EquipmentName
		{
			get
			{
				return base.GetSystemString("EquipmentName");
			}
			
			set
			{
				base.SetSystemString("EquipmentName", value);
			}
		}
		
		public virtual System.String Abbreviation
		{
			get
			{
				return base.GetSystemString("Abbreviation");
			}
			
			set
			{
				base.SetSystemString("Abbreviation", value);
			}
		}
		
		public virtual System.String AccessoryOf
		{
			get
			{
				return base.GetSystemString("AccessoryOf");
			}
			
			set
			{
				base.SetSystemString("AccessoryOf", value);
			}
		}
		
		public virtual System.String EquipmentDescription
		{
			get
			{
				return base.GetSystemString("EquipmentDescription");
			}
			
			set
			{
				base.SetSystemString("EquipmentDescription", value);
			}
		}
		
		public virtual System.String ManufacturerID
		{
			get
			{
				return base.GetSystemString("ManufacturerID");
			}
			
			set
			{
				base.SetSystemString("ManufacturerID", value);
			}
		}
		
		/// <summary>
		/// Numeric Int32 column, separate from the Guid key. Its text form parses with
		/// Convert.ToInt32.
		/// </summary>
		public virtual System.Int32? EquipmentID
		{
			get
			{
				return base.GetSystemInt32("EquipmentID");
			}
			
			set
			{
				base.SetSystemInt32("EquipmentID", value);
			}
		}
		
		public virtual System.String EquipmentType
		{
			get
			{
				return base.GetSystemString("EquipmentType");
			}
			
			set
			{
				base.SetSystemString("EquipmentType", value);
			}
		}
		
		/// <summary>
		/// Weight, height, width, depth and power each pair a Double column with a string column of
		/// a related name, such as EquipmentWeightValue. Only the Double half is numeric and
		/// parsed.
		/// </summary>
		public virtual System.Double? EquipmentWeight
		{
			get
			{
				return base.GetSystemDouble("EquipmentWeight");
			}
			
			set
			{
				base.SetSystemDouble("EquipmentWeight", value);
			}
		}
		
		public virtual System.String EquipmentWeightValue
		{
			get
			{
				return base.GetSystemString("EquipmentWeightValue");
			}
			
			set
			{
				base.SetSystemString("EquipmentWeightValue", value);
			}
		}
		
		public virtual System.Double? EquipmentHeight
		{
			get
			{
				return base.GetSystemDouble("EquipmentHeight");
			}
			
			set
			{
				base.SetSystemDouble("EquipmentHeight", value);
			}
		}
		
		public virtual System.String EquipmentHValue
		{
			get
			{
				return base.GetSystemString("EquipmentHValue");
			}
			
			set
			{
				base.SetSystemString("EquipmentHValue", value);
			}
		}
		
		public virtual System.Double? EquipmentWidth
		{
			get
			{
				return base.GetSystemDouble("EquipmentWidth");
			}
			
			set
			{
				base.SetSystemDouble("EquipmentWidth", value);
			}
		}
		
		public virtual System.String EquipmentWValue
		{
			get
			{
				return base.GetSystemString("EquipmentWValue");
			}
			
			set
			{
				base.SetSystemString("EquipmentWValue", value);
			}
		}
		
		public virtual System.Double? EquipmentDepth
		{
			get
			{
				return base.GetSystemDouble("EquipmentDepth");
			}
			
			set
			{
				base.SetSystemDouble("EquipmentDepth", value);
			}
		}
		
		public virtual System.String EquipmentDValue
		{
			get
			{
				return base.GetSystemString("EquipmentDValue");
			}
			
			set
			{
				base.SetSystemString("EquipmentDValue", value);
			}
		}
		
		public virtual System.Double? EquipmentPower
		{
			get
			{
				return base.GetSystemDouble("EquipmentPower");
			}
			
			set
			{
				base.SetSystemDouble("EquipmentPower", value);
			}
		}
		
		public virtual System.String EquipmentPValue
		{
			get
			{
				return base.GetSystemString("EquipmentPValue");
			}
			
			set
			{
				base.SetSystemString("EquipmentPValue", value);
			}
		}
		
		/// <summary>
		/// Unlike the other measurement pairs, both EquipmentVoltage and EquipmentVValue are string
		/// columns, so neither goes through numeric parsing.
		/// </summary>
		public virtual System.String EquipmentVoltage
		{
			get
			{
				return base.GetSystemString("EquipmentVoltage");
			}
			
			set
			{
				base.SetSystemString("EquipmentVoltage", value);
			}
		}
		
		public virtual System.String EquipmentVValue
		{
			get
			{
				return base.GetSystemString("EquipmentVValue");
			}
			
			set
			{
				base.SetSystemString("EquipmentVValue", value);
			}
		}
		
		public virtual System.Boolean? DisplayAsDA
		{
			get
			{
				return base.GetSystemBoolean("DisplayAsDA");
			}
			
			set
			{
				base.SetSystemBoolean("DisplayAsDA", value);
			}
		}
		
		public virtual System.String BlockRef
		{
			get
			{
				return base.GetSystemString("BlockRef");
			}
			
			set
			{
				base.SetSystemString("BlockRef", value);
			}
		}
		
		public virtual System.String EquipmentVendor1
		{
			get
			{
				return base.GetSystemString("EquipmentVendor1");
			}
			
			set
			{
				base.SetSystemString("EquipmentVendor1", value);
			}
		}
		
		public virtual System.String EquipmentVendor2
		{
			get
			{
				return base.GetSystemString("EquipmentVendor2");
			}
			
			set
			{
				base.SetSystemString("EquipmentVendor2", value);
			}
		}
		
		/// <summary>
		/// Both cost columns are Decimal, so parsed text keeps its exact decimal digits, for
		/// example "19.99" stays 19.99 rather than a binary approximation.
		/// </summary>
		public virtual System.Decimal? EquipmentCost1
		{
			get
			{
				return base.GetSystemDecimal("EquipmentCost1");
			}
			
			set
			{
				base.SetSystemDecimal("EquipmentCost1", value);
			}
		}
		
		public virtual System.Decimal? EquipmentCost2
		{
			get
			{
				return base.GetSystemDecimal("EquipmentCost2");
			}
			
			set
			{
				base.SetSystemDecimal("EquipmentCost2", value);
			}
		}
		
		/// <summary>
		/// Binary column with no esStrings counterpart. SetProperty writes it only when given a
		/// byte array.
		/// </summary>
		public virtual System.Byte[] Image
		{
			get
			{
				return base.GetSystemByteArray("Image");
			}
			
			set
			{
				base.SetSystemByteArray("Image", value);
			}
		}
		
		public virtual System.String ImagePath
		{
			get
			{
				return base.GetSystemString("ImagePath");
			}
			
			set
			{
				base.SetSystemString("ImagePath", value);
			}
		}
		
		public virtual System.String DocumentPath
		{
			get
			{
				return base.GetSystemString("DocumentPath");
			}
			
			set
			{
				base.SetSystemString("DocumentPath", value);
			}
		}
		
		public virtual System.String DWGIconPath
		{
			get
			{
				return base.GetSystemString("DWGIconPath");
			}
			
			set
			{
				base.SetSystemString("DWGIconPath", value);
			}
		}
		
		/// <summary>
		/// The property is Sku but the column name is "SKU". Code that writes the Row directly
		/// needs the column spelling.
		/// </summary>
		public virtual System.String Sku
		{
			get
			{
				return base.GetSystemString("SKU");
			}
			
			set
			{
				base.SetSystemString("SKU", value);
			}
		}
		
		public virtual System.Boolean? Approved
		{
			get
			{
				return base.GetSystemBoolean("Approved");
			}
			
			set
			{
				base.SetSystemBoolean("Approved", value);
			}
		}
		
		public virtual System.String Category
		{
			get
			{
				return base.GetSystemString("Category");
			}
			
			set
			{
				base.SetSystemString("Category", value);
			}
		}
		
		public virtual System.String IndustrySectors
		{
			get
			{
				return base.GetSystemString("IndustrySectors");
			}
			
			set
			{
				base.SetSystemString("IndustrySectors", value);
			}
		}
		
		public virtual System.String Synonyms
		{
			get
			{
				return base.GetSystemString("Synonyms");
			}
			
			set
			{
				base.SetSystemString("Synonyms", value);
			}
		}
		
		public virtual System.String DisplayParams
		{
			get
			{
				return base.GetSystemString("DisplayParams");
			}
			
			set
			{
				base.SetSystemString("DisplayParams", value);
			}
		}
		
		public virtual System.String User1
		{
			get
			{
				return base.GetSystemString("User1");
			}
			
			set
			{
				base.SetSystemString("User1", value);
			}
		}
		
		public virtual System.String User2
		{
			get
			{
				return base.GetSystemString("User2");
			}
			
			set
			{
				base.SetSystemString("User2", value);
			}
		}
		
		public virtual System.String User3
		{
			get
			{
				return base.GetSystemString("User3");
			}
			
			set
			{
				base.SetSystemString("User3", value);
			}
		}
		
		public virtual System.String User4
		{
			get
			{
				return base.GetSystemString("User4");
			}
			
			set
			{
				base.SetSystemString("User4", value);
			}
		}
		
		/// <summary>
		/// Int32 column, parsed from text with Convert.ToInt32 through str.ModifiedBy.
		/// </summary>
		public virtual System.Int32? ModifiedBy
		{
			get
			{
				return base.GetSystemInt32("ModifiedBy");
			}
			
			set
			{
				base.SetSystemInt32("ModifiedBy", value);
			}
		}
		
		/// <summary>
		/// DateTime column. Its text form is written and parsed in the current culture by
		/// esStrings.
		/// </summary>
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				base.SetSystemDateTime("ModifiedOn", value);
			}
		}
		
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				base.SetSystemDateTime("CreatedOn", value);
			}
		}
		
		public virtual System.String ManufacturerName
		{
			get
			{
				return base.GetSystemString("ManufacturerName");
			}
			
			set
			{
				base.SetSystemString("ManufacturerName", value);
			}
		}

		
		/// <summary>
		/// Last of the plain string columns. It is also handled by both SetProperty and esStrings.
		/// </summary>
		public virtual System.String TagName
		{
			get
			{
				return base.GetSystemString("TagName");
			}
			
			set
			{
				base.SetSystemString("TagName", value);
			}
		}
		
		/// <summary>
		/// Created on first access and then reused. Browsable(false) hides it from property grids
		/// and designers that honor that attribute.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}


		/// <summary>
		/// Not serialized with the entity. After deserialization the field is null, and the str
		/// getter builds a new wrapper on next use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		/// <summary>
		/// Points the query's load callback at OnQueryLoaded and gives the query this entity's
		/// connection. Both must be set before Load, or results will not reach this entity.
		/// </summary>
		protected void InitQuery(esEquipmentQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// PopulateEntity runs first and only then is the row count checked. A query that returns
		/// two rows therefore fills the entity and then throws. With zero or one row,
		/// PopulateEntity's result is returned. DebuggerNonUserCode makes the debugger step over
		/// this method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esEquipment can only hold one record of data");
			}

			return retVal;
		}

		/// <summary>
		/// Text view of every column except Image. Getters return an empty string for null; setters
		/// store null for null or an empty string and otherwise convert with Convert or the Guid
		/// constructor.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps a reference to the owning entity. Every read and write goes through the
			/// entity's typed properties, so side effects such as the FKManufacturer cache reset
			/// still apply.
			/// </summary>
			public esStrings(esEquipment entity)
			{
				this.entity = entity;
			}
			
			public System.String EquipmentGUID
			{
				get
				{
					System.Guid? data = entity.EquipmentGUID;
					// A Guid renders in its default hyphenated form of 32 hex digits.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// The Guid constructor accepts several standard layouts. Any other non-empty
					// text throws FormatException, and the column is left unchanged.
					if (value == null || value.Length == 0)
						entity.EquipmentGUID = null;
					else
						entity.EquipmentGUID =  new System.Guid(value);
				}
			}
			
			public System.String FKManufacturer
			{
				get
				{
					System.Guid? data = entity.FKManufacturer;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Goes through entity.FKManufacturer, so a changed key also clears the cached
					// Manufacturers object.
					if (value == null || value.Length == 0)
						entity.FKManufacturer = null;
					else
						entity.FKManufacturer =  new System.Guid(value);
				}
			}
			
			public System.String EquipmentName
			{
				get
				{
					System.String data = entity.EquipmentName;
					// For string columns Convert.ToString returns the same string, so only the
					// null-to-empty mapping changes the value.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Only a zero-length string counts as empty. A value such as "  " is stored as
					// given.
					if (value == null || value.Length == 0)
						entity.EquipmentName = null;
					else
						entity.EquipmentName = Convert.ToString(value);
				}
			}
			
			public System.String Abbreviation
			{
				get
				{
					System.String data = entity.Abbreviation;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Abbreviation = null;
					else
						entity.Abbreviation = Convert.ToString(value);
				}
			}
			
			public System.String AccessoryOf
			{
				get
				{
					System.String data = entity.AccessoryOf;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.AccessoryOf = null;
					else
						entity.AccessoryOf = Convert.ToString(value);
				}
			}
			
			public System.String EquipmentDescription
			{
				get
				{
					System.String data = entity.EquipmentDescription;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentDescription = null;
					else
						entity.EquipmentDescription = Convert.ToString(value);
				}
			}
			
			public System.String ManufacturerID
			{
				get
				{
					System.String data = entity.ManufacturerID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ManufacturerID = null;
					else
						entity.ManufacturerID = Convert.ToString(value);
				}
			}
			
			public System.String EquipmentID
			{
				get
				{
					System.Int32? data = entity.EquipmentID;
					// Integer text parses with Convert.ToInt32 in the current culture. "42" gives
					// 42, "4.2" throws FormatException, and a value past Int32 range throws
					// OverflowException.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentID = null;
					else
						entity.EquipmentID =  Convert.ToInt32(value);
				}
			}
			
			public System.String EquipmentType
			{
				get
				{
					System.String data = entity.EquipmentType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentType = null;
					else
						entity.EquipmentType = Convert.ToString(value);
				}
			}
			
			public System.String EquipmentWeight
			{
				get
				{
					System.Double? data = entity.EquipmentWeight;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentWeight = null;
					else
						entity.EquipmentWeight =  Convert.ToDouble(value);
				}
			}
			
			public System.String EquipmentWeightValue
			{
				get
				{
					System.String data = entity.EquipmentWeightValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentWeightValue = null;
					else
						entity.EquipmentWeightValue = Convert.ToString(value);
				}
			}
			
			public System.String EquipmentHeight
			{
				get
				{
					System.Double? data = entity.EquipmentHeight;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentHeight = null;
					else
						entity.EquipmentHeight =  Convert.ToDouble(value);
				}
			}
			
			public System.String EquipmentHValue
			{
				get
				{
					System.String data = entity.EquipmentHValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentHValue = null;
					else
						entity.EquipmentHValue = Convert.ToString(value);
				}
			}
			
			public System.String EquipmentWidth
			{
				get
				{
					System.Double? data = entity.EquipmentWidth;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentWidth = null;
					else
						entity.EquipmentWidth =  Convert.ToDouble(value);
				}
			}
			
			public System.String EquipmentWValue
			{
				get
				{
					System.String data = entity.EquipmentWValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentWValue = null;
					else
						entity.EquipmentWValue = Convert.ToString(value);
				}
			}
			
			public System.String EquipmentDepth
			{
				get
				{
					System.Double? data = entity.EquipmentDepth;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentDepth = null;
					else
						entity.EquipmentDepth =  Convert.ToDouble(value);
				}
			}
			
			public System.String EquipmentDValue
			{
				get
				{
					System.String data = entity.EquipmentDValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentDValue = null;
					else
						entity.EquipmentDValue = Convert.ToString(value);
				}
			}
			
			public System.String EquipmentPower
			{
				get
				{
					System.Double? data = entity.EquipmentPower;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentPower = null;
					else
						entity.EquipmentPower =  Convert.ToDouble(value);
				}
			}
			
			public System.String EquipmentPValue
			{
				get
				{
					System.String data = entity.EquipmentPValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentPValue = null;
					else
						entity.EquipmentPValue = Convert.ToString(value);
				}
			}
			
			public System.String EquipmentVoltage
			{
				get
				{
					System.String data = entity.EquipmentVoltage;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentVoltage = null;
					else
						entity.EquipmentVoltage = Convert.ToString(value);
				}
			}
			
			public System.String EquipmentVValue
			{
				get
				{
					System.String data = entity.EquipmentVValue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentVValue = null;
					else
						entity.EquipmentVValue = Convert.ToString(value);
				}
			}
			
			public System.String DisplayAsDA
			{
				get
				{
					System.Boolean? data = entity.DisplayAsDA;
					// Reads back as "True" or "False". The setter accepts "true" or "false" in any
					// case with surrounding spaces; text such as "1" or "yes" throws
					// FormatException.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DisplayAsDA = null;
					else
						entity.DisplayAsDA =  Convert.ToBoolean(value);
				}
			}
			
			public System.String BlockRef
			{
				get
				{
					System.String data = entity.BlockRef;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.BlockRef = null;
					else
						entity.BlockRef = Convert.ToString(value);
				}
			}
			
			public System.String EquipmentVendor1
			{
				get
				{
					System.String data = entity.EquipmentVendor1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentVendor1 = null;
					else
						entity.EquipmentVendor1 = Convert.ToString(value);
				}
			}
			
			public System.String EquipmentVendor2
			{
				get
				{
					System.String data = entity.EquipmentVendor2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentVendor2 = null;
					else
						entity.EquipmentVendor2 = Convert.ToString(value);
				}
			}
			
			public System.String EquipmentCost1
			{
				get
				{
					System.Decimal? data = entity.EquipmentCost1;
					// Decimal text uses the current culture both ways. A string read here parses
					// back to the same value under the same culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentCost1 = null;
					else
						entity.EquipmentCost1 =  Convert.ToDecimal(value);
				}
			}
			
			public System.String EquipmentCost2
			{
				get
				{
					System.Decimal? data = entity.EquipmentCost2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentCost2 = null;
					else
						entity.EquipmentCost2 =  Convert.ToDecimal(value);
				}
			}
			
			public System.String ImagePath
			{
				get
				{
					System.String data = entity.ImagePath;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ImagePath = null;
					else
						entity.ImagePath = Convert.ToString(value);
				}
			}
			
			public System.String DocumentPath
			{
				get
				{
					System.String data = entity.DocumentPath;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DocumentPath = null;
					else
						entity.DocumentPath = Convert.ToString(value);
				}
			}
			
			public System.String DWGIconPath
			{
				get
				{
					System.String data = entity.DWGIconPath;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DWGIconPath = null;
					else
						entity.DWGIconPath = Convert.ToString(value);
				}
			}
			
			public System.String Sku
			{
				get
				{
					System.String data = entity.Sku;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Sku = null;
					else
						entity.Sku = Convert.ToString(value);
				}
			}
			
			public System.String Approved
			{
				get
				{
					System.Boolean? data = entity.Approved;
					// Follows the same Boolean text rules as DisplayAsDA.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Approved = null;
					else
						entity.Approved =  Convert.ToBoolean(value);
				}
			}
			
			public System.String Category
			{
				get
				{
					System.String data = entity.Category;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Category = null;
					else
						entity.Category = Convert.ToString(value);
				}
			}
			
			public System.String IndustrySectors
			{
				get
				{
					System.String data = entity.IndustrySectors;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.IndustrySectors = null;
					else
						entity.IndustrySectors = Convert.ToString(value);
				}
			}
			
			public System.String Synonyms
			{
				get
				{
					System.String data = entity.Synonyms;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Synonyms = null;
					else
						entity.Synonyms = Convert.ToString(value);
				}
			}
			
			public System.String DisplayParams
			{
				get
				{
					System.String data = entity.DisplayParams;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DisplayParams = null;
					else
						entity.DisplayParams = Convert.ToString(value);
				}
			}
			
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User1 = null;
					else
						entity.User1 = Convert.ToString(value);
				}
			}
			
			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User2 = null;
					else
						entity.User2 = Convert.ToString(value);
				}
			}
			
			public System.String User3
			{
				get
				{
					System.String data = entity.User3;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User3 = null;
					else
						entity.User3 = Convert.ToString(value);
				}
			}
			
			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User4 = null;
					else
						entity.User4 = Convert.ToString(value);
				}
			}
			
			public System.String ModifiedBy
			{
				get
				{
					System.Int32? data = entity.ModifiedBy;
					// Follows the same Int32 text rules as EquipmentID.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedBy = null;
					else
						entity.ModifiedBy =  Convert.ToInt32(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					// Date text is written and parsed in the current culture. Text made under one
					// culture may be rejected, or read with day and month swapped, under another.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn =  Convert.ToDateTime(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn =  Convert.ToDateTime(value);
				}
			}
			
			public System.String ManufacturerName
			{
				get
				{
					System.String data = entity.ManufacturerName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ManufacturerName = null;
					else
						entity.ManufacturerName = Convert.ToString(value);
				}
			}

			
			public System.String TagName
			{
				get
				{
					System.String data = entity.TagName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Like the other string wrappers, an empty TagName is stored as null and reads
					// back as an empty string.
					if (value == null || value.Length == 0)
						entity.TagName = null;
					else
						entity.TagName = Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Set only by the constructor, and used for every property read and write in this
			/// wrapper.
			/// </summary>
			private esEquipment entity;
		}
	}
}
