/*
 * Describes the BOM table to EntitySpaces. The constructor lists its columns with types, keys,
 * defaults and lengths. Two provider maps, esDefault and ACCESS, each give the Access storage type
 * of every column plus the table and stored procedure names. Static field initializers run the two
 * register methods in declaration order; each creates the shared delegate dictionary and the
 * singleton metadata instance if they are still missing, adds its map delegate and calls it once,
 * so the provider metadata is built and cached up front. Callers reach the singleton through Meta
 * and pick provider metadata by map name.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Within this class the only instance is created by the register methods, which build one only
	/// while meta is still null.
	/// </summary>
	[Serializable]
	public class TblBOMMetadata : esMetadata, IMetadata
	{
		#region Constructor
		/// <summary>
		/// Column ordinals 0 to 16 follow the order in which columns are added. Each entry pairs
		/// the database column name with the property name and the .NET and EntitySpaces types.
		/// ItemKey is the only column marked as primary key.
		/// </summary>
		protected TblBOMMetadata()
		{
			
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.ItemKey, 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblBOMMetadata.PropertyNames.ItemKey;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);
				
			// Each text column here allows null and is capped at 50 characters, the same limits
			// used below for BOMClass, Manufacturer, Item, Vendor1, Vendor2 and Status.
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.FileName, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = TblBOMMetadata.PropertyNames.FileName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.BOMClass, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = TblBOMMetadata.PropertyNames.BOMClass;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.Manufacturer, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = TblBOMMetadata.PropertyNames.Manufacturer;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.Item, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = TblBOMMetadata.PropertyNames.Item;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// The database column is spelled QTY while the property is Qty, so the two names come
			// from ColumnNames and PropertyNames separately.
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.Qty, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblBOMMetadata.PropertyNames.Qty;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.Vendor1, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = TblBOMMetadata.PropertyNames.Vendor1;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.Vendor2, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = TblBOMMetadata.PropertyNames.Vendor2;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// The cost columns are single-precision floats with precision 7 and default 0. The Ext
			// columns below are decimals with precision 19 and have no default.
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.Cost1, 8, typeof(System.Single), esSystemType.Single);
			c.PropertyName = TblBOMMetadata.PropertyNames.Cost1;
			c.NumericPrecision = 7;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.Cost2, 9, typeof(System.Single), esSystemType.Single);
			c.PropertyName = TblBOMMetadata.PropertyNames.Cost2;
			c.NumericPrecision = 7;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.Ext1, 10, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = TblBOMMetadata.PropertyNames.Ext1;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.Ext2, 11, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = TblBOMMetadata.PropertyNames.Ext2;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.Status, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = TblBOMMetadata.PropertyNames.Status;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// The four s_ columns keep the s_ prefix in their database names but drop it in
			// PropertyNames; for example, s_ColLineage becomes SColLineage.
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.SColLineage, 13, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblBOMMetadata.PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.SGeneration, 14, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblBOMMetadata.PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			// The Guid column is flagged auto-increment and has a default expression, but unlike
			// ItemKey it is outside the primary key and allows null.
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.SGUID, 15, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblBOMMetadata.PropertyNames.SGUID;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblBOMMetadata.ColumnNames.SLineage, 16, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblBOMMetadata.PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
		}
		#endregion
	
		/// <summary>
		/// Returns the singleton built by the register methods; static field initializers complete
		/// before the meta field is read here.
		/// </summary>
		static public TblBOMMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		/// <summary>
		/// Exposes the collection filled by the constructor, in ordinal order.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
	#region ColumnNames
		/// <summary>
		/// Database column names; these are also the keys passed to AddTypeMap in both provider
		/// maps.
		/// </summary>
		public class ColumnNames
		{
			public const string ItemKey = "ItemKey";
			public const string FileName = "FileName";
			public const string BOMClass = "BOMClass";
			public const string Manufacturer = "Manufacturer";
			public const string Item = "Item";
			public const string Qty = "QTY";
			public const string Vendor1 = "Vendor1";
			public const string Vendor2 = "Vendor2";
			public const string Cost1 = "Cost1";
			public const string Cost2 = "Cost2";
			public const string Ext1 = "Ext1";
			public const string Ext2 = "Ext2";
			public const string Status = "Status";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Entity property names; they differ from ColumnNames only for Qty and the four s_
		/// columns.
		/// </summary>
		public class PropertyNames
		{
			public const string ItemKey = "ItemKey";
			public const string FileName = "FileName";
			public const string BOMClass = "BOMClass";
			public const string Manufacturer = "Manufacturer";
			public const string Item = "Item";
			public const string Qty = "Qty";
			public const string Vendor1 = "Vendor1";
			public const string Vendor2 = "Vendor2";
			public const string Cost1 = "Cost1";
			public const string Cost2 = "Cost2";
			public const string Ext1 = "Ext1";
			public const string Ext2 = "Ext2";
			public const string Status = "Status";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}
		#endregion	

		/// <summary>
		/// Runs the delegate registered under mapName, which returns that map's cached provider
		/// metadata. An unregistered name makes the dictionary indexer throw KeyNotFoundException,
		/// so the null branch is reached only for a name registered with a null delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Runs once, as the initializer of _esDefault. The lock wraps creation of the shared
		/// dictionary and singleton, and Add throws ArgumentException if esDefault is already
		/// registered.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
            lock(typeof(TblBOMMetadata))
            {
				if(TblBOMMetadata.mapDelegates == null)
				{
					TblBOMMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
	            if(TblBOMMetadata.meta == null)
                {
                    TblBOMMetadata.meta = new TblBOMMetadata();
                }
			
                // The delegate is bound to the singleton instance, so esDefault runs against the
                // singleton's provider map cache.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the esDefault provider
				// metadata during type initialization; the returned object is not kept here.
				mapMethod("esDefault");
            }
			
            return 0;
		}		
		
		/// <summary>
		/// Builds the provider metadata on the first call and caches it, so later calls return the
		/// same object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
	
				// Keys are the database column names, so QTY and the s_ columns appear here in
				// their database spelling.
				meta.AddTypeMap("ItemKey", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("FileName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("BOMClass", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Item", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("QTY", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("Vendor1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Vendor2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Cost1", new esTypeMap("Single", "System.Single"));
				meta.AddTypeMap("Cost2", new esTypeMap("Single", "System.Single"));
				meta.AddTypeMap("Ext1", new esTypeMap("Currency", "System.Decimal"));
				meta.AddTypeMap("Ext2", new esTypeMap("Currency", "System.Decimal"));
				meta.AddTypeMap("Status", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				
				// Both the table read from and the table written to are tblBOM.
				meta.Source = "tblBOM";
				meta.Destination = "tblBOM";
				
				// These procedure names are used when a connection selects stored procedure access
				// instead of dynamic SQL.
				meta.spInsert = "proc_tblBOMInsert";				
				meta.spUpdate = "proc_tblBOMUpdate";		
				meta.spDelete = "proc_tblBOMDelete";
				meta.spLoadAll = "proc_tblBOMLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblBOMLoadByPrimaryKey";
				
				_providerMetadataMaps["esDefault"] = meta;
			}

			return _providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP ACCESS
		
		/// <summary>
		/// Same registration as RegisterDelegateesDefault, under the ACCESS key. It runs second, so
		/// it finds the dictionary and singleton already created.
		/// </summary>
		static private int RegisterDelegateACCESS()
		{
            lock(typeof(TblBOMMetadata))
            {
				if(TblBOMMetadata.mapDelegates == null)
				{
					TblBOMMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
	            if(TblBOMMetadata.meta == null)
                {
                    TblBOMMetadata.meta = new TblBOMMetadata();
                }
			
                MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
            }
			
            return 0;
		}		
		
		/// <summary>
		/// Produces the same type maps, table and procedure names as esDefault, cached under the
		/// ACCESS key.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
	
				meta.AddTypeMap("ItemKey", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("FileName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("BOMClass", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Item", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("QTY", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("Vendor1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Vendor2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Cost1", new esTypeMap("Single", "System.Single"));
				meta.AddTypeMap("Cost2", new esTypeMap("Single", "System.Single"));
				meta.AddTypeMap("Ext1", new esTypeMap("Currency", "System.Decimal"));
				meta.AddTypeMap("Ext2", new esTypeMap("Currency", "System.Decimal"));
				meta.AddTypeMap("Status", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				
				meta.Source = "tblBOM";
				meta.Destination = "tblBOM";
				
				meta.spInsert = "proc_tblBOMInsert";				
				meta.spUpdate = "proc_tblBOMUpdate";		
				meta.spDelete = "proc_tblBOMDelete";
				meta.spLoadAll = "proc_tblBOMLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblBOMLoadByPrimaryKey";
				
				_providerMetadataMaps["ACCESS"] = meta;
			}

			return _providerMetadataMaps["ACCESS"];
		}

		#endregion
		
		/// <summary>
		/// Static state shared by every instance: the singleton and the map-name-to-delegate table,
		/// both assigned by the register methods.
		/// </summary>
		static private TblBOMMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Each register method runs once, because these static initializers execute in textual
		/// order: esDefault first, then ACCESS.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
	}
}
