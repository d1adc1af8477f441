/*
 * Metadata singleton for the PermissionValueEnums table: its five columns, their database types
 * per provider, and the stored procedures for each operation. Static initializers create the
 * single instance and register one map-builder delegate per provider name. Each delegate is called
 * once right away, so its map is built eagerly. GetProviderMetadata later finds a delegate by
 * provider name, and the builder returns the map cached under its key.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class PermissionValueEnumsMetadata : esMetadata, IMetadata
	{
        /// <summary>
        /// The one shared instance, created by whichever static registration method runs first and
        /// returned by Meta.
        /// </summary>
        private static PermissionValueEnumsMetadata meta;
        /// <summary>
        /// Maps a provider name to its map-builder delegate; only the static registration methods
        /// below fill it.
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
	
		#region MapDelegates

        /// <summary>
        /// Static initializers run in textual order, so this runs before the VISTADB registration
        /// and finds meta and mapDelegates still null. The stored zero exists only to trigger the
        /// call.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
        static private int RegisterDelegateesDefault()
        {
            // Serializes the create-if-null steps shared by both registration methods.
            lock (typeof(PermissionValueEnumsMetadata))
            {
                if (PermissionValueEnumsMetadata.mapDelegates == null)
                {
                    PermissionValueEnumsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                if (PermissionValueEnumsMetadata.meta == null)
                {
                    PermissionValueEnumsMetadata.meta = new PermissionValueEnumsMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws on a duplicate key, so each provider name can be
                // registered only once.
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate right away builds and caches the provider map during type
                // initialization.
                mapMethod("esDefault");
            }
			
	        return 0;		
        }		
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            // Builds the map only on the first call and stores it under the fixed key esDefault,
            // which equals mapName when the call comes through the registered delegate.
            if (!_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				
				// Each type map pairs a column with its database type name and its .NET type name.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ValueEnum", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
			
				
				
				meta.Source = "PermissionValueEnums";
				meta.Destination = "PermissionValueEnums";
				
				// Stored procedure names for the insert, update, delete, load-all and load-by-key
				// operations.
				meta.spInsert = "proc_PermissionValueEnumsInsert";
				meta.spUpdate = "proc_PermissionValueEnumsUpdate";
				meta.spDelete = "proc_PermissionValueEnumsDelete";
				meta.spLoadAll = "proc_PermissionValueEnumsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionValueEnumsLoadByPrimaryKey";
				
	        	this._providerMetadataMaps["esDefault"] = meta;
            }

	        return this._providerMetadataMaps["esDefault"];		
		}



        static private int _VISTADB = RegisterDelegateVISTADB();
        static private int RegisterDelegateVISTADB()
        {
            lock (typeof(PermissionValueEnumsMetadata))
            {
                if (PermissionValueEnumsMetadata.mapDelegates == null)
                {
                    PermissionValueEnumsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                if (PermissionValueEnumsMetadata.meta == null)
                {
                    PermissionValueEnumsMetadata.meta = new PermissionValueEnumsMetadata();
                }

                // Binds to the same singleton that the esDefault registration created, so both
                // delegates share one provider-map cache.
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
			
				
				// Same columns and .NET types as the esDefault map, with the type names spelled
				// for this provider.
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("ValueEnum", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
			
				
				
				meta.Source = "PermissionValueEnums";
				meta.Destination = "PermissionValueEnums";
				
				meta.spInsert = "proc_PermissionValueEnumsInsert";
				meta.spUpdate = "proc_PermissionValueEnumsUpdate";
				meta.spDelete = "proc_PermissionValueEnumsDelete";
				meta.spLoadAll = "proc_PermissionValueEnumsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionValueEnumsLoadByPrimaryKey";
				
	        	this._providerMetadataMaps["VISTADB"] = meta;
            }

	        return this._providerMetadataMaps["VISTADB"];		
		}
		
		#endregion
		
		static public PermissionValueEnumsMetadata Meta()
		{
			return meta;
		}	
		
	    public Guid DataID
	    {
	        get { return base._dataID; }
	    }	
		
	    public bool MultiProviderMode
	    {
	        // Always reports multi-provider mode; provider maps are looked up by name in
	        // GetProviderMetadata.
	        get { return true; }
	    }		
		
		public esColumnMetadataCollection Columns	
		{
            get	{ return base._columns; }
		}	
		
		#region ColumnNames
		public class ColumnNames
		{ 
            public const string Id = "ID";
            public const string ValueEnum = "ValueEnum";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{
            public const string Id = "Id";
            public const string ValueEnum = "ValueEnum";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion	
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            // The dictionary indexer throws KeyNotFoundException for a name that was never
            // registered, so only esDefault and VISTADB resolve.
            MapToMeta mapDelegate = mapDelegates[mapName];

            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
                return null;
		}
		
		/// <summary>
		/// Maps to PermissionValueEnums
		/// </summary>
		protected PermissionValueEnumsMetadata()
		{		
			
			
			#region Columns

			// Column ordinals 0 through 4 follow the table's column order. Only ID has a property
			// name (Id) that differs from its column name.
			this._columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			// ID is the only primary-key column. HasDefault with (newid()) lets the database
			// supply a new GUID when none is given.
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;		
			c.HasDefault = true;
			c.Default = "(newid())";
			this._columns.Add(c);
			
			
			c = new esColumnMetadata("ValueEnum", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "ValueEnum";
			// ValueEnum text is limited to 50 characters; it and the remaining columns accept
			// nulls.
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			this._columns.Add(c);
			
			
			c = new esColumnMetadata("CreatedOn", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			this._columns.Add(c);
			
			
			c = new esColumnMetadata("ModifiedOn", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			this._columns.Add(c);
			
			
			c = new esColumnMetadata("RepGUID", 4, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			this._columns.Add(c);
			
			
					
			#endregion

		}	
					
	}
}
