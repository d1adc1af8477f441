/*
 * Describes the BOMMaster table to the EntitySpaces framework: its seven columns, their .NET and
 * database types, the primary key and the stored procedures used for loading and saving. Static
 * field initializers build one shared instance and register two named provider maps, "esDefault"
 * and "VISTADB", in that order. Each map is built on its first request and cached per instance,
 * and GetProviderMetadata hands callers the cached map for a given provider name.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    public class BOMMasterMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// Single shared instance returned by Meta(); whichever registration method runs first
        /// creates it.
        /// </summary>
        private static BOMMasterMetadata meta;

        /// <summary>
        /// Maps a provider name to the method that builds its metadata; keys are added once each
        /// during static initialization, and a second Add with the same key would throw.
        /// </summary>
        protected static System.Collections.Generic.Dictionary<string, MapToMeta> mapDelegates;
        
        /// <summary>
        /// The ordinal passed to each esColumnMetadata must match the index used to set its
        /// properties, because the following lines address the column through _columns[i];
        /// inserting a column means renumbering all later ones.
        /// </summary>
        protected BOMMasterMetadata()
        {
            _columns = new esColumnMetadataCollection();
            _columns.Add( new esColumnMetadata("BOMFileName", 0, typeof(System.String), esSystemType.String));
            _columns[0].PropertyName = "BOMFileName";
            _columns[0].CharacterMaxLength = 50;
            _columns[0].NumericPrecision = 0;
            _columns.Add( new esColumnMetadata("BOMDate", 1, typeof(System.DateTime), esSystemType.DateTime));
            _columns[1].PropertyName = "BOMDate";
            _columns[1].NumericPrecision = 0;
            _columns[1].IsNullable = true;
            _columns.Add( new esColumnMetadata("BOMDescription", 2, typeof(System.String), esSystemType.String));
            _columns[2].PropertyName = "BOMDescription";
            _columns[2].CharacterMaxLength = 255;
            _columns[2].NumericPrecision = 0;
            _columns[2].IsNullable = true;
            _columns.Add( new esColumnMetadata("CreatedOn", 3, typeof(System.DateTime), esSystemType.DateTime));
            _columns[3].PropertyName = "CreatedOn";
            _columns[3].NumericPrecision = 0;
            _columns[3].IsNullable = true;
            _columns.Add( new esColumnMetadata("ModifiedOn", 4, typeof(System.DateTime), esSystemType.DateTime));
            _columns[4].PropertyName = "ModifiedOn";
            _columns[4].NumericPrecision = 0;
            _columns[4].IsNullable = true;
            _columns.Add( new esColumnMetadata("RepGUID", 5, typeof(System.Guid), esSystemType.Guid));
            _columns[5].PropertyName = "RepGUID";
            _columns[5].NumericPrecision = 0;
            _columns[5].IsNullable = true;
            // BomMasterGUID is the only key column, and BOMFileName and BomMasterGUID are the only
            // columns not marked nullable.
            _columns.Add( new esColumnMetadata("BomMasterGUID", 6, typeof(System.Guid), esSystemType.Guid));
            _columns[6].PropertyName = "BomMasterGUID";
            _columns[6].IsInPrimaryKey = true;
            _columns[6].NumericPrecision = 0;
            // The database default generates the key with newid() when a row is inserted without
            // one.
            _columns[6].HasDefault = true;
            _columns[6].Default = @"(newid())";
            
        }

        public static BOMMasterMetadata Meta()
        {
            return meta;
        }

        /// <summary>
        /// Static initializers run in textual order, so meta and mapDelegates are still null here;
        /// the null checks let either registration method run first without depending on the other.
        /// </summary>
        static int _esDefault = RegisterDelegateesDefault();
        static int RegisterDelegateesDefault()
        {
            lock (typeof(BOMMasterMetadata))
            {
                if (BOMMasterMetadata.mapDelegates == null)
                {
                    BOMMasterMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
                }
                if (BOMMasterMetadata.meta == null)
                {
                    BOMMasterMetadata.meta = new BOMMasterMetadata();
                }
                
                // Binds the delegate to the shared instance, so the cached maps live in that
                // object's _providerMetadataMaps.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Calls the delegate once right away so the map is built during type
                // initialization instead of on first use.
                mapMethod("esDefault");
            }
            return 0;
        }

        private esProviderSpecificMetadata esDefault(string mapName)
        {
            // The first call builds the map and stores it; later calls skip this block and return
            // the stored object.
            if(!_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                meta.AddTypeMap("BOMFileName", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("BOMDate", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("BOMDescription", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("BomMasterGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				// Source and Destination both name BOMMaster, so reads and writes go to the same
				// table.
				meta.Source = "BOMMaster";
				meta.Destination = "BOMMaster";
				
				// Names of the stored procedures the framework calls for insert, update, delete,
				// load-all and load-by-key.
				meta.spInsert = "proc_BOMMasterInsert";
				meta.spUpdate = "proc_BOMMasterUpdate";
				meta.spDelete = "proc_BOMMasterDelete";
				meta.spLoadAll = "proc_BOMMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMMasterLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Runs after _esDefault, so the instance and dictionary already exist and only the
		/// "VISTADB" entry is added.
		/// </summary>
		static int _VISTADB = RegisterDelegateVISTADB();
		static int RegisterDelegateVISTADB()
		{
			lock (typeof(BOMMasterMetadata))
			{
				if (BOMMasterMetadata.mapDelegates == null)
				{
					BOMMasterMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				if (BOMMasterMetadata.meta == null)
				{
					BOMMasterMetadata.meta = new BOMMasterMetadata();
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
                // Same columns as the default map, but with type names in VistaDB's casing.
                meta.AddTypeMap("BOMFileName", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("BOMDate", new esTypeMap("DateTime", "System.DateTime"));
                meta.AddTypeMap("BOMDescription", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
                meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
                meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("BomMasterGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				
				meta.Source = "BOMMaster";
				meta.Destination = "BOMMaster";
				
				meta.spInsert = "proc_BOMMasterInsert";
				meta.spUpdate = "proc_BOMMasterUpdate";
				meta.spDelete = "proc_BOMMasterDelete";
				meta.spLoadAll = "proc_BOMMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMMasterLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		public System.Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			// Always true, so callers are expected to pick a provider map by name through
			// GetProviderMetadata.
			get { return true; }
		}

        public esColumnMetadataCollection Columns
        {
			get	{ return base._columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names; they are identical to the property names below because each
		/// column's PropertyName was set to its column name.
		/// </summary>
		public class ColumnNames
		{ 
            public const string BOMFileName = "BOMFileName";
            public const string BOMDate = "BOMDate";
            public const string BOMDescription = "BOMDescription";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
            public const string BomMasterGUID = "BomMasterGUID";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string BOMFileName = "BOMFileName";
            public const string BOMDate = "BOMDate";
            public const string BOMDescription = "BOMDescription";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
            public const string BomMasterGUID = "BomMasterGUID";
		}
		#endregion

        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // The dictionary indexer throws KeyNotFoundException for a name other than "esDefault"
            // or "VISTADB", so the null branch is reached only if a stored delegate is null.
            MapToMeta mapMethod = mapDelegates[mapName];
            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }
        
	}
}
