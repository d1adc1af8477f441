/*
 * Describes the Groups table to EntitySpaces: six columns with their ordinals, types, key and
 * nullability, plus one provider-specific map per provider name. Each map holds type maps, the
 * source and destination table, and stored procedure names. The static field initializers call the
 * two RegisterDelegate methods when the class is initialized. Each method creates the shared
 * dictionary and the singleton if they are missing, registers a delegate bound to that singleton,
 * and calls it once so the map is built in advance. GetProviderMetadata later looks up a provider
 * name in that dictionary and returns the cached map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class GroupsMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		/// <summary>
		/// Reached through the initializer of _VISTADB. The type lock keeps the two registration
		/// methods from racing over the shared static fields. Dictionary.Add throws if "VISTADB" is
		/// already a key, so this must run only once.
		/// </summary>
		static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(GroupsMetadata))
			{
				if(GroupsMetadata.mapDelegates == null)
				{
					GroupsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (GroupsMetadata.meta == null)
				{
					GroupsMetadata.meta = new GroupsMetadata();
				}
				
				// The delegate is bound to the singleton, so later lookups fill and read that one
				// instance's map cache.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;		}

		esProviderSpecificMetadata VISTADB(string mapName)
		{
			// The map is built on the first call and cached, and later calls return the same
			// object.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
						
				// Each type map pairs a provider column type name with the .NET type of the
				// matching property.
				meta.AddTypeMap("GroupGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("Name", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("Description", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.Source = "Groups";
				meta.Destination = "Groups";
				
				// Insert, update, delete and the two load operations are mapped to these stored
				// procedure names.
				meta.spInsert = "proc_GroupsInsert";				
				meta.spUpdate = "proc_GroupsUpdate";		
				meta.spDelete = "proc_GroupsDelete";
				meta.spLoadAll = "proc_GroupsLoadAll";
				meta.spLoadByPrimaryKey = "proc_GroupsLoadByPrimaryKey";
								
				this._providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}

		/// <summary>
		/// This constructor is protected, so instances come only from the registration methods,
		/// which keep one shared instance. The ordinals 0 to 5 give each column's position.
		/// </summary>
		protected GroupsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(GroupsMetadata.ColumnNames.GroupGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = GroupsMetadata.PropertyNames.GroupGUID;
			// GroupGUID is the only key column, and its database default generates a value when
			// none is supplied.
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "(newid())";
			_columns.Add(c);

			c = new esColumnMetadata(GroupsMetadata.ColumnNames.Name, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = GroupsMetadata.PropertyNames.Name;
			// Name and Description hold at most 50 characters and may be null.
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(GroupsMetadata.ColumnNames.Description, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = GroupsMetadata.PropertyNames.Description;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(GroupsMetadata.ColumnNames.CreatedOn, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = GroupsMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(GroupsMetadata.ColumnNames.ModifiedOn, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = GroupsMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(GroupsMetadata.ColumnNames.RepGUID, 5, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = GroupsMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		
		#endregion
		
		static public GroupsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			// Always true, so callers choose a provider map by name.
			get { return true; }
		}		

		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

		#region ColumnNames
		/// <summary>
		/// These column names are used in the column metadata and in query items. PropertyNames
		/// holds the matching entity property names, which are spelled the same here.
		/// </summary>
		public class ColumnNames
		{ 
			public const string GroupGUID = "GroupGUID";
			public const string Name = "Name";
			public const string Description = "Description";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string GroupGUID = "GroupGUID";
			public const string Name = "Name";
			public const string Description = "Description";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion	
		
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered. The null branch is reached only if a null delegate was stored.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault

		static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(GroupsMetadata))
			{
				if(GroupsMetadata.mapDelegates == null)
				{
					GroupsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (GroupsMetadata.meta == null)
				{
					GroupsMetadata.meta = new GroupsMetadata();
				}
				
				// The same registration as for VISTADB, under the "esDefault" key, which uses
				// lowercase provider type names.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("GroupGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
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
		
		static private GroupsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static initializers run in textual order, so VISTADB registers first and creates the
		/// dictionary and the singleton. esDefault then finds both already present.
		/// </summary>
		static int _VISTADB = RegisterDelegateVISTADB();
		static int _esDefault = RegisterDelegateesDefault();
	}
}
