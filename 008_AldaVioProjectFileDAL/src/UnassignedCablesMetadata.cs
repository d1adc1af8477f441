/*
 * Supplies EntitySpaces with the schema of the UnassignedCables table: 17 columns, the primary
 * key, lengths and nullability, and per-provider type maps, table names and stored procedure
 * names. Static field initializers run both register methods when the type is first used. Each one
 * creates the shared mapDelegates dictionary and the single instance returned by Meta() if they
 * are still null, registers a named map builder, and calls it once so the map is built and cached.
 * GetProviderMetadata then looks up the builder by name and returns the cached provider metadata.
 * The "esDefault" and "VISTADB" maps differ only in the casing of the database type names.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
    [System.Serializable()]
    public partial class UnassignedCablesMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// Called by the register methods, which keep the one instance in the static meta field.
        /// The ordinals passed to each esColumnMetadata run 0 to 16 in declaration order and must
        /// stay unique and contiguous when a column is added.
        /// </summary>
        protected UnassignedCablesMetadata()
        {
            _columns = new esColumnMetadataCollection();
            esColumnMetadata c;
            
            // CableGUID is the only primary key column; it is the only column not marked nullable,
            // and the database supplies a value through the newid() default when none is given.
            c = new esColumnMetadata("CableGUID", 0, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "CableGUID";
            c.IsInPrimaryKey = true;
            c.NumericPrecision = 0;
            c.HasDefault = true;
            c.Default = "(newid())";
            _columns.Add(c);
            
            // Every column after the key is marked nullable.
            c = new esColumnMetadata("FKDrawing", 1, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "FKDrawing";
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);
            
            // Each string column is limited to 50 characters, matching nvarchar(50) sized columns
            // in the type maps.
            c = new esColumnMetadata("Handle", 2, typeof(System.String), esSystemType.String);
            c.PropertyName = "Handle";
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);
            
            c = new esColumnMetadata("SRCSys", 3, typeof(System.String), esSystemType.String);
            c.PropertyName = "SRCSys";
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);
            
            c = new esColumnMetadata("DestSys", 4, typeof(System.String), esSystemType.String);
            c.PropertyName = "DestSys";
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);
            
            c = new esColumnMetadata("SRCPin", 5, typeof(System.String), esSystemType.String);
            c.PropertyName = "SRCPin";
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);
            
            c = new esColumnMetadata("DestPin", 6, typeof(System.String), esSystemType.String);
            c.PropertyName = "DestPin";
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);
            
            c = new esColumnMetadata("SRCConn", 7, typeof(System.String), esSystemType.String);
            c.PropertyName = "SRCConn";
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);
            
            c = new esColumnMetadata("DestConn", 8, typeof(System.String), esSystemType.String);
            c.PropertyName = "DestConn";
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);
            
            c = new esColumnMetadata("SignalType", 9, typeof(System.String), esSystemType.String);
            c.PropertyName = "SignalType";
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);
            
            c = new esColumnMetadata("ProjectRevision", 10, typeof(System.String), esSystemType.String);
            c.PropertyName = "ProjectRevision";
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);
            
            c = new esColumnMetadata("CreatedBy", 11, typeof(System.String), esSystemType.String);
            c.PropertyName = "CreatedBy";
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);

            // Date columns carry no length; only string columns set CharacterMaxLength.
            c = new esColumnMetadata("CreatedOn", 12, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "CreatedOn";
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("ModifiedOn", 13, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "ModifiedOn";
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("CableName", 14, typeof(System.String), esSystemType.String);
            c.PropertyName = "CableName";
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("CableType", 15, typeof(System.String), esSystemType.String);
            c.PropertyName = "CableType";
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("ProjectID", 16, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "ProjectID";
            c.NumericPrecision = 0; c.IsNullable = true;
            _columns.Add(c);
        }

        /// <summary>
        /// Returns the instance made by whichever register method ran first; it is non-null once
        /// the static initializers have finished.
        /// </summary>
        public static UnassignedCablesMetadata Meta()
        {
        	return meta;
        }	

        /// <summary>
        /// Read-only view of the identifier kept by the esMetadata base.
        /// </summary>
        public Guid DataID
        {
            get { return base._dataID; }
        }

        /// <summary>
        /// Always true, so this metadata is used with the per-provider maps registered below.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return true; }
        }

        /// <summary>
        /// Returns the collection filled by the constructor, in ordinal order.
        /// </summary>
        public esColumnMetadataCollection Columns
        {
            get	{ return base._columns; }
        }

    	#region ColumnNames
        /// <summary>
        /// Database column names, used as keys in the column and type-map entries.
        /// </summary>
        public class ColumnNames
        {
            public const string CableGUID = "CableGUID";
            public const string FKDrawing = "FKDrawing";
            public const string Handle = "Handle";
            public const string SRCSys = "SRCSys";
            public const string DestSys = "DestSys";
            public const string SRCPin = "SRCPin";
            public const string DestPin = "DestPin";
            public const string SRCConn = "SRCConn";
            public const string DestConn = "DestConn";
            public const string SignalType = "SignalType";
            public const string ProjectRevision = "ProjectRevision";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string CableName = "CableName";
            public const string CableType = "CableType";
            public const string ProjectID = "ProjectID";
        }
        #endregion	
    	
    	#region PropertyNames
        /// <summary>
        /// Entity property names; each currently equals its column name, but code that maps columns
        /// to properties should use this set.
        /// </summary>
        public class PropertyNames
        {
            public const string CableGUID = "CableGUID";
            public const string FKDrawing = "FKDrawing";
            public const string Handle = "Handle";
            public const string SRCSys = "SRCSys";
            public const string DestSys = "DestSys";
            public const string SRCPin = "SRCPin";
            public const string DestPin = "DestPin";
            public const string SRCConn = "SRCConn";
            public const string DestConn = "DestConn";
            public const string SignalType = "SignalType";
            public const string ProjectRevision = "ProjectRevision";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string CableName = "CableName";
            public const string CableType = "CableType";
            public const string ProjectID = "ProjectID";
        }
        #endregion	
        
        /// <summary>
        /// The Dictionary indexer throws KeyNotFoundException for a name that was never registered,
        /// so only "esDefault" and "VISTADB" resolve; for those the builder returns the map cached
        /// on the first call.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }

        #region MAP esDefault
        
        /// <summary>
        /// The lock covers both the lazy creation of the shared fields and the Add; Dictionary.Add
        /// throws on a second registration under the same name.
        /// </summary>
        static private int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(UnassignedCablesMetadata))
            {
                // Whichever register method runs first creates the dictionary; the second finds it
                // already set and adds to it.
                if(UnassignedCablesMetadata.mapDelegates == null)
                {
                    UnassignedCablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (UnassignedCablesMetadata.meta == null)
                {
                    UnassignedCablesMetadata.meta = new UnassignedCablesMetadata();
                }

                // Binding the delegate to the singleton means every later lookup builds into and
                // reads from that instance's map cache.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // The immediate call builds and caches the map during type initialization, so
                // later lookups only read it.
                mapMethod("esDefault");
            }
            return 0;
        }

        /// <summary>
        /// Builds the map only the first time; the ContainsKey test uses mapName but the map is
        /// stored and read under the fixed key "esDefault", so the two agree only when called with
        /// that name.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            if (!_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // Each entry pairs a column name with a lowercase database type and its .NET type;
                // every column in the constructor appears here once.
                meta.AddTypeMap("CableGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("FKDrawing", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("Handle", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("SRCSys", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("DestSys", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("SRCPin", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("DestPin", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("SRCConn", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("DestConn", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("SignalType", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("ProjectRevision", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
                meta.AddTypeMap("CableName", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableType", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
                

                // Reads and writes both target the UnassignedCables table.
                meta.Source = "UnassignedCables";
                meta.Destination = "UnassignedCables";
                
                // Stored procedure names for insert, update, delete, load-all and load-by-key;
                // each procedure must exist under exactly these names in the database.
                meta.spInsert = "proc_UnassignedCablesInsert";
                meta.spUpdate = "proc_UnassignedCablesUpdate";
                meta.spDelete = "proc_UnassignedCablesDelete";
                meta.spLoadAll = "proc_UnassignedCablesLoadAll";
                meta.spLoadByPrimaryKey = "proc_UnassignedCablesLoadByPrimaryKey";
                
                this._providerMetadataMaps["esDefault"] = meta;
            }

            return this._providerMetadataMaps["esDefault"];
        }
        #endregion

        #region MAP VISTADB
        
        static private int RegisterDelegateVISTADB()
        {
            // This is only executed once per the life of the application
            lock (typeof(UnassignedCablesMetadata))
            {
                if(UnassignedCablesMetadata.mapDelegates == null)
                {
                    UnassignedCablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (UnassignedCablesMetadata.meta == null)
                {
                    UnassignedCablesMetadata.meta = new UnassignedCablesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
            }
            return 0;
        }

        /// <summary>
        /// Same pattern as esDefault: built once and cached under the fixed key "VISTADB".
        /// </summary>
        private esProviderSpecificMetadata VISTADB(string mapName)
        {
            if (!_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // Same columns and .NET types as esDefault, with the database type names in mixed
                // case.
                meta.AddTypeMap("CableGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("FKDrawing", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("Handle", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("SRCSys", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("DestSys", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("SRCPin", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("DestPin", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("SRCConn", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("DestConn", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("SignalType", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("ProjectRevision", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CreatedBy", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
                meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
                meta.AddTypeMap("CableName", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableType", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("ProjectID", new esTypeMap("UniqueIdentifier", "System.Guid"));
                

                meta.Source = "UnassignedCables";
                meta.Destination = "UnassignedCables";
                
                meta.spInsert = "proc_UnassignedCablesInsert";
                meta.spUpdate = "proc_UnassignedCablesUpdate";
                meta.spDelete = "proc_UnassignedCablesDelete";
                meta.spLoadAll = "proc_UnassignedCablesLoadAll";
                meta.spLoadByPrimaryKey = "proc_UnassignedCablesLoadByPrimaryKey";
                
                this._providerMetadataMaps["VISTADB"] = meta;
            }

            return this._providerMetadataMaps["VISTADB"];
        }
        #endregion
        
		/// <summary>
		/// Static initializers run in textual order, so VISTADB registers first and creates meta
		/// and mapDelegates; esDefault then reuses them. The order has no effect on the result,
		/// because each method checks for null before creating.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
        static private int _esDefault = RegisterDelegateesDefault();

		/// <summary>
		/// Declared without an initializer on purpose: an initializer here would run after the two
		/// calls above and replace the instance they created.
		/// </summary>
		static private UnassignedCablesMetadata meta;
		/// <summary>
		/// Also has no initializer, for the same reason; it holds one builder per provider name.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
    }
}
