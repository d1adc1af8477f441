/*
 * Metadata for the Users table. The constructor describes its seven columns, and static
 * initializers register two named provider maps, esDefault and VISTADB, each giving per-column
 * database type names, the source and destination table and the stored procedure names.
 * Registration creates the single shared instance and calls each map once, so its
 * esProviderSpecificMetadata is built and cached in _providerMetadataMaps before any caller asks
 * for it. GetProviderMetadata later finds the delegate by map name and returns that cached object,
 * and Meta hands the same instance to every caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class UsersMetadata : esMetadata, IMetadata
	{
		#region Special Constructor
		
		// Static factory method, just returns an instance.
		public static  UsersMetadata Meta()
		{
			// Reading meta makes the static initializers run first, and they create the instance,
			// so callers get the object built during registration.
			return meta;
		}
		
		#endregion
		
		#region Constructor
		
		protected UsersMetadata()
		{
			_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;
			// Ordinals 0 to 6 fix the column order; UserGUID is the only key column and the only
			// one not marked nullable, and it carries the database default (newid()).
			c = new esColumnMetadata("UserGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "UserGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
			
			c = new esColumnMetadata("UserName", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "UserName";
			// The limit of 50 is held only in this metadata; the provider maps name the type
			// nvarchar with no length.
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("Password", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "Password";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("GroupID", 3, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "GroupID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("CreatedOn", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("ModifiedOn", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("RepGUID", 6, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
		}
		
		#endregion
		
	    #region Shortcuts
	
		public  System.Guid DataID
		{
			get { return base._dataID; }
		}
		
		#region MultiProviderMode

		public bool MultiProviderMode
		{
			get { return true; }
		}
		
		#endregion
        
        #region _columns

        public esColumnMetadataCollection Columns
        {
            get	{ return base._columns; }
        }
        
        #endregion

		#region GetProviderMetadata

        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered; the null test only covers a null delegate stored under a registered
			// name.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
			    return null;
        }

		#endregion
		
		#region RegisterDelegateesDefault
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(UsersMetadata))
			{
				// Both null checks let either registration method run first: whichever runs first
				// creates the dictionary and the instance, and the other reuses them.
				if(UsersMetadata.mapDelegates == null)
				{
					UsersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (UsersMetadata.meta == null)
				{
					UsersMetadata.meta = new UsersMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a repeated key, so this method can
				// run only once; its single caller is the static field initializer below.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the esDefault metadata during
				// type initialization.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Registration and GetProviderMetadata both pass the registered name, here esDefault,
			// so this check and the store under the literal key refer to the same entry, and later
			// calls return the cached object.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
					meta.AddTypeMap("UserGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
					meta.AddTypeMap("UserName", new esTypeMap("nvarchar", "System.String"));			
					meta.AddTypeMap("Password", new esTypeMap("nvarchar", "System.String"));			
					meta.AddTypeMap("GroupID", new esTypeMap("uniqueidentifier", "System.Guid"));			
					meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
					meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
					meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				
				// Source names the table read from and Destination the table written to; both are
				// Users.
				meta.Source = "Users";
				meta.Destination = "Users";
				
				
				
				// Stored procedure names, used when the connection's SQL access type is stored
				// procedures rather than dynamic SQL.
				meta.spInsert = "proc_UsersInsert";				
				meta.spUpdate = "proc_UsersUpdate";		
				meta.spDelete = "proc_UsersDelete";
				meta.spLoadAll = "proc_UsersLoadAll";
				meta.spLoadByPrimaryKey = "proc_UsersLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		

		#region RegisterDelegateVISTADB
		
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(UsersMetadata))
			{
				if(UsersMetadata.mapDelegates == null)
				{
					UsersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (UsersMetadata.meta == null)
				{
					UsersMetadata.meta = new UsersMetadata();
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
				
					// Same columns, table and procedures as esDefault, with the type names in the
					// capitalized form used by the VISTADB map.
					meta.AddTypeMap("UserGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
					meta.AddTypeMap("UserName", new esTypeMap("NVarChar", "System.String"));			
					meta.AddTypeMap("Password", new esTypeMap("NVarChar", "System.String"));			
					meta.AddTypeMap("GroupID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
					meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
					meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
					meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				
				
				meta.Source = "Users";
				meta.Destination = "Users";
				
				
				
				meta.spInsert = "proc_UsersInsert";				
				meta.spUpdate = "proc_UsersUpdate";		
				meta.spDelete = "proc_UsersDelete";
				meta.spLoadAll = "proc_UsersLoadAll";
				meta.spLoadByPrimaryKey = "proc_UsersLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// These initializers run in textual order, esDefault first and then VISTADB. The fields
		/// meta and mapDelegates below have no initializers, so nothing resets the values set here;
		/// giving them initializers would wipe the registrations.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();		

		#endregion
		#region Properties

		public class PropertyNames
		{
			public const string UserGUID = "UserGUID";
			public const string UserName = "UserName";
			public const string Password = "Password";
			public const string GroupID = "GroupID";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion
		
		static private UsersMetadata meta;

		static protected Dictionary<string, MapToMeta> mapDelegates;

		#region ColumnNames

		public class ColumnNames
		{
			public const string UserGUID = "UserGUID";
			public const string UserName = "UserName";
			public const string Password = "Password";
			public const string GroupID = "GroupID";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		
		#endregion	
	}
}
