using System;
using System.Data;
using System.Collections;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Abstract, so callers use a concrete subclass. That subclass is also where a real query
	/// object for the dynamic load path has to come from.
	/// </summary>
	[Serializable]
	abstract public class esTblEquipment : esEntity
	{
		/// <summary>
		/// Marked NonSerialized, so after binary deserialization this is null again and the str
		/// getter lazily builds a new esStrings bound to the deserialized entity.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Used internally by EntitySpaces, don't call this method.
		/// </summary>
		protected virtual esTblEquipmentQuery GetDynamicQuery() 
		{ 
			// This base version returns null. LoadByPrimaryKeyDynamic calls Where on the result at
			// once, so the dynamic path works only when an override returns a real query.
			return null; 
		}
	
		/// <summary>
		/// Creates an entity with no row. SetProperty calls AddNew on first use if Row is still
		/// null.
		/// </summary>
		public esTblEquipment()
		{
		}
	
		/// <summary>
		/// Passes an existing DataRow to the esEntity base, so the entity starts out bound to data
		/// that is already loaded.
		/// </summary>
		public esTblEquipment(DataRow row) : base(row) 
		{
		}	
		
		/// <summary>
		/// Loads a single row of data from the datasource based on the PrimaryKey.
		/// Loads all Columns.
		/// </summary>
		/// <param name="equipmentID">PrimaryKey.</param>
		/// <returns>true if successful false if not.</returns>
		virtual public bool LoadByPrimaryKey(int equipmentID)
		{
			// The access mode comes from the entity's own connection settings. Anything other than
			// DynamicSQL is treated as a stored procedure request.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(equipmentID);
			else
				return LoadByPrimaryKeyStoredProcedure(equipmentID);
		}

		/// <summary>
		/// Loads a single row of data from the datasource based on the PrimaryKey.
		/// Loads all Columns.
		/// </summary>
		/// <param name="equipmentID">PrimaryKey.</param>
		/// <returns>true if successful false if not.</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int equipmentID)
		{
			// Same dispatch as the overload above, except the caller picks the access mode for
			// this one call and the connection's SqlAccessType is ignored.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(equipmentID);
			else
				return LoadByPrimaryKeyStoredProcedure(equipmentID);
		}

		/// <summary>
		/// Forces the retrieval of the data using DynamicSQL when SqlAccessType = "StoredProcedure".
		/// </summary>
		/// <param name="equipmentID">PrimaryKey.</param>
		/// <returns>true if successful false if not.</returns>
		private bool LoadByPrimaryKeyDynamic(int equipmentID)
		{
			// The query is obtained fresh for each load, so a Where added here does not carry over
			// into later loads.
			esTblEquipmentQuery query = this.GetDynamicQuery();
		    // Builds the filter from the query's EquipmentID column object. The comparison becomes
		    // part of the generated SQL; it is not evaluated in memory here.
		    query.Where(query.EquipmentID == equipmentID);
			// The returned bool is passed straight back to the caller. Rows produced by Load reach
			// this entity only through the OnLoadDelegate that InitQuery sets.
			return query.Load();
		}
		
		/// <summary>
		/// Loads a single row of data from the database via a stored procedure based on the PrimaryKey.
		/// Loads all Columns.
		/// </summary>
		/// <param name="equipmentID">PrimaryKey.</param>
		/// <returns>true if successful false if not.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(int equipmentID)
		{
			// The stored procedure route passes the key as a single parameter named "EquipmentID";
			// that name has to match the procedure's parameter.
			esParameters parms = new esParameters();
			parms.Add("EquipmentID",equipmentID);
			// The procedure name is read from es.spLoadByPrimaryKey at call time, not fixed in
			// this class.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		

		#region Properties
	
		/// <summary>
		/// Applies every key of the dictionary as a property name through SetProperty, so the same
		/// conversion rules and the same exception for unknown names apply to each entry.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// The order of assignment follows the dictionary's key enumeration. If a key is
			// unknown, SetProperty throws partway through and the entries already applied stay
			// applied.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		/// <summary>
		/// Resolves name against the entity's column metadata by property name, not by column name.
		/// So "Sku" is found here even though the underlying column is "SKU".
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Makes sure a row exists before any write, because both the typed setters and the raw
			// Row[name] fallback below need this.Row.
			if (this.Row == null) this.AddNew();

			// A null result means the name is not a mapped property. The code then falls back to
			// raw DataTable columns before giving up.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values both take the text path, and the matching esStrings
				// setter converts them. For example, SetProperty("EquipmentWeight", "12") ends up
				// as Convert.ToInt32("12") = 12, and SetProperty("EquipmentWeight", null) stores
				// null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						// Text columns go through esStrings too, whose setter turns an empty
						// string into null. SetProperty("EquipmentName", "") therefore stores
						// null, not an empty string.
						case "EquipmentName": this.str.EquipmentName = (string)value; break;							
						case "Abbreviation": this.str.Abbreviation = (string)value; break;							
						case "AccessoryOf": this.str.AccessoryOf = (string)value; break;							
						case "EquipmentDescription": this.str.EquipmentDescription = (string)value; break;							
						case "ManufacturerID": this.str.ManufacturerID = (string)value; break;							
						// The numeric key accepts text here: "42" becomes 42. Text that is not an
						// integer, such as "4x", makes Convert.ToInt32 throw FormatException, and
						// "3000000000" throws OverflowException.
						case "EquipmentID": this.str.EquipmentID = (string)value; break;							
						case "EquipmentType": this.str.EquipmentType = (string)value; break;							
						case "EquipmentWeight": this.str.EquipmentWeight = (string)value; break;							
						case "EquipmentWeightValue": this.str.EquipmentWeightValue = (string)value; break;							
						case "EquipmentHeight": this.str.EquipmentHeight = (string)value; break;							
						case "EquipmentHValue": this.str.EquipmentHValue = (string)value; break;							
						case "EquipmentWidth": this.str.EquipmentWidth = (string)value; break;							
						case "EquipmentWValue": this.str.EquipmentWValue = (string)value; break;							
						case "EquipmentDepth": this.str.EquipmentDepth = (string)value; break;							
						case "EquipmentDValue": this.str.EquipmentDValue = (string)value; break;							
						case "EquipmentPower": this.str.EquipmentPower = (string)value; break;							
						case "EquipmentPValue": this.str.EquipmentPValue = (string)value; break;							
						case "EquipmentVoltage": this.str.EquipmentVoltage = (string)value; break;							
						case "EquipmentVValue": this.str.EquipmentVValue = (string)value; break;							
						case "DisplayAsDA": this.str.DisplayAsDA = (string)value; break;							
						case "BlockRef": this.str.BlockRef = (string)value; break;							
						case "EquipmentVendor1": this.str.EquipmentVendor1 = (string)value; break;							
						case "EquipmentVendor2": this.str.EquipmentVendor2 = (string)value; break;							
						case "EquipmentCost1": this.str.EquipmentCost1 = (string)value; break;							
						case "EquipmentCost2": this.str.EquipmentCost2 = (string)value; break;							
						case "ImagePath": this.str.ImagePath = (string)value; break;							
						case "DocumentPath": this.str.DocumentPath = (string)value; break;							
						case "DWGIconPath": this.str.DWGIconPath = (string)value; break;							
						// Uses the property name "Sku". The column it writes is "SKU", as the Sku
						// property shows.
						case "Sku": this.str.Sku = (string)value; break;							
						// Boolean columns accept text that Convert.ToBoolean parses, such as
						// "True" or "false" in any case. A string like "1" or "yes" throws
						// FormatException.
						case "Approved": this.str.Approved = (string)value; break;							
						case "Category": this.str.Category = (string)value; break;							
						case "IndustrySectors": this.str.IndustrySectors = (string)value; break;							
						case "Synonyms": this.str.Synonyms = (string)value; break;							
						case "DisplayParams": this.str.DisplayParams = (string)value; break;							
						case "SGeneration": this.str.SGeneration = (string)value; break;							
						case "User1": this.str.User1 = (string)value; break;							
						// The string is parsed with new Guid(value), so it must be a valid Guid
						// text form. Otherwise a FormatException comes out of SetProperty.
						case "SGUID": this.str.SGUID = (string)value; break;							
						case "User2": this.str.User2 = (string)value; break;							
						case "User3": this.str.User3 = (string)value; break;							
						case "GenCategory": this.str.GenCategory = (string)value; break;							
						case "User4": this.str.User4 = (string)value; break;							
						case "GenImage": this.str.GenImage = (string)value; break;							
						case "GenIndustrySectors": this.str.GenIndustrySectors = (string)value; break;							
						case "GenSynonyms": this.str.GenSynonyms = (string)value; break;							
						// The case label matches the metadata property name exactly as written,
						// including the asterisk, and forwards to the GenTempField property.
						case "GenTempField*0": this.str.GenTempField = (string)value; break;							
					}
				}
				else
				{
					// Non-string, non-null values are stored only when their runtime type name
					// matches the column's type exactly. For example,
					// SetProperty("EquipmentWeight", 12) stores 12, while 12L (Int64) or 12.0
					// (Double) match no check and nothing is written, without an exception.
					switch (name)
					{
						// The type check compares full type names as strings. A boxed int passes,
						// and the cast to Nullable<Int32> then unboxes it.
						case "EquipmentID":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.EquipmentID = (System.Nullable<System.Int32>)value;
							break;
						case "EquipmentWeight":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.EquipmentWeight = (System.Nullable<System.Int32>)value;
							break;
						case "EquipmentHeight":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.EquipmentHeight = (System.Nullable<System.Int32>)value;
							break;
						case "EquipmentWidth":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.EquipmentWidth = (System.Nullable<System.Int32>)value;
							break;
						case "EquipmentDepth":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.EquipmentDepth = (System.Nullable<System.Int32>)value;
							break;
						case "EquipmentPower":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.EquipmentPower = (System.Nullable<System.Int32>)value;
							break;
						case "DisplayAsDA":
							
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.DisplayAsDA = (System.Nullable<System.Boolean>)value;
							break;
						// Cost columns accept only System.Decimal here. A double such as 9.99 is
						// ignored, while the string "9.99" takes the text path and is parsed with
						// the current culture.
						case "EquipmentCost1":
							
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.EquipmentCost1 = (System.Nullable<System.Decimal>)value;
							break;
						case "EquipmentCost2":
							
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.EquipmentCost2 = (System.Nullable<System.Decimal>)value;
							break;
						// Byte-array columns are written only in this typed branch; the text
						// branch has no case for Image. The array is handed to SetSystemByteArray
						// as it is.
						case "Image":
							
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.Image = (System.Byte[])value;
							break;
						case "Approved":
							
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.Approved = (System.Nullable<System.Boolean>)value;
							break;
						case "SColLineage":
							
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;
						case "SGeneration":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Nullable<System.Int32>)value;
							break;
						case "SGUID":
							
							// Only a boxed System.Guid is accepted here. A Guid in text form goes
							// through the text branch and is parsed there.
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Nullable<System.Guid>)value;
							break;
						case "SLineage":
							
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SLineage = (System.Byte[])value;
							break;
						case "GenCategory":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.GenCategory = (System.Nullable<System.Int32>)value;
							break;
						case "GenImage":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.GenImage = (System.Nullable<System.Int32>)value;
							break;
						case "GenIndustrySectors":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.GenIndustrySectors = (System.Nullable<System.Int32>)value;
							break;
						case "GenSynonyms":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.GenSynonyms = (System.Nullable<System.Int32>)value;
							break;
						case "GenTempField*0":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.GenTempField = (System.Nullable<System.Int32>)value;
							break;
						// Names that are known to the metadata but have no case here are accepted
						// and ignored.
						default:
							break;
					}				
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// The name is a real column that has no mapped property, so the value is written
				// into the DataRow with no type check or conversion. A wrong type is left to the
				// DataColumn to reject.
				this.Row[name] = value;
			}
			else
			{
				// Reached only when the name is neither a mapped property nor a column of the
				// row's table. Any entries that SetProperties applied before this one stay
				// applied.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Each typed property below reads and writes one column by name through the esEntity base
		/// helpers. The string given to each helper is the column name, which for some properties
		/// differs from the property name.
		/// </summary>
		virtual public System.String EquipmentName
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
		
		virtual public System.String Abbreviation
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
		
		virtual public System.String AccessoryOf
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
		
		virtual public System.String EquipmentDescription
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
		
		virtual public System.String ManufacturerID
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
		/// The primary key uses this same nullable accessor, so a new row reads as null until a
		/// value is assigned.
		/// </summary>
		virtual public System.Nullable<System.Int32> EquipmentID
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
		
		virtual public System.String EquipmentType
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
		
		virtual public System.Nullable<System.Int32> EquipmentWeight
		{
			get
			{
				return base.GetSystemInt32("EquipmentWeight");
			}
			
			set
			{
				base.SetSystemInt32("EquipmentWeight", value);
			}
		}
		
		virtual public System.String EquipmentWeightValue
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
		
		virtual public System.Nullable<System.Int32> EquipmentHeight
		{
			get
			{
				return base.GetSystemInt32("EquipmentHeight");
			}
			
			set
			{
				base.SetSystemInt32("EquipmentHeight", value);
			}
		}
		
		virtual public System.String EquipmentHValue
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
		
		virtual public System.Nullable<System.Int32> EquipmentWidth
		{
			get
			{
				return base.GetSystemInt32("EquipmentWidth");
			}
			
			set
			{
				base.SetSystemInt32("EquipmentWidth", value);
			}
		}
		
		virtual public System.String EquipmentWValue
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
		
		virtual public System.Nullable<System.Int32> EquipmentDepth
		{
			get
			{
				return base.GetSystemInt32("EquipmentDepth");
			}
			
			set
			{
				base.SetSystemInt32("EquipmentDepth", value);
			}
		}
		
		virtual public System.String EquipmentDValue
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
		
		virtual public System.Nullable<System.Int32> EquipmentPower
		{
			get
			{
				return base.GetSystemInt32("EquipmentPower");
			}
			
			set
			{
				base.SetSystemInt32("EquipmentPower", value);
			}
		}
		
		virtual public System.String EquipmentPValue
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
		
		virtual public System.String EquipmentVoltage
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
		
		virtual public System.String EquipmentVValue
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
		
		/// <summary>
		/// Nullable bool: null, true and false are three separate stored states. Through esStrings
		/// they read as "", "True" and "False".
		/// </summary>
		virtual public System.Nullable<System.Boolean> DisplayAsDA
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
		
		virtual public System.String BlockRef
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
		
		virtual public System.String EquipmentVendor1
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
		
		virtual public System.String EquipmentVendor2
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
		/// Nullable decimal. The esStrings view formats and parses it with the current culture, so
		/// 12.5 reads as "12,5" under a culture that uses a decimal comma.
		/// </summary>
		virtual public System.Nullable<System.Decimal> EquipmentCost1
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
		
		virtual public System.Nullable<System.Decimal> EquipmentCost2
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
		/// The raw bytes of the Image column. No conversion or size check is done here.
		/// </summary>
		virtual public System.Byte[] Image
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
		
		virtual public System.String ImagePath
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
		
		virtual public System.String DocumentPath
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
		
		virtual public System.String DWGIconPath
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
		/// The property is named Sku, but the column string is "SKU". Code that reaches the row
		/// directly has to use "SKU".
		/// </summary>
		virtual public System.String Sku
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
		
		virtual public System.Nullable<System.Boolean> Approved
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
		
		virtual public System.String Category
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
		
		virtual public System.String IndustrySectors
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
		
		virtual public System.String Synonyms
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
		
		virtual public System.String DisplayParams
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
		
		/// <summary>
		/// Maps to column "s_ColLineage". The property name drops the underscore, and SetProperty
		/// matches the property name.
		/// </summary>
		virtual public System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray("s_ColLineage");
			}
			
			set
			{
				base.SetSystemByteArray("s_ColLineage", value);
			}
		}
		
		virtual public System.Nullable<System.Int32> SGeneration
		{
			get
			{
				return base.GetSystemInt32("s_Generation");
			}
			
			set
			{
				base.SetSystemInt32("s_Generation", value);
			}
		}
		
		virtual public System.String User1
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
		
		/// <summary>
		/// Maps to column "s_GUID" as a nullable Guid. The esStrings view gives it as text and
		/// parses text back with new Guid.
		/// </summary>
		virtual public System.Nullable<System.Guid> SGUID
		{
			get
			{
				return base.GetSystemGuid("s_GUID");
			}
			
			set
			{
				base.SetSystemGuid("s_GUID", value);
			}
		}
		
		virtual public System.String User2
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
		
		virtual public System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray("s_Lineage");
			}
			
			set
			{
				base.SetSystemByteArray("s_Lineage", value);
			}
		}
		
		virtual public System.String User3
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
		
		/// <summary>
		/// The Gen* properties map to columns with an underscore: GenCategory uses "Gen_Category",
		/// and the others follow the same pattern.
		/// </summary>
		virtual public System.Nullable<System.Int32> GenCategory
		{
			get
			{
				return base.GetSystemInt32("Gen_Category");
			}
			
			set
			{
				base.SetSystemInt32("Gen_Category", value);
			}
		}
		
		virtual public System.String User4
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
		
		virtual public System.Nullable<System.Int32> GenImage
		{
			get
			{
				return base.GetSystemInt32("Gen_Image");
			}
			
			set
			{
				base.SetSystemInt32("Gen_Image", value);
			}
		}
		
		virtual public System.Nullable<System.Int32> GenIndustrySectors
		{
			get
			{
				return base.GetSystemInt32("Gen_IndustrySectors");
			}
			
			set
			{
				base.SetSystemInt32("Gen_IndustrySectors", value);
			}
		}
		
		virtual public System.Nullable<System.Int32> GenSynonyms
		{
			get
			{
				return base.GetSystemInt32("Gen_Synonyms");
			}
			
			set
			{
				base.SetSystemInt32("Gen_Synonyms", value);
			}
		}
		
		/// <summary>
		/// Maps to the column named "Gen_TempField*0", asterisk included. The property is named
		/// GenTempField.
		/// </summary>
		virtual public System.Nullable<System.Int32> GenTempField
		{
			get
			{
				return base.GetSystemInt32("Gen_TempField*0");
			}
			
			set
			{
				base.SetSystemInt32("Gen_TempField*0", value);
			}
		}
		
		/// <summary>
		/// Convenience method that provides access to all properties of
		/// this class using strings. Will not throw an Exception if 
		/// trying to access a field that does not exist or that has been
		/// intentially excluded from the records.
		/// </summary>
		[BrowsableAttribute(false)]
		public esStrings str
		{
			// Created on first access and then reused, so every str call on one entity goes
			// through the same wrapper, until deserialization clears the NonSerialized field.
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// A text view over the entity. Each getter turns null into String.Empty, and each setter
		/// turns null or "" into null and otherwise converts the text to the column's type before
		/// passing it to the typed property.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// All reads and writes go through this entity's typed properties, so esStrings holds
			/// no column data of its own.
			/// </summary>
			private esTblEquipment entity;
			public esStrings(esTblEquipment entity)
			{
				this.entity = entity;
			}
			
		
			public System.String EquipmentName
			{
				// Null reads back as "", and for text columns a stored "" cannot occur via the
				// setter. So "" from this view always means the column is null.
				get
				{
					System.String data = entity.EquipmentName;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				// The empty string and null both clear the column, so "" cannot be stored through
				// this view. Any other text is stored as given.
				set
				{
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.ManufacturerID = null;
					else
						entity.ManufacturerID = Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// The key is shown with Convert.ToString. A value of 42 reads as "42", and null reads
			/// as "".
			/// </summary>
			public System.String EquipmentID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.EquipmentID;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				// Convert.ToInt32 parses with the current culture. "42" gives 42, and a value with
				// a decimal point such as "4.2" throws FormatException.
				set
				{
					if (value == null || value.Length == 0) 
						entity.EquipmentID = null;
					else
						entity.EquipmentID = Convert.ToInt32(value);
				}
			}
			
			public System.String EquipmentType
			{
				get
				{
					System.String data = entity.EquipmentType;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					System.Nullable<System.Int32> data = entity.EquipmentWeight;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.EquipmentWeight = null;
					else
						entity.EquipmentWeight = Convert.ToInt32(value);
				}
			}
			
			public System.String EquipmentWeightValue
			{
				get
				{
					System.String data = entity.EquipmentWeightValue;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					System.Nullable<System.Int32> data = entity.EquipmentHeight;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.EquipmentHeight = null;
					else
						entity.EquipmentHeight = Convert.ToInt32(value);
				}
			}
			
			public System.String EquipmentHValue
			{
				get
				{
					System.String data = entity.EquipmentHValue;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					System.Nullable<System.Int32> data = entity.EquipmentWidth;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.EquipmentWidth = null;
					else
						entity.EquipmentWidth = Convert.ToInt32(value);
				}
			}
			
			public System.String EquipmentWValue
			{
				get
				{
					System.String data = entity.EquipmentWValue;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					System.Nullable<System.Int32> data = entity.EquipmentDepth;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.EquipmentDepth = null;
					else
						entity.EquipmentDepth = Convert.ToInt32(value);
				}
			}
			
			public System.String EquipmentDValue
			{
				get
				{
					System.String data = entity.EquipmentDValue;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					System.Nullable<System.Int32> data = entity.EquipmentPower;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.EquipmentPower = null;
					else
						entity.EquipmentPower = Convert.ToInt32(value);
				}
			}
			
			public System.String EquipmentPValue
			{
				get
				{
					System.String data = entity.EquipmentPValue;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.EquipmentVValue = null;
					else
						entity.EquipmentVValue = Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// A stored true reads as "True". Writing back "True" or "false" works, but "1" throws,
			/// because Convert.ToBoolean accepts only the words true and false.
			/// </summary>
			public System.String DisplayAsDA
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.DisplayAsDA;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DisplayAsDA = null;
					else
						entity.DisplayAsDA = Convert.ToBoolean(value);
				}
			}
			
			public System.String BlockRef
			{
				get
				{
					System.String data = entity.BlockRef;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.EquipmentVendor2 = null;
					else
						entity.EquipmentVendor2 = Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Both directions use the current culture. Text written with one culture's decimal
			/// separator may fail to parse, or parse to a different amount, under another culture.
			/// </summary>
			public System.String EquipmentCost1
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.EquipmentCost1;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.EquipmentCost1 = null;
					else
						entity.EquipmentCost1 = Convert.ToDecimal(value);
				}
			}
			
			public System.String EquipmentCost2
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.EquipmentCost2;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.EquipmentCost2 = null;
					else
						entity.EquipmentCost2 = Convert.ToDecimal(value);
				}
			}
			
		
			public System.String ImagePath
			{
				get
				{
					System.String data = entity.ImagePath;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					System.Nullable<System.Boolean> data = entity.Approved;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Approved = null;
					else
						entity.Approved = Convert.ToBoolean(value);
				}
			}
			
			public System.String Category
			{
				get
				{
					System.String data = entity.Category;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DisplayParams = null;
					else
						entity.DisplayParams = Convert.ToString(value);
				}
			}
			
		
			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.SGeneration = null;
					else
						entity.SGeneration = Convert.ToInt32(value);
				}
			}
			
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.User1 = null;
					else
						entity.User1 = Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// The getter formats the Guid in Guid.ToString's default form: 32 hex digits in
			/// hyphen-separated groups.
			/// </summary>
			public System.String SGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SGUID;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				// A Guid has no Convert method, so the text is parsed with the Guid constructor.
				// Text that is not in a valid Guid format makes this throw FormatException.
				set
				{
					if (value == null || value.Length == 0) 
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}
			}
			
			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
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
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.User3 = null;
					else
						entity.User3 = Convert.ToString(value);
				}
			}
			
			public System.String GenCategory
			{
				get
				{
					System.Nullable<System.Int32> data = entity.GenCategory;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.GenCategory = null;
					else
						entity.GenCategory = Convert.ToInt32(value);
				}
			}
			
			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.User4 = null;
					else
						entity.User4 = Convert.ToString(value);
				}
			}
			
			public System.String GenImage
			{
				get
				{
					System.Nullable<System.Int32> data = entity.GenImage;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.GenImage = null;
					else
						entity.GenImage = Convert.ToInt32(value);
				}
			}
			
			public System.String GenIndustrySectors
			{
				get
				{
					System.Nullable<System.Int32> data = entity.GenIndustrySectors;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.GenIndustrySectors = null;
					else
						entity.GenIndustrySectors = Convert.ToInt32(value);
				}
			}
			
			public System.String GenSynonyms
			{
				get
				{
					System.Nullable<System.Int32> data = entity.GenSynonyms;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.GenSynonyms = null;
					else
						entity.GenSynonyms = Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// The same int conversion rules as the other Int32 columns apply, with null read as ""
			/// and "" written as null.
			/// </summary>
			public System.String GenTempField
			{
				get
				{
					System.Nullable<System.Int32> data = entity.GenTempField;
					if (data == null)
						return String.Empty;
					else	
						return Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.GenTempField = null;
					else
						entity.GenTempField = Convert.ToInt32(value);
				}
			}
		}
		#endregion
		
	
		#region Query Logic
		/// <summary>
		/// Links a query object to this entity. The query must pass through here before Load, so
		/// that its results are sent to OnQueryLoaded and it runs on the same connection as the
		/// entity.
		/// </summary>
		protected void InitQuery(esTblEquipmentQuery query)
		{
			// Without this delegate, Load has no way to send the result table back to this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// Copies the entity's connection settings, so a dynamic load uses the same connection
			// as the stored procedure path.
			query.es.Connection = ((IEntity)this).Connection;
		}	
		
		/// <summary>
		/// Callback for a loaded query: it fills the entity from the returned table and enforces at
		/// most one row.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is filled before the row count is checked, so after the exception below
			// the extra rows are already in the entity.
			bool val = this.PopulateEntity(table);
			
			// The entity holds only one record, so a query that matches two or more rows throws
			// instead of returning. Zero rows pass, and the result of PopulateEntity is returned.
			if (this.RowCount > 1)
			{
				throw new Exception("esTblEquipment can only hold one record of data");
			}
			return val;
		}		
		#endregion
	}
}
