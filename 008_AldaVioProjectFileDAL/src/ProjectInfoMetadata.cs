/*
 * Describes the ProjectInfo table to the EntitySpaces framework, so entities and queries built on
 * it can map properties to columns and pick provider-specific types and stored procedures. A
 * protected constructor fills a shared column collection with 23 columns at ordinals 0 to 22. Two
 * static field initializers run once, in textual order, when the type is first used. Each one
 * creates the single shared instance and registers a named delegate in a static dictionary, then
 * calls that delegate so its provider map is built at once. GetProviderMetadata later looks up a
 * delegate by map name and returns the cached map it produced.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Metadata for the ProjectInfo table, shared as one static instance returned by Meta();
	/// callers never construct it, since the constructor is protected.
	/// </summary>
	[Serializable]
	public class ProjectInfoMetadata: esMetadata, IMetadata
	{

		/// <summary>
		/// These initializers run in declaration order, VISTADB first, and their return values are
		/// discarded. The fields meta and mapDelegates at the end of the class have no
		/// initializers, so the objects these calls store there are not reset afterwards.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int _esDefault = RegisterDelegateesDefault();

	#region Protected Constructor

		/// <summary>
		/// Builds the column list that Columns exposes. Each entry pairs a database column name and
		/// ordinal with its .NET type and framework type, then sets the property name, string
		/// length limit, default and nullability.
		/// </summary>
		protected ProjectInfoMetadata()
		{	
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// A string column such as Name is capped at 255 characters and allows null; most
			// string columns below follow the same pattern.
			c = new esColumnMetadata("Name", 0, typeof(System.String), esSystemType.String);
			c.PropertyName = "Name";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("Description", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "Description";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("CurrentProjectRevision", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "CurrentProjectRevision";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("DateCreated", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DateCreated";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("DateModified", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DateModified";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("LastModifiedBy", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "LastModifiedBy";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("TotalEditTime", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "TotalEditTime";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("IsSticky", 7, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "IsSticky";
			c.NumericPrecision = 0;
			// The three Boolean columns IsSticky, CheckedOut and Dirty carry a database default of
			// ((0)), so rows inserted without them start as false.
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("CheckedOut", 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "CheckedOut";
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("CheckedOutBy", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "CheckedOutBy";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("ExpectedReturnDate", 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExpectedReturnDate";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("Creator", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "Creator";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("Dirty", 12, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "Dirty";
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("User1", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "User1";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("User2", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = "User2";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("User3", 15, typeof(System.String), esSystemType.String);
			c.PropertyName = "User3";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			// The primary key, with a database default of newid() so the server can generate it on
			// insert. It is the only column here not set to allow null. The name is used exactly
			// as spelled wherever it appears.
			c = new esColumnMetadata("ProejctInfoGUID", 16, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "ProejctInfoGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
			c = new esColumnMetadata("User4", 17, typeof(System.String), esSystemType.String);
			c.PropertyName = "User4";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			// The database column is the lower-case user5 while the property is User5, so lookups
			// by column and by property need different spellings. It is capped at 10 characters.
			c = new esColumnMetadata("user5", 18, typeof(System.String), esSystemType.String);
			c.PropertyName = "User5";
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			// Shorter limit than most strings: at most 50 characters.
			c = new esColumnMetadata("ProjectLeadPerson", 19, typeof(System.String), esSystemType.String);
			c.PropertyName = "ProjectLeadPerson";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("CreatedOn", 20, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("ModifiedOn", 21, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata("RepGUID", 22, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);		
		}
		
	#endregion
	
		/// <summary>
		/// Returns the single instance created by whichever static registration ran first.
		/// </summary>
		static public ProjectInfoMetadata Meta()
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

		/// <summary>
		/// The collection filled by the constructor, in ordinal order.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

		/// <summary>
		/// Finds the delegate stored under mapName ("VISTADB" or "esDefault") and calls it. After
		/// startup each call returns the map already cached in _providerMetadataMaps rather than
		/// building a new one.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region ColumnNames
		/// <summary>
		/// Database column names, identical to PropertyNames except User5, whose column is spelled
		/// user5.
		/// </summary>
		public class ColumnNames
		{ 
            public const string Name = "Name";
            public const string Description = "Description";
            public const string CurrentProjectRevision = "CurrentProjectRevision";
            public const string DateCreated = "DateCreated";
            public const string DateModified = "DateModified";
            public const string LastModifiedBy = "LastModifiedBy";
            public const string TotalEditTime = "TotalEditTime";
            public const string IsSticky = "IsSticky";
            public const string CheckedOut = "CheckedOut";
            public const string CheckedOutBy = "CheckedOutBy";
            public const string ExpectedReturnDate = "ExpectedReturnDate";
            public const string Creator = "Creator";
            public const string Dirty = "Dirty";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string ProejctInfoGUID = "ProejctInfoGUID";
            public const string User4 = "User4";
            public const string User5 = "user5";
            public const string ProjectLeadPerson = "ProjectLeadPerson";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// Property names as the entity exposes them; these are the keys used when looking up a
		/// column by property name.
		/// </summary>
		public class PropertyNames
		{ 
            public const string Name = "Name";
            public const string Description = "Description";
            public const string CurrentProjectRevision = "CurrentProjectRevision";
            public const string DateCreated = "DateCreated";
            public const string DateModified = "DateModified";
            public const string LastModifiedBy = "LastModifiedBy";
            public const string TotalEditTime = "TotalEditTime";
            public const string IsSticky = "IsSticky";
            public const string CheckedOut = "CheckedOut";
            public const string CheckedOutBy = "CheckedOutBy";
            public const string ExpectedReturnDate = "ExpectedReturnDate";
            public const string Creator = "Creator";
            public const string Dirty = "Dirty";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string ProejctInfoGUID = "ProejctInfoGUID";
            public const string User4 = "User4";
            public const string User5 = "User5";
            public const string ProjectLeadPerson = "ProjectLeadPerson";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion
		
		/// <summary>
		/// Creates the delegate dictionary and the shared instance if this is the first
		/// registration, then adds the VISTADB delegate. Because Dictionary.Add rejects a duplicate
		/// key, this must run exactly once, which the static field initializer provides. The lock
		/// keeps a parallel registration from seeing half-built state. The int result exists only
		/// so the call can initialize a static field.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectInfoMetadata))
			{
				if(ProjectInfoMetadata.mapDelegates == null)
				{
					ProjectInfoMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(meta == null)
				{
					meta = new ProjectInfoMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is cached on
				// that one object.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				// Called immediately so the VISTADB map is built at type initialization, not on
				// first lookup.
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the VISTADB provider map on the first call and caches it; later calls return the
		/// cached object. Type maps are keyed by database column name, which is why user5 appears
		/// lower-case.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local hides the static field of the same name; it is the provider map being
				// filled, not the class instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Name", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DateCreated", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("LastModifiedBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("TotalEditTime", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("IsSticky", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOut", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOutBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ExpectedReturnDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("Creator", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Dirty", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("User1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ProejctInfoGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("User4", new esTypeMap("NVarChar", "System.String"));
				// Fixed-length NChar, unlike the NVarChar used for the other strings.
				meta.AddTypeMap("user5", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("ProjectLeadPerson", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				
				// Both reads and writes target the ProjectInfo table.
				meta.Source = "ProjectInfo";
				meta.Destination = "ProjectInfo";
				
				// Stored procedure names used when the connection runs in stored-procedure mode
				// rather than dynamic SQL.
				meta.spInsert = "proc_ProjectInfoInsert";				
				meta.spUpdate = "proc_ProjectInfoUpdate";		
				meta.spDelete = "proc_ProjectInfoDelete";
				meta.spLoadAll = "proc_ProjectInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInfoLoadByPrimaryKey";
				

				// Cached under the literal key, so the ContainsKey test above skips the rebuild on
				// later calls made with that key.
				this._providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}
		
		/// <summary>
		/// Same steps as the VISTADB registration, for the esDefault map; it runs second and
		/// therefore finds the dictionary and instance already created.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectInfoMetadata))
			{
				if(ProjectInfoMetadata.mapDelegates == null)
				{
					ProjectInfoMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(meta == null)
				{
					meta = new ProjectInfoMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds and caches the esDefault map. It uses the same columns, table and procedures as
		/// VISTADB, with lower-case database type names.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DateCreated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("LastModifiedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("TotalEditTime", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IsSticky", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOut", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOutBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ExpectedReturnDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("Creator", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Dirty", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProejctInfoGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("user5", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("ProjectLeadPerson", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				meta.Source = "ProjectInfo";
				meta.Destination = "ProjectInfo";
				
				meta.spInsert = "proc_ProjectInfoInsert";				
				meta.spUpdate = "proc_ProjectInfoUpdate";		
				meta.spDelete = "proc_ProjectInfoDelete";
				meta.spLoadAll = "proc_ProjectInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInfoLoadByPrimaryKey";
				

				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Shared instance created by the first static registration and returned by Meta().
		/// </summary>
		static private ProjectInfoMetadata meta;

		/// <summary>
		/// Map name to builder delegate, shared by the whole type and filled once during static
		/// initialization.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
	}
}
