/*
 * Describes the SettingsValueEnums_tombstones table to the data layer. It keeps one shared
 * instance holding the column definitions, and two provider maps keyed "VISTADB" and "esDefault"
 * that name the source table, the destination table and the insert, update, delete, load-all and
 * load-by-key procedures. Type initialization runs the two Register methods in declaration order.
 * Each one adds a map-building delegate to mapDelegates and calls it at once to fill the cache.
 * Callers reach a map through GetProviderMetadata(mapName), and the column list through
 * Meta().Columns.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class SettingsValueEnumsTombstonesMetadata : esMetadata, IMetadata
	{

		/// <summary>
		/// Created lazily inside the first Register method under a lock on the type object; Meta()
		/// hands out this single instance.
		/// </summary>
		static SettingsValueEnumsTombstonesMetadata meta;	
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Field order matters: these initializers call methods that read meta and mapDelegates,
		/// which are declared and default to null above them. The stored int is always 0.
		/// </summary>
		static int _VISTADB = RegisterDelegateVISTADB();
		static int _esDefault = RegisterDelegateesDefault();


		#region Private Methods
		/// <summary>
		/// Locks on the type, ensures the dictionary and singleton exist, then adds the VISTADB
		/// delegate and invokes it to build and cache its map. A second call would throw from
		/// Dictionary.Add, because "VISTADB" would already be present.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(SettingsValueEnumsTombstonesMetadata))
			{
				if(SettingsValueEnumsTombstonesMetadata.mapDelegates == null)
				{
					SettingsValueEnumsTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (SettingsValueEnumsTombstonesMetadata.meta == null)
				{
					SettingsValueEnumsTombstonesMetadata.meta = new SettingsValueEnumsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(SettingsValueEnumsTombstonesMetadata.meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}		
			return 0;
		}

		/// <summary>
		/// Checks _providerMetadataMaps first, so the map is built once. For example, the eager
		/// call during registration builds it, and GetProviderMetadata("VISTADB") later returns
		/// that same object.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.Source = "SettingsValueEnums_tombstones";
				meta.Destination = "SettingsValueEnums_tombstones";
				meta.spInsert = "proc_SettingsValueEnums_tombstonesInsert";				
				meta.spUpdate = "proc_SettingsValueEnums_tombstonesUpdate";		
				meta.spDelete = "proc_SettingsValueEnums_tombstonesDelete";
				meta.spLoadAll = "proc_SettingsValueEnums_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SettingsValueEnums_tombstonesLoadByPrimaryKey";
				
		
				_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return _providerMetadataMaps["VISTADB"];
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Same steps as the VISTADB registration, for the "esDefault" key. By this point the
		/// dictionary and singleton normally already exist.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(SettingsValueEnumsTombstonesMetadata))
			{
				if(SettingsValueEnumsTombstonesMetadata.mapDelegates == null)
				{
					SettingsValueEnumsTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (SettingsValueEnumsTombstonesMetadata.meta == null)
				{
					SettingsValueEnumsTombstonesMetadata.meta = new SettingsValueEnumsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(SettingsValueEnumsTombstonesMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}		
			return 0;
		}

		/// <summary>
		/// The database type names here are lower case, unlike the VISTADB map; the CLR types,
		/// table and procedure names are identical.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.Source = "SettingsValueEnums_tombstones";
				meta.Destination = "SettingsValueEnums_tombstones";
				meta.spInsert = "proc_SettingsValueEnums_tombstonesInsert";				
				meta.spUpdate = "proc_SettingsValueEnums_tombstonesUpdate";		
				meta.spDelete = "proc_SettingsValueEnums_tombstonesDelete";
				meta.spLoadAll = "proc_SettingsValueEnums_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SettingsValueEnums_tombstonesLoadByPrimaryKey";
				
		
				_providerMetadataMaps["esDefault"] = meta;
			}
			
			return _providerMetadataMaps["esDefault"];
		}
		#endregion	
				
		static public SettingsValueEnumsTombstonesMetadata Meta()
		{
			return meta;
		}	

		 public esColumnMetadataCollection Columns	
		{
			get	{ return base._columns; }
		}
	
		#region ColumnNames
		public class ColumnNames
		{ 
			 /// <summary>
			 /// Column names as stored in the table; only ID is spelled differently from its
			 /// property (Id).
			 /// </summary>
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
		
		/// <summary>
		/// Looks up the delegate by name and runs it, which returns the cached map. An unregistered
		/// name throws KeyNotFoundException from the dictionary indexer before the null check is
		/// reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		public Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			get { return true; }
		}		

		
		/// <summary>
		/// Column ID is ordinal 0, the primary key, with database default newid(). DeletedPK (1)
		/// and DeletedDate (2) allow nulls and have no default.
		/// </summary>
		protected SettingsValueEnumsTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
		
			esColumnMetadata c;
			
			c = new esColumnMetadata(ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);

			c.PropertyName = PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			
			_columns.Add(c);	
			
			c = new esColumnMetadata(ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);

			c.PropertyName = PropertyNames.DeletedPK;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			
			_columns.Add(c);	
			
			c = new esColumnMetadata(ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);

			c.PropertyName = PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			
			_columns.Add(c);	
		}
	}
}
