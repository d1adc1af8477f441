/*
 * Describes the PermissionValueEnums_tombstones table, where each row holds a generated GUID key,
 * the GUID of a deleted row and the time of deletion. A single static instance is created while
 * the type's static fields initialise. During that step, one provider map is registered under
 * "VISTADB" and one under "esDefault", and both are built at once. Callers reach the shared
 * instance through Meta() and ask GetProviderMetadata for a map by name; repeat requests get the
 * stored map back rather than a rebuilt one.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    public class PermissionValueEnumsTombstonesMetadata : esMetadata, IMetadata
    {
        #region Static Constructor
        private static PermissionValueEnumsTombstonesMetadata meta;
        protected static Dictionary<string, MapToMeta> mapDelegates;

        /// <summary>
        /// Called only by the _VISTADB field initialiser. The lock on the type object guards the
        /// lazy creation of the shared dictionary and instance. Registering "VISTADB" a second time
        /// would make Dictionary.Add throw ArgumentException.
        /// </summary>
        private static int RegisterDelegateVISTADB()
        {
			lock (typeof(PermissionValueEnumsTombstonesMetadata))
			{
				if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (meta == null)
				{
					meta = new PermissionValueEnumsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
            return 0;
        }

		/// <summary>
		/// Builds the VistaDB mapping at most once per instance, guarded by ContainsKey. It maps
		/// three columns to .NET types, sets one table as both read source and write destination,
		/// and names the five stored procedures used for insert, update, delete and loads.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				meta.Source = "PermissionValueEnums_tombstones";
				meta.Destination = "PermissionValueEnums_tombstones";
				
				meta.spInsert = "proc_PermissionValueEnums_tombstonesInsert";				
				meta.spUpdate = "proc_PermissionValueEnums_tombstonesUpdate";		
				meta.spDelete = "proc_PermissionValueEnums_tombstonesDelete";
				meta.spLoadAll = "proc_PermissionValueEnums_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionValueEnums_tombstonesLoadByPrimaryKey";
				
				_providerMetadataMaps["VISTADB"] = meta;
			}			
			return _providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		static public PermissionValueEnumsTombstonesMetadata Meta()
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

        public esColumnMetadataCollection Columns
        {
            get	{ return base._columns; }
        }

		#region ColumnNames
		public class ColumnNames
		{ 
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion		
		
		#region SqlAccessType
		/// <summary>
		/// Dispatches by provider name to the registered delegate. A name that was never registered
		/// raises KeyNotFoundException from the dictionary indexer rather than returning null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			return (mapMethod != null) ? mapMethod(mapName) : null;
		}

		#endregion	
		
		#region MAP esDefault
		
		/// <summary>
		/// Mirrors the VISTADB registration for the default map. It rechecks for null because it
		/// has no guarantee of running after the other, even though field order makes it run
		/// second.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(PermissionValueEnumsTombstonesMetadata))
			{
				if (PermissionValueEnumsTombstonesMetadata.mapDelegates == null)
				{
					PermissionValueEnumsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (PermissionValueEnumsTombstonesMetadata.meta == null)
				{
					PermissionValueEnumsTombstonesMetadata.meta = new PermissionValueEnumsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
            return 0;
		}	
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "PermissionValueEnums_tombstones";
				meta.Destination = "PermissionValueEnums_tombstones";
				
				meta.spInsert = "proc_PermissionValueEnums_tombstonesInsert";				
				meta.spUpdate = "proc_PermissionValueEnums_tombstonesUpdate";		
				meta.spDelete = "proc_PermissionValueEnums_tombstonesDelete";
				meta.spLoadAll = "proc_PermissionValueEnums_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionValueEnums_tombstonesLoadByPrimaryKey";

				_providerMetadataMaps["esDefault"] = meta;
			}
			return _providerMetadataMaps["esDefault"];
		}
		
		#endregion

        /// <summary>
        /// Static initialisers run top to bottom, so VISTADB registers first and creates the
        /// instance, and esDefault then reuses it. The stored zeros carry no meaning.
        /// </summary>
        static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Fills the column collection inherited from esMetadata. Each column gets its ordinal, CLR
		/// type and nullability; only ID is a key and has a server default.
		/// </summary>
		protected PermissionValueEnumsTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	

			// The key column maps to property "Id" and defaults to newid() on the server, e.g. an
			// insert that omits ID still gets a fresh GUID.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
				
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ColumnNames.DeletedPK;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

		}
	}
}
