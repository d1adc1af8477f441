/*
 * Describes the ProjectSettings_tombstones table to EntitySpaces: three columns (an ID key with a
 * database default, plus the nullable DeletedPK and DeletedDate) and, for each provider, the SQL
 * types, table name and stored procedure names. Static field initialization builds one shared
 * instance and registers two map builders in a dictionary keyed by provider name, VISTADB first
 * and then esDefault. Each builder is invoked as it is registered, so its map is cached before any
 * caller arrives. GetProviderMetadata later looks up the builder by name and returns that cached
 * map.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class ProjectSettingsTombstonesMetadata : esMetadata, IMetadata
	{

		#region MAP VISTADB
		
		/// <summary>
		/// Called only from the _VISTADB field initializer. It creates the dictionary and the
		/// singleton if they are still null, so it works whichever registrar runs first.
		/// Dictionary.Add throws if "VISTADB" is already registered. Invoking the delegate at once
		/// fills the cache during type initialization.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(ProjectSettingsTombstonesMetadata))
			{
				if(ProjectSettingsTombstonesMetadata.mapDelegates == null)
				{
					ProjectSettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(ProjectSettingsTombstonesMetadata.meta == null)
				{
					ProjectSettingsTombstonesMetadata.meta = new ProjectSettingsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// Builds the VISTADB map once and caches it in _providerMetadataMaps; later calls return
		/// the same object. The local meta here is the new provider map, not the static singleton
		/// it shadows. Type map keys use database column names, so the key column is spelled ID, as
		/// in ColumnNames.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			

				
				
				meta.Source = "ProjectSettings_tombstones";
				meta.Destination = "ProjectSettings_tombstones";
				
				meta.spInsert = "proc_ProjectSettings_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectSettings_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectSettings_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectSettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSettings_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion

        #region Protected Constructor
        /// <summary>
        /// Ordinals 0, 1 and 2 fix the column order. Only ID is in the primary key and has a
        /// database default, so an inserted row can leave it unset; DeletedPK and DeletedDate
        /// accept null.
        /// </summary>
        protected ProjectSettingsTombstonesMetadata()
		{	
			_columns = new esColumnMetadataCollection();

            esColumnMetadata c;
		
			c = new esColumnMetadata(ProjectSettingsTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectSettingsTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;	
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSettingsTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectSettingsTombstonesMetadata.PropertyNames.DeletedPK;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ProjectSettingsTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectSettingsTombstonesMetadata.PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion
		
		static public ProjectSettingsTombstonesMetadata Meta()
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
		
		/// <summary>
		/// Runs the builder registered for mapName, which returns its cached map. A name that was
		/// never registered makes the dictionary indexer throw KeyNotFoundException instead of
		/// reaching the null branch.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if(mapMethod != null)
			{
				return mapMethod(mapName);				
			}
			else
			{
				return null;
			}
		}
		
		#region MAP esDefault
		
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(ProjectSettingsTombstonesMetadata))
			{
				if(ProjectSettingsTombstonesMetadata.mapDelegates == null)
				{
					ProjectSettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(ProjectSettingsTombstonesMetadata.meta == null)
				{
					ProjectSettingsTombstonesMetadata.meta = new ProjectSettingsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Same shape as VISTADB, but with lower-case SQL type names, and cached under "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			

				
				
				meta.Source = "ProjectSettings_tombstones";
				meta.Destination = "ProjectSettings_tombstones";
				
				meta.spInsert = "proc_ProjectSettings_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectSettings_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectSettings_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectSettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSettings_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Static initializers run in text order. So meta and mapDelegates are still null when
		/// RegisterDelegateVISTADB runs, and RegisterDelegateesDefault runs after it. Assigning the
		/// int fields is what triggers registration.
		/// </summary>
		static private ProjectSettingsTombstonesMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _esDefault = RegisterDelegateesDefault();
		
	
		#region String Property Names
		/// <summary>
		/// PropertyNames holds entity property names and ColumnNames holds database names; the two
		/// differ only for Id versus ID.
		/// </summary>
		public class PropertyNames
		{
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}

		public class ColumnNames
		{ 
            public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion	
	}
}
