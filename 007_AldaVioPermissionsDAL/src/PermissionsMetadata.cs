/*
 * Describes the Permissions table to EntitySpaces: seven columns, their CLR and provider types,
 * and the stored procedures used to insert, update, delete and load rows. While the type
 * initializes, two static registrations, VISTADB first and then esDefault, create one shared
 * PermissionsMetadata instance. Each one stores a delegate in mapDelegates under its key and calls
 * it once, so both provider maps are built and cached at that point. GetProviderMetadata finds a
 * delegate by map name and returns the map it holds.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.Permissions.DAL;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	public class PermissionsMetadata : esMetadata, IMetadata
	{
		#region Static Methods

		/// <summary>
		/// The single shared instance; the first registration to run creates it and Meta() returns
		/// it.
		/// </summary>
		private static PermissionsMetadata meta;

		public static PermissionsMetadata Meta()
		{
			return meta;	
		}

		/// <summary>
		/// Field initializers run in declaration order, so VISTADB registers before esDefault; the
		/// stored 0 has no use beyond forcing the call.
		/// </summary>
		static int _VISTADB = RegisterDelegateVISTADB();

		
		#region RegisterDelegate.VISTADB
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(PermissionsMetadata))
			{
				// Because mapDelegates is declared further down without an initializer, it is
				// still null here and is created lazily. An initializer on that declaration would
				// execute after both registrations and wipe out the delegates they added.
				if(PermissionsMetadata.mapDelegates == null)
				{
					PermissionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new PermissionsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// Add throws ArgumentException on a repeated key, but each registration runs once
				// per type initialization.
				mapDelegates.Add("VISTADB", mapMethod);
				// Invoking the delegate now caches the VISTADB map, so later lookups only read it.
				mapMethod("VISTADB");
			}
			return 0;		
		}
		
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			// The map is built once and stored in the inherited _providerMetadataMaps, and later
			// calls return that same object. The local meta is the provider map and shadows the
			// static singleton.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Name", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AllowEdit", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("AllowDelete", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("AllowAddNew", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("GroupName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("PermGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FK_Groups", new esTypeMap("Int", "System.Int32"));			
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

		static int _esDefault = RegisterDelegateesDefault();
		#region RegisterDelegate.esDefault
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(PermissionsMetadata))
			{
				if(PermissionsMetadata.mapDelegates == null)
				{
					PermissionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new PermissionsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;		
		}
		
		/// <summary>
		/// Mirrors the VISTADB map, differing only in lowercase provider type names, and is cached
		/// under esDefault.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AllowEdit", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AllowDelete", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AllowAddNew", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("GroupName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PermGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FK_Groups", new esTypeMap("int", "System.Int32"));			
				meta.Source = "Permissions";
				meta.Destination = "Permissions";
				meta.spInsert = "proc_PermissionsInsert";
				meta.spUpdate = "proc_PermissionsUpdate";
				meta.spDelete = "proc_PermissionsDelete";
				meta.spLoadAll = "proc_PermissionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionsLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#endregion
		
		/// <summary>
		/// Registry from map name to builder delegate, shared across all instances and filled only
		/// by the static registrations.
		/// </summary>
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		#region Constructor
		
		/// <summary>
		/// Declares the columns at ordinals 0 to 6 in table order. Every column except PermGUID
		/// sets IsNullable, including all three Boolean flags, which carry no character length.
		/// </summary>
		protected PermissionsMetadata()
		{

			this._columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata("Name", 0, typeof(System.String), esSystemType.String);
			c.PropertyName = "Name";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
				
			c = new esColumnMetadata("AllowEdit", 1, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "AllowEdit";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
				
			c = new esColumnMetadata("AllowDelete", 2, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "AllowDelete";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
				
			c = new esColumnMetadata("AllowAddNew", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "AllowAddNew";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
				
			c = new esColumnMetadata("GroupName", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "GroupName";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
				
			// PermGUID alone forms the primary key and is not auto-increment. It relies on a
			// column default whose text is kept exactly as written.
			c = new esColumnMetadata("PermGUID", 5, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "PermGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"('(newid())')";
			this._columns.Add(c);
				
			// The FK_Groups column maps to the property FKGroups, dropping the underscore;
			// precision 10 matches the Int32 key in GroupsMetadata.
			c = new esColumnMetadata("FK_Groups", 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "FKGroups";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this._columns.Add(c);

		}	
		#endregion
		
		#region Properties
		public System.Guid DataID
		{
			get { return base._dataID; }
		}
		
		public bool MultiProviderMode
		{
			get { return true; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{  return base._columns; }
		}
		#endregion

		#region Provider Specific Metadata

		/// <summary>
		/// Returns the cached map for VISTADB or esDefault. Any other name throws
		/// KeyNotFoundException from the indexer, so the null branch is not reached for unknown
		/// names.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else				
				return null;
		}
		#endregion
		
		#region MAP esDefault
		
		/// <summary>
		/// Column names as stored in the database, where FKGroups is FK_Groups; PropertyNames below
		/// gives the entity-side spelling.
		/// </summary>
		public class ColumnNames
		{
			public const string Name = "Name";
			public const string AllowEdit = "AllowEdit";
			public const string AllowDelete = "AllowDelete";
			public const string AllowAddNew = "AllowAddNew";
			public const string GroupName = "GroupName";
			public const string PermGUID = "PermGUID";
			public const string FKGroups = "FK_Groups";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{
			public const string Name = "Name";
			public const string AllowEdit = "AllowEdit";
			public const string AllowDelete = "AllowDelete";
			public const string AllowAddNew = "AllowAddNew";
			public const string GroupName = "GroupName";
			public const string PermGUID = "PermGUID";
			public const string FKGroups = "FKGroups";
		}
		#endregion
	}
}
