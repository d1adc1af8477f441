/*
 * Describes the ColorCodes table to EntitySpaces: ten columns with their ordinals, CLR types,
 * nullability and lengths, plus, for each provider map name, the native type names, table name and
 * stored procedure names. The two static field initializers at the end of the class run in
 * declaration order when the type initializes. Each one locks on the type, creates the shared
 * delegate dictionary and the single metadata instance if they are still null, registers one map
 * builder under its name, and calls it once so the map is cached in advance. GetProviderMetadata
 * then dispatches by map name through that dictionary, and Meta() hands out the shared instance.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;	

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class ColorCodesMetadata : esMetadata, IMetadata	
	{	
		/// <summary>
		/// Single shared instance, created by whichever register method runs first; Meta() returns
		/// it.
		/// </summary>
		static private ColorCodesMetadata meta;
		/// <summary>
		/// Maps a map name to its builder; filled with "VISTADB" and then "esDefault" during type
		/// initialization, and read by GetProviderMetadata.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#region MAP VISTADB
		
		
		
		/// <summary>
		/// 'ColorCodes'.<br/>
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(ColorCodesMetadata))
			{
                // The same null checks appear in RegisterDelegateesDefault, so either method could
                // run first; with the current initializer order, this one creates the dictionary
                // and the instance.
                if(ColorCodesMetadata.mapDelegates == null)
                {
                    ColorCodesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (ColorCodesMetadata.meta == null)
				{
					ColorCodesMetadata.meta = new ColorCodesMetadata();
				}
				
				// Dictionary.Add throws ArgumentException on a repeated key, so each map name can
				// be registered only once; calling the delegate right after builds and caches the
				// VISTADB map during type initialization.
				ColorCodesMetadata.mapDelegates.Add("VISTADB", new MapToMeta(meta.VISTADB));
				ColorCodesMetadata.mapDelegates["VISTADB"]("VISTADB");
				
			}
			return 0;
		}	
			
		private esProviderSpecificMetadata VISTADB(string mapName)
		{	
		    // Builds the map only on the first call; later calls go straight to the cached entry.
		    if (!_providerMetadataMaps.ContainsKey(mapName))
            {	
				// This local meta shadows the static singleton field; it holds provider-specific
				// settings, not the column list.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Type names use this provider's spelling (UniqueIdentifier, Int, NVarChar,
				// DateTime); keys must match the column names given in the constructor.
				meta.AddTypeMap("ColorCodeGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CCID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("CCName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CCDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ConductorNumber", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ColorCode", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Notes", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				// Reads and writes both target the ColorCodes table; the five procedure names are
				// the same in both maps.
				meta.Source = "ColorCodes";
				meta.Destination = "ColorCodes";
				meta.spInsert = "proc_ColorCodesInsert";				
				meta.spUpdate = "proc_ColorCodesUpdate";		
				meta.spDelete = "proc_ColorCodesDelete";
				meta.spLoadAll = "proc_ColorCodesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ColorCodesLoadByPrimaryKey";
				

			    this._providerMetadataMaps["VISTADB"] = meta;
            }
			
            // Returns the cached map, so every VISTADB caller shares one object.
            return this._providerMetadataMaps["VISTADB"];
		}		
		#endregion

		/// <summary>
		/// Protected, so instances come only from the register methods; this one column list serves
		/// both provider maps.
		/// </summary>
		protected ColorCodesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
						
			// Primary key; HasDefault and Default record that the column has the database default
			// expression (newid()).
			c = new esColumnMetadata("ColorCodeGUID", 0, typeof(System.Guid), esSystemType.Guid);			
			c.PropertyName = "ColorCodeGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);				
				
			// Column CCID maps to property Ccid, the one column whose property name differs, which
			// is why ColumnNames.Ccid and PropertyNames.Ccid hold different strings.
			c = new esColumnMetadata("CCID", 1, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "Ccid";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CCName", 2, typeof(System.String), esSystemType.String);			
			c.PropertyName = "CCName";
			// Text columns are limited to 50 characters, except Notes at 255.
			c.CharacterMaxLength = 50;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CCDescription", 3, typeof(System.String), esSystemType.String);			
			c.PropertyName = "CCDescription";
			c.CharacterMaxLength = 50;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ConductorNumber", 4, typeof(System.String), esSystemType.String);			
			c.PropertyName = "ConductorNumber";
			c.CharacterMaxLength = 50;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ColorCode", 5, typeof(System.String), esSystemType.String);			
			c.PropertyName = "ColorCode";
			c.CharacterMaxLength = 50;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Notes", 6, typeof(System.String), esSystemType.String);			
			c.PropertyName = "Notes";
			c.CharacterMaxLength = 255;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedBy", 7, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "ModifiedBy";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 8, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CreatedOn", 9, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}

		/// <summary>
		/// Not null once the type has initialized, because the static initializers create meta
		/// before any static member can be used.
		/// </summary>
		static public ColorCodesMetadata Meta()
		{
			return meta;
		}	
		
					
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
		public bool MultiProviderMode
		{
			// Always true; the class serves two provider maps.
			get { return true; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
				
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            // The Dictionary indexer throws KeyNotFoundException for any name other than "VISTADB"
            // or "esDefault"; the null branch is reached only if a null delegate had been stored.
            MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

	
		#region MAP esDefault
		
		
		
		/// <summary>
		/// 'ColorCodes'.<br/>
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ColorCodesMetadata))
			{
                if(ColorCodesMetadata.mapDelegates == null)
                {
                    ColorCodesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (ColorCodesMetadata.meta == null)
				{
					ColorCodesMetadata.meta = new ColorCodesMetadata();
				}
				
				// Runs second, after RegisterDelegateVISTADB, so the dictionary and the instance
				// already exist and only the esDefault entry is added and built.
				ColorCodesMetadata.mapDelegates.Add("esDefault", new MapToMeta(meta.esDefault));
				ColorCodesMetadata.mapDelegates["esDefault"]("esDefault");
				
			}
			return 0;
		}	
			
		private esProviderSpecificMetadata esDefault(string mapName)
		{	
		    if (!_providerMetadataMaps.ContainsKey(mapName))
            {	
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Same columns as the VISTADB map, but the native type names are lower case
				// (uniqueidentifier, int, nvarchar, datetime).
				meta.AddTypeMap("ColorCodeGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CCID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CCName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CCDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ConductorNumber", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ColorCode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Notes", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				meta.Source = "ColorCodes";
				meta.Destination = "ColorCodes";
				meta.spInsert = "proc_ColorCodesInsert";				
				meta.spUpdate = "proc_ColorCodesUpdate";		
				meta.spDelete = "proc_ColorCodesDelete";
				meta.spLoadAll = "proc_ColorCodesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ColorCodesLoadByPrimaryKey";
				

			    this._providerMetadataMaps["esDefault"] = meta;
            }
			
            return this._providerMetadataMaps["esDefault"];
		}		
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, so VISTADB is registered before esDefault;
		/// swapping these lines changes which register method creates the shared state.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _esDefault = RegisterDelegateesDefault();

		#region ColumnNames
		/// <summary>
		/// Database column names for building queries; they differ from PropertyNames only in Ccid.
		/// </summary>
		public class ColumnNames
		{ 
            public const string ColorCodeGUID = "ColorCodeGUID";
            public const string Ccid = "CCID";
            public const string CCName = "CCName";
            public const string CCDescription = "CCDescription";
            public const string ConductorNumber = "ConductorNumber";
            public const string ColorCode = "ColorCode";
            public const string Notes = "Notes";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string ColorCodeGUID = "ColorCodeGUID";
            public const string Ccid = "Ccid";
            public const string CCName = "CCName";
            public const string CCDescription = "CCDescription";
            public const string ConductorNumber = "ConductorNumber";
            public const string ColorCode = "ColorCode";
            public const string Notes = "Notes";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
		}
		#endregion
	}
}
