/*
 * Describes the CableTypes_tombstones table to EntitySpaces. It defines three columns: a Guid key
 * with a newid() default, a nullable Guid for the deleted row, and a nullable deletion time. For
 * each provider name it also supplies the table name, the column type names and the
 * stored-procedure names. Static field initializers build one shared instance and register a map
 * builder under "VISTADB" and "esDefault". Each builder is called once right away, so both maps
 * are cached in _providerMetadataMaps before any caller asks. GetProviderMetadata looks a name up
 * in the shared delegate dictionary and returns the cached map.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
    [Serializable]
	public class CableTypesTombstonesMetadata : esMetadata, IMetadata
    {
        #region Protected Constructors
        /// <summary>
        /// Protected so that instances come only from the static registration methods, which keep a
        /// single shared instance in meta.
        /// </summary>
        protected CableTypesTombstonesMetadata()
        {
            _columns = new esColumnMetadataCollection();

            esColumnMetadata c;

            // The ordinals 0, 1 and 2 give each column's position. The key is "ID" in the database
            // but "Id" as a property, and its value comes from the database default when not
            // supplied.
            c = new esColumnMetadata(ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
            c.HasDefault = true;
            c.Default = @"(newid())";
			_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DeletedPK";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.IsInPrimaryKey = false;
			_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DeletedDate";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.IsInPrimaryKey = false;
			_columns.Add(c);
			
		}		
		#endregion
	
		/// <summary>
		/// Returns the instance created by whichever registration initializer ran first.
		/// </summary>
		static public CableTypesTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base._dataID; }
		}	

		/// <summary>
		/// Always true, which tells the framework to pick the provider map by name through
		/// GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

        public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
		#region Private Methods
		/// <summary>
		/// Locks on the type so two threads cannot both create mapDelegates or meta. It returns 0
		/// only so that it can initialize a static int field.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			// Thread-safe on the type
			lock (typeof(CableTypesTombstonesMetadata))
			{
				if (CableTypesTombstonesMetadata.mapDelegates == null)
				{
					CableTypesTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CableTypesTombstonesMetadata.meta == null)
				{
					CableTypesTombstonesMetadata.meta = new CableTypesTombstonesMetadata();
				}

                MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
                // Dictionary.Add throws if "VISTADB" is already present, so this must run only
                // once per type initialization.
                mapDelegates.Add("VISTADB", mapMethod);
                // Calling the delegate now builds the map and caches it on the shared instance.
                mapMethod("VISTADB");
			}
			return 0;
		}
		   
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			// The cache is checked with mapName but written and read under the literal "VISTADB",
			// so it works only when mapName is "VISTADB". The local meta below hides the static
			// field of the same name.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "CableTypes_tombstones";
				meta.Destination = "CableTypes_tombstones";
				
				meta.spInsert = "proc_CableTypes_tombstonesInsert";				
				meta.spUpdate = "proc_CableTypes_tombstonesUpdate";		
				meta.spDelete = "proc_CableTypes_tombstonesDelete";
				meta.spLoadAll = "proc_CableTypes_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableTypes_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}
		
			return this._providerMetadataMaps["VISTADB"];
		}

		private static int RegisterDelegateesDefault()
		{
			// Thread-safe on the type
			lock (typeof(CableTypesTombstonesMetadata))
			{
				if (CableTypesTombstonesMetadata.mapDelegates == null)
				{
					CableTypesTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CableTypesTombstonesMetadata.meta == null)
				{
					CableTypesTombstonesMetadata.meta = new CableTypesTombstonesMetadata();
				}

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}
			return 0;
		}
		   
		/// <summary>
		/// Same layout as VISTADB, but the database type names are lowercase and the map is cached
		/// under "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				meta.Source = "CableTypes_tombstones";
				meta.Destination = "CableTypes_tombstones";
				
				meta.spInsert = "proc_CableTypes_tombstonesInsert";				
				meta.spUpdate = "proc_CableTypes_tombstonesUpdate";		
				meta.spDelete = "proc_CableTypes_tombstonesDelete";
				meta.spLoadAll = "proc_CableTypes_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableTypes_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
		
			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Static initializers run in text order, so VISTADB registers before esDefault. meta and
		/// mapDelegates are declared later with no initializers, so nothing resets them afterwards.
		/// Giving them an initializer would wipe out both registrations.
		/// </summary>
		static private int _VISTADB = CableTypesTombstonesMetadata.RegisterDelegateVISTADB();
		static private int _esDefault = CableTypesTombstonesMetadata.RegisterDelegateesDefault();
		
	#region Property Names
        public class PropertyNames
        {
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion
		
	#region Column Names
        public class ColumnNames
        {
            public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
        }
		#endregion	
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unknown mapName makes the dictionary indexer throw KeyNotFoundException. The null
			// check only covers a key whose stored delegate is null.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);

			return null;
		}
	
		#region MAP esDefault
		
		static private CableTypesTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#endregion
    }
}
