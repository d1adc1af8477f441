/*
 * Describes the AccountInfo table to EntitySpaces. One shared AccountInfoMetadata instance holds
 * twenty-one column descriptions, built by the constructor. Per-provider maps give each column's
 * database type, the source and destination table, and the stored procedure names. Two static
 * field initializers at the end of the class run during type initialization; each creates the
 * shared dictionary and instance if missing, registers a named delegate, and calls it once so its
 * map is built and cached. GetProviderMetadata later finds a map by name through that delegate
 * dictionary, and Meta returns the shared instance.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class AccountInfoMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single shared instance, created by whichever Register method runs first and returned
		/// by Meta.
		/// </summary>
		private static AccountInfoMetadata meta;
		/// <summary>
		/// Map name to the delegate that builds that provider's metadata. The keys are "esDefault"
		/// and "VISTADB"; Dictionary.Add throws on a repeated key, so each name can be registered
		/// only once.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
	#region Protected Constructor
		/// <summary>
		/// Protected, so instances come only from the Register methods or from subclasses. Columns
		/// are added in ordinal order, 0 through 20, and each column's PropertyName equals its
		/// column name, matching the ColumnNames and PropertyNames constants below.
		/// </summary>
		protected AccountInfoMetadata()
		{
		
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			
			// The only primary-key column; HasDefault with "(newid())" records that the database
			// column's default is SQL Server's newid() GUID function.
			c = new esColumnMetadata("AccountInfoGUID", 0, typeof(System.Guid), esSystemType.Guid );
			c.PropertyName = "AccountInfoGUID";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = false;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "(newid())";
			_columns.Add(c);
				
			
			c = new esColumnMetadata("AccountName", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "AccountName";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			// Every string column in this list is nullable with a 255-character limit; the Guid,
			// DateTime and Int32 columns set no CharacterMaxLength.
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("ContactName", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "ContactName";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("ContactPhone", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "ContactPhone";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("ContactFax", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "ContactFax";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("ContactEmail", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "ContactEmail";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("AccountWebsite", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "AccountWebsite";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("AccountAddress1", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "AccountAddress1";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("AccountAddress2", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "AccountAddress2";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("AccountCity", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "AccountCity";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("AccountState", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = "AccountState";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("AccountPostalCode", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "AccountPostalCode";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("User1", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "User1";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("User2", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "User2";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("User3", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = "User3";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			// ProjectID sits at ordinal 15, between User3 and User4, so ordinals follow this list
			// rather than any grouping by name; a new column would take ordinal 21.
			c = new esColumnMetadata("ProjectID", 15, typeof(System.Guid), esSystemType.Guid );
			c.PropertyName = "ProjectID";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("User4", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = "User4";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("CreatedOn", 17, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("ModifiedOn", 18, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);
				
			
			c = new esColumnMetadata("RepGUID", 19, typeof(System.Guid), esSystemType.Guid );
			c.PropertyName = "RepGUID";
			c.IsInPrimaryKey = false;
			c.IsAutoIncrement = false;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.HasDefault = false;
			_columns.Add(c);

			// This column sets only precision and nullability, leaving IsInPrimaryKey,
			// IsAutoIncrement and HasDefault at their esColumnMetadata initial values; precision
			// 10 is the digit count of Int32.MaxValue, 2147483647.
			c = new esColumnMetadata("ProjectRevisionCount", 20, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ProjectRevisionCount";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
		}
		#endregion
		
		/// <summary>
		/// Reading the static field first runs the static initializers at the end of the class, so
		/// this returns the instance they created rather than null.
		/// </summary>
		static public AccountInfoMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Held by the esMetadata base; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
		/// <summary>
		/// Constant true; this class registers two provider maps, esDefault and VISTADB.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
		
		/// <summary>
		/// The collection filled by the constructor.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
	#region ColumnNames
		/// <summary>
		/// Database column names; each must match the name given to esColumnMetadata in the
		/// constructor and the keys used in AddTypeMap.
		/// </summary>
		public class ColumnNames
		{ 
			public const string AccountInfoGUID = "AccountInfoGUID";
			public const string AccountName = "AccountName";
			public const string ContactName = "ContactName";
			public const string ContactPhone = "ContactPhone";
			public const string ContactFax = "ContactFax";
			public const string ContactEmail = "ContactEmail";
			public const string AccountWebsite = "AccountWebsite";
			public const string AccountAddress1 = "AccountAddress1";
			public const string AccountAddress2 = "AccountAddress2";
			public const string AccountCity = "AccountCity";
			public const string AccountState = "AccountState";
			public const string AccountPostalCode = "AccountPostalCode";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string ProjectID = "ProjectID";
			public const string User4 = "User4";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
            public const string ProjectRevisionCount = "ProjectRevisionCount";
		}
		#endregion	
	
	#region PropertyNames
		/// <summary>
		/// Property names, matching the PropertyName values set in the constructor; here each one
		/// equals its column name.
		/// </summary>
		public class PropertyNames
		{ 
			public const string AccountInfoGUID = "AccountInfoGUID";
			public const string AccountName = "AccountName";
			public const string ContactName = "ContactName";
			public const string ContactPhone = "ContactPhone";
			public const string ContactFax = "ContactFax";
			public const string ContactEmail = "ContactEmail";
			public const string AccountWebsite = "AccountWebsite";
			public const string AccountAddress1 = "AccountAddress1";
			public const string AccountAddress2 = "AccountAddress2";
			public const string AccountCity = "AccountCity";
			public const string AccountState = "AccountState";
			public const string AccountPostalCode = "AccountPostalCode";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string ProjectID = "ProjectID";
			public const string User4 = "User4";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
	public const string ProjectRevisionCount = "ProjectRevisionCount";
		}
		#endregion	
		
		/// <summary>
		/// Invokes the delegate registered under mapName, which returns the cached provider map or
		/// builds it if absent. An unregistered name makes the Dictionary indexer throw
		/// KeyNotFoundException before the null check runs, so the null branch applies only to a
		/// stored null delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

	#region MAP esDefault
		
		/// <summary>
		/// Runs from the _esDefault initializer. The lock on the type serializes the two Register
		/// methods, and the null checks let whichever runs first create the shared dictionary and
		/// instance that both then use.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(AccountInfoMetadata))
			{
				if(AccountInfoMetadata.mapDelegates == null)
				{
					AccountInfoMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (AccountInfoMetadata.meta == null)
				{
					AccountInfoMetadata.meta = new AccountInfoMetadata();
				}
				
				// Bound to the shared instance, so the map it caches lives on the object that Meta
				// returns.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Called here so the esDefault map is built during type initialization rather than
				// on first lookup; the returned map is discarded.
				mapMethod("esDefault");
			}
			// The return value only gives the static field initializer something to assign.
			return 0;
		}
		
		/// <summary>
		/// On the first call this builds the map and stores it in the base class's
		/// _providerMetadataMaps under "esDefault"; later calls skip the block and return the
		/// stored map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta is the provider map; inside this block it hides the static field
				// of the same name.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Each entry pairs a column name with a database type name and the .NET type it
				// maps to; the keys must match the column names registered in the constructor.
				meta.AddTypeMap("AccountInfoGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("AccountName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactPhone", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactFax", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactEmail", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountWebsite", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountAddress1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountAddress2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountCity", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountState", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountPostalCode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ProjectRevisionCount", new esTypeMap("int", "System.Int32"));
				

				// Reads and writes both go to the AccountInfo table, and the five stored procedure
				// names below are shared with the VISTADB map.
				meta.Source = "AccountInfo";
				meta.Destination = "AccountInfo";
				
				meta.spInsert = "proc_AccountInfoInsert";				
				meta.spUpdate = "proc_AccountInfoUpdate";		
				meta.spDelete = "proc_AccountInfoDelete";
				meta.spLoadAll = "proc_AccountInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_AccountInfoLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
	#endregion
		
	#region MAP VISTADB
		
		/// <summary>
		/// Same steps as RegisterDelegateesDefault, but for the VISTADB map. Static initializers
		/// run in declaration order, so this runs second and finds the dictionary and instance
		/// already created.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(AccountInfoMetadata))
			{
				if(AccountInfoMetadata.mapDelegates == null)
				{
					AccountInfoMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (AccountInfoMetadata.meta == null)
				{
					AccountInfoMetadata.meta = new AccountInfoMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// Same shape as esDefault, but with VistaDB's mixed-case type names (UniqueIdentifier,
		/// NVarChar, DateTime, Int). Its table and procedure names are identical, so a column
		/// change needs the same entry in both maps.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				meta.AddTypeMap("AccountInfoGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("AccountName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ContactName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ContactPhone", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ContactFax", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ContactEmail", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AccountWebsite", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AccountAddress1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AccountAddress2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AccountCity", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AccountState", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AccountPostalCode", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ProjectID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("User4", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("ProjectRevisionCount", new esTypeMap("Int", "System.Int32"));
				

				meta.Source = "AccountInfo";
				meta.Destination = "AccountInfo";
				
				meta.spInsert = "proc_AccountInfoInsert";				
				meta.spUpdate = "proc_AccountInfoUpdate";		
				meta.spDelete = "proc_AccountInfoDelete";
				meta.spLoadAll = "proc_AccountInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_AccountInfoLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
	#endregion
		
		/// <summary>
		/// These run in textual order during type initialization, esDefault first, and are the only
		/// callers of the private Register methods.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
