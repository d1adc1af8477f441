/*
 * Holds the EntitySpaces description of the Cables_tombstones table: its three columns, the
 * database type of each for the "VISTADB" and "esDefault" map names, and the stored procedures for
 * insert, update, delete, load-all and load-by-key. Static initialization creates a single
 * instance, stores it in meta, and registers one delegate per map name in mapDelegates. Each
 * delegate builds its map on the first call and keeps it in the instance's _providerMetadataMaps.
 * Meta() hands out the instance, and GetProviderMetadata finds a map by name through the
 * delegates.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Data.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class CablesTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// These two initializers run in the order written, registering VISTADB before esDefault;
		/// the returned 0 only gives the fields a value. meta and mapDelegates have no
		/// initializers, so nothing resets what registration puts in them. Giving either one an
		/// initializer would clear it after these calls.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int _esDefault = RegisterDelegateesDefault();
		static private CablesTombstonesMetadata meta;		
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

	    #region RegisterDelegateVISTADB
	    
	    static private int RegisterDelegateVISTADB()
		{
			// Locking on the type and checking for null let whichever register method runs first
			// create the dictionary and the instance.
			lock (typeof(CablesTombstonesMetadata))
			{
				if(CablesTombstonesMetadata.mapDelegates == null)
				{
					CablesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (CablesTombstonesMetadata.meta == null)
				{
					CablesTombstonesMetadata.meta = new CablesTombstonesMetadata();
				}						
			 
				MapToMeta mapMethod = new MapToMeta(CablesTombstonesMetadata.meta.VISTADB);
				// Add throws if the key already exists, so each name must be registered exactly
				// once, which static initialization does.
				mapDelegates.Add("VISTADB", mapMethod);
				// Builds the VISTADB map immediately so it is cached before first use.
				mapMethod("VISTADB");
			}
			
			return 0;
		}				
		
	
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			// For the name "VISTADB", the map is created on the first call and the stored one is
			// returned on every later call.
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Keys are column names such as "ID" rather than property names; each entry pairs
				// the provider type name with the .NET type.
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "Cables_tombstones";
				meta.Destination = "Cables_tombstones";
				
				// The stored procedure names for each operation are identical in both maps.
				meta.spInsert = "proc_Cables_tombstonesInsert";							
				meta.spUpdate = "proc_Cables_tombstonesUpdate";		
				meta.spDelete = "proc_Cables_tombstonesDelete";
				meta.spLoadAll = "proc_Cables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Cables_tombstonesLoadByPrimaryKey";				
	
				this._providerMetadataMaps["VISTADB"] = meta;
			}
	
			return this._providerMetadataMaps["VISTADB"];
		}

	    #endregion
		
		/// <summary>
		/// Adds ID, DeletedPK and DeletedDate at ordinals 0, 1 and 2. ID alone is the primary key
		/// and gets newid() as its database default; the other two allow nulls. Only the register
		/// methods construct an instance.
		/// </summary>
		protected CablesTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(CablesTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";

			_columns.Add(c);
				
			c = new esColumnMetadata(CablesTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesTombstonesMetadata.PropertyNames.DeletedPK;
			c.NumericPrecision = 0;
			c.IsNullable = true;

			_columns.Add(c);
				
			c = new esColumnMetadata(CablesTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CablesTombstonesMetadata.PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;

			_columns.Add(c);
				
		}

	    #region Properties	
	    /// <summary>
	    /// Returns the instance built during static initialization.
	    /// </summary>
	    static public CablesTombstonesMetadata Meta()
	    {
	    	return meta;
	    }	
	    
	    
	    
		public  Guid DataID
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
		/// Indexing the dictionary with an unregistered name throws KeyNotFoundException rather
		/// than returning null; the registered delegates are never null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if(mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}	

	    #endregion
	    
	    #region MAP esDefault
			
		/// <summary>
		/// Same steps as RegisterDelegateVISTADB, for "esDefault". Running second, it reuses the
		/// existing dictionary and instance.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(CablesTombstonesMetadata))
			{
				if(CablesTombstonesMetadata.mapDelegates == null)
				{
					CablesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (CablesTombstonesMetadata.meta == null)
				{
					CablesTombstonesMetadata.meta = new CablesTombstonesMetadata();
				}						
			 
				MapToMeta mapMethod = new MapToMeta(CablesTombstonesMetadata.meta.esDefault);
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
				// Identical to the VISTADB map apart from the lower-case database type names.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				meta.Source = "Cables_tombstones";
				meta.Destination = "Cables_tombstones";
				
				meta.spInsert = "proc_Cables_tombstonesInsert";							
				meta.spUpdate = "proc_Cables_tombstonesUpdate";		
				meta.spDelete = "proc_Cables_tombstonesDelete";
				meta.spLoadAll = "proc_Cables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Cables_tombstonesLoadByPrimaryKey";				
	
				this._providerMetadataMaps["esDefault"] = meta;
			}
	
			return this._providerMetadataMaps["esDefault"];
		}			

	    #endregion	
        
	    /// <summary>
	    /// PropertyNames.Id is "Id" while ColumnNames.Id is "ID"; the other names agree.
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
	 }
}
