/*
 * Holds the column and per-provider mapping data for the ProjectInfo_tombstones table: three
 * columns (ID, DeletedPK, DeletedDate) plus two provider maps, "VISTADB" and "esDefault". The
 * static field initializers run when the type is first used. They create the shared singleton,
 * build the column list, and register one delegate per map name. GetProviderMetadata later looks
 * up a map name and calls its delegate. The delegate builds that map on its first call and caches
 * it in _providerMetadataMaps.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class ProjectInfoTombstonesMetadata : esMetadata, IMetadata
	{

		/// <summary>
		/// Shared singleton returned by Meta(). It is created by whichever Register method runs
		/// first, so it is non-null once the static initializers have finished.
		/// </summary>
		static ProjectInfoTombstonesMetadata meta;	
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Static initializers run in textual order, so meta and mapDelegates are declared above
		/// these two. The int values are unused; each field exists only to run its Register method
		/// once when the type initializes.
		/// </summary>
		static int _VISTADB = RegisterDelegateVISTADB();
		static int _esDefault = RegisterDelegateesDefault();


		#region Private Methods
		/// <summary>
		/// Creates the dictionary and singleton if they are still null, then registers the VISTADB
		/// builder. It calls the builder once immediately, so the map is cached before any caller
		/// asks for it. Dictionary.Add throws on a duplicate key, so this must run only once per
		/// map name.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(ProjectInfoTombstonesMetadata))
			{
				if(ProjectInfoTombstonesMetadata.mapDelegates == null)
				{
					ProjectInfoTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ProjectInfoTombstonesMetadata.meta == null)
				{
					ProjectInfoTombstonesMetadata.meta = new ProjectInfoTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(ProjectInfoTombstonesMetadata.meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}		
			return 0;
		}

		/// <summary>
		/// Builds the VISTADB map only on the first call; later calls return the cached entry. It
		/// uses mixed-case type names ("UniqueIdentifier", "DateTime") and the same table and
		/// procedure names as the esDefault map.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.Source = "ProjectInfo_tombstones";
				meta.Destination = "ProjectInfo_tombstones";
				meta.spInsert = "proc_ProjectInfo_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectInfo_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectInfo_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectInfo_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInfo_tombstonesLoadByPrimaryKey";
				
		
				_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return _providerMetadataMaps["VISTADB"];
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Runs after RegisterDelegateVISTADB, so both null checks normally find the objects
		/// already created and only the esDefault delegate is added and pre-built.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(ProjectInfoTombstonesMetadata))
			{
				if(ProjectInfoTombstonesMetadata.mapDelegates == null)
				{
					ProjectInfoTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ProjectInfoTombstonesMetadata.meta == null)
				{
					ProjectInfoTombstonesMetadata.meta = new ProjectInfoTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(ProjectInfoTombstonesMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}		
			return 0;
		}

		/// <summary>
		/// Same layout as the VISTADB map, but with lower-case database type names
		/// ("uniqueidentifier", "datetime").
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.Source = "ProjectInfo_tombstones";
				meta.Destination = "ProjectInfo_tombstones";
				meta.spInsert = "proc_ProjectInfo_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectInfo_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectInfo_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectInfo_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInfo_tombstonesLoadByPrimaryKey";
				
		
				_providerMetadataMaps["esDefault"] = meta;
			}
			
			return _providerMetadataMaps["esDefault"];
		}
		#endregion	
				
		static public ProjectInfoTombstonesMetadata Meta()
		{
			return meta;
		}	

		 public esColumnMetadataCollection Columns	
		{
			get	{ return base._columns; }
		}
	
		#region ColumnNames
		public class ColumnNames
		{ 
			 /// <summary>
			 /// Database column names; ID differs from its property name Id only in case.
			 /// </summary>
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
		
		/// <summary>
		/// The Dictionary indexer throws KeyNotFoundException for a map name that was never
		/// registered, so null is returned only if a registered delegate is itself null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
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
		/// Builds the column list with ordinals 0 to 2. Only ID is a primary key and has a database
		/// default, newid(). The other two columns are nullable.
		/// </summary>
		protected ProjectInfoTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
		
			esColumnMetadata c;
			
			c = new esColumnMetadata(ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);

			c.PropertyName = PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			
			_columns.Add(c);	
			
			c = new esColumnMetadata(ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);

			c.PropertyName = PropertyNames.DeletedPK;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			
			_columns.Add(c);	
			
			c = new esColumnMetadata(ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);

			c.PropertyName = PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			
			_columns.Add(c);	
		}
	}
}
