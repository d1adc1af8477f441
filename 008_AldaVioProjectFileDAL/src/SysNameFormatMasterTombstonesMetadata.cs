/*
 * Describes the master tombstone table for the data layer. The table has three columns: a Guid key
 * with a database default, a nullable Guid and a nullable date. For each provider it also holds
 * type maps, table names and stored procedure names. One instance is created during type
 * initialization, when the two static registration fields at the end run their methods in order.
 * Each registration adds a named delegate to mapDelegates and calls it once, so that provider's
 * map is built eagerly. GetProviderMetadata later finds the delegate by name and returns the
 * cached map.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class SysNameFormatMasterTombstonesMetadata : esMetadata, IMetadata
	{
        #region class SysNameFormatMasterTombstonesMetadata
		
        /// <summary>
        /// PropertyNames holds entity property names and ColumnNames the database column names.
        /// They differ only for the key: property Id, column ID.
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

        #endregion
	
		#region Singleton
		
		/// <summary>
		/// Meta reads this static field, which forces the static initializers at the end of the
		/// class to run first, so the singleton already exists when it is returned.
		/// </summary>
		private static SysNameFormatMasterTombstonesMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		public static SysNameFormatMasterTombstonesMetadata Meta()
		{
			return meta;
		}

        #endregion

		#region Protected Constructor

		protected SysNameFormatMasterTombstonesMetadata()
		{	
			_columns = new EntitySpaces.Interfaces.esColumnMetadataCollection();
			esColumnMetadata c;

            // Ordinals 0, 1 and 2 follow the order in which columns are added. Id is the only
            // primary key column and the only one with a database default, newid(), which
            // generates a new Guid on the server.
            c = new esColumnMetadata(SysNameFormatMasterTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = SysNameFormatMasterTombstonesMetadata.PropertyNames.Id;
            c.IsInPrimaryKey = true;
            c.NumericPrecision = 0;
            c.HasDefault = true;
            c.Default = @"(newid())";
			_columns.Add(c);
			
			c = new esColumnMetadata(SysNameFormatMasterTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SysNameFormatMasterTombstonesMetadata.PropertyNames.DeletedPK;
			c.NumericPrecision = 0;
			// DeletedPK and DeletedDate accept nulls; Id is not marked nullable.
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata(SysNameFormatMasterTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SysNameFormatMasterTombstonesMetadata.PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}

        #endregion

		#region Properties
	
		public  Guid DataID
		{
			get { return base._dataID; }
		}
			
		/// <summary>
		/// Reports multi-provider mode as always on, matching the two provider maps registered
		/// below.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
			
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
    	#endregion

		#region ProviderMetadata
		/// <summary>
		/// An unregistered name makes the Dictionary indexer throw KeyNotFoundException; a
		/// registered name calls its delegate, which returns the cached map.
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
		
		/// <summary>
		/// Runs once, from the static initializer _esDefault. The lock and null checks create the
		/// shared dictionary and the singleton unless the other registration already has.
		/// Dictionary.Add throws if the same name is registered twice.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(SysNameFormatMasterTombstonesMetadata))
			{
                if(SysNameFormatMasterTombstonesMetadata.mapDelegates == null)
                {
                    SysNameFormatMasterTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (SysNameFormatMasterTombstonesMetadata.meta == null)
                {
                    SysNameFormatMasterTombstonesMetadata.meta = new SysNameFormatMasterTombstonesMetadata();
                }
				
				// The delegate is bound to the singleton instance, and calling it right away
				// builds and caches the esDefault map before any lookup.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check and the stored key agree because this method is only registered and
			// invoked under the name esDefault; later calls return the cached map.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Keys are database column names (ID, not Id), each mapped to the provider's type
				// name and the .NET type of the value.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Source and Destination name the same table for reading and writing; the sp
				// entries name the stored procedure for each operation.
				meta.Source = "SysNameFormatMaster_tombstones";
				meta.Destination = "SysNameFormatMaster_tombstones";
				
				meta.spInsert = "proc_SysNameFormatMaster_tombstonesInsert";				
				meta.spUpdate = "proc_SysNameFormatMaster_tombstonesUpdate";		
				meta.spDelete = "proc_SysNameFormatMaster_tombstonesDelete";
				meta.spLoadAll = "proc_SysNameFormatMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatMaster_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Same pattern as RegisterDelegateesDefault, run second by _VISTADB; it finds the
		/// dictionary and singleton already created and adds only the VISTADB delegate.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(SysNameFormatMasterTombstonesMetadata))
			{
                if(SysNameFormatMasterTombstonesMetadata.mapDelegates == null)
                {
                    SysNameFormatMasterTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (SysNameFormatMasterTombstonesMetadata.meta == null)
                {
                    SysNameFormatMasterTombstonesMetadata.meta = new SysNameFormatMasterTombstonesMetadata();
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
				
				
				// Identical to the esDefault map except for the casing of the type names
				// UniqueIdentifier and DateTime.
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "SysNameFormatMaster_tombstones";
				meta.Destination = "SysNameFormatMaster_tombstones";
				
				meta.spInsert = "proc_SysNameFormatMaster_tombstonesInsert";				
				meta.spUpdate = "proc_SysNameFormatMaster_tombstonesUpdate";		
				meta.spDelete = "proc_SysNameFormatMaster_tombstonesDelete";
				meta.spLoadAll = "proc_SysNameFormatMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatMaster_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}
	
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order: esDefault is registered first and creates the
		/// singleton, then VISTADB.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
