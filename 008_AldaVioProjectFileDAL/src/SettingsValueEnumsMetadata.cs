/*
 * Describes the SettingsValueEnums table for EntitySpaces: five columns, their database type names
 * under two provider maps, and the stored procedure names used to insert, update, delete and load
 * rows. The static constructor runs the VISTADB registration and then the esDefault one. Each
 * registration takes a type lock, creates the shared delegate dictionary and the single metadata
 * instance if they are absent, stores a delegate bound to that instance, and calls it once so the
 * map is built before first use. GetProviderMetadata later finds a delegate by map name, and the
 * delegate returns its map from the instance's cache, building it only on the first call.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class SettingsValueEnumsMetadata : esMetadata, IMetadata
	{
		#region MAP VISTADB
		
		/// <summary>
		/// Adding "VISTADB" to the dictionary a second time would throw ArgumentException, so this
		/// is called only from the static constructor; the immediate delegate call fills the map
		/// cache at once.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(SettingsValueEnumsMetadata))
			{
				if(SettingsValueEnumsMetadata.mapDelegates == null)
				{
					SettingsValueEnumsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (SettingsValueEnumsMetadata.meta == null)
				{
					SettingsValueEnumsMetadata.meta = new SettingsValueEnumsMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}		
			
		/// <summary>
		/// Returns the VISTADB map, building and caching it on the first call; the type names here
		/// are capitalised, unlike those in the esDefault map.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each entry pairs a column name with its database type name and its .NET type.
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));


				meta.AddTypeMap("ValueEnum", new esTypeMap("NVarChar", "System.String"));


				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));


				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));


				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				
				// Source and Destination name the table that is read and written; both are the
				// same table here.
				meta.Source = "SettingsValueEnums";
				meta.Destination = "SettingsValueEnums";
				
				// Stored procedures EntitySpaces calls for each row operation under this map.
				meta.spInsert = "proc_SettingsValueEnumsInsert";				
				meta.spUpdate = "proc_SettingsValueEnumsUpdate";		
				meta.spDelete = "proc_SettingsValueEnumsDelete";
				meta.spLoadAll = "proc_SettingsValueEnumsLoadAll";
				meta.spLoadByPrimaryKey = "proc_SettingsValueEnumsLoadByPrimaryKey";
				
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		/// <summary>
		/// Only the first registration creates meta and the dictionary; the second finds both
		/// already present.
		/// </summary>
		static SettingsValueEnumsMetadata()
		{
			int VISTADB = SettingsValueEnumsMetadata.RegisterDelegateVISTADB();
			int esDefault = SettingsValueEnumsMetadata.RegisterDelegateesDefault();
		}
		
		#region Protected Sql Hierarchy Constructor
	
		/// <summary>
		/// Builds the column list with ordinals 0 to 4. Only ID is in the primary key, and it is
		/// the one column not marked nullable; ValueEnum is limited to 50 characters. The
		/// constructor is protected, so the registration methods create the shared instance.
		/// </summary>
		protected SettingsValueEnumsMetadata()
		{
			this._columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;		
			this._columns.Add(c);
		
			c = new esColumnMetadata("ValueEnum", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "ValueEnum";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			this._columns.Add(c);
		
			c = new esColumnMetadata("CreatedOn", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			this._columns.Add(c);
		
			c = new esColumnMetadata("ModifiedOn", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			this._columns.Add(c);
		
			c = new esColumnMetadata("RepGUID", 4, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			this._columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Returns the single instance built by the static constructor, so every caller shares one
		/// column list and one map cache.
		/// </summary>
		static public SettingsValueEnumsMetadata Meta()
		{
			return meta;
		}	
		
		
		public Guid DataID { get { return _dataID; } }
		/// <summary>
		/// Always true; this type registers two provider maps.
		/// </summary>
		public bool MultiProviderMode { get { return true; } }
		
		public esColumnMetadataCollection Columns	
		{ 
			get { return this._columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names, which differ from the property names only in ID versus Id.
		/// </summary>
		public class ColumnNames
		{ 
			public const string Id = "ID";
			public const string ValueEnum = "ValueEnum";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{
			public const string Id = "Id";
			public const string ValueEnum = "ValueEnum";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion	
		
		/// <summary>
		/// An unregistered mapName makes the dictionary indexer throw KeyNotFoundException instead
		/// of returning null; the null branch covers only a stored null delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Same steps as the VISTADB registration under the esDefault key; whichever runs first
		/// creates the dictionary and the instance.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(SettingsValueEnumsMetadata))
			{
				if(SettingsValueEnumsMetadata.mapDelegates == null)
				{
					SettingsValueEnumsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (SettingsValueEnumsMetadata.meta == null)
				{
					SettingsValueEnumsMetadata.meta = new SettingsValueEnumsMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}		
			
		/// <summary>
		/// Same columns, table and procedures as the VISTADB map, but with lowercase type names.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				meta.AddTypeMap("ValueEnum", new esTypeMap("nvarchar", "System.String"));
				
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				

				
				meta.Source = "SettingsValueEnums";
				meta.Destination = "SettingsValueEnums";
				
				meta.spInsert = "proc_SettingsValueEnumsInsert";				
				meta.spUpdate = "proc_SettingsValueEnumsUpdate";		
				meta.spDelete = "proc_SettingsValueEnumsDelete";
				meta.spLoadAll = "proc_SettingsValueEnumsLoadAll";
				meta.spLoadByPrimaryKey = "proc_SettingsValueEnumsLoadByPrimaryKey";
				
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Set by whichever registration method runs first; Meta and the bound delegates read it.
		/// </summary>
		static private SettingsValueEnumsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
	}
}
