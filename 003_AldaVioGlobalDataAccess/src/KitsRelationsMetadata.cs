/*
 * Describes the KitsRelations table to the EntitySpaces runtime: seven columns with their .NET
 * types, plus two provider maps, "VISTADB" and "esDefault". Both maps name the same table and the
 * same five stored procedures, and they differ only in the letter case of the database type names.
 * Static field initializers run in textual order, so _VISTADB registers first, creating the shared
 * singleton meta and the mapDelegates dictionary, and _esDefault then adds its entry to both. Each
 * registration calls its map method once, so both maps are built and cached in
 * _providerMetadataMaps before any caller asks. GetProviderMetadata later looks a map name up in
 * mapDelegates and invokes the stored delegate, which returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class KitsRelationsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Runs once, from the _VISTADB initializer. The lock on the type object guards the lazy
		/// creation of mapDelegates and meta, so that both registrations share one dictionary and
		/// one instance.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(KitsRelationsMetadata))
			{
				if(KitsRelationsMetadata.mapDelegates == null)
				{
					KitsRelationsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// Whichever registration runs first creates the singleton. The delegates bind to
				// this instance, so its _providerMetadataMaps ends up holding both provider maps.
				if (meta == null)
				{
					meta = new KitsRelationsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// Dictionary.Add throws ArgumentException on a duplicate key, so each map name can
				// be registered only once per type.
				mapDelegates.Add("VISTADB", mapMethod);
				// Builds and caches the map right away; the returned value is discarded.
				mapMethod("VISTADB");
			}
			return 0;
		}
		/// <summary>
		/// Builds the map on the first call and caches it under the fixed key "VISTADB", so later
		/// calls return the same object.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("KitRelationGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Fkkit", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FkEquip", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Qty", new esTypeMap("BigInt", "System.Int64"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));

				
				meta.Source = "KitsRelations";
				meta.Destination = "KitsRelations";
				
				meta.spInsert = "proc_KitsRelationsInsert";				
				meta.spUpdate = "proc_KitsRelationsUpdate";		
				meta.spDelete = "proc_KitsRelationsDelete";
				meta.spLoadAll = "proc_KitsRelationsLoadAll";
				meta.spLoadByPrimaryKey = "proc_KitsRelationsLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}
		
		/// <summary>
		/// The int value itself is unused; the initializer exists to run registration during type
		/// initialization. meta and mapDelegates, declared further down, must keep having no
		/// initializers. An initializer there would run after both registrations and reset them to
		/// null.
		/// </summary>
		static private int _VISTADB = KitsRelationsMetadata.RegisterDelegateVISTADB();
        static public KitsRelationsMetadata Meta()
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
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered. The null branch is reached only if a null delegate had been stored.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region Private Methods
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(KitsRelationsMetadata))
			{
				if(KitsRelationsMetadata.mapDelegates == null)
				{
					KitsRelationsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new KitsRelationsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}		
				
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("KitRelationGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Fkkit", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FkEquip", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Qty", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));

				
				meta.Source = "KitsRelations";
				meta.Destination = "KitsRelations";
				
				meta.spInsert = "proc_KitsRelationsInsert";				
				meta.spUpdate = "proc_KitsRelationsUpdate";		
				meta.spDelete = "proc_KitsRelationsDelete";
				meta.spLoadAll = "proc_KitsRelationsLoadAll";
				meta.spLoadByPrimaryKey = "proc_KitsRelationsLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}		
		#endregion			

		static private int _esDefault = KitsRelationsMetadata.RegisterDelegateesDefault();
	
		/// <summary>
		/// Called only from the registration methods, and only while meta is null. Ordinals run 0
		/// to 6 in table order. KitRelationGUID is the sole primary key and is marked with the
		/// database default (newid()), which produces a new GUID.
		/// </summary>
		protected KitsRelationsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata("KitRelationGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = KitsRelationsMetadata.PropertyNames.KitRelationGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
			
			c = new esColumnMetadata("Fkkit", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = KitsRelationsMetadata.PropertyNames.Fkkit;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("FkEquip", 2, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = KitsRelationsMetadata.PropertyNames.FkEquip;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("Qty", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = KitsRelationsMetadata.PropertyNames.Qty;
			// 19 here and 10 for ModifiedBy are the digit counts of Int64.MaxValue
			// (9223372036854775807) and Int32.MaxValue (2147483647).
			c.NumericPrecision = 19;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("ModifiedBy", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = KitsRelationsMetadata.PropertyNames.ModifiedBy;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("ModifiedOn", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = KitsRelationsMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("CreatedOn", 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = KitsRelationsMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}

		static private KitsRelationsMetadata meta;
		
		
		static protected Dictionary<string, MapToMeta> mapDelegates;
		
		#region ColumnNames
		/// <summary>
		/// ColumnNames and PropertyNames hold identical strings. The constructor reads
		/// PropertyNames to set each column's PropertyName.
		/// </summary>
		public class ColumnNames
		{ 
			public const string KitRelationGUID = "KitRelationGUID";
			public const string Fkkit = "Fkkit";
			public const string FkEquip = "FkEquip";
			public const string Qty = "Qty";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
        }
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string KitRelationGUID = "KitRelationGUID";
			public const string Fkkit = "Fkkit";
			public const string FkEquip = "FkEquip";
			public const string Qty = "Qty";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
		}
		#endregion	

	}
}
