/*
 * Describes the CablePairs table to EntitySpaces: fourteen column definitions, property-name and
 * column-name constants, and per-provider type maps, table names and stored procedure names. The
 * static initializers of _esDefault and then _VISTADB run in textual order during type
 * initialization. The first to run creates the shared mapDelegates dictionary and the single
 * instance. Each registers a MapToMeta delegate under its provider name and invokes it once, so
 * that provider's metadata is built and cached straight away. Callers get the instance through
 * Meta() and fetch provider metadata by map name through GetProviderMetadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
namespace AldaVio.GlobalDataAccess
{
        [Serializable]
        public class CablePairsMetadata : esMetadata, IMetadata
	{
		#region Singleton
		/// <summary>
		/// Singleton instance, assigned by whichever registration method runs first; Meta() returns
		/// it.
		/// </summary>
		private static CablePairsMetadata meta;
		#endregion

		#region MultiProviderMode
		/// <summary>
		/// Returns _dataID, which is inherited rather than declared in this class.
		/// </summary>
		public Guid DataID
		{
			get { return _dataID; }
		}
	
		/// <summary>
		/// Reports true unconditionally; the provider-specific details come from the maps
		/// registered in mapDelegates.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
		#endregion
		
        /// <summary>
        /// Column list built in the constructor, with ordinals running 0 to 13.
        /// </summary>
        public esColumnMetadataCollection Columns
        {
            get	{ return _columns; }
        }

		/// <summary>
		/// Looks up the delegate registered under mapName, such as "esDefault" or "VISTADB", and
		/// calls it, which returns the cached provider metadata for that map.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
	
	
		/// <summary>
		/// Runs first among the static initializers: it creates mapDelegates and the singleton,
		/// then registers and builds the esDefault map. The returned 0 only gives the call a field
		/// to initialize.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Protected, so instances come only from the registration methods or subclasses; fills the
		/// inherited _columns field.
		/// </summary>
		protected CablePairsMetadata()
		{
			_columns = new esColumnMetadataCollection();

			esColumnMetadata c;


			// Column PairGUID
			c = new esColumnMetadata("PairGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "PairGUID";
			// PairGUID is the only primary-key column, and the database default newid() lets SQL
			// Server generate the GUID when none is supplied.
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "(newid())";
			_columns.Add(c);
			
			// Column FK_CableType
			c = new esColumnMetadata("FK_CableType", 1, typeof(System.Guid), esSystemType.Guid);
			// The property name drops the underscore: column FK_CableType maps to property
			// FKCableType, the one place where PropertyNames and ColumnNames differ.
			c.PropertyName = "FKCableType";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			// Column PairID
			c = new esColumnMetadata("PairID", 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "PairID";
			// Precision 10 is the digit count of an int column; the Guid, string and DateTime
			// columns use 0.
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
			
			// Column CableTypeID
			c = new esColumnMetadata("CableTypeID", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "CableTypeID";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
			
			// Column PairNumber
			c = new esColumnMetadata("PairNumber", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "PairNumber";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
			
			// Column PairColorCode
			c = new esColumnMetadata("PairColorCode", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "PairColorCode";
			// CharacterMaxLength follows the nvarchar width: 50 for the pair-colour and conductor
			// text columns, and 255 for Note, PairName and CorePairs.
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			// Column ConductorNumber
			c = new esColumnMetadata("ConductorNumber", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConductorNumber";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			// Column ConductorColor
			c = new esColumnMetadata("ConductorColor", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConductorColor";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			// Column ConductorGauge
			c = new esColumnMetadata("ConductorGauge", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConductorGauge";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			// Column Note
			c = new esColumnMetadata("Note", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "Note";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			// Column CreatedOn
			c = new esColumnMetadata("CreatedOn", 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			// Column ModifiedOn
			c = new esColumnMetadata("ModifiedOn", 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// PairName and CorePairs take ordinals 12 and 13, so a new column would continue at
			// 14. It would also need entries in both type maps and both name classes.
			c = new esColumnMetadata("PairName", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "PairName";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CorePairs", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "CorePairs";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
		}
		
		/// <summary>
		/// Returns the singleton, which type initialization has already created before any static
		/// member can be used.
		/// </summary>
		static public CablePairsMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Has no initializer. An initializer here would run after _esDefault's and replace the
		/// dictionary that already holds the esDefault entry.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		
		#region MAP esDefault
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablePairsMetadata))
			{
                // Either registration method may run first, so each one creates the dictionary and
                // the singleton only if they are still null.
                if (CablePairsMetadata.mapDelegates == null)
				{
					CablePairsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				if (CablePairsMetadata.meta == null)
				{
					CablePairsMetadata.meta = new CablePairsMetadata();
				}
				
				// The delegate is bound to the singleton, so the cache it fills is the one later
				// lookups through Meta() read.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so each provider name can be
				// registered only once.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate now builds and caches the esDefault metadata eagerly,
				// rather than on the first lookup.
				mapMethod("esDefault");
			}
			return 0;
		}				
	
		/// <summary>
		/// Builds the default provider's metadata on the first call and stores it in the inherited
		/// _providerMetadataMaps; later calls return the cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            if(!_providerMetadataMaps.ContainsKey(mapName))
            {
				// Inside this block, this local meta hides the static singleton field of the same
				// name.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				
				// Each type map pairs a column name with a database type name and a .NET type.
				// They are keyed by column name, so FK_CableType appears here, not FKCableType.
				meta.AddTypeMap("PairGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FK_CableType", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("PairID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CableTypeID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PairNumber", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PairColorCode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ConductorNumber", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ConductorColor", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ConductorGauge", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Note", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("PairName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CorePairs", new esTypeMap("nvarchar", "System.String"));
				
				
				
				// Source is the table read from and Destination the table written to; both are
				// CablePairs.
				meta.Source = "CablePairs";
				meta.Destination = "CablePairs";
				
				// Stored procedure names for the insert, update, delete, load-all and
				// load-by-primary-key operations.
				meta.spInsert = "proc_CablePairsInsert";				
				meta.spUpdate = "proc_CablePairsUpdate";		
				meta.spDelete = "proc_CablePairsDelete";
				meta.spLoadAll = "proc_CablePairsLoadAll";
				meta.spLoadByPrimaryKey = "proc_CablePairsLoadByPrimaryKey";
				
				// Cached under the same literal key that the return statement reads back.
				this._providerMetadataMaps["esDefault"] = meta;
            }

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		
		#region MAP VISTADB
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablePairsMetadata))
			{
                if (CablePairsMetadata.mapDelegates == null)
				{
					CablePairsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				if (CablePairsMetadata.meta == null)
				{
					CablePairsMetadata.meta = new CablePairsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// Same structure as esDefault, but the VISTADB type names are written in mixed case
		/// (UniqueIdentifier, Int, NVarChar, DateTime).
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
            if(!_providerMetadataMaps.ContainsKey(mapName))
            {
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("PairGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FK_CableType", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("PairID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("CableTypeID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("PairNumber", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("PairColorCode", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ConductorNumber", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ConductorColor", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ConductorGauge", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Note", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("PairName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CorePairs", new esTypeMap("NVarChar", "System.String"));
				
				
				
				meta.Source = "CablePairs";
				meta.Destination = "CablePairs";
				
				meta.spInsert = "proc_CablePairsInsert";				
				meta.spUpdate = "proc_CablePairsUpdate";		
				meta.spDelete = "proc_CablePairsDelete";
				meta.spLoadAll = "proc_CablePairsLoadAll";
				meta.spLoadByPrimaryKey = "proc_CablePairsLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
            }

			return this._providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		/// <summary>
		/// Declared after _esDefault, so it runs second and finds the dictionary and the singleton
		/// already created.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();

		#region Properties	
		/// <summary>
		/// Constants naming the entity properties.
		/// </summary>
		public class PropertyNames
		{
			public const string PairGUID = "PairGUID";
			public const string FKCableType = "FKCableType";
			public const string PairID = "PairID";
			public const string CableTypeID = "CableTypeID";
			public const string PairNumber = "PairNumber";
			public const string PairColorCode = "PairColorCode";
			public const string ConductorNumber = "ConductorNumber";
			public const string ConductorColor = "ConductorColor";
			public const string ConductorGauge = "ConductorGauge";
			public const string Note = "Note";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string PairName = "PairName";
			public const string CorePairs = "CorePairs";
		}
		#endregion
		
		#region ColumnNames
		/// <summary>
		/// Constants naming the database columns; they match PropertyNames except FKCableType,
		/// whose column is FK_CableType.
		/// </summary>
		public class ColumnNames
		{
			public const string PairGUID = "PairGUID";
			public const string FKCableType = "FK_CableType";
			public const string PairID = "PairID";
			public const string CableTypeID = "CableTypeID";
			public const string PairNumber = "PairNumber";
			public const string PairColorCode = "PairColorCode";
			public const string ConductorNumber = "ConductorNumber";
			public const string ConductorColor = "ConductorColor";
			public const string ConductorGauge = "ConductorGauge";
			public const string Note = "Note";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string PairName = "PairName";
			public const string CorePairs = "CorePairs";
		}
		#endregion		
	}
}
