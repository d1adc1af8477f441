/*
 * Describes the ProjectSignalTypes table to EntitySpaces. One singleton holds the thirteen column
 * descriptions, and two named provider maps, VISTADB and esDefault, give each column's database
 * type plus the table and stored procedure names. When the class loads, its two static
 * initializers run in order: the first creates the shared delegate dictionary and the singleton,
 * and the second reuses them. Each registers its map builder and builds its map once. After that,
 * GetProviderMetadata finds a builder by map name and returns the cached map, and Meta() hands out
 * the singleton.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable metadata singleton; the constructor is protected, so instances come only from
	/// the registration routines or a subclass.
	/// </summary>
	[Serializable]
	public class ProjectSignalTypesMetadata : esMetadata, IMetadata
	{
		#region AllFields

		/// <summary>
		/// Runs once, from the _VISTADB static initializer, and returns 0 only to give that field a
		/// value. The lock covers the lazy creation it shares with RegisterDelegateesDefault, so
		/// whichever runs first creates the dictionary and singleton and the other reuses them.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(ProjectSignalTypesMetadata))
			{
				if(ProjectSignalTypesMetadata.mapDelegates == null)
				{
					ProjectSignalTypesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(ProjectSignalTypesMetadata.meta == null)
				{
					ProjectSignalTypesMetadata.meta = new ProjectSignalTypesMetadata();
				}

				// The delegate is bound to the singleton, so every later lookup builds into and
				// reads from that one instance's _providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// Add throws on a duplicate key; static initialization runs once per type, so each
				// name is added once.
				mapDelegates.Add("VISTADB", mapMethod);
				// Calling the builder here creates and caches the VISTADB map at load time rather
				// than on first lookup.
				mapMethod("VISTADB");
			}

			return 0;
		}	
		
		/// <summary>
		/// Builds the VISTADB map on the first call and caches it; with mapName "VISTADB", as
		/// registration and GetProviderMetadata pass it, later calls go straight to the cached
		/// return.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Keys are the ColumnNames strings; each pairs the provider's type name with the
				// .NET type, matching the esSystemType the constructor gives the same column.
				meta.AddTypeMap("SignalTypeGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Type", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Color", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SignalType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableManu", new esTypeMap("NVarChar", "System.String"));
				// CableRange and LineTypeScale are fixed-length NChar rather than NVarChar; the
				// constructor gives both a CharacterMaxLength of 10.
				meta.AddTypeMap("CableRange", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("LineType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("LineTypeScale", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				// Source and Destination name the same table, so reads and writes target
				// ProjectSignalTypes.
				meta.Source = "ProjectSignalTypes";
				meta.Destination = "ProjectSignalTypes";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key, all built on the table name.
				meta.spInsert = "proc_ProjectSignalTypesInsert";				
				meta.spUpdate = "proc_ProjectSignalTypesUpdate";		
				meta.spDelete = "proc_ProjectSignalTypesDelete";
				meta.spLoadAll = "proc_ProjectSignalTypesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSignalTypesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// Builds the column list in table order; the second constructor argument is the ordinal,
		/// running 0 to 12 in the order columns are added.
		/// </summary>
		protected ProjectSignalTypesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// SignalTypeGUID is the only column marked IsInPrimaryKey; HasDefault with (newid())
			// records that the database supplies a new GUID when none is given.
			c = new esColumnMetadata(ProjectSignalTypesMetadata.ColumnNames.SignalTypeGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectSignalTypesMetadata.PropertyNames.SignalTypeGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSignalTypesMetadata.ColumnNames.Type, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSignalTypesMetadata.PropertyNames.Type;
			// Type allows 10 characters, against 50 for most other text columns here.
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSignalTypesMetadata.ColumnNames.Color, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSignalTypesMetadata.PropertyNames.Color;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSignalTypesMetadata.ColumnNames.SignalType, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSignalTypesMetadata.PropertyNames.SignalType;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSignalTypesMetadata.ColumnNames.CableManu, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSignalTypesMetadata.PropertyNames.CableManu;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSignalTypesMetadata.ColumnNames.CableRange, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSignalTypesMetadata.PropertyNames.CableRange;
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSignalTypesMetadata.ColumnNames.CableType, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSignalTypesMetadata.PropertyNames.CableType;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSignalTypesMetadata.ColumnNames.CableNoPrefix, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSignalTypesMetadata.PropertyNames.CableNoPrefix;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSignalTypesMetadata.ColumnNames.LineType, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSignalTypesMetadata.PropertyNames.LineType;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSignalTypesMetadata.ColumnNames.LineTypeScale, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSignalTypesMetadata.PropertyNames.LineTypeScale;
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Date and GUID columns set no CharacterMaxLength, only nullability.
			c = new esColumnMetadata(ProjectSignalTypesMetadata.ColumnNames.CreatedOn, 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectSignalTypesMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSignalTypesMetadata.ColumnNames.ModifiedOn, 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectSignalTypesMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSignalTypesMetadata.ColumnNames.RepGUID, 12, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectSignalTypesMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the singleton created by whichever registration routine ran first; it is
		/// non-null once static initialization of this class has finished.
		/// </summary>
		static public ProjectSignalTypesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base._dataID; }
		}

		/// <summary>
		/// Always true; the class registers two named provider maps.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the collection the constructor filled, shared by every caller of the singleton.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
		#region ColumnNames
		
		/// <summary>
		/// Database column names; the same strings key the type maps in VISTADB and esDefault.
		/// </summary>
		public class ColumnNames
		{ 
			
			public const string SignalTypeGUID = "SignalTypeGUID";
			
			public const string Type = "Type";
			
			public const string Color = "Color";
			
			public const string SignalType = "SignalType";
			
			public const string CableManu = "CableManu";
			
			public const string CableRange = "CableRange";
			
			public const string CableType = "CableType";
			
			public const string CableNoPrefix = "CableNoPrefix";
			
			public const string LineType = "LineType";
			
			public const string LineTypeScale = "LineTypeScale";
			
			public const string CreatedOn = "CreatedOn";
			
			public const string ModifiedOn = "ModifiedOn";
			
			public const string RepGUID = "RepGUID";
			
		}
		#endregion	
		
		#region PropertyNames
		
		/// <summary>
		/// Entity property names; here each equals its column name and is assigned to PropertyName
		/// in the constructor.
		/// </summary>
		public class PropertyNames
		{ 
			
			public const string SignalTypeGUID = "SignalTypeGUID";
			
			public const string Type = "Type";
			
			public const string Color = "Color";
			
			public const string SignalType = "SignalType";
			
			public const string CableManu = "CableManu";
			
			public const string CableRange = "CableRange";
			
			public const string CableType = "CableType";
			
			public const string CableNoPrefix = "CableNoPrefix";
			
			public const string LineType = "LineType";
			
			public const string LineTypeScale = "LineTypeScale";
			
			public const string CreatedOn = "CreatedOn";
			
			public const string ModifiedOn = "ModifiedOn";
			
			public const string RepGUID = "RepGUID";
			
		}
		#endregion		
	
		#region StringPropertyNames
	
		#endregion		
	
		/// <summary>
		/// Looks up the builder for mapName and returns its cached map. The dictionary indexer
		/// throws KeyNotFoundException for any name other than VISTADB or esDefault, so the null
		/// branch applies only to a null delegate stored under a registered name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if(mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		#region MAP esDefault
		
		/// <summary>
		/// Runs second, from the _esDefault initializer, so it normally finds the dictionary and
		/// singleton already created by RegisterDelegateVISTADB.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(ProjectSignalTypesMetadata))
			{
				if(ProjectSignalTypesMetadata.mapDelegates == null)
				{
					ProjectSignalTypesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(ProjectSignalTypesMetadata.meta == null)
				{
					ProjectSignalTypesMetadata.meta = new ProjectSignalTypesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Same table and procedures as VISTADB, but with lower-case type names such as nvarchar
		/// and uniqueidentifier; cached under esDefault on the first call.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("SignalTypeGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Type", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Color", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SignalType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableManu", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableRange", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LineType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LineTypeScale", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.Source = "ProjectSignalTypes";
				meta.Destination = "ProjectSignalTypes";
				
				meta.spInsert = "proc_ProjectSignalTypesInsert";				
				meta.spUpdate = "proc_ProjectSignalTypesUpdate";		
				meta.spDelete = "proc_ProjectSignalTypesDelete";
				meta.spLoadAll = "proc_ProjectSignalTypesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSignalTypesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, so VISTADB registers before esDefault; the int
		/// values exist only to trigger the calls.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// meta and mapDelegates have no initializers, so being declared after the lines above does
		/// not reset what the registration calls assigned.
		/// </summary>
		static private ProjectSignalTypesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
	}
}
