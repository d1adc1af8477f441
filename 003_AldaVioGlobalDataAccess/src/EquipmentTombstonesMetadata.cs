/*
 * Gives EntitySpaces the layout of a tombstone table: three columns, per-provider database type
 * names, the table to read and write, and the stored procedures for each operation. Two static
 * initializers run in textual order, esDefault first and then VISTADB. Each lazily creates the
 * singleton and the delegate dictionary, registers a builder under its provider name and invokes
 * it once so its map is cached on the singleton. GetProviderMetadata then resolves a provider name
 * to that builder and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class EquipmentTombstonesMetadata : esMetadata, IMetadata
	{
		#region Private Constructor Stuff

		/// <summary>
		/// Runs first among the static fields, so it finds mapDelegates and meta null and creates
		/// both; the returned 0 only gives the initializer something to assign.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(EquipmentTombstonesMetadata))
			{
				if (EquipmentTombstonesMetadata.mapDelegates == null)
				{
					EquipmentTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (EquipmentTombstonesMetadata.meta == null)
				{
					EquipmentTombstonesMetadata.meta = new EquipmentTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws if the key exists; each name is added once because static
				// initialization runs once per type.
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map on its first call and caches it, so later calls return that instance.
		/// Presence is checked by mapName but stored under "esDefault", which matches because that
		/// is the only name passed in.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Lowercase type names here, unlike the capitalized ones in the VISTADB map; both
				// resolve to the same CLR types.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));



				meta.Source = "Equipment_tombstones";
				meta.Destination = "Equipment_tombstones";

				meta.spInsert = "proc_Equipment_tombstonesInsert";
				meta.spUpdate = "proc_Equipment_tombstonesUpdate";
				meta.spDelete = "proc_Equipment_tombstonesDelete";
				meta.spLoadAll = "proc_Equipment_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Equipment_tombstonesLoadByPrimaryKey";


				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Runs after _esDefault, so it reuses the dictionary and singleton that initializer
		/// already created.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(EquipmentTombstonesMetadata))
			{
				if (EquipmentTombstonesMetadata.mapDelegates == null)
				{
					EquipmentTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (EquipmentTombstonesMetadata.meta == null)
				{
					EquipmentTombstonesMetadata.meta = new EquipmentTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));

				
				
				meta.Source = "Equipment_tombstones";
				meta.Destination = "Equipment_tombstones";
				
				meta.spInsert = "proc_Equipment_tombstonesInsert";			
				meta.spUpdate = "proc_Equipment_tombstonesUpdate";		
				meta.spDelete = "proc_Equipment_tombstonesDelete";		
				meta.spLoadAll = "proc_Equipment_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Equipment_tombstonesLoadByPrimaryKey";

				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		#endregion		

		/// <summary>
		/// Returns the singleton made during static initialization; the constructor is protected,
		/// so this is the way in.
		/// </summary>
		static public EquipmentTombstonesMetadata Meta()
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
		/// Column "ID" maps to property "Id" in PropertyNames; DeletedPK and DeletedDate keep one
		/// name in both.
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
			// An unknown name makes the indexer throw KeyNotFoundException, so null is returned
			// only when a key maps to a null delegate.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
			{
				return mapMethod(mapName);
			}
			
			return null;
		}
		
		/// <summary>
		/// No initializers here. The registration methods run first and set these, and a later
		/// initializer would replace them.
		/// </summary>
		static private EquipmentTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#region Constructor
		
		/// <summary>
		/// Ordinals 0 to 2 set the column order. ID is the key, with the database default
		/// (newid()); DeletedPK and DeletedDate are nullable.
		/// </summary>
		protected EquipmentTombstonesMetadata()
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
