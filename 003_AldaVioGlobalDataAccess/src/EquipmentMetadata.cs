/*
 * Describes the Equipment table to the EntitySpaces framework. For each of forty-six columns it
 * records the ordinal, CLR type, length, precision and nullability. Two provider maps, VISTADB and
 * esDefault, tie each database column name to a provider type and name the table and its insert,
 * update, delete and load procedures. Static field initializers create one shared
 * EquipmentMetadata, register one delegate per map name in a shared dictionary, and call each
 * delegate once so its map is built and cached during type initialization. Callers get that
 * instance from Meta(), read Columns, and ask GetProviderMetadata for a map by name; that call
 * reruns the registered delegate, which returns the cached map.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Implements IMetadata on top of esMetadata. The constructor is protected, so outside
	/// subclasses the only instance is the one the static registration methods create and Meta()
	/// returns.
	/// </summary>
	[Serializable]
	public class EquipmentMetadata : esMetadata, IMetadata
	{
		#region Delegates
		/// <summary>
		/// Runs once, as the initializer of _VISTADB. It creates the shared dictionary and instance
		/// if they are still null, then adds the VISTADB delegate and invokes it at once. The
		/// returned 0 carries no meaning; returning a value is what lets the call sit in a static
		/// field initializer.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// Locks on the type object while the shared static dictionary and instance are created
			// and filled. The finally block releases the lock even if Add or the map build throws.
			System.Threading.Monitor.Enter(typeof(EquipmentMetadata));
			try
			{
				// These null checks let either registration method run first: whichever runs first
				// creates the dictionary and the instance, and the other reuses them.
				if(mapDelegates == null)
				{
					mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(meta == null)
				{
					meta = new EquipmentMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is cached in
				// that instance's _providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// Dictionary.Add throws ArgumentException on a duplicate key, so VISTADB can be
				// registered only once in a given dictionary.
				mapDelegates.Add("VISTADB", mapMethod);
				// Invoking the delegate now builds and caches the map during type initialization,
				// so a later GetProviderMetadata call finds it already stored.
				mapMethod("VISTADB");
			}
			finally
			{
				System.Threading.Monitor.Exit(typeof(EquipmentMetadata));
			}
			
			return 0;		
		}		
	
		/// <summary>
		/// Builds the VISTADB provider map on the first call and returns the cached map after that.
		/// Through registration or GetProviderMetadata, mapName is the dictionary key, VISTADB, so
		/// the ContainsKey check and the store below use the same key.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta shadows the static EquipmentMetadata field of the same name; it
				// holds only the new provider map.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Type maps are keyed by database column name, not property name, so
				// FK_Manufacturer and SKU appear here spelled as in ColumnNames. Each entry pairs
				// a provider type name with the CLR type the column's value uses.
				meta.AddTypeMap("EquipmentGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FK_Manufacturer", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("EquipmentName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Abbreviation", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AccessoryOf", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EquipmentDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ManufacturerID", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EquipmentID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("EquipmentType", new esTypeMap("NVarChar", "System.String"));
				// Float maps to System.Double, matching the Double columns built in the
				// constructor with precision 15.
				meta.AddTypeMap("EquipmentWeight", new esTypeMap("Float", "System.Double"));
				meta.AddTypeMap("EquipmentWeightValue", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EquipmentHeight", new esTypeMap("Float", "System.Double"));
				meta.AddTypeMap("EquipmentHValue", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EquipmentWidth", new esTypeMap("Float", "System.Double"));
				meta.AddTypeMap("EquipmentWValue", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EquipmentDepth", new esTypeMap("Float", "System.Double"));
				meta.AddTypeMap("EquipmentDValue", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EquipmentPower", new esTypeMap("Float", "System.Double"));
				meta.AddTypeMap("EquipmentPValue", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EquipmentVoltage", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EquipmentVValue", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DisplayAsDA", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("BlockRef", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EquipmentVendor1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EquipmentVendor2", new esTypeMap("NVarChar", "System.String"));
				// Money maps to System.Decimal, matching the Decimal cost columns built in the
				// constructor with precision 19.
				meta.AddTypeMap("EquipmentCost1", new esTypeMap("Money", "System.Decimal"));
				meta.AddTypeMap("EquipmentCost2", new esTypeMap("Money", "System.Decimal"));
				// Image maps to a byte array; the constructor gives this column a length of
				// int.MaxValue.
				meta.AddTypeMap("Image", new esTypeMap("Image", "System.Byte[]"));
				meta.AddTypeMap("ImagePath", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DocumentPath", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DWGIconPath", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SKU", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Approved", new esTypeMap("Bit", "System.Boolean"));
				// The four NText columns map to System.String; the constructor gives each one a
				// length of 2^30 − 1.
				meta.AddTypeMap("Category", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("IndustrySectors", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Synonyms", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("DisplayParams", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("ManufacturerName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("TagName", new esTypeMap("NVarChar", "System.String"));
				
				
				
				// Source and Destination both name the Equipment table, so reads and writes
				// through this map target the same table.
				meta.Source = "Equipment";
				meta.Destination = "Equipment";
				
				// These procedure names are passed to the framework as plain strings. The
				// esDefault map repeats them, so a rename has to be made in both maps.
				meta.spInsert = "proc_EquipmentInsert";
				meta.spUpdate = "proc_EquipmentUpdate";
				meta.spDelete = "proc_EquipmentDelete";
				meta.spLoadAll = "proc_EquipmentLoadAll";
				meta.spLoadByPrimaryKey = "proc_EquipmentLoadByPrimaryKey";
				
				
				
				// The map is stored under the literal VISTADB key, which is the same key the
				// return below reads.
				this._providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// Fills _columns with ordinals 0 to 45, in the order they are added. Each entry pairs a
		/// ColumnNames value with its PropertyNames value, CLR type and esSystemType. A new column
		/// takes the next ordinal and needs matching entries in ColumnNames, PropertyNames and both
		/// provider maps.
		/// </summary>
		protected EquipmentMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// EquipmentGUID is the only column marked as primary key and the only one with a
			// default. (newid()) is the SQL Server function that generates a new GUID. Unlike
			// every other column, IsNullable is not set here.
			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			// The column name is FK_Manufacturer and the property name is FKManufacturer; this
			// pair and SKU/Sku are the only two where ColumnNames and PropertyNames differ.
			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.FKManufacturer, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = EquipmentMetadata.PropertyNames.FKManufacturer;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentName, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentName;
			// Lengths of 50 or 255 apply to the nvarchar string columns. A NumericPrecision of 0
			// is used for every non-numeric type.
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.Abbreviation, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.Abbreviation;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.AccessoryOf, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.AccessoryOf;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentDescription, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentDescription;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.ManufacturerID, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.ManufacturerID;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// EquipmentID is a nullable Int32 and not part of the key; only EquipmentGUID is
			// marked as the primary key.
			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentID, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentID;
			// Int32 columns use precision 10, the digit count of int's largest value, 2147483647.
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentType, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentType;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentWeight, 9, typeof(System.Double), esSystemType.Double);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentWeight;
			// Double columns use precision 15; the provider maps call this type float.
			c.NumericPrecision = 15;
			c.IsNullable = true;
			_columns.Add(c);

			// Weight, height, width, depth and power are each followed by a 50-character string
			// column in the same pattern, e.g. EquipmentWeight is paired with
			// EquipmentWeightValue.
			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentWeightValue, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentWeightValue;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentHeight, 11, typeof(System.Double), esSystemType.Double);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentHeight;
			c.NumericPrecision = 15;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentHValue, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentHValue;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentWidth, 13, typeof(System.Double), esSystemType.Double);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentWidth;
			c.NumericPrecision = 15;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentWValue, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentWValue;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentDepth, 15, typeof(System.Double), esSystemType.Double);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentDepth;
			c.NumericPrecision = 15;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentDValue, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentDValue;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentPower, 17, typeof(System.Double), esSystemType.Double);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentPower;
			c.NumericPrecision = 15;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentPValue, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentPValue;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Unlike the Double weight, height, width, depth and power columns, EquipmentVoltage
			// is stored as a 50-character string.
			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentVoltage, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentVoltage;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentVValue, 20, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentVValue;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Boolean columns map to bit in the provider maps, use precision 0 and are nullable.
			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.DisplayAsDA, 21, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = EquipmentMetadata.PropertyNames.DisplayAsDA;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// BlockRef and the path columns below allow 255 characters instead of 50.
			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.BlockRef, 22, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.BlockRef;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentVendor1, 23, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentVendor1;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentVendor2, 24, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentVendor2;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentCost1, 25, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentCost1;
			// The two Decimal cost columns use precision 19; the provider maps call this type
			// money.
			c.NumericPrecision = 19;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.EquipmentCost2, 26, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = EquipmentMetadata.PropertyNames.EquipmentCost2;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.Image, 27, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = EquipmentMetadata.PropertyNames.Image;
			// 2147483647 is int.MaxValue, used as the length of the byte-array column that the
			// provider maps call image.
			c.CharacterMaxLength = 2147483647;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.ImagePath, 28, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.ImagePath;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.DocumentPath, 29, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.DocumentPath;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.DWGIconPath, 30, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.DWGIconPath;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The field is named Sku, but its column name value is the uppercase SKU used in the
			// provider maps.
			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.Sku, 31, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.Sku;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.Approved, 32, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = EquipmentMetadata.PropertyNames.Approved;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.Category, 33, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.Category;
			// 1073741823 is 2^30 − 1. It is the length given to each of the four string columns
			// that the provider maps call ntext.
			c.CharacterMaxLength = 1073741823;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.IndustrySectors, 34, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.IndustrySectors;
			c.CharacterMaxLength = 1073741823;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.Synonyms, 35, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.Synonyms;
			c.CharacterMaxLength = 1073741823;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.DisplayParams, 36, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.DisplayParams;
			c.CharacterMaxLength = 1073741823;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The four User columns are 255-character nullable strings.
			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.User1, 37, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.User1;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.User2, 38, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.User2;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.User3, 39, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.User3;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.User4, 40, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.User4;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// ModifiedBy is an Int32 with precision 10, like EquipmentID.
			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.ModifiedBy, 41, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = EquipmentMetadata.PropertyNames.ModifiedBy;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			// DateTime columns use precision 0 and are nullable; neither has a default set here.
			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.ModifiedOn, 42, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = EquipmentMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.CreatedOn, 43, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = EquipmentMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.ManufacturerName, 44, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.ManufacturerName;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(EquipmentMetadata.ColumnNames.TagName, 45, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentMetadata.PropertyNames.TagName;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the shared instance. Reading the static field makes the static initializers run
		/// first, so the instance exists and both maps are registered by the time it returns.
		/// </summary>
		static public EquipmentMetadata Meta()
		{
			return meta;
		}	
		
		
		/// <summary>
		/// Exposes the base class's _dataID field; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
		/// <summary>
		/// Always returns true. This class registers two provider maps, VISTADB and esDefault.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the collection the constructor filled. It is the same object on each call, so a
		/// change made through it affects every user of the shared instance.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names, as used by the column metadata and the provider-map keys. They
		/// equal the PropertyNames values except for FK_Manufacturer and SKU.
		/// </summary>
		public class ColumnNames
		{ 
            public const string EquipmentGUID = "EquipmentGUID";
            /// <summary>
            /// The underscore belongs to the database name; PropertyNames.FKManufacturer drops it.
            /// </summary>
            public const string FKManufacturer = "FK_Manufacturer";
            public const string EquipmentName = "EquipmentName";
            public const string Abbreviation = "Abbreviation";
            public const string AccessoryOf = "AccessoryOf";
            public const string EquipmentDescription = "EquipmentDescription";
            public const string ManufacturerID = "ManufacturerID";
            public const string EquipmentID = "EquipmentID";
            public const string EquipmentType = "EquipmentType";
            public const string EquipmentWeight = "EquipmentWeight";
            public const string EquipmentWeightValue = "EquipmentWeightValue";
            public const string EquipmentHeight = "EquipmentHeight";
            public const string EquipmentHValue = "EquipmentHValue";
            public const string EquipmentWidth = "EquipmentWidth";
            public const string EquipmentWValue = "EquipmentWValue";
            public const string EquipmentDepth = "EquipmentDepth";
            public const string EquipmentDValue = "EquipmentDValue";
            public const string EquipmentPower = "EquipmentPower";
            public const string EquipmentPValue = "EquipmentPValue";
            public const string EquipmentVoltage = "EquipmentVoltage";
            public const string EquipmentVValue = "EquipmentVValue";
            public const string DisplayAsDA = "DisplayAsDA";
            public const string BlockRef = "BlockRef";
            public const string EquipmentVendor1 = "EquipmentVendor1";
            public const string EquipmentVendor2 = "EquipmentVendor2";
            public const string EquipmentCost1 = "EquipmentCost1";
            public const string EquipmentCost2 = "EquipmentCost2";
            public const string Image = "Image";
            public const string ImagePath = "ImagePath";
            public const string DocumentPath = "DocumentPath";
            public const string DWGIconPath = "DWGIconPath";
            /// <summary>
            /// The database name is uppercase; PropertyNames.Sku differs only in case.
            /// </summary>
            public const string Sku = "SKU";
            public const string Approved = "Approved";
            public const string Category = "Category";
            public const string IndustrySectors = "IndustrySectors";
            public const string Synonyms = "Synonyms";
            public const string DisplayParams = "DisplayParams";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
            public const string ManufacturerName = "ManufacturerName";
            public const string TagName = "TagName";
		}		
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Property names that the constructor assigns to each column's PropertyName; they differ
		/// from ColumnNames only for FKManufacturer and Sku.
		/// </summary>
		public class PropertyNames
		{ 
            public const string EquipmentGUID = "EquipmentGUID";
            public const string FKManufacturer = "FKManufacturer";
            public const string EquipmentName = "EquipmentName";
            public const string Abbreviation = "Abbreviation";
            public const string AccessoryOf = "AccessoryOf";
            public const string EquipmentDescription = "EquipmentDescription";
            public const string ManufacturerID = "ManufacturerID";
            public const string EquipmentID = "EquipmentID";
            public const string EquipmentType = "EquipmentType";
            public const string EquipmentWeight = "EquipmentWeight";
            public const string EquipmentWeightValue = "EquipmentWeightValue";
            public const string EquipmentHeight = "EquipmentHeight";
            public const string EquipmentHValue = "EquipmentHValue";
            public const string EquipmentWidth = "EquipmentWidth";
            public const string EquipmentWValue = "EquipmentWValue";
            public const string EquipmentDepth = "EquipmentDepth";
            public const string EquipmentDValue = "EquipmentDValue";
            public const string EquipmentPower = "EquipmentPower";
            public const string EquipmentPValue = "EquipmentPValue";
            public const string EquipmentVoltage = "EquipmentVoltage";
            public const string EquipmentVValue = "EquipmentVValue";
            public const string DisplayAsDA = "DisplayAsDA";
            public const string BlockRef = "BlockRef";
            public const string EquipmentVendor1 = "EquipmentVendor1";
            public const string EquipmentVendor2 = "EquipmentVendor2";
            public const string EquipmentCost1 = "EquipmentCost1";
            public const string EquipmentCost2 = "EquipmentCost2";
            public const string Image = "Image";
            public const string ImagePath = "ImagePath";
            public const string DocumentPath = "DocumentPath";
            public const string DWGIconPath = "DWGIconPath";
            public const string Sku = "Sku";
            public const string Approved = "Approved";
            public const string Category = "Category";
            public const string IndustrySectors = "IndustrySectors";
            public const string Synonyms = "Synonyms";
            public const string DisplayParams = "DisplayParams";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
            public const string ManufacturerName = "ManufacturerName";
            public const string TagName = "TagName";
		}		
		#endregion

		/// <summary>
		/// Finds the delegate registered under mapName and runs it, which returns that map from the
		/// instance's cache. Only VISTADB and esDefault are registered. Any other name makes the
		/// dictionary indexer throw KeyNotFoundException before the null check, and a null name
		/// throws ArgumentNullException.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if(mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault

		/// <summary>
		/// Same steps as the VISTADB registration, for the esDefault map. It runs second, as the
		/// initializer of _esDefault, so it finds the dictionary and the instance already created
		/// and only adds its own delegate.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			System.Threading.Monitor.Enter(typeof(EquipmentMetadata));
			try
			{
				if(mapDelegates == null)
				{
					mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(meta == null)
				{
					meta = new EquipmentMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// A second Add with the same key would throw ArgumentException, so this
				// registration succeeds only once per dictionary.
				mapDelegates.Add("esDefault", mapMethod);
				// Called at once so the esDefault map is cached alongside the VISTADB map during
				// type initialization.
				mapMethod("esDefault");
			}
			finally
			{
				System.Threading.Monitor.Exit(typeof(EquipmentMetadata));
			}
			
			return 0;		
		}	
		#endregion
	
		#region esDefault
		
		/// <summary>
		/// Builds the esDefault map the same way as VISTADB and caches it under the esDefault key.
		/// The columns, table and procedures are the same; only the provider type names are spelled
		/// in lowercase.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// The column keys must match those in the VISTADB map and in ColumnNames; only the
				// type name spelling differs, e.g. uniqueidentifier here versus UniqueIdentifier
				// there.
				meta.AddTypeMap("EquipmentGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FK_Manufacturer", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("EquipmentName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Abbreviation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccessoryOf", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ManufacturerID", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("EquipmentType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentWeight", new esTypeMap("float", "System.Double"));
				meta.AddTypeMap("EquipmentWeightValue", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentHeight", new esTypeMap("float", "System.Double"));
				meta.AddTypeMap("EquipmentHValue", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentWidth", new esTypeMap("float", "System.Double"));
				meta.AddTypeMap("EquipmentWValue", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentDepth", new esTypeMap("float", "System.Double"));
				meta.AddTypeMap("EquipmentDValue", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentPower", new esTypeMap("float", "System.Double"));
				meta.AddTypeMap("EquipmentPValue", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentVoltage", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentVValue", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DisplayAsDA", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("BlockRef", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentVendor1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentVendor2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentCost1", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("EquipmentCost2", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("Image", new esTypeMap("image", "System.Byte[]"));
				meta.AddTypeMap("ImagePath", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DocumentPath", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DWGIconPath", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SKU", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Approved", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Category", new esTypeMap("ntext", "System.String"));
				meta.AddTypeMap("IndustrySectors", new esTypeMap("ntext", "System.String"));
				meta.AddTypeMap("Synonyms", new esTypeMap("ntext", "System.String"));
				meta.AddTypeMap("DisplayParams", new esTypeMap("ntext", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ManufacturerName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("TagName", new esTypeMap("nvarchar", "System.String"));
				
				
				
				// Same table for reading and writing as in the VISTADB map.
				meta.Source = "Equipment";
				meta.Destination = "Equipment";
				
				// Same procedure names as in the VISTADB map; keep the two in step.
				meta.spInsert = "proc_EquipmentInsert";
				meta.spUpdate = "proc_EquipmentUpdate";
				meta.spDelete = "proc_EquipmentDelete";
				meta.spLoadAll = "proc_EquipmentLoadAll";
				meta.spLoadByPrimaryKey = "proc_EquipmentLoadByPrimaryKey";
				
				
				
				// The map is stored under the literal esDefault key, which is the same key the
				// return below reads.
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// The shared instance. It has no initializer, so it stays null until the first
		/// registration method creates it.
		/// </summary>
		static private EquipmentMetadata meta;
		/// <summary>
		/// Maps each map name to the delegate that builds that map. Only the two registration
		/// methods fill it, and GetProviderMetadata reads it. It is protected, so subclasses can
		/// reach it as well.
		/// </summary>
		static protected System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Static field initializers run in textual order, so this VISTADB registration runs first
		/// and creates meta and mapDelegates. Its stored value is always 0.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		/// <summary>
		/// Runs after the VISTADB registration and reuses the instance and dictionary that
		/// registration created. An initializer on meta or mapDelegates placed after these two
		/// fields would run later and reset them after registration.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
