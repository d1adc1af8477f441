/*
 * Describes the Groups table to EntitySpaces: its three columns, their CLR and provider types, and
 * the stored procedures for insert, update, delete and the two loads. The static field
 * initializers create one shared GroupsMetadata instance and register a map-building delegate
 * under each provider key, VISTADB first and then esDefault. Each delegate is run once at
 * registration, so both maps are cached before any caller asks for them. GetProviderMetadata later
 * finds the delegate by name and returns that cached map.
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
	public class GroupsMetadata : esMetadata, IMetadata
	{
		#region Static Methods

		/// <summary>
		/// The one shared instance, created by whichever registration method runs first and handed
		/// out by Meta().
		/// </summary>
		private static GroupsMetadata meta;

		public static GroupsMetadata Meta()
		{
			return meta;	
		}

		/// <summary>
		/// Static initializers run in text order, so this registration runs before _esDefault; the
		/// returned 0 is discarded and the field exists only to trigger the call.
		/// </summary>
		static int _VISTADB = RegisterDelegateVISTADB();

		
		#region RegisterDelegate.VISTADB
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(GroupsMetadata))
			{
				// mapDelegates has no initializer of its own, so it is still null on the first
				// registration. If its declaration were given an initializer, that would run after
				// both registrations and discard their entries.
				if(GroupsMetadata.mapDelegates == null)
				{
					GroupsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new GroupsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// Dictionary.Add throws on a duplicate key; that cannot happen here because each
				// registration runs only once.
				mapDelegates.Add("VISTADB", mapMethod);
				// Calling the delegate right away builds and caches the VISTADB map ahead of any
				// lookup.
				mapMethod("VISTADB");
			}
			return 0;		
		}
		
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			// The map is built on the first call only, and later calls return the cached object
			// from the inherited _providerMetadataMaps. The local meta below is this provider map,
			// not the static singleton.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("PK", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("GroupName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("Text", "System.String"));			
				meta.Source = "Groups";
				meta.Destination = "Groups";
				meta.spInsert = "proc_GroupsInsert";
				meta.spUpdate = "proc_GroupsUpdate";
				meta.spDelete = "proc_GroupsDelete";
				meta.spLoadAll = "proc_GroupsLoadAll";
				meta.spLoadByPrimaryKey = "proc_GroupsLoadByPrimaryKey";
				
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
			lock (typeof(GroupsMetadata))
			{
				if(GroupsMetadata.mapDelegates == null)
				{
					GroupsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new GroupsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;		
		}
		
		/// <summary>
		/// Same content as the VISTADB map but with lowercase provider type names, cached under the
		/// esDefault key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("PK", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("GroupName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("text", "System.String"));			
				meta.Source = "Groups";
				meta.Destination = "Groups";
				meta.spInsert = "proc_GroupsInsert";
				meta.spUpdate = "proc_GroupsUpdate";
				meta.spDelete = "proc_GroupsDelete";
				meta.spLoadAll = "proc_GroupsLoadAll";
				meta.spLoadByPrimaryKey = "proc_GroupsLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#endregion
		
		/// <summary>
		/// Maps a map name to its builder delegate and is shared by every instance; only the two
		/// static registrations fill it.
		/// </summary>
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		#region Constructor
		
		/// <summary>
		/// Declares ordinals 0 to 2. PK is an auto-increment Int32 key with precision 10, GroupName
		/// is capped at 50 characters, and Description uses Int32.MaxValue as its length; only
		/// Description sets IsNullable.
		/// </summary>
		protected GroupsMetadata()
		{

			this._columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata("PK", 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "Pk";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			this._columns.Add(c);
				
			c = new esColumnMetadata("GroupName", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "GroupName";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			this._columns.Add(c);
				
			c = new esColumnMetadata("Description", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "Description";
			c.CharacterMaxLength = 2147483647;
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
		/// Runs the registered delegate, which returns the cached map. A name other than VISTADB or
		/// esDefault makes the dictionary indexer throw KeyNotFoundException rather than reach the
		/// null branch.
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
		/// Database column names; the column PK matches the property Pk listed in PropertyNames.
		/// </summary>
		public class ColumnNames
		{
			public const string Pk = "PK";
			public const string GroupName = "GroupName";
			public const string Description = "Description";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{
			public const string Pk = "Pk";
			public const string GroupName = "GroupName";
			public const string Description = "Description";
		}
		#endregion
	}
}
