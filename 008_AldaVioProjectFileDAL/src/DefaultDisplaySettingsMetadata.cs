/*
 * Describes the DefaultDisplaySettings table for EntitySpaces. The constructor lists its ten
 * columns with keys, lengths, defaults and nullability. Per-provider maps add database type names,
 * the source and destination table, and stored procedure names. One shared instance is created
 * during static initialization, when the two static fields at the end run
 * RegisterDelegateesDefault and then RegisterDelegateVISTADB. Each of these registers a delegate
 * under its map name and calls it once, so its map is built up front. GetProviderMetadata later
 * looks up a delegate by name, and that delegate returns the cached map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class DefaultDisplaySettingsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta, created by whichever registration method runs first.
		/// </summary>
		private static DefaultDisplaySettingsMetadata meta;

		/// <summary>
		/// Maps a map name to its delegate; the registration methods fill it with the keys
		/// esDefault and VISTADB.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Protected, so instances come only from the registration methods or subclasses; the order
		/// of the Add calls gives the columns their ordinals 0 through 9.
		/// </summary>
		protected DefaultDisplaySettingsMetadata()
		{
			this._columns = new esColumnMetadataCollection();

			esColumnMetadata c;		// Convenience references for less typing				
					
			// The primary key is a Guid with newid() as its database default.
			c = new esColumnMetadata("DefaultDisplaySettingsGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName				= "DefaultDisplaySettingsGUID";
			c.IsInPrimaryKey			= true;
			c.NumericPrecision			= 0;
			c.HasDefault				= true;
			c.Default					= "(newid())";
			this._columns.Add(c);
			
			c = new esColumnMetadata("DescriptorIndexes", 1, typeof(System.String), esSystemType.String);
			c.PropertyName				= "DescriptorIndexes";
			c.CharacterMaxLength		= 255;
			c.NumericPrecision			= 0;
			c.IsNullable				= true; 
			this._columns.Add(c);
			
			c = new esColumnMetadata("DescriptorVSpacing", 2, typeof(System.String), esSystemType.String);
			c.PropertyName				= "DescriptorVSpacing";
			c.CharacterMaxLength		= 50;
			c.NumericPrecision			= 0;
			c.IsNullable				= true; 
			this._columns.Add(c);
			
			c = new esColumnMetadata("DescriptorHOffset", 3, typeof(System.String), esSystemType.String);
			c.PropertyName				= "DescriptorHOffset";
			c.CharacterMaxLength		= 50;
			c.NumericPrecision			= 0;
			c.IsNullable				= true; 
			this._columns.Add(c);
			
			c = new esColumnMetadata("UseProjectDisplaySettings", 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName				= "UseProjectDisplaySettings";
			c.NumericPrecision			= 0;
			c.HasDefault				= true;
			c.Default					= "((0))";
			c.IsNullable				= true; 
			this._columns.Add(c);
			
			c = new esColumnMetadata("ProjectDisplaySettings", 5, typeof(System.String), esSystemType.String);
			c.PropertyName				= "ProjectDisplaySettings";
			c.CharacterMaxLength		= 255;
			c.NumericPrecision			= 0;
			c.IsNullable				= true; 
			this._columns.Add(c);
			
			// The row version column is computed and used for concurrency; its property name drops
			// the underscore from the column name.
			c = new esColumnMetadata("SSMA_TimeStamp", 6, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName				= "SSMATimeStamp";
			c.CharacterMaxLength		= 8;
			c.NumericPrecision			= 0;
			c.IsComputed				= true; 
			c.IsConcurrency				= true; 
			this._columns.Add(c);
			
			c = new esColumnMetadata("CreatedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName				= "CreatedOn";
			c.NumericPrecision			= 0;
			c.IsNullable				= true; 
			this._columns.Add(c);
			
			c = new esColumnMetadata("ModifiedOn", 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName				= "ModifiedOn";
			c.NumericPrecision			= 0;
			c.IsNullable				= true; 
			this._columns.Add(c);
			
			c = new esColumnMetadata("RepGUID", 9, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName				= "RepGUID";
			c.NumericPrecision			= 0;
			c.IsNullable				= true; 
			this._columns.Add(c);

		}
	
		public static DefaultDisplaySettingsMetadata Meta()
		{
			return meta;
		}	
	
		/// <summary>
		/// MultiProviderMode is fixed at true, matching the two provider maps registered below.
		/// </summary>
		public Guid DataID { get { return base._dataID; } }
		public bool MultiProviderMode { get { return true; } }

		public esColumnMetadataCollection Columns	
		{
			get	{ return base._columns; }
		}
	
		#region ColumnNames
		/// <summary>
		/// Database column names, used by the entity's typed getters and setters.
		/// </summary>
		public class ColumnNames
		{ 
			public const string DefaultDisplaySettingsGUID = "DefaultDisplaySettingsGUID";
			public const string DescriptorIndexes = "DescriptorIndexes";
			public const string DescriptorVSpacing = "DescriptorVSpacing";
			public const string DescriptorHOffset = "DescriptorHOffset";
			public const string UseProjectDisplaySettings = "UseProjectDisplaySettings";
			public const string ProjectDisplaySettings = "ProjectDisplaySettings";
			/// <summary>
			/// The only entry whose column name differs from its property name.
			/// </summary>
			public const string SSMATimeStamp = "SSMA_TimeStamp";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Entity property names, used when looking up columns by property, as SetProperty and
		/// IncludeColumn do.
		/// </summary>
		public class PropertyNames
		{ 
			public const string DefaultDisplaySettingsGUID = "DefaultDisplaySettingsGUID";
			public const string DescriptorIndexes = "DescriptorIndexes";
			public const string DescriptorVSpacing = "DescriptorVSpacing";
			public const string DescriptorHOffset = "DescriptorHOffset";
			public const string UseProjectDisplaySettings = "UseProjectDisplaySettings";
			public const string ProjectDisplaySettings = "ProjectDisplaySettings";
			public const string SSMATimeStamp = "SSMATimeStamp";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}		
		#endregion		
		
		/// <summary>
		/// An unregistered mapName makes the Dictionary indexer throw KeyNotFoundException.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            MapToMeta mapDelegate = mapDelegates[mapName] as MapToMeta;
            if (mapDelegate != null) 
			{
				return mapDelegate(mapName);
			}
			else 
			{
				return null;
			}
		}

		private static int RegisterDelegateesDefault()
		{
			// Locking on the type object guards creation of the shared dictionary and instance;
			// both registration methods take the same lock.
			lock (typeof(DefaultDisplaySettingsMetadata))
			{
				if (DefaultDisplaySettingsMetadata.mapDelegates == null)
				{
					DefaultDisplaySettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// Whichever registration runs first creates the shared instance; the second reuses
				// it.
				if (DefaultDisplaySettingsMetadata.meta == null)
				{
					DefaultDisplaySettingsMetadata.meta = new DefaultDisplaySettingsMetadata();
				}

                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws ArgumentException if esDefault is already registered, so
                // this may run only once, which the static field initializer ensures.
                mapDelegates.Add("esDefault", mapDelegate);
                // Calling the delegate right away builds and caches the esDefault map before any
                // lookup.
                mapDelegate("esDefault");
			}
		
			return 0;
		}	
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call; later calls return the cached entry. Both
			// callers pass esDefault, so the checked name and the stored key match.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
				// Type names are keyed by database column name, so the row version appears as
				// SSMA_TimeStamp here.
				meta.AddTypeMap("DefaultDisplaySettingsGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("DescriptorIndexes", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("DescriptorVSpacing", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("DescriptorHOffset", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("UseProjectDisplaySettings", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ProjectDisplaySettings", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("SSMA_TimeStamp", new esTypeMap("timestamp", "System.Byte[]"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				
				// Reads and writes both use the DefaultDisplaySettings table.
				meta.Source = "DefaultDisplaySettings";
				meta.Destination = "DefaultDisplaySettings";
				
				// Entity code reads these names through es, as LoadByPrimaryKey does with
				// spLoadByPrimaryKey when the access type is not dynamic SQL.
				meta.spInsert = "proc_DefaultDisplaySettingsInsert";				
				meta.spUpdate = "proc_DefaultDisplaySettingsUpdate";		
				meta.spDelete = "proc_DefaultDisplaySettingsDelete";
				meta.spLoadAll = "proc_DefaultDisplaySettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DefaultDisplaySettingsLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}
		
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(DefaultDisplaySettingsMetadata))
			{
				if (DefaultDisplaySettingsMetadata.mapDelegates == null)
				{
					DefaultDisplaySettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DefaultDisplaySettingsMetadata.meta == null)
				{
					DefaultDisplaySettingsMetadata.meta = new DefaultDisplaySettingsMetadata();
				}

                MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapDelegate);
                mapDelegate("VISTADB");
			}
		
			return 0;
		}	
		
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			// Built once and cached under VISTADB, in the same way as the esDefault map.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
				// Same columns, table and procedures as esDefault, but with capitalised type
				// names.
				meta.AddTypeMap("DefaultDisplaySettingsGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("DescriptorIndexes", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("DescriptorVSpacing", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("DescriptorHOffset", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("UseProjectDisplaySettings", new esTypeMap("Bit", "System.Boolean"));			
				meta.AddTypeMap("ProjectDisplaySettings", new esTypeMap("NVarChar", "System.String"));			
				// Here the row version maps to System.Int64 rather than the byte array used by
				// esDefault and by the column metadata.
				meta.AddTypeMap("SSMA_TimeStamp", new esTypeMap("Timestamp", "System.Int64"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				
				
				meta.Source = "DefaultDisplaySettings";
				meta.Destination = "DefaultDisplaySettings";
				
				meta.spInsert = "proc_DefaultDisplaySettingsInsert";				
				meta.spUpdate = "proc_DefaultDisplaySettingsUpdate";		
				meta.spDelete = "proc_DefaultDisplaySettingsDelete";
				meta.spLoadAll = "proc_DefaultDisplaySettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DefaultDisplaySettingsLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}
 		
		/// <summary>
		/// Static initializers run in textual order, so esDefault is registered before VISTADB; the
		/// returned 0 only gives each initializer a value.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();		
		static private int _VISTADB = RegisterDelegateVISTADB();		
	}
}
