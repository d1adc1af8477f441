/*
 * Describes the Kits_tombstones table to EntitySpaces. The table has a GUID key column with a
 * database default, plus a deleted key and a deletion date, and the class also holds per-provider
 * type names and stored procedure names. The static initializers at the end register esDefault
 * first and then VISTADB. Each one creates the shared singleton and delegate dictionary when they
 * are missing, adds its builder delegate and calls it once to fill the cache. GetProviderMetadata
 * resolves a map name to its delegate and returns that cached metadata.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class KitsTombstonesMetadata : esMetadata, IMetadata
	{
		#region Private Constructor
		
		private static KitsTombstonesMetadata meta;
		/// <summary>
		/// Map name to builder delegate; it is written only by the two Register methods during
		/// static initialization.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Protected, so instances come from the static registration; column ordinals run 0 to 2 in
		/// the order the columns are added.
		/// </summary>
		protected KitsTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The column is named "ID" but the property is named "Id"; row access uses
			// ColumnNames, and name-based property access uses PropertyNames.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			// Marks the key as having a database default and records the default expression as
			// text.
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
			
			// DeletedPK and DeletedDate are nullable; the key column is not.
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DeletedPK";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DeletedDate";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
		}
		#endregion

		/// <summary>
		/// Reading the static field triggers the initializers, so the singleton is built by the
		/// time this returns.
		/// </summary>
		static public KitsTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		
		public System.Guid DataID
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
		/// ColumnNames and PropertyNames differ only for the key: "ID" versus "Id".
		/// </summary>
		public class ColumnNames
		{
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}

		public class PropertyNames
		{
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		
		#region IMetadata Members
		/// <summary>
		/// A name that was never registered throws KeyNotFoundException from the indexer. The null
		/// branch is taken only if a null delegate was stored.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#endregion
		
		#region MapToMeta Delegates
		/// <summary>
		/// In this class _esDefault is declared before _VISTADB, so this registration runs first
		/// and creates the dictionary and the singleton.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(KitsTombstonesMetadata))
			{
				if(KitsTombstonesMetadata.mapDelegates == null)
				{
					KitsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(KitsTombstonesMetadata.meta == null)
				{
					KitsTombstonesMetadata.meta = new KitsTombstonesMetadata();
				}
				
				// The delegate is bound to the singleton, so every lookup reads that instance's
				// cache.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Builds and caches the map immediately; the result is discarded.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds on the first call and returns the cached object after that; 'meta' here is the
		/// local variable, not the static field.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{	
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
				
				
				meta.Source = "Kits_tombstones";
				meta.Destination = "Kits_tombstones";
				
				meta.spInsert = "proc_Kits_tombstonesInsert";				
				meta.spUpdate = "proc_Kits_tombstonesUpdate";		
				meta.spDelete = "proc_Kits_tombstonesDelete";
				meta.spLoadAll = "proc_Kits_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Kits_tombstonesLoadByPrimaryKey";
				
				
				_providerMetadataMaps["esDefault"] = meta;
			}
			
			return _providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Runs second and reuses the existing dictionary and singleton. Add would throw if
		/// "VISTADB" were already present.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(KitsTombstonesMetadata))
			{
				if(KitsTombstonesMetadata.mapDelegates == null)
				{
					KitsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(KitsTombstonesMetadata.meta == null)
				{
					KitsTombstonesMetadata.meta = new KitsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// Same content as esDefault, with this provider's capitalised type names, cached under
		/// "VISTADB".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{	
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				
				
				
				meta.Source = "Kits_tombstones";
				meta.Destination = "Kits_tombstones";
				
				meta.spInsert = "proc_Kits_tombstonesInsert";				
				meta.spUpdate = "proc_Kits_tombstonesUpdate";		
				meta.spDelete = "proc_Kits_tombstonesDelete";
				meta.spLoadAll = "proc_Kits_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Kits_tombstonesLoadByPrimaryKey";
				
				
				_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return _providerMetadataMaps["VISTADB"];
		}
		
		#endregion

		/// <summary>
		/// The order of these lines decides which registration creates the shared state; either
		/// order works because both check for null first.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _VISTADB = RegisterDelegateVISTADB();
	}
}
