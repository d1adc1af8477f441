/*
 * Describes the Users table to EntitySpaces: three columns, their CLR and provider types, and the
 * stored procedures for insert, update, delete and loading. Static initializers create one shared
 * UsersMetadata instance and register builder delegates under VISTADB and then esDefault. Each
 * delegate is called at registration, so both provider maps are cached before use.
 * GetProviderMetadata returns the cached map for a registered name.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.Permissions.DAL;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	public class UsersMetadata : esMetadata, IMetadata
	{
		#region Static Methods

		/// <summary>
		/// Shared instance built by the first registration to run and returned by Meta().
		/// </summary>
		private static UsersMetadata meta;

		public static UsersMetadata Meta()
		{
			return meta;	
		}

		/// <summary>
		/// Initializers run in text order, so this VISTADB registration precedes esDefault; the 0
		/// it returns is unused.
		/// </summary>
		static int _VISTADB = RegisterDelegateVISTADB();

		
		#region RegisterDelegate.VISTADB
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(UsersMetadata))
			{
				// The declaration of mapDelegates further down has no initializer, so it is null
				// on the first registration. Adding one there would reset the registry after both
				// entries were made.
				if(UsersMetadata.mapDelegates == null)
				{
					UsersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new UsersMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// A second Add with the same key would throw, which the once-only registration
				// prevents.
				mapDelegates.Add("VISTADB", mapMethod);
				// The immediate call builds and caches the VISTADB map.
				mapMethod("VISTADB");
			}
			return 0;		
		}
		
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			// Builds the map only when it is not yet cached in the inherited
			// _providerMetadataMaps. The local meta is the map, not the static field.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Pk", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Group", new esTypeMap("NVarChar", "System.String"));			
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

		static int _esDefault = RegisterDelegateesDefault();
		#region RegisterDelegate.esDefault
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(UsersMetadata))
			{
				if(UsersMetadata.mapDelegates == null)
				{
					UsersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new UsersMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;		
		}
		
		/// <summary>
		/// Same entries as VISTADB but with lowercase provider type names, cached under esDefault.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Pk", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Group", new esTypeMap("nvarchar", "System.String"));			
				meta.Source = "Users";
				meta.Destination = "Users";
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
		
		#endregion
		
		/// <summary>
		/// Name-to-delegate registry shared by all instances.
		/// </summary>
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		#region Constructor
		
		/// <summary>
		/// Declares ordinals 0 to 2. Pk is an auto-increment Int32 key with precision 10, and
		/// UserName and Group are nullable strings of at most 50 characters. Unlike Groups, the key
		/// column here is spelled Pk.
		/// </summary>
		protected UsersMetadata()
		{

			this._columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata("Pk", 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "Pk";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			this._columns.Add(c);
				
			c = new esColumnMetadata("UserName", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "UserName";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
				
			c = new esColumnMetadata("Group", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "Group";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
				
		}	
		#endregion
		
		#region Properties
		public System.Guid DataID
		{
			get { return base._dataID; }
		}
		
		public bool MultiProviderMode
		{
			get { return true; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{  return base._columns; }
		}
		#endregion

		#region Provider Specific Metadata

		/// <summary>
		/// Runs the delegate for a registered name and returns its cached map; an unregistered name
		/// throws KeyNotFoundException from the indexer.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else				
				return null;
		}
		#endregion
		
		#region MAP esDefault
		
		/// <summary>
		/// Column and property names are identical for every Users column.
		/// </summary>
		public class ColumnNames
		{
			public const string Pk = "Pk";
			public const string UserName = "UserName";
			public const string Group = "Group";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{
			public const string Pk = "Pk";
			public const string UserName = "UserName";
			public const string Group = "Group";
		}
		#endregion
	}
}
