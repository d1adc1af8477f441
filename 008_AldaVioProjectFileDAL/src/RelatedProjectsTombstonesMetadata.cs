/*
 * Static metadata for a tombstone table with three columns: an ID primary key given a default by
 * the database, and nullable DeletedPK and DeletedDate columns. The two static field initializers
 * at the end run at type initialization. Each one creates the shared delegate dictionary and the
 * singleton under a lock, registers a provider map method under its name, and calls it once so the
 * type maps, table name and stored procedure names are built and cached. GetProviderMetadata then
 * finds the registered method by name and returns its cached result.
 */
using System;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	public class RelatedProjectsTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton set by the first registration method; Meta() returns it.
		/// </summary>
		private static RelatedProjectsTombstonesMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;

	    /// <summary>
	    /// Property names differ from column names only for Id, which maps to the column "ID".
	    /// </summary>
	    public class PropertyNames
	    {
		    public const string Id = "Id";
		    public const string DeletedPK = "DeletedPK";
		    public const string DeletedDate = "DeletedDate";
	    }

	    public class ColumnNames
	    {
		    public const string Id = "ID";
		    public const string DeletedPK = "DeletedPK";
		    public const string DeletedDate = "DeletedDate";
	    }

	    /// <summary>
	    /// Columns get ordinals 0, 1 and 2 in the order the table lists them.
	    /// </summary>
	    protected RelatedProjectsTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
		    esColumnMetadata c;

			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "Id";
            c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
            // A SQL default expression, so the database supplies the ID when none is given.
            c.Default = "(newid())";
			_columns.Add(c);
				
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

		public static RelatedProjectsTombstonesMetadata Meta()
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
	
		#region ProviderMetadataMaps

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for names that were never registered;
		/// only "esDefault" and "VISTADB" are added.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
		}




		#region esDefault
		
		static private int RegisterDelegateesDefault()
		{
        	// This is only executed once per the life of the application
			lock (typeof(RelatedProjectsTombstonesMetadata))
			{
                if (RelatedProjectsTombstonesMetadata.mapDelegates == null)
                {
                    RelatedProjectsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (RelatedProjectsTombstonesMetadata.meta == null)
                {
                    RelatedProjectsTombstonesMetadata.meta = new RelatedProjectsTombstonesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws on a duplicate key, so each registration method can run
                // successfully only once.
                mapDelegates.Add("esDefault", mapMethod);
                // Called right away so the provider metadata is built and cached during type
                // initialization.
                mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// On the first call it builds the map and caches it under "esDefault"; later calls return
		/// the cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
        {
            if (!_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Maps each column to its SQL Server type name and .NET type.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Reads and writes use the same table; the stored procedure names are the ones
				// used for StoredProcedure access.
				meta.Source = "RelatedProjects_tombstones";
				meta.Destination = "RelatedProjects_tombstones";
                meta.spInsert = "proc_RelatedProjects_tombstonesInsert";	
				meta.spUpdate = "proc_RelatedProjects_tombstonesUpdate";		
				meta.spDelete = "proc_RelatedProjects_tombstonesDelete";
				meta.spLoadAll = "proc_RelatedProjects_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjects_tombstonesLoadByPrimaryKey";	
				
				
				
				_providerMetadataMaps["esDefault"] = meta;
            }

            return _providerMetadataMaps["esDefault"];
		}
		#endregion		
		
		#region VISTADB
		
		static private int RegisterDelegateVISTADB()
		{
        	// This is only executed once per the life of the application
			lock (typeof(RelatedProjectsTombstonesMetadata))
			{
                if (RelatedProjectsTombstonesMetadata.mapDelegates == null)
                {
                    RelatedProjectsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (RelatedProjectsTombstonesMetadata.meta == null)
                {
                    RelatedProjectsTombstonesMetadata.meta = new RelatedProjectsTombstonesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// Same structure as esDefault, with the type names written in VistaDB's casing.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
        {
            if (!_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "RelatedProjects_tombstones";
				meta.Destination = "RelatedProjects_tombstones";
                meta.spInsert = "proc_RelatedProjects_tombstonesInsert";	
				meta.spUpdate = "proc_RelatedProjects_tombstonesUpdate";		
				meta.spDelete = "proc_RelatedProjects_tombstonesDelete";
				meta.spLoadAll = "proc_RelatedProjects_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjects_tombstonesLoadByPrimaryKey";	
				
				
				
				_providerMetadataMaps["VISTADB"] = meta;
            }

            return _providerMetadataMaps["VISTADB"];
		}
		#endregion	
		
		/// <summary>
		/// Static initializers run in the order they appear, so esDefault is registered before
		/// VISTADB; the stored value 0 only forces each call to run.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
		#endregion	
	}
}
