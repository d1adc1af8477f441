/*
 * Describes a tombstone table to EntitySpaces: its three columns, the database type names for each
 * provider, the source and destination table, and the stored procedures for insert, update,
 * delete, load-all and load-by-key. Loading the class runs two static initializers in textual
 * order, VISTADB then esDefault. Each creates the shared singleton and the delegate dictionary if
 * they are missing, registers a builder under its provider name and calls it once so the map is
 * cached up front. GetProviderMetadata later finds the builder by that name and returns the cached
 * map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class CablePairsTombstonesMetadata : esMetadata, IMetadata
	{
		#region Private Constructor Stuff

		/// <summary>
		/// Static initializers run in declaration order, so this one finds mapDelegates and meta
		/// still null and creates them; the int result exists only to trigger the call.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablePairsTombstonesMetadata))
			{
				if (CablePairsTombstonesMetadata.mapDelegates == null)
				{
					CablePairsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (CablePairsTombstonesMetadata.meta == null)
				{
					CablePairsTombstonesMetadata.meta = new CablePairsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// Dictionary.Add throws on a duplicate key; each name is added once because a
				// static initializer runs once per type.
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the map on the first call and caches it in _providerMetadataMaps, so later calls
		/// return the same object. The check uses mapName while the store uses the literal key;
		/// these agree because every caller passes "VISTADB".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Type names are capitalized here, unlike the lowercase names in the esDefault
				// map; both resolve to the same CLR types.
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));

				
				
				meta.Source = "CablePairs_tombstones";
				meta.Destination = "CablePairs_tombstones";
				
				meta.spInsert = "proc_CablePairs_tombstonesInsert";			
				meta.spUpdate = "proc_CablePairs_tombstonesUpdate";		
				meta.spDelete = "proc_CablePairs_tombstonesDelete";		
				meta.spLoadAll = "proc_CablePairs_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CablePairs_tombstonesLoadByPrimaryKey";

				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}



		private static int _esDefault = RegisterDelegateesDefault();
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablePairsTombstonesMetadata))
			{
				if (CablePairsTombstonesMetadata.mapDelegates == null)
				{
					CablePairsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (CablePairsTombstonesMetadata.meta == null)
				{
					CablePairsTombstonesMetadata.meta = new CablePairsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));



				meta.Source = "CablePairs_tombstones";
				meta.Destination = "CablePairs_tombstones";

				meta.spInsert = "proc_CablePairs_tombstonesInsert";
				meta.spUpdate = "proc_CablePairs_tombstonesUpdate";
				meta.spDelete = "proc_CablePairs_tombstonesDelete";
				meta.spLoadAll = "proc_CablePairs_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CablePairs_tombstonesLoadByPrimaryKey";


				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion		

		/// <summary>
		/// Returns the singleton made during static initialization; with a protected constructor
		/// this is how callers reach it.
		/// </summary>
		static public CablePairsTombstonesMetadata Meta()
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

		#region ColumnNames
		/// <summary>
		/// Column "ID" appears as property "Id" in PropertyNames; the other two names are the same
		/// in both.
		/// </summary>
		public class ColumnNames
		{ 
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion		
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for an unregistered name, so the
			// null branch only covers a key stored with a null delegate.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
			{
				return mapMethod(mapName);
			}
			
			return null;
		}
		
		/// <summary>
		/// These fields have no initializers. The registration methods above run first and set
		/// them, and an initializer here would run afterwards and overwrite them.
		/// </summary>
		static private CablePairsTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#region Constructor
		
		/// <summary>
		/// Ordinals 0 to 2 give the column order. ID is the primary key, filled by the database
		/// default (newid()); DeletedPK and DeletedDate may be null.
		/// </summary>
		protected CablePairsTombstonesMetadata()
		{
			base._columns = new esColumnMetadataCollection();
			base._columns.Add(
				new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid)
				{ PropertyName = "Id", IsInPrimaryKey = true, NumericPrecision = 0, HasDefault = true, Default = "(newid())"});
			base._columns.Add(
				new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid)
				{ PropertyName = "DeletedPK", NumericPrecision = 0, IsNullable = true});
			base._columns.Add(
				new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime)
				{ PropertyName = "DeletedDate", NumericPrecision = 0, IsNullable = true});
		}

		#endregion	
	}
}
