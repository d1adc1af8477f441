/*
 * Describes the Permissions_tombstones table to EntitySpaces: its three columns, their database
 * types and the stored procedure names for each kind of access. Static initialization runs
 * RegisterDelegateVISTADB and then RegisterDelegateesDefault, in field order. Each registration
 * creates the shared singleton and the delegate dictionary if they are missing, adds a builder
 * under its map name and calls it once, so that provider's metadata is cached. GetProviderMetadata
 * later looks up a builder by map name and returns the cached result.
 */
#region Using directives

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class PermissionsTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// A singleton built by whichever registration runs first; Meta returns it.
		/// </summary>
		private static PermissionsTombstonesMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#region MAP VISTADB
		
		/// <summary>
		/// Maps to Permissions_tombstones.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			// The lock keeps the lazy creation of the dictionary and the singleton together with
			// the Add in one step.
			lock(typeof(PermissionsTombstonesMetadata))
			{
				if(PermissionsTombstonesMetadata.mapDelegates == null)
				{
					PermissionsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (PermissionsTombstonesMetadata.meta == null)
				{
					PermissionsTombstonesMetadata.meta = new PermissionsTombstonesMetadata();
				}
				
				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.VISTADB);
				// Dictionary.Add throws if VISTADB is already registered, so this must run only
				// once, which the static field initializer provides.
				mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
			}
			return 0;
		}			

		/// <summary>
		/// Builds the map on the first call and returns the cached copy afterwards; inside the
		/// block, the local named meta hides the static singleton.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				meta.Source = "Permissions_tombstones";
				meta.Destination = "Permissions_tombstones";
				meta.spInsert = "proc_Permissions_tombstonesInsert";				
				meta.spUpdate = "proc_Permissions_tombstonesUpdate";		
				meta.spDelete = "proc_Permissions_tombstonesDelete";
				meta.spLoadAll = "proc_Permissions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Permissions_tombstonesLoadByPrimaryKey";
				   
				_providerMetadataMaps["VISTADB"] = meta;
			}

			return _providerMetadataMaps["VISTADB"];
		}
		#endregion
		/// <summary>
		/// Field initializers run in textual order, so this registration happens before the
		/// esDefault one further down.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();		

		protected PermissionsTombstonesMetadata()
		{
			_columns = new	esColumnMetadataCollection();

			esColumnMetadata c;

			// The key column at ordinal 0, filled by the database's newid() default when an insert
			// supplies no value.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DeletedPK";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DeletedDate";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
	
		public static PermissionsTombstonesMetadata Meta()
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
		/// <summary>
		/// Same as ColumnNames except for Id, where the property name differs from the column name
		/// ID.
		/// </summary>
		public class PropertyNames
		{
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for an unregistered map name, so
			// the null branch covers only a name registered with a null delegate.
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Maps to Permissions_tombstones.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock(typeof(PermissionsTombstonesMetadata))
			{
				if(PermissionsTombstonesMetadata.mapDelegates == null)
				{
					PermissionsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (PermissionsTombstonesMetadata.meta == null)
				{
					PermissionsTombstonesMetadata.meta = new PermissionsTombstonesMetadata();
				}
				
				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}
			return 0;
		}			

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Same layout as the VISTADB map, with the type names written in lower case.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "Permissions_tombstones";
				meta.Destination = "Permissions_tombstones";
				meta.spInsert = "proc_Permissions_tombstonesInsert";				
				meta.spUpdate = "proc_Permissions_tombstonesUpdate";		
				meta.spDelete = "proc_Permissions_tombstonesDelete";
				meta.spLoadAll = "proc_Permissions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Permissions_tombstonesLoadByPrimaryKey";
				   
				_providerMetadataMaps["esDefault"] = meta;
			}

			return _providerMetadataMaps["esDefault"];
		}
		#endregion
		private static int _esDefault = RegisterDelegateesDefault();
	}
}
