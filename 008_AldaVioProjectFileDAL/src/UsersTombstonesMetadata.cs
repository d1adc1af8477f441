/*
 * Describes the Users_tombstones table for EntitySpaces: its three columns with their types and
 * defaults, and per-provider maps of database types, table names and stored-procedure names. One
 * shared instance is created by the static field initializers at the bottom. These register an
 * esDefault and a VISTADB map builder in a static dictionary and run each builder once, so its map
 * is cached. Entities and collections reach the instance through Meta(), and GetProviderMetadata
 * looks up a builder by map name and returns its cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class UsersTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor

		/// <summary>
		/// Columns are added in ordinal order 0 to 2; Id is the primary key and relies on the
		/// database default newid(), while the other two allow nulls.
		/// </summary>
		protected UsersTombstonesMetadata()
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
		#endregion
		
		/// <summary>
		/// Returns the instance built during static initialization, which is set before any caller
		/// can reach this method.
		/// </summary>
		static public UsersTombstonesMetadata Meta()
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

        public EntitySpaces.Interfaces.esColumnMetadataCollection Columns
        {
            get
            {
                return base._columns;
            }
        }		

		#region ColumnNames
		/// <summary>
		/// Database column names; Id maps to the column ID while the property is Id, so this list
		/// and PropertyNames differ in case.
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
		
		#region ProviderMetadata
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a map name that was never
		/// registered, so the null branch is reached only for a registered null delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		#endregion
	
		#region MAP esDefault
		
		/// <summary>
		/// Under a lock this creates the shared dictionary and instance if they are missing, then
		/// registers esDefault and calls it once so its map is built up front. Dictionary.Add would
		/// throw if the name were registered twice. The int return only lets the call initialize a
		/// static field.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(UsersTombstonesMetadata))
			{
                if (UsersTombstonesMetadata.mapDelegates == null)
                {
                    UsersTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (UsersTombstonesMetadata.meta == null)
				{
					UsersTombstonesMetadata.meta = new UsersTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}			
		
		/// <summary>
		/// The map is built on the first call and cached in _providerMetadataMaps, so later lookups
		/// return the same object. Each type map pairs a column with its database type and its .NET
		/// type, and Source and Destination both name the Users_tombstones table.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				

				
				meta.Source = "Users_tombstones";
				meta.Destination = "Users_tombstones";
				
				meta.spInsert = "proc_Users_tombstonesInsert";				
				meta.spUpdate = "proc_Users_tombstonesUpdate";		
				meta.spDelete = "proc_Users_tombstonesDelete";
				meta.spLoadAll = "proc_Users_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Users_tombstonesLoadByPrimaryKey";
				
	
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		#region MAP VISTADB
		
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(UsersTombstonesMetadata))
			{
                if (UsersTombstonesMetadata.mapDelegates == null)
                {
                    UsersTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (UsersTombstonesMetadata.meta == null)
				{
					UsersTombstonesMetadata.meta = new UsersTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}			
		
		/// <summary>
		/// Same as esDefault except for the database type names; the result is cached under
		/// VISTADB.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				

				
				meta.Source = "Users_tombstones";
				meta.Destination = "Users_tombstones";
				
				meta.spInsert = "proc_Users_tombstonesInsert";				
				meta.spUpdate = "proc_Users_tombstonesUpdate";		
				meta.spDelete = "proc_Users_tombstonesDelete";
				meta.spLoadAll = "proc_Users_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Users_tombstonesLoadByPrimaryKey";
				
	
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		#endregion

		static private UsersTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// Static initializers run in textual order, so esDefault is registered first and VISTADB
		/// then reuses the instance it created.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
