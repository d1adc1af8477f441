/*
 * Describes the RelatedProjects table to EntitySpaces. A singleton holds thirteen column
 * descriptions, covering project identity, description, connection details, a locator XML text and
 * timestamps. Two provider maps, VISTADB and esDefault, pair each column with a database type and
 * name the table and its stored procedures. Loading the class runs two static initializers in
 * order; the first creates the delegate dictionary and singleton, and the second reuses them. Each
 * initializer registers and eagerly builds its map. GetProviderMetadata later returns the cached
 * map for a registered name, and Meta() returns the singleton.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable metadata singleton; the protected constructor limits creation to the
	/// registration routines or a subclass.
	/// </summary>
	[Serializable]
	public class RelatedProjectsMetadata : esMetadata, IMetadata
	{
		#region AllFields

		/// <summary>
		/// Called once, by the _VISTADB static initializer; the returned 0 only fills that field.
		/// Inside the lock it creates the dictionary and singleton if RegisterDelegateesDefault has
		/// not already done so.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(RelatedProjectsMetadata))
			{
				if(RelatedProjectsMetadata.mapDelegates == null)
				{
					RelatedProjectsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(RelatedProjectsMetadata.meta == null)
				{
					RelatedProjectsMetadata.meta = new RelatedProjectsMetadata();
				}

				// Binds the builder to the singleton, so the map is cached in that instance's
				// _providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// Add rejects a second "VISTADB" entry with an exception; static initialization
				// runs only once, so this adds the key once.
				mapDelegates.Add("VISTADB", mapMethod);
				// Builds the map now, during class initialization, instead of on the first
				// GetProviderMetadata call.
				mapMethod("VISTADB");
			}

			return 0;
		}	
		
		/// <summary>
		/// Creates the VISTADB map on the first call and stores it under "VISTADB"; registration
		/// and GetProviderMetadata both pass that name, so later calls return the stored map.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Each key is a ColumnNames string paired with the provider type and .NET type;
				// the .NET type agrees with the esSystemType the constructor sets for that column.
				meta.AddTypeMap("RelatedProjGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("ProjectName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ProjectDescription", new esTypeMap("NVarChar", "System.String"));
				// ProjectConnectionMode is the only Bit column, mapped to System.Boolean.
				meta.AddTypeMap("ProjectConnectionMode", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("Path", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ConnectionString", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Host", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Password", new esTypeMap("NVarChar", "System.String"));
				// ProjectLocatorFileXML uses the Text type, unlike the NVarChar string columns;
				// the constructor gives it the largest length.
				meta.AddTypeMap("ProjectLocatorFileXML", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				// Reads and writes both go to the RelatedProjects table.
				meta.Source = "RelatedProjects";
				meta.Destination = "RelatedProjects";
				
				// Procedure names for insert, update, delete, load-all and load-by-primary-key
				// follow the proc_RelatedProjects prefix.
				meta.spInsert = "proc_RelatedProjectsInsert";				
				meta.spUpdate = "proc_RelatedProjectsUpdate";		
				meta.spDelete = "proc_RelatedProjectsDelete";
				meta.spLoadAll = "proc_RelatedProjectsLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// Adds columns in table order with ordinals 0 to 12 as the second constructor argument.
		/// </summary>
		protected RelatedProjectsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// RelatedProjGUID is the only column marked IsInPrimaryKey; its (newid()) default
			// means the database fills it when no value is given.
			c = new esColumnMetadata(RelatedProjectsMetadata.ColumnNames.RelatedProjGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = RelatedProjectsMetadata.PropertyNames.RelatedProjGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsMetadata.ColumnNames.ProjectName, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = RelatedProjectsMetadata.PropertyNames.ProjectName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsMetadata.ColumnNames.ProjectDescription, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = RelatedProjectsMetadata.PropertyNames.ProjectDescription;
			// ProjectDescription, Path and ConnectionString allow 255 characters; the other short
			// text columns allow 50.
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsMetadata.ColumnNames.ProjectConnectionMode, 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = RelatedProjectsMetadata.PropertyNames.ProjectConnectionMode;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsMetadata.ColumnNames.Path, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = RelatedProjectsMetadata.PropertyNames.Path;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsMetadata.ColumnNames.ConnectionString, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = RelatedProjectsMetadata.PropertyNames.ConnectionString;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsMetadata.ColumnNames.Host, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = RelatedProjectsMetadata.PropertyNames.Host;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsMetadata.ColumnNames.User, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = RelatedProjectsMetadata.PropertyNames.User;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsMetadata.ColumnNames.Password, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = RelatedProjectsMetadata.PropertyNames.Password;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsMetadata.ColumnNames.ProjectLocatorFileXML, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = RelatedProjectsMetadata.PropertyNames.ProjectLocatorFileXML;
			// 2147483647 equals int.MaxValue, matching the Text type this column has in both
			// provider maps.
			c.CharacterMaxLength = 2147483647;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// DateTime and GUID columns carry no CharacterMaxLength.
			c = new esColumnMetadata(RelatedProjectsMetadata.ColumnNames.CreatedOn, 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RelatedProjectsMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsMetadata.ColumnNames.ModifiedOn, 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RelatedProjectsMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsMetadata.ColumnNames.RepGUID, 12, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = RelatedProjectsMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the singleton that the first registration routine created; it is set once static
		/// initialization finishes.
		/// </summary>
		static public RelatedProjectsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base._dataID; }
		}

		/// <summary>
		/// Constant true; two provider maps are registered for this type.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// The collection built by the constructor, shared through the singleton.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
		#region ColumnNames
		
		/// <summary>
		/// Column names as stored in the table; the type maps use the same strings as keys.
		/// </summary>
		public class ColumnNames
		{ 
			
			public const string RelatedProjGUID = "RelatedProjGUID";
			
			public const string ProjectName = "ProjectName";
			
			public const string ProjectDescription = "ProjectDescription";
			
			public const string ProjectConnectionMode = "ProjectConnectionMode";
			
			public const string Path = "Path";
			
			public const string ConnectionString = "ConnectionString";
			
			public const string Host = "Host";
			
			public const string User = "User";
			
			public const string Password = "Password";
			
			public const string ProjectLocatorFileXML = "ProjectLocatorFileXML";
			
			public const string CreatedOn = "CreatedOn";
			
			public const string ModifiedOn = "ModifiedOn";
			
			public const string RepGUID = "RepGUID";
			
		}
		#endregion	
		
		#region PropertyNames
		
		/// <summary>
		/// Property names; each matches its column name and is set as PropertyName in the
		/// constructor.
		/// </summary>
		public class PropertyNames
		{ 
			
			public const string RelatedProjGUID = "RelatedProjGUID";
			
			public const string ProjectName = "ProjectName";
			
			public const string ProjectDescription = "ProjectDescription";
			
			public const string ProjectConnectionMode = "ProjectConnectionMode";
			
			public const string Path = "Path";
			
			public const string ConnectionString = "ConnectionString";
			
			public const string Host = "Host";
			
			public const string User = "User";
			
			public const string Password = "Password";
			
			public const string ProjectLocatorFileXML = "ProjectLocatorFileXML";
			
			public const string CreatedOn = "CreatedOn";
			
			public const string ModifiedOn = "ModifiedOn";
			
			public const string RepGUID = "RepGUID";
			
		}
		#endregion		
	
		#region StringPropertyNames
	
		#endregion		
	
		/// <summary>
		/// Fetches the builder registered under mapName and calls it. An unregistered name makes
		/// the dictionary indexer throw KeyNotFoundException before the null check, so null is
		/// returned only if a registered entry holds a null delegate.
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
		/// Second registration, run by the _esDefault initializer, which reuses the dictionary and
		/// singleton that the VISTADB registration normally created.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(RelatedProjectsMetadata))
			{
				if(RelatedProjectsMetadata.mapDelegates == null)
				{
					RelatedProjectsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(RelatedProjectsMetadata.meta == null)
				{
					RelatedProjectsMetadata.meta = new RelatedProjectsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Matches the VISTADB map except that type names are lower case, such as bit, text and
		/// nvarchar; it is stored under "esDefault" on its first call.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("RelatedProjGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ProjectName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectConnectionMode", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Path", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ConnectionString", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Host", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Password", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectLocatorFileXML", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.Source = "RelatedProjects";
				meta.Destination = "RelatedProjects";
				
				meta.spInsert = "proc_RelatedProjectsInsert";				
				meta.spUpdate = "proc_RelatedProjectsUpdate";		
				meta.spDelete = "proc_RelatedProjectsDelete";
				meta.spLoadAll = "proc_RelatedProjectsLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Textual order makes VISTADB register before esDefault; the int fields only force the
		/// calls to run.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Declared without initializers, so these fields keep the values the registration calls
		/// above assigned.
		/// </summary>
		static private RelatedProjectsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
	}
}
