/*
 * Describes the BOMDetail table to EntitySpaces: each column's ordinal, .NET type, key flag,
 * length, nullability and computed flag, plus per-provider maps giving database type names, the
 * table name and the stored procedure names. Static field initializers create one shared instance.
 * They also register a builder delegate per provider name (VISTADB, then esDefault) in
 * mapDelegates and call each builder once, so both maps are cached in _providerMetadataMaps before
 * any lookup. GetProviderMetadata later finds the delegate by name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class BOMDetailMetadata : esMetadata, IMetadata
	{
		#region Meta Data
		/// <summary>
		/// The single shared instance, created by whichever register method runs first under the
		/// type lock. Meta() returns it, and both provider builders are bound to it.
		/// </summary>
		private static BOMDetailMetadata meta;
		/// <summary>
		/// Maps a provider name to its builder delegate. Only the two register methods fill it, and
		/// Dictionary.Add throws on a repeated name, so each registration can succeed only once.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Reading the static field forces the static initializers to run first, so once type
		/// initialization succeeds this returns the instance they built.
		/// </summary>
		public static BOMDetailMetadata Meta()
		{
			return meta;
		}

		public Guid DataID { get { return base._dataID; } }
		/// <summary>
		/// Fixed to true; the class keeps a separate provider map for each of the two names.
		/// </summary>
		public bool MultiProviderMode { get { return true; } }
		public esColumnMetadataCollection Columns	{ get { return base._columns; } }

		/// <summary>
		/// Database column names, which also key the provider type maps. They match PropertyNames
		/// except Qty, which is stored as column QTY but exposed as property Qty.
		/// </summary>
		public class ColumnNames
		{
			public const string BomDetailGUID = "BomDetailGUID";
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
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string User4 = "User4";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string Description = "Description";
		}

		/// <summary>
		/// Entity property names, paired with the ColumnNames entries when the constructor builds
		/// each column.
		/// </summary>
		public class PropertyNames
		{
			public const string BomDetailGUID = "BomDetailGUID";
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
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string User4 = "User4";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string Description = "Description";
		}
		#endregion
	
		/// <summary>
		/// Runs once, from the _VISTADB field initializer. Under the type lock it creates the
		/// dictionary and the instance if they are absent, registers the VISTADB builder, and calls
		/// the builder at once so the map is cached. It returns 0 only so it can initialize a
		/// static int field.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			System.Threading.Monitor.Enter(typeof(BOMDetailMetadata));
			try
			{
				if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new BOMDetailMetadata();
				}
				
				// The delegate is bound to the shared instance, so the builder fills that
				// instance's _providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			finally
			{
				System.Threading.Monitor.Exit(typeof(BOMDetailMetadata));
			}

			return 0;
		}	
		
		/// <summary>
		/// Builds the VISTADB map on the first call and caches it; later calls skip the build and
		/// return the same object. The cache check uses mapName, but the store and the return use
		/// the fixed key VISTADB, and the builder is registered and called only under that name.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static instance field; it holds only the provider map
				// being built.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Keys are column names, so the quantity entry is QTY, not Qty. Each entry pairs a
				// VISTADB type name with a .NET type that matches the one given to the column in
				// the constructor.
				meta.AddTypeMap("BomDetailGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FileName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("BOMClass", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Item", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("QTY", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("Vendor1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Vendor2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Cost1", new esTypeMap("Real", "System.Single"));
				meta.AddTypeMap("Cost2", new esTypeMap("Real", "System.Single"));
				meta.AddTypeMap("Ext1", new esTypeMap("Real", "System.Single"));
				meta.AddTypeMap("Ext2", new esTypeMap("Real", "System.Single"));
				meta.AddTypeMap("Status", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("Description", new esTypeMap("NChar", "System.String"));
				
				
				
				// Reads and writes both use the BOMDetail table, and the five operations below are
				// bound to named stored procedures.
				meta.Source = "BOMDetail";
				meta.Destination = "BOMDetail";
				
				meta.spInsert = "proc_BOMDetailInsert";				
				meta.spUpdate = "proc_BOMDetailUpdate";		
				meta.spDelete = "proc_BOMDetailDelete";
				meta.spLoadAll = "proc_BOMDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMDetailLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}	
			
			return _providerMetadataMaps["VISTADB"];
		}

		/// <summary>
		/// Static field initializers run in text order, so this VISTADB registration runs before
		/// esDefault and is the one that creates the shared instance.
		/// </summary>
		private static int _VISTADB = BOMDetailMetadata.RegisterDelegateVISTADB();
	
		/// <summary>
		/// Takes the same steps as RegisterDelegateVISTADB, but for esDefault. By the time it runs,
		/// the dictionary and the instance already exist, so it adds only its own entry and builds
		/// its own map.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			System.Threading.Monitor.Enter(typeof(BOMDetailMetadata));
			try
			{
				if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new BOMDetailMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			finally
			{
				System.Threading.Monitor.Exit(typeof(BOMDetailMetadata));
			}

			return 0;
		}	
		
		/// <summary>
		/// Holds the same columns, table and procedures as the VISTADB map, with lower-case type
		/// names, and is cached under the esDefault key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("BomDetailGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FileName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("BOMClass", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Item", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("QTY", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("Vendor1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Vendor2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Cost1", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Cost2", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Ext1", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Ext2", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("Description", new esTypeMap("nchar", "System.String"));
				
				
				
				meta.Source = "BOMDetail";
				meta.Destination = "BOMDetail";
				
				meta.spInsert = "proc_BOMDetailInsert";				
				meta.spUpdate = "proc_BOMDetailUpdate";		
				meta.spDelete = "proc_BOMDetailDelete";
				meta.spLoadAll = "proc_BOMDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMDetailLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}	
			
			return _providerMetadataMaps["esDefault"];
		}

		private static int _esDefault = BOMDetailMetadata.RegisterDelegateesDefault();		

		/// <summary>
		/// Builds the column list for the instance. Ordinals 0 to 20 follow the column order, and
		/// each column is linked to its property name.
		/// </summary>
		protected BOMDetailMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.BomDetailGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = BOMDetailMetadata.PropertyNames.BomDetailGUID;
			// BomDetailGUID is the only key column. The database default newid() supplies its
			// value when an insert gives none.
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.FileName, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = BOMDetailMetadata.PropertyNames.FileName;
			// Unlike every column after it, FileName does not set IsNullable.
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.BOMClass, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = BOMDetailMetadata.PropertyNames.BOMClass;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Manufacturer, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = BOMDetailMetadata.PropertyNames.Manufacturer;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Item, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = BOMDetailMetadata.PropertyNames.Item;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// Column QTY maps to property Qty. A precision of 10 matches the 10 digits of
			// Int32.MaxValue, 2147483647.
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Qty, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = BOMDetailMetadata.PropertyNames.Qty;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Vendor1, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = BOMDetailMetadata.PropertyNames.Vendor1;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Vendor2, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = BOMDetailMetadata.PropertyNames.Vendor2;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// The cost and Ext columns are Single with precision 7.
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Cost1, 8, typeof(System.Single), esSystemType.Single);
			c.PropertyName = BOMDetailMetadata.PropertyNames.Cost1;
			c.NumericPrecision = 7;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Cost2, 9, typeof(System.Single), esSystemType.Single);
			c.PropertyName = BOMDetailMetadata.PropertyNames.Cost2;
			c.NumericPrecision = 7;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Ext1, 10, typeof(System.Single), esSystemType.Single);
			c.PropertyName = BOMDetailMetadata.PropertyNames.Ext1;
			c.NumericPrecision = 7;
			c.IsNullable = true;
			// Ext1 and Ext2 are flagged as computed, which Cost1 and Cost2 are not.
			c.IsComputed = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Ext2, 11, typeof(System.Single), esSystemType.Single);
			c.PropertyName = BOMDetailMetadata.PropertyNames.Ext2;
			c.NumericPrecision = 7;
			c.IsNullable = true;
			c.IsComputed = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Status, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = BOMDetailMetadata.PropertyNames.Status;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User1, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = BOMDetailMetadata.PropertyNames.User1;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User2, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = BOMDetailMetadata.PropertyNames.User2;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User3, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = BOMDetailMetadata.PropertyNames.User3;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User4, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = BOMDetailMetadata.PropertyNames.User4;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.CreatedOn, 17, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = BOMDetailMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.ModifiedOn, 18, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = BOMDetailMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.RepGUID, 19, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = BOMDetailMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Description, 20, typeof(System.String), esSystemType.String);
			c.PropertyName = BOMDetailMetadata.PropertyNames.Description;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
		}
		
		/// <summary>
		/// Looks up the delegate registered for mapName and invokes it, which returns the cached
		/// map. Only VISTADB and esDefault are registered; for any other name the dictionary
		/// indexer throws KeyNotFoundException.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
	}
}
