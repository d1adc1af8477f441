/*
 * Describes the ProjectSettings table to EntitySpaces: one singleton holds eight column
 * descriptions, and per-provider maps give each column's database type, the table used as source
 * and destination, and the stored procedure names. Static field initializers build the singleton
 * and register two map delegates, VISTADB and esDefault, in a shared dictionary. They run each
 * delegate once, so both maps are cached before first use. GetProviderMetadata then looks a
 * delegate up by name and returns its cached map. The two maps differ only in the casing of their
 * type names.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class ProjectSettingsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton returned by Meta(); whichever registration method runs first creates it, and
		/// all callers share it.
		/// </summary>
		private static ProjectSettingsMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds or returns that map; it is static
		/// and filled only during type initialization.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Static initializers run in textual order during type initialization, so this call runs
		/// before _esDefault's and is the one that creates meta and mapDelegates.
		/// </summary>
		static int _VISTADB = RegisterDelegateVISTADB();
		/// <summary>
		/// Runs second, finds meta and mapDelegates already set, and only adds the esDefault entry.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		#region StaticMapMethods
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectSettingsMetadata))
			{
                // The null checks let either registration method run first without replacing what
                // the other has already created.
                if(ProjectSettingsMetadata.mapDelegates == null)
				{
					ProjectSettingsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ProjectSettingsMetadata.meta == null)
				{
					ProjectSettingsMetadata.meta = new ProjectSettingsMetadata();
				}

				// The delegate is bound to the singleton instance, so it fills that instance's
				// _providerMetadataMaps cache.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// Dictionary.Add throws on a duplicate key; type initialization runs only once, so
				// the key is added only once.
				mapDelegates.Add("VISTADB", mapMethod);
				// Invoking the delegate here builds and caches the map eagerly, so later
				// GetProviderMetadata calls only read it.
				mapMethod("VISTADB");
			}

			return 0;
		}	

		/// <summary>
		/// Builds the VistaDB map on the first call and returns the cached instance after that; the
		/// local named meta is this provider map and hides the static singleton field.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Type names here use mixed case, such as NVarChar; esDefault maps the same
				// columns with lower-case names.
				meta.AddTypeMap("SettingD", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SettingName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SettingValue", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AllowedValues", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DefaultValue", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.Source = "ProjectSettings";
				meta.Destination = "ProjectSettings";
				
				// Insert, update, delete and load operations are routed to these stored
				// procedures.
				meta.spInsert = "proc_ProjectSettingsInsert";				
				meta.spUpdate = "proc_ProjectSettingsUpdate";		
				meta.spDelete = "proc_ProjectSettingsDelete";
				meta.spLoadAll = "proc_ProjectSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSettingsLoadByPrimaryKey";
				
				
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}		
		#endregion
		
		/// <summary>
		/// Protected, so instances come only from the registration methods; adds the eight columns
		/// with ordinals 0 to 7 in table order.
		/// </summary>
		protected ProjectSettingsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.SettingD, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.SettingD;
			// SettingD is the only key column and is not marked nullable; its database default
			// newid() supplies a GUID when the insert gives none.
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.SettingName, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.SettingName;
			// Length limit is 50 characters for SettingName and 255 for the other three text
			// columns.
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.SettingValue, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.SettingValue;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.AllowedValues, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.AllowedValues;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.DefaultValue, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.DefaultValue;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.CreatedOn, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.ModifiedOn, 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.RepGUID, 7, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		
		/// <summary>
		/// Calling this static method triggers type initialization first, so meta is already set
		/// when it is returned.
		/// </summary>
		static public ProjectSettingsMetadata Meta()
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


		#region ColumnNames
		/// <summary>
		/// Database column names; PropertyNames holds identical strings, so each entity property
		/// name equals its column name.
		/// </summary>
		public class ColumnNames
		{ 
			public const string SettingD = "SettingD";
			public const string SettingName = "SettingName";
			public const string SettingValue = "SettingValue";
			public const string AllowedValues = "AllowedValues";
			public const string DefaultValue = "DefaultValue";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string SettingD = "SettingD";
			public const string SettingName = "SettingName";
			public const string SettingValue = "SettingValue";
			public const string AllowedValues = "AllowedValues";
			public const string DefaultValue = "DefaultValue";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion		
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
		#region Properties	
			
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for any name other than VISTADB
			// or esDefault; a registered name returns its cached map.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		#endregion
		
		#region MAP esDefault
		
		/// <summary>
		/// Maps to ProjectSettings
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectSettingsMetadata))
			{
                // Same guards as in RegisterDelegateVISTADB; here both values are already set,
                // because _VISTADB is initialized first.
                if(ProjectSettingsMetadata.mapDelegates == null)
				{
					ProjectSettingsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ProjectSettingsMetadata.meta == null)
				{
					ProjectSettingsMetadata.meta = new ProjectSettingsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}	
		
		/// <summary>
		/// Builds the same map as VISTADB but with lower-case type names, and caches it under
		/// esDefault.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("SettingD", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SettingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SettingValue", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AllowedValues", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DefaultValue", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.Source = "ProjectSettings";
				meta.Destination = "ProjectSettings";
				
				meta.spInsert = "proc_ProjectSettingsInsert";				
				meta.spUpdate = "proc_ProjectSettingsUpdate";		
				meta.spDelete = "proc_ProjectSettingsDelete";
				meta.spLoadAll = "proc_ProjectSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSettingsLoadByPrimaryKey";
				
				
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
	}
}
