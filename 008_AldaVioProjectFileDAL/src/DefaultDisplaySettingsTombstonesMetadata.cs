/*
 * Describes the tombstone table to EntitySpaces: its three columns, their .NET and database types,
 * the table name and the stored procedure for each operation. One shared instance lives in meta.
 * The static initializers for _esDefault and _VISTADB run in textual order when the type
 * initializes. Each one creates meta if needed, registers a named delegate in mapDelegates, and
 * calls that delegate once to build and cache its provider's metadata. GetProviderMetadata later
 * looks up the delegate by map name and returns the cached result. Both providers map to the same
 * table and procedures and differ only in how the database type names are spelled.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class DefaultDisplaySettingsTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Patterns

		private static DefaultDisplaySettingsTombstonesMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate; filled only by the two registration methods
		/// below.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		#endregion

		protected DefaultDisplaySettingsTombstonesMetadata()
		{
			// Column ordinals 0, 1 and 2 follow the order of the Add calls below, and ID is the
			// only key column.
			_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;
				
			// Column Uniqueidentifier
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = DefaultDisplaySettingsTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			// The key has a server-side default, so a row can be inserted without supplying ID and
			// the database generates it.
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
				
			// Column Uniqueidentifier
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = DefaultDisplaySettingsTombstonesMetadata.PropertyNames.DeletedPK;
			c.NumericPrecision = 0;
			// DeletedPK and DeletedDate are both nullable, matching the Guid? and DateTime?
			// properties on the entity.
			c.IsNullable = true;
			_columns.Add(c);
				
			// Column Datetime
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = DefaultDisplaySettingsTombstonesMetadata.PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
		}
		
		
		#region Static Meta Properties
		/// <summary>
		/// Reading meta triggers type initialization first, so the registration methods have
		/// already set it by the time this returns.
		/// </summary>
		public static DefaultDisplaySettingsTombstonesMetadata Meta()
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
			get { return base._columns; }
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Only esDefault and VISTADB are registered; the dictionary indexer throws
			// KeyNotFoundException for any other name.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
	    #endregion
		
		
		#region esDefault Delegate
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(DefaultDisplaySettingsTombstonesMetadata))
			{
				if(DefaultDisplaySettingsTombstonesMetadata.mapDelegates == null)
				{
					DefaultDisplaySettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(DefaultDisplaySettingsTombstonesMetadata.meta == null)
				{
					DefaultDisplaySettingsTombstonesMetadata.meta = new DefaultDisplaySettingsTombstonesMetadata();
				}
				
				// Binds the delegate to the shared instance, then calls it once so the provider
				// map is built at registration rather than on first lookup.
				MapToMeta mapMethod = new MapToMeta(DefaultDisplaySettingsTombstonesMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map on the first call and stores it under esDefault; later calls return
			// the stored object.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Source and Destination name the same table, so reads and writes both target
				// DefaultDisplaySettings_tombstones.
				meta.Source = "DefaultDisplaySettings_tombstones";
				meta.Destination = "DefaultDisplaySettings_tombstones";
				
				meta.spInsert = "proc_DefaultDisplaySettings_tombstonesInsert";				
				meta.spUpdate = "proc_DefaultDisplaySettings_tombstonesUpdate";		
				meta.spDelete = "proc_DefaultDisplaySettings_tombstonesDelete";
				meta.spLoadAll = "proc_DefaultDisplaySettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DefaultDisplaySettings_tombstonesLoadByPrimaryKey";
				
	
	
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
			
		}
		#endregion
		 /// <summary>
		 /// Runs during type initialization, before the VISTADB registration below; the returned 0
		 /// exists only to give the initializer a value.
		 /// </summary>
		 static private int _esDefault = DefaultDisplaySettingsTombstonesMetadata.RegisterDelegateesDefault();		
	
		#region VISTADB Delegate
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(DefaultDisplaySettingsTombstonesMetadata))
			{
				if(DefaultDisplaySettingsTombstonesMetadata.mapDelegates == null)
				{
					DefaultDisplaySettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(DefaultDisplaySettingsTombstonesMetadata.meta == null)
				{
					DefaultDisplaySettingsTombstonesMetadata.meta = new DefaultDisplaySettingsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(DefaultDisplaySettingsTombstonesMetadata.meta.VISTADB);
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
				
				
				// Same columns and procedures as esDefault, but with mixed-case type names.
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "DefaultDisplaySettings_tombstones";
				meta.Destination = "DefaultDisplaySettings_tombstones";
				
				meta.spInsert = "proc_DefaultDisplaySettings_tombstonesInsert";				
				meta.spUpdate = "proc_DefaultDisplaySettings_tombstonesUpdate";		
				meta.spDelete = "proc_DefaultDisplaySettings_tombstonesDelete";
				meta.spLoadAll = "proc_DefaultDisplaySettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DefaultDisplaySettings_tombstonesLoadByPrimaryKey";
				
	
	
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
			
		}
		#endregion
		 static private int _VISTADB = DefaultDisplaySettingsTombstonesMetadata.RegisterDelegateVISTADB();

		#region Column and Property Names
		/// <summary>
		/// ColumnNames holds database column names and PropertyNames holds entity property names;
		/// only the key differs, ID versus Id.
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
		#endregion
		
	}
}
