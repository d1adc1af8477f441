/*
 * Describes the Permissions table for EntitySpaces: its eight columns, their CLR and database
 * types, and per-provider mappings to table and stored procedure names. One shared instance is
 * built by the static field initializers, which also register a delegate for each provider map,
 * "esDefault" and "VISTADB", in a static dictionary. GetProviderMetadata looks up a map name in
 * that dictionary and calls its delegate, which builds that map's esProviderSpecificMetadata on
 * first use and caches it on the instance. The two maps differ only in the spelling of the
 * database type names.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class PermissionsMetadata : esMetadata, IMetadata
	{
		
		#region Protected Constructor
		
		/// <summary>
		/// Protected, so outside code gets the shared instance through Meta() rather than building
		/// its own. Each column's second argument is its position in the table, running 0 to 7.
		/// </summary>
		protected PermissionsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// PermGUID is the sole primary-key column.
			c = new esColumnMetadata(PermissionsMetadata.ColumnNames.PermGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PermissionsMetadata.PropertyNames.PermGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			// The database fills the key with newid(), a new GUID, when an insert leaves it unset.
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata(PermissionsMetadata.ColumnNames.GroupID, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PermissionsMetadata.PropertyNames.GroupID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(PermissionsMetadata.ColumnNames.PermissonName, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = PermissionsMetadata.PropertyNames.PermissonName;
			// Text columns are capped at 50 characters.
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(PermissionsMetadata.ColumnNames.PermissionValue, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PermissionsMetadata.PropertyNames.PermissionValue;
			// NumericPrecision is 10 only for the int column; every other column here has 0.
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(PermissionsMetadata.ColumnNames.AllowedValues, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = PermissionsMetadata.PropertyNames.AllowedValues;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(PermissionsMetadata.ColumnNames.CreatedOn, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PermissionsMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(PermissionsMetadata.ColumnNames.ModifiedOn, 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PermissionsMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(PermissionsMetadata.ColumnNames.RepGUID, 7, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PermissionsMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		
		#endregion
	
		#region Static Members
		
		/// <summary>
		/// Returns the instance that the static initializers created, and does not create one
		/// itself.
		/// </summary>
		public static PermissionsMetadata Meta()
		{		
			return PermissionsMetadata.meta;
		}
		
		#endregion
		
		public Guid DataID
		{
			get { return base._dataID; }
		}
				
		public bool MultiProviderMode
		{
			// Always true, so callers treat this metadata as supporting more than one provider.
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

		#region ColumnNames
		public class ColumnNames
		{
			public const string PermGUID = "PermGUID";
			public const string GroupID = "GroupID";
			public const string PermissonName = "PermissonName";
			public const string PermissionValue = "PermissionValue";
			public const string AllowedValues = "AllowedValues";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{
			public const string PermGUID = "PermGUID";
			public const string GroupID = "GroupID";
			public const string PermissonName = "PermissonName";
			public const string PermissionValue = "PermissionValue";
			public const string AllowedValues = "AllowedValues";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion	
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null branch covers only a registered null delegate.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Called from the initializer of the static field _esDefault, so it runs once, when the
		/// class is first initialized, before _VISTADB.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(PermissionsMetadata))
			{
				// Guards against ordering: whichever registration runs first creates both the
				// dictionary and the shared instance, and the later one reuses them.
				if(PermissionsMetadata.mapDelegates == null)
				{
					PermissionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(PermissionsMetadata.meta == null)
				{
					PermissionsMetadata.meta = new PermissionsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws if the name is already registered, so each map name can be
				// registered only once.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the map at initialization
				// instead of on the first lookup.
				mapMethod("esDefault");
			}
			return 0;
		}	

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The cache is checked under the name passed in but stored under the fixed key
			// "esDefault", so the two agree only when this method is reached through the
			// "esDefault" registration.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				
				// Each type map pairs a column with its SQL Server type name and CLR type.
				meta.AddTypeMap("PermGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("GroupID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("PermissonName", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("PermissionValue", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("AllowedValues", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				
				// Source For Type Mappings
				// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfsystemdatasqlclientsqldbtypeclasstopic.asp

				meta.Source = "Permissions";
				// Source and Destination name the same table, so reads and writes both go to
				// Permissions.
				meta.Destination = "Permissions";
				
				meta.spInsert = "proc_PermissionsInsert";				
				meta.spUpdate = "proc_PermissionsUpdate";		
				meta.spDelete = "proc_PermissionsDelete";
				meta.spLoadAll = "proc_PermissionsLoadAll";
				// These procedure names are what stored-procedure loads and saves call; for
				// example, a load by key runs proc_PermissionsLoadByPrimaryKey.
				meta.spLoadByPrimaryKey = "proc_PermissionsLoadByPrimaryKey";
	
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion

		#region MAP VISTADB
		
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(PermissionsMetadata))
			{
				if(PermissionsMetadata.mapDelegates == null)
				{
					PermissionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(PermissionsMetadata.meta == null)
				{
					PermissionsMetadata.meta = new PermissionsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	

		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				
				// Same columns and CLR types as esDefault, with the VistaDB spelling of the
				// database type names.
				meta.AddTypeMap("PermGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("GroupID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("PermissonName", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("PermissionValue", new esTypeMap("Int", "System.Int32"));			
				meta.AddTypeMap("AllowedValues", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				
				
				// Source For Type Mappings
				// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfsystemdatasqlclientsqldbtypeclasstopic.asp

				meta.Source = "Permissions";
				meta.Destination = "Permissions";
				
				meta.spInsert = "proc_PermissionsInsert";				
				meta.spUpdate = "proc_PermissionsUpdate";		
				meta.spDelete = "proc_PermissionsDelete";
				meta.spLoadAll = "proc_PermissionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionsLoadByPrimaryKey";
	
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion

		/// <summary>
		/// Static fields initialize in the order written, so meta and mapDelegates start as null
		/// and the two registration calls below fill them, esDefault first.
		/// </summary>
		static private PermissionsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
