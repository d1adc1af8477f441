/*
 * Builds and caches the table and column metadata that EntitySpaces uses to map the tblEquipment
 * table to entity properties. When the type is first touched, the two static fields at the end of
 * the class run in order and each registers one named provider map, "ACCESS" and then "esDefault".
 * Each registration makes the shared singleton if it does not exist yet, which also fills its 48
 * columns. It then stores a delegate under the map name and calls it once so the provider metadata
 * is built and cached at once. Callers reach the singleton through Meta() and ask for a map by
 * name through GetProviderMetadata.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;


namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Holds the column list, the per-provider type maps and the name constants for one table; a
	/// single shared instance is kept in the static meta field.
	/// </summary>
	[Serializable]
	public class TblEquipmentMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance made by whichever registration method runs first; Meta() hands out this
		/// same object.
		/// </summary>
		private static TblEquipmentMetadata meta;
		/// <summary>
		/// Map name to the delegate that builds or returns that provider's cached metadata; filled
		/// only by the two RegisterDelegate methods.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Registers the "ACCESS" map and builds it eagerly; its int result exists only so it can
		/// seed the static field _ACCESS.
		/// </summary>
		static private int RegisterDelegateACCESS()	
		{		
			// The lock serializes the lazy creation of the dictionary and singleton with the other
			// registration method, which locks on the same type object.
			lock (typeof(TblEquipmentMetadata))
			{
				// Either registration method may run first, so each one creates the dictionary
				// only if it is still null.
				if (TblEquipmentMetadata.mapDelegates == null)
				{
					TblEquipmentMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				// Making the singleton runs the constructor, so the full column collection exists
				// before any map is built.
				if (TblEquipmentMetadata.meta == null)
				{
					TblEquipmentMetadata.meta = new TblEquipmentMetadata();
				}
				
				// The delegate is bound to the singleton, so every later call builds or reads that
				// one instance's cache.
				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.ACCESS);
				// Dictionary.Add throws if "ACCESS" is already present, so this registration can
				// succeed only once per key.
				mapDelegates.Add("ACCESS", mapMethod);
				// Calling the delegate right away builds the map and stores it in
				// _providerMetadataMaps, so later lookups only read the cache.
				mapMethod("ACCESS");				
			}
			// The value itself carries no meaning; it only gives the static initializer something
			// to store.
			return 0;		
		}	

		/// <summary>
		/// Returns the provider metadata for the ACCESS map, building it on the first call and then
		/// returning the cached copy.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{		
			// The cache check uses the name passed in; through GetProviderMetadata that name is
			// the dictionary key, "ACCESS".
			if(base._providerMetadataMaps.ContainsKey(mapName))
			{
				return base._providerMetadataMaps[mapName];
			}
			
			// This local meta hides the static singleton field of the same name for the rest of
			// the method, so every meta below is the provider metadata object.
			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();		

			// Each entry pairs a column name with the provider's native type name and the .NET
			// type it maps to; keys are the database column names, not the property names.
			meta.AddTypeMap("EquipmentName", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("Abbreviation", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("AccessoryOf", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentDescription", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("ManufacturerID", new esTypeMap("Text", "System.String"));			
			// "Long" columns map to System.Int32, matching the Int32 columns built in the
			// constructor.
			meta.AddTypeMap("EquipmentID", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("EquipmentType", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentWeight", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("EquipmentWeightValue", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentHeight", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("EquipmentHValue", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentWidth", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("EquipmentWValue", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentDepth", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("EquipmentDValue", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentPower", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("EquipmentPValue", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentVoltage", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentVValue", new esTypeMap("Text", "System.String"));			
			// Yes/No columns map to System.Boolean.
			meta.AddTypeMap("DisplayAsDA", new esTypeMap("Yes/No", "System.Boolean"));			
			meta.AddTypeMap("BlockRef", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentVendor1", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentVendor2", new esTypeMap("Text", "System.String"));			
			// Currency columns map to System.Decimal, which agrees with precision 19 in the column
			// list.
			meta.AddTypeMap("EquipmentCost1", new esTypeMap("Currency", "System.Decimal"));			
			meta.AddTypeMap("EquipmentCost2", new esTypeMap("Currency", "System.Decimal"));			
			// OLE Object columns carry raw binary data as System.Byte[].
			meta.AddTypeMap("Image", new esTypeMap("OLE Object", "System.Byte[]"));			
			meta.AddTypeMap("ImagePath", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("DocumentPath", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("DWGIconPath", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("SKU", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("Approved", new esTypeMap("Yes/No", "System.Boolean"));			
			// Memo columns are strings with no maximum length set in the column list.
			meta.AddTypeMap("Category", new esTypeMap("Memo", "System.String"));			
			meta.AddTypeMap("IndustrySectors", new esTypeMap("Memo", "System.String"));			
			meta.AddTypeMap("Synonyms", new esTypeMap("Memo", "System.String"));			
			meta.AddTypeMap("DisplayParams", new esTypeMap("Memo", "System.String"));			
			meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));			
			meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));			
			// The replication ID column maps to System.Guid.
			meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));			
			meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
			meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("Gen_Category", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("Gen_Image", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("Gen_IndustrySectors", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("Gen_Synonyms", new esTypeMap("Long", "System.Int32"));			
			// The key keeps the asterisk and trailing zero exactly as the column is named, so
			// lookups must use that same string.
			meta.AddTypeMap("Gen_TempField*0", new esTypeMap("Long", "System.Int32"));				
			// Reads and writes both go to the same table.
			meta.Source = "tblEquipment";
			meta.Destination = "tblEquipment";
			
			// Stored procedure names for insert, update, delete, load-all and load-by-key on this
			// table.
			meta.spInsert = "proc_tblEquipmentInsert";
			meta.spUpdate = "proc_tblEquipmentUpdate";
			meta.spDelete = "proc_tblEquipmentDelete";
			meta.spLoadAll = "proc_tblEquipmentLoadAll";
			meta.spLoadByPrimaryKey = "proc_tblEquipmentLoadByPrimaryKey";
				
			// Cached under the literal "ACCESS", which is the key the check at the top of the
			// method finds on later calls.
			this._providerMetadataMaps["ACCESS"] = meta;
			return this._providerMetadataMaps["ACCESS"];
		}
		
		/// <summary>
		/// Protected, so outside code gets the shared instance through Meta() rather than building
		/// new ones; it builds the full column list once.
		/// </summary>
		protected TblEquipmentMetadata()
		{
						
			// Replaces the inherited column collection; the Columns property returns this same
			// object.
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Each column gets its database name, a zero-based ordinal from 0 to 47 in table
			// order, the .NET type and the EntitySpaces system type, and then its property name
			// and limits.
			c = new esColumnMetadata("EquipmentName", 0, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentName";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("Abbreviation", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "Abbreviation";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("AccessoryOf", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "AccessoryOf";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("EquipmentDescription", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentDescription";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("ManufacturerID", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "ManufacturerID";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			// Primary key, marked auto-increment with a database default; unlike most columns here
			// it is not marked nullable.
			c = new esColumnMetadata("EquipmentID", 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "EquipmentID";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);	
				
			c = new esColumnMetadata("EquipmentType", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentType";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			// The whole-number dimension columns (weight, height, width, depth, power) default to
			// 0, are nullable and have precision 10; each is followed by a 50-character string
			// column.
			c = new esColumnMetadata("EquipmentWeight", 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "EquipmentWeight";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("EquipmentWeightValue", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentWeightValue";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("EquipmentHeight", 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "EquipmentHeight";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("EquipmentHValue", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentHValue";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("EquipmentWidth", 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "EquipmentWidth";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("EquipmentWValue", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentWValue";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("EquipmentDepth", 13, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "EquipmentDepth";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("EquipmentDValue", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentDValue";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("EquipmentPower", 15, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "EquipmentPower";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("EquipmentPValue", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentPValue";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("EquipmentVoltage", 17, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentVoltage";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("EquipmentVValue", 18, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentVValue";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			// Booleans get a character length of 2, and, like Approved, are not marked nullable.
			c = new esColumnMetadata("DisplayAsDA", 19, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "DisplayAsDA";
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);	
							
			// Reference and path columns allow 255 characters, while most plain text columns allow
			// 50.
			c = new esColumnMetadata("BlockRef", 20, typeof(System.String), esSystemType.String);
			c.PropertyName = "BlockRef";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("EquipmentVendor1", 21, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentVendor1";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("EquipmentVendor2", 22, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentVendor2";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
				
			// Both cost columns are decimals with precision 19 and a default of 0.
			c = new esColumnMetadata("EquipmentCost1", 23, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "EquipmentCost1";
			c.NumericPrecision = 19;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("EquipmentCost2", 24, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "EquipmentCost2";
			c.NumericPrecision = 19;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);	
				
			// Binary column with no length limit set; it maps to the OLE Object type in the
			// provider maps.
			c = new esColumnMetadata("Image", 25, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "Image";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("ImagePath", 26, typeof(System.String), esSystemType.String);
			c.PropertyName = "ImagePath";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("DocumentPath", 27, typeof(System.String), esSystemType.String);
			c.PropertyName = "DocumentPath";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("DWGIconPath", 28, typeof(System.String), esSystemType.String);
			c.PropertyName = "DWGIconPath";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			// The property name "Sku" differs from the column name "SKU" only by case, so both
			// name-constant classes must be kept in step.
			c = new esColumnMetadata("SKU", 29, typeof(System.String), esSystemType.String);
			c.PropertyName = "Sku";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("Approved", 30, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "Approved";
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);	
				
			// No CharacterMaxLength is set for the Memo columns Category, IndustrySectors,
			// Synonyms and DisplayParams.
			c = new esColumnMetadata("Category", 31, typeof(System.String), esSystemType.String);
			c.PropertyName = "Category";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("IndustrySectors", 32, typeof(System.String), esSystemType.String);
			c.PropertyName = "IndustrySectors";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("Synonyms", 33, typeof(System.String), esSystemType.String);
			c.PropertyName = "Synonyms";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("DisplayParams", 34, typeof(System.String), esSystemType.String);
			c.PropertyName = "DisplayParams";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
				
			// Columns that start with s_ or Gen_ lose the underscore in their property names, e.g.
			// "s_ColLineage" becomes "SColLineage" and "Gen_Category" becomes "GenCategory".
			c = new esColumnMetadata("s_ColLineage", 35, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SColLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("s_Generation", 36, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "SGeneration";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("User1", 37, typeof(System.String), esSystemType.String);
			c.PropertyName = "User1";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			// The GUID column is marked auto-increment with a generated default and is nullable,
			// while EquipmentID stays the only key column.
			c = new esColumnMetadata("s_GUID", 38, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SGUID";
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("User2", 39, typeof(System.String), esSystemType.String);
			c.PropertyName = "User2";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("s_Lineage", 40, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("User3", 41, typeof(System.String), esSystemType.String);
			c.PropertyName = "User3";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("Gen_Category", 42, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "GenCategory";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("User4", 43, typeof(System.String), esSystemType.String);
			c.PropertyName = "User4";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
							
			c = new esColumnMetadata("Gen_Image", 44, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "GenImage";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("Gen_IndustrySectors", 45, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "GenIndustrySectors";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);	
				
			c = new esColumnMetadata("Gen_Synonyms", 46, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "GenSynonyms";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);	
				
			// The property name keeps "*0" after dropping the underscore, giving "GenTempField*0"
			// and not a plain identifier.
			c = new esColumnMetadata("Gen_TempField*0", 47, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "GenTempField*0";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);	
			
		}
		
		/// <summary>
		/// Returns the singleton built during static initialization; static setup finishes before
		/// this method can run.
		/// </summary>
		static public TblEquipmentMetadata Meta()
		{
			return meta;
		}	
		
			
		/// <summary>
		/// Exposes the identifier held by the base class.
		/// </summary>
		public Guid DataID
		{
			get { return base._dataID; }
		}	

		/// <summary>
		/// Always false for this metadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
				
		/// <summary>
		/// Gives out the collection built in the constructor, not a copy.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
	
		#region ColumnNames
		/// <summary>
		/// Constants holding database column names, used where a raw column name is needed.
		/// </summary>
		public class ColumnNames
		{ 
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
            /// The constant is named Sku but holds the column spelling "SKU".
            /// </summary>
            public const string Sku = "SKU";
            public const string Approved = "Approved";
            public const string Category = "Category";
            public const string IndustrySectors = "IndustrySectors";
            public const string Synonyms = "Synonyms";
            public const string DisplayParams = "DisplayParams";
            public const string SColLineage = "s_ColLineage";
            public const string SGeneration = "s_Generation";
            public const string User1 = "User1";
            public const string SGUID = "s_GUID";
            public const string User2 = "User2";
            public const string SLineage = "s_Lineage";
            public const string User3 = "User3";
            public const string GenCategory = "Gen_Category";
            public const string User4 = "User4";
            public const string GenImage = "Gen_Image";
            public const string GenIndustrySectors = "Gen_IndustrySectors";
            public const string GenSynonyms = "Gen_Synonyms";
            /// <summary>
            /// The constant name drops the "*0", but the value keeps the full column name.
            /// </summary>
            public const string GenTempField = "Gen_TempField*0";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Constants holding entity property names; they match the PropertyName values set in the
		/// constructor.
		/// </summary>
		public class PropertyNames
		{ 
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
            /// Here Sku holds "Sku", the property spelling, not the column spelling "SKU".
            /// </summary>
            public const string Sku = "Sku";
            public const string Approved = "Approved";
            public const string Category = "Category";
            public const string IndustrySectors = "IndustrySectors";
            public const string Synonyms = "Synonyms";
            public const string DisplayParams = "DisplayParams";
            public const string SColLineage = "SColLineage";
            public const string SGeneration = "SGeneration";
            public const string User1 = "User1";
            public const string SGUID = "SGUID";
            public const string User2 = "User2";
            public const string SLineage = "SLineage";
            public const string User3 = "User3";
            public const string GenCategory = "GenCategory";
            public const string User4 = "User4";
            public const string GenImage = "GenImage";
            public const string GenIndustrySectors = "GenIndustrySectors";
            public const string GenSynonyms = "GenSynonyms";
            public const string GenTempField = "GenTempField*0";
		}
		#endregion
		
		/// <summary>
		/// Looks up the delegate registered for mapName and calls it, which returns the cached
		/// provider metadata for that map.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so an unknown name does not reach the null check.
			MapToMeta mapMethod = mapDelegates[mapName];

			// Null comes back only when the stored delegate is null; neither registration method
			// stores one.
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault

		/// <summary>
		/// Registers the "esDefault" map the same way the ACCESS registration does; its result
		/// seeds _esDefault.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(TblEquipmentMetadata))
			{
				if (TblEquipmentMetadata.mapDelegates == null)
				{
					TblEquipmentMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				// Because _ACCESS is initialized first, this branch normally finds the singleton
				// already built and reuses it.
				if (TblEquipmentMetadata.meta == null)
				{
					TblEquipmentMetadata.meta = new TblEquipmentMetadata();
				}
				
				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);
				// Add throws on a second "esDefault" registration, as with "ACCESS".
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");				
			}
			return 0;
		}	
	
		/// <summary>
		/// Builds or returns the esDefault map; its content matches the ACCESS map entry for entry,
		/// so changes to columns must be made in both methods.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(base._providerMetadataMaps.ContainsKey(mapName))
			{
				return base._providerMetadataMaps[mapName];
			}
			
			// As in ACCESS, this local meta hides the static singleton field inside this method.
			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();		

			meta.AddTypeMap("EquipmentName", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("Abbreviation", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("AccessoryOf", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentDescription", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("ManufacturerID", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentID", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("EquipmentType", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentWeight", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("EquipmentWeightValue", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentHeight", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("EquipmentHValue", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentWidth", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("EquipmentWValue", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentDepth", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("EquipmentDValue", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentPower", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("EquipmentPValue", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentVoltage", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentVValue", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("DisplayAsDA", new esTypeMap("Yes/No", "System.Boolean"));			
			meta.AddTypeMap("BlockRef", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentVendor1", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentVendor2", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("EquipmentCost1", new esTypeMap("Currency", "System.Decimal"));			
			meta.AddTypeMap("EquipmentCost2", new esTypeMap("Currency", "System.Decimal"));			
			meta.AddTypeMap("Image", new esTypeMap("OLE Object", "System.Byte[]"));			
			meta.AddTypeMap("ImagePath", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("DocumentPath", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("DWGIconPath", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("SKU", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("Approved", new esTypeMap("Yes/No", "System.Boolean"));			
			meta.AddTypeMap("Category", new esTypeMap("Memo", "System.String"));			
			meta.AddTypeMap("IndustrySectors", new esTypeMap("Memo", "System.String"));			
			meta.AddTypeMap("Synonyms", new esTypeMap("Memo", "System.String"));			
			meta.AddTypeMap("DisplayParams", new esTypeMap("Memo", "System.String"));			
			meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));			
			meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));			
			meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
			meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("Gen_Category", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap("Gen_Image", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("Gen_IndustrySectors", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("Gen_Synonyms", new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap("Gen_TempField*0", new esTypeMap("Long", "System.Int32"));				
			// Same table and stored procedure names as the ACCESS map.
			meta.Source = "tblEquipment";
			meta.Destination = "tblEquipment";
			
			meta.spInsert = "proc_tblEquipmentInsert";
			meta.spUpdate = "proc_tblEquipmentUpdate";
			meta.spDelete = "proc_tblEquipmentDelete";
			meta.spLoadAll = "proc_tblEquipmentLoadAll";
			meta.spLoadByPrimaryKey = "proc_tblEquipmentLoadByPrimaryKey";
				
			// Cached under "esDefault", separate from the ACCESS entry, so each map name keeps its
			// own object.
			this._providerMetadataMaps["esDefault"] = meta;
			return this._providerMetadataMaps["esDefault"];
		}

		#endregion

		/// <summary>
		/// Static initializers run in textual order when the type is first used, so ACCESS is
		/// registered before esDefault; meta and mapDelegates have no initializers and start as
		/// null.
		/// </summary>
		static private int _ACCESS = RegisterDelegateACCESS();
		/// <summary>
		/// Runs second; by now the dictionary and singleton exist, so this call only adds and
		/// builds the esDefault map.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

	}
}
