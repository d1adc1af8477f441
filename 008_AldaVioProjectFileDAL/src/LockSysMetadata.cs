/*
 * Describes the LockSys table to the EntitySpaces framework: column types, the int key and its
 * default, nullability and lengths, plus a type map, table name and stored procedure names for
 * each provider. Static initializers run in textual order, so the esDefault registration runs
 * first and creates the shared singleton and dictionary, then the VISTADB registration adds its
 * own delegate. Each registration calls its delegate once so the provider map is built and cached
 * on the singleton. GetProviderMetadata returns the cached map for a registered name.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class LockSysMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton shared by Meta() and both registrations; created under the type lock by the
		/// first registration to run.
		/// </summary>
		static private LockSysMetadata meta;
		/// <summary>
		/// Map name to delegate returning that provider's cached metadata; Dictionary.Add throws if
		/// a name is added twice, so each registration may run only once.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#region Constructor

		/// <summary>
		/// Protected, so instances come only from the static registrations. Columns get ordinals 0
		/// to 5 in the order added.
		/// </summary>
		protected LockSysMetadata()
		{
			_columns = new esColumnMetadataCollection();

			esColumnMetadata c;

			// The int primary key has a SQL default that converts a new GUID from newid() through
			// varbinary to int, so the database can supply a key when an insert omits it.
			c = new esColumnMetadata(ColumnNames.LockID, 0, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = PropertyNames.LockID;
			c.IsInPrimaryKey = true;	
			c.NumericPrecision = 10;	
			c.HasDefault = true;
			c.Default = @"(CONVERT([int],CONVERT([varbinary](4000),newid(),0),0))";
			_columns.Add(c);
			// LockSystems is nullable but has the SQL default ((0)), so an insert that leaves it
			// out stores false.
			c = new esColumnMetadata(ColumnNames.LockSystems, 1, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = PropertyNames.LockSystems;	
			c.NumericPrecision = 0;	
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.LockedBy, 2, typeof(System.String), esSystemType.String);	
			c.PropertyName = PropertyNames.LockedBy;	
			c.CharacterMaxLength = 50;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.CreatedOn, 3, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = PropertyNames.CreatedOn;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ModifiedOn, 4, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = PropertyNames.ModifiedOn;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.RepGUID, 5, typeof(System.Guid), esSystemType.Guid);	
			c.PropertyName = PropertyNames.RepGUID;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

		}
		
		#endregion
		
		/// <summary>
		/// Reading meta triggers the static initializers that create it, so this returns the
		/// non-null singleton once the type has initialized.
		/// </summary>
		static public LockSysMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return _dataID; }
		}

		/// <summary>
		/// Constant true; this class serves the esDefault and VISTADB maps by name.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return _columns; }
		}
		#region ColumnNames
		
		public class ColumnNames
		{ 
			 public const string LockID = "LockID";
			 public const string LockSystems = "LockSystems";
			 public const string LockedBy = "LockedBy";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string RepGUID = "RepGUID";
		}
		#endregion	

		#region PropertyNames
		
		public class PropertyNames
		{ 
			 public const string LockID = "LockID";
			 public const string LockSystems = "LockSystems";
			 public const string LockedBy = "LockedBy";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string RepGUID = "RepGUID";
		}
		#endregion
		
		/// <summary>
		/// Uses the dictionary indexer, so mapName must be "esDefault" or "VISTADB"; the delegate
		/// returns the cached map, building it on first use.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Runs once, as the initializer of _esDefault, which is declared first. Under the type
		/// lock it creates the dictionary and singleton, adds the "esDefault" delegate bound to the
		/// singleton, and calls it once so the map is built eagerly. The 0 it returns exists only
		/// to initialize an int field.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(LockSysMetadata))
			{
				if(LockSysMetadata.mapDelegates == null)
				{
					LockSysMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (LockSysMetadata.meta == null)
				{
					LockSysMetadata.meta = new LockSysMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the esDefault map on the first call and stores it in the inherited
		/// _providerMetadataMaps; later calls return that same object. Type names are lower case
		/// here.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("LockID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("LockSystems", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));

				
				// Reads and writes both target the LockSys table.
				meta.Source = "LockSys";
				meta.Destination = "LockSys";
				
				meta.spInsert = "proc_LockSysInsert";				
				meta.spUpdate = "proc_LockSysUpdate";		
				meta.spDelete = "proc_LockSysDelete";
				meta.spLoadAll = "proc_LockSysLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockSysLoadByPrimaryKey";
				
	
												
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}		
		#endregion	
				
		#region MAP VISTADB
		
		/// <summary>
		/// Runs second; the null checks find the dictionary and singleton already created by the
		/// esDefault registration, so only the "VISTADB" delegate is added and invoked.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(LockSysMetadata))
			{
				if(LockSysMetadata.mapDelegates == null)
				{
					LockSysMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (LockSysMetadata.meta == null)
				{
					LockSysMetadata.meta = new LockSysMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// Same table and procedures as the esDefault map; only the type names differ, in mixed
		/// case (Int, Bit, NVarChar, DateTime, UniqueIdentifier).
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("LockID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("LockSystems", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));

				
				meta.Source = "LockSys";
				meta.Destination = "LockSys";
				
				meta.spInsert = "proc_LockSysInsert";				
				meta.spUpdate = "proc_LockSysUpdate";		
				meta.spDelete = "proc_LockSysDelete";
				meta.spLoadAll = "proc_LockSysLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockSysLoadByPrimaryKey";
				
	
												
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}		
		#endregion
		
		/// <summary>
		/// Textual order decides registration order: esDefault first, then VISTADB.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
