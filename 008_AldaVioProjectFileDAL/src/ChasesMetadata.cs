/*
 * Describes the Chases table for EntitySpaces: thirteen columns with their .NET types, keys and
 * limits, plus per-provider maps of database types, table names and stored procedure names. One
 * shared instance is built during static initialization. Each static int field calls a Register
 * method, which creates the instance and the delegate dictionary if they are missing. It then
 * stores a map-building delegate under its provider name and invokes it once, so the map is cached
 * before any lookup. GetProviderMetadata later finds the delegate by name, and the delegate
 * returns the cached map.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;

	using AldaVio.ProjectFile;

	/// <summary>
	/// Encapsulates the 'Chases' table
	/// </summary>

	[Serializable]
	public class ChasesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton returned by Meta(); whichever Register method runs first sets it.
		/// </summary>
		private static ChasesMetadata meta;
		/// <summary>
		/// Maps a provider name, esDefault or VISTADB here, to the method that builds and caches
		/// that provider's metadata.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// Protected, so the only instance is the one the Register methods create. The ordinals 0
		/// through 12 give each column's position in the table.
		/// </summary>
		protected ChasesMetadata()
		{

			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			
			// The key has the database default newid(), so an insert that omits ChaseGUID still
			// receives a generated Guid.
			c = new esColumnMetadata("ChaseGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ChasesMetadata.PropertyNames.ChaseGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
				
			c = new esColumnMetadata("ChaseName", 1, typeof(string), esSystemType.String);
			c.PropertyName = ChasesMetadata.PropertyNames.ChaseName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ChaseStartLocation", 2, typeof(string), esSystemType.String);
			c.PropertyName = ChasesMetadata.PropertyNames.ChaseStartLocation;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ChaseEndLocation", 3, typeof(string), esSystemType.String);
			c.PropertyName = ChasesMetadata.PropertyNames.ChaseEndLocation;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ChaseDescription", 4, typeof(string), esSystemType.String);
			c.PropertyName = ChasesMetadata.PropertyNames.ChaseDescription;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// Allows only 10 characters, and both provider maps give this column the fixed-length
			// nchar type rather than nvarchar.
			c = new esColumnMetadata("ChaseFillLevel", 5, typeof(string), esSystemType.String);
			c.PropertyName = ChasesMetadata.PropertyNames.ChaseFillLevel;
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ChaseType", 6, typeof(string), esSystemType.String);
			c.PropertyName = ChasesMetadata.PropertyNames.ChaseType;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// Precision 19 matches the digit count of the largest Int64,
			// 9,223,372,036,854,775,807.
			c = new esColumnMetadata("ChaseCapacity", 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ChasesMetadata.PropertyNames.ChaseCapacity;
			c.NumericPrecision = 19;
			c.Description = @"Overall capacity in circular mils";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CircuitID", 8, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ChasesMetadata.PropertyNames.CircuitID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ChaseLength", 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ChasesMetadata.PropertyNames.ChaseLength;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CreatedOn", 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ChasesMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ChasesMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("RepGUID", 12, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ChasesMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			

		}
	
		/// <summary>
		/// Reading the static field meta triggers static field initialization first, so the
		/// Register calls have already set it by the time this returns.
		/// </summary>
		public static ChasesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}


		/// <summary>
		/// A name other than esDefault or VISTADB throws KeyNotFoundException from the dictionary
		/// indexer rather than returning null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			return (mapMethod != null) ? mapMethod(mapName) : null;
		}

		/// <summary>
		/// Runs once, from the _esDefault initializer. The lock and the null checks let whichever
		/// Register method runs first create the dictionary and the shared instance. Add throws
		/// ArgumentException on a duplicate name, so each provider name can be registered only
		/// once. Calling the delegate straight away builds and caches the map. The returned 0 only
		/// gives the static field a value.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(ChasesMetadata))
			{
				if(ChasesMetadata.mapDelegates == null)
				{
					ChasesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				if (ChasesMetadata.meta == null)
				{
					ChasesMetadata.meta = new ChasesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map on the first call and stores it in _providerMetadataMaps, so later calls
		/// return the same object. Type names here use lowercase SQL Server spelling. VISTADB below
		/// spells the same types with its own casing, and its table and procedure names are
		/// identical.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("ChaseGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ChaseName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ChaseStartLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ChaseEndLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ChaseDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ChaseFillLevel", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("ChaseType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ChaseCapacity", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CircuitID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ChaseLength", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				
				// Reads and writes go to the same table, and each CRUD operation is paired with a
				// procedure name for stored-procedure access.
				meta.Source = "Chases";
				meta.Destination = "Chases";
				
				meta.spInsert = "proc_ChasesInsert";				
				meta.spUpdate = "proc_ChasesUpdate";		
				meta.spDelete = "proc_ChasesDelete";
				meta.spLoadAll = "proc_ChasesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ChasesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		/// <summary>
		/// Static fields initialize in textual order, so esDefault is registered before VISTADB.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
	
		/// <summary>
		/// Same steps as RegisterDelegateesDefault, for the VISTADB name. It runs second, so the
		/// dictionary and the instance already exist and the null checks are skipped.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(ChasesMetadata))
			{
				if(ChasesMetadata.mapDelegates == null)
				{
					ChasesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				if (ChasesMetadata.meta == null)
				{
					ChasesMetadata.meta = new ChasesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// Same build-once caching as esDefault, stored under the VISTADB key.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("ChaseGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("ChaseName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ChaseStartLocation", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ChaseEndLocation", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ChaseDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ChaseFillLevel", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("ChaseType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ChaseCapacity", new esTypeMap("BigInt", "System.Int64"));
				meta.AddTypeMap("CircuitID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("ChaseLength", new esTypeMap("BigInt", "System.Int64"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				
				
				meta.Source = "Chases";
				meta.Destination = "Chases";
				
				meta.spInsert = "proc_ChasesInsert";				
				meta.spUpdate = "proc_ChasesUpdate";		
				meta.spDelete = "proc_ChasesDelete";
				meta.spLoadAll = "proc_ChasesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ChasesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		private static int _VISTADB = RegisterDelegateVISTADB();

		/// <summary>
		/// Database column names, which the constructor passes to each esColumnMetadata.
		/// </summary>
		public class ColumnNames
		{
			public const string ChaseGUID = "ChaseGUID";
			public const string ChaseName = "ChaseName";
			public const string ChaseStartLocation = "ChaseStartLocation";
			public const string ChaseEndLocation = "ChaseEndLocation";
			public const string ChaseDescription = "ChaseDescription";
			public const string ChaseFillLevel = "ChaseFillLevel";
			public const string ChaseType = "ChaseType";
			public const string ChaseCapacity = "ChaseCapacity";
			public const string CircuitID = "CircuitID";
			public const string ChaseLength = "ChaseLength";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}

		/// <summary>
		/// Property names assigned to each column in the constructor; for this table each one
		/// equals its column name.
		/// </summary>
		public class PropertyNames
		{
			public const string ChaseGUID = "ChaseGUID";
			public const string ChaseName = "ChaseName";
			public const string ChaseStartLocation = "ChaseStartLocation";
			public const string ChaseEndLocation = "ChaseEndLocation";
			public const string ChaseDescription = "ChaseDescription";
			public const string ChaseFillLevel = "ChaseFillLevel";
			public const string ChaseType = "ChaseType";
			public const string ChaseCapacity = "ChaseCapacity";
			public const string CircuitID = "CircuitID";
			public const string ChaseLength = "ChaseLength";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}

	}
}
