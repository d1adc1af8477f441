/*
 * Describes the LockCables table for the data layer: its six columns with CLR types, nullability
 * and defaults, and per-provider maps of database type names, table name and stored procedure
 * names. One shared instance is built during static initialization. The two registration methods
 * run in field order and create the instance and the delegate dictionary under a type lock. Each
 * registers its map builder and runs it at once. Meta() returns the shared instance, and
 * GetProviderMetadata looks up a builder by map name and returns its cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Data.SqlClient;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class LockCablesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single shared instance, created by whichever registration method runs first and
		/// returned by Meta().
		/// </summary>
		private static LockCablesMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate; the static initializers fill it with the keys
		/// "esDefault" and "VISTADB".
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
	
		#region ColumnNames
		/// <summary>
		/// SQL column names, used as keys for column metadata, original-value lookups and type
		/// maps.
		/// </summary>
		public class ColumnNames
		{
            public const string LockID = "LockID";
            public const string LockCables = "LockCables";
            public const string LockedBy = "LockedBy";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Entity property names; here they equal the column names, so each column maps to a
		/// property of the same name.
		/// </summary>
		public class PropertyNames
		{
            public const string LockID = "LockID";
            public const string LockCables = "LockCables";
            public const string LockedBy = "LockedBy";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion		
		
		/// <summary>
		/// Protected, so instances come only from the registration methods; the ordinal passed with
		/// each column (0 to 5) is its position in the column list.
		/// </summary>
		protected LockCablesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// LockID is the primary key; when an insert supplies none, the database default
			// converts NEWID() through varbinary to int, giving an unpredictable int key.
			c = new esColumnMetadata(LockCablesMetadata.ColumnNames.LockID, 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = LockCablesMetadata.PropertyNames.LockID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"(CONVERT([int],CONVERT([varbinary](4000),newid(),0),0))";
			_columns.Add(c);

			// Nullable flag column that the database defaults to 0 (false).
			c = new esColumnMetadata(LockCablesMetadata.ColumnNames.LockCables, 1, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = LockCablesMetadata.PropertyNames.LockCables;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			// Up to 50 characters, matching the nvarchar type map below.
			c = new esColumnMetadata(LockCablesMetadata.ColumnNames.LockedBy, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = LockCablesMetadata.PropertyNames.LockedBy;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(LockCablesMetadata.ColumnNames.CreatedOn, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = LockCablesMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(LockCablesMetadata.ColumnNames.ModifiedOn, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = LockCablesMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(LockCablesMetadata.ColumnNames.RepGUID, 5, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = LockCablesMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
	
		static public LockCablesMetadata Meta()
		{
			return meta;
		}
		

		/// <summary>
		/// _dataID and _columns are fields of the esMetadata base.
		/// </summary>
		public Guid DataID 
		{ 
			get { return _dataID; } 
		}
		

		public bool MultiProviderMode 
		{ 
			get { return true; } 
		}
		
	
		public esColumnMetadataCollection Columns
		{
			get { return _columns; }
		}
		

		#region Properties

        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // The Dictionary indexer throws KeyNotFoundException for a name that was never
            // registered, so the null branch is reached only if a null delegate was stored.
            MapToMeta mapMethod = mapDelegates[mapName];
        
            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }
		#endregion
		
		#region MAP esDefault
			
		/// <summary>
		/// Maps to LockCables
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(LockCablesMetadata))
			{
				// Both registration methods check before creating, because whichever runs first
				// must create the dictionary and instance that the other reuses.
				if(LockCablesMetadata.mapDelegates == null)
				{
					LockCablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (LockCablesMetadata.meta == null)
				{
					LockCablesMetadata.meta = new LockCablesMetadata();
				}

				// Binds to the shared instance's builder; Add throws on a duplicate key, so each
				// map name can be registered only once.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked here so the map is built and cached in _providerMetadataMaps during type
				// initialization.
				mapMethod("esDefault");
			}

			// The return value exists only so the method can serve as a static field initializer.
			return 0;
		}

        private esProviderSpecificMetadata esDefault(string mapName)
        {
        	// Builds the map on the first call for this name; later calls return the cached map.
        	if(!_providerMetadataMaps.ContainsKey(mapName))
        	{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// SQL Server type names paired with CLR types, one per column.
				meta.AddTypeMap("LockID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("LockCables", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				// Reads and writes both target the LockCables table; inserts, updates, deletes and
				// loads go through these stored procedures.
				meta.Source = "LockCables";
				meta.Destination = "LockCables";
				
				meta.spInsert = "proc_LockCablesInsert";				
				meta.spUpdate = "proc_LockCablesUpdate";		
				meta.spDelete = "proc_LockCablesDelete";
				meta.spLoadAll = "proc_LockCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockCablesLoadByPrimaryKey";
				
				// Cached under "esDefault", the same name the registration passes, so the
				// ContainsKey check finds it on later calls.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP VISTADB
			
		/// <summary>
		/// Maps to LockCables
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(LockCablesMetadata))
			{
				if(LockCablesMetadata.mapDelegates == null)
				{
					LockCablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (LockCablesMetadata.meta == null)
				{
					LockCablesMetadata.meta = new LockCablesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}

			return 0;
		}

        private esProviderSpecificMetadata VISTADB(string mapName)
        {
        	if(!_providerMetadataMaps.ContainsKey(mapName))
        	{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Same columns as the esDefault map, with the VISTADB map's spelling of the type
				// names; table and procedure names are identical.
				meta.AddTypeMap("LockID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("LockCables", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				
				meta.Source = "LockCables";
				meta.Destination = "LockCables";
				
				meta.spInsert = "proc_LockCablesInsert";				
				meta.spUpdate = "proc_LockCablesUpdate";		
				meta.spDelete = "proc_LockCablesDelete";
				meta.spLoadAll = "proc_LockCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockCablesLoadByPrimaryKey";
				
				// Cached under "VISTADB", the name the registration passes.
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order when the type is first used, so esDefault
		/// registers first and creates the shared instance, and VISTADB then reuses it.
		/// </summary>
		static private int _esDefault = LockCablesMetadata.RegisterDelegateesDefault();
		static private int _VISTADB = LockCablesMetadata.RegisterDelegateVISTADB();
	}
}
