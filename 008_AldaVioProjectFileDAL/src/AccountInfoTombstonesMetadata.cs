/*
 * Describes the AccountInfo_tombstones table to EntitySpaces: its three columns, the database type
 * of each column under the "VISTADB" and "esDefault" map names, and the stored procedures for
 * insert, update, delete, load-all and load-by-key. Static field initializers build one shared
 * instance and register one delegate per map name in a static dictionary. Each delegate builds its
 * map on the first call and caches it on the instance. Callers get the instance through Meta() and
 * look up a map by name with GetProviderMetadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Data.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class AccountInfoTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Static initializers run in textual order, so VISTADB is registered before esDefault, and
		/// the 0 returned only gives these fields a value. meta and mapDelegates have no
		/// initializers, so nothing overwrites what the register methods store in them. Giving
		/// either field an initializer would reset it after registration.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int _esDefault = RegisterDelegateesDefault();
		static private AccountInfoTombstonesMetadata meta;		
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

	    #region RegisterDelegateVISTADB
	    
	    static private int RegisterDelegateVISTADB()
		{
			// The lock and the null checks let whichever register method runs first create the
			// shared dictionary and instance, once.
			lock (typeof(AccountInfoTombstonesMetadata))
			{
				if(AccountInfoTombstonesMetadata.mapDelegates == null)
				{
					AccountInfoTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (AccountInfoTombstonesMetadata.meta == null)
				{
					AccountInfoTombstonesMetadata.meta = new AccountInfoTombstonesMetadata();
				}						
			 
				MapToMeta mapMethod = new MapToMeta(AccountInfoTombstonesMetadata.meta.VISTADB);
				// Dictionary.Add throws on a duplicate key, so each name can be registered only
				// once, which the single static initialization provides.
				mapDelegates.Add("VISTADB", mapMethod);
				// Invoking the delegate here builds and caches the VISTADB map during static
				// initialization instead of on the first lookup.
				mapMethod("VISTADB");
			}
			
			return 0;
		}				
		
	
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			// When called with "VISTADB", as registration and GetProviderMetadata do, the map is
			// built on the first call and the cached object is returned afterwards.
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Type maps are keyed by database column name ("ID", not the property name "Id")
				// and pair the provider's type name with the .NET type.
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "AccountInfo_tombstones";
				meta.Destination = "AccountInfo_tombstones";
				
				// The stored procedure names for each operation are the same in both maps.
				meta.spInsert = "proc_AccountInfo_tombstonesInsert";							
				meta.spUpdate = "proc_AccountInfo_tombstonesUpdate";		
				meta.spDelete = "proc_AccountInfo_tombstonesDelete";
				meta.spLoadAll = "proc_AccountInfo_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_AccountInfo_tombstonesLoadByPrimaryKey";				
	
				this._providerMetadataMaps["VISTADB"] = meta;
			}
	
			return this._providerMetadataMaps["VISTADB"];
		}

	    #endregion
		
		/// <summary>
		/// Adds the columns at ordinals 0, 1 and 2. Only ID is in the primary key, and it has
		/// newid() as its database default. DeletedPK and DeletedDate allow nulls. The constructor
		/// is protected, so the only instance is the one the register methods create.
		/// </summary>
		protected AccountInfoTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(AccountInfoTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = AccountInfoTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";

			_columns.Add(c);
				
			c = new esColumnMetadata(AccountInfoTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = AccountInfoTombstonesMetadata.PropertyNames.DeletedPK;
			c.NumericPrecision = 0;
			c.IsNullable = true;

			_columns.Add(c);
				
			c = new esColumnMetadata(AccountInfoTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = AccountInfoTombstonesMetadata.PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;

			_columns.Add(c);
				
		}

	    #region Properties	
	    /// <summary>
	    /// Returns the shared instance created during static initialization. It is non-null once
	    /// the type has been initialized.
	    /// </summary>
	    static public AccountInfoTombstonesMetadata Meta()
	    {
	    	return meta;
	    }	
	    
	    
	    
		public  Guid DataID
		{
			get { return base._dataID; }
		}	
		
		/// <summary>
		/// A constant true; this instance holds more than one provider map.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
	
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for any name other than "VISTADB"
			// or "esDefault". The null branch is therefore reached only if a null delegate was
			// stored, which the register methods never do.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if(mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}	

	    #endregion
	    
	    #region MAP esDefault
			
		/// <summary>
		/// Repeats RegisterDelegateVISTADB for "esDefault". Because it runs second, it finds the
		/// dictionary and the instance already created.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(AccountInfoTombstonesMetadata))
			{
				if(AccountInfoTombstonesMetadata.mapDelegates == null)
				{
					AccountInfoTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (AccountInfoTombstonesMetadata.meta == null)
				{
					AccountInfoTombstonesMetadata.meta = new AccountInfoTombstonesMetadata();
				}						
			 
				MapToMeta mapMethod = new MapToMeta(AccountInfoTombstonesMetadata.meta.esDefault);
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
				// Uses the same columns, table and procedures as the VISTADB map; only the
				// database type names differ, written in lower case.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				meta.Source = "AccountInfo_tombstones";
				meta.Destination = "AccountInfo_tombstones";
				
				meta.spInsert = "proc_AccountInfo_tombstonesInsert";							
				meta.spUpdate = "proc_AccountInfo_tombstonesUpdate";		
				meta.spDelete = "proc_AccountInfo_tombstonesDelete";
				meta.spLoadAll = "proc_AccountInfo_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_AccountInfo_tombstonesLoadByPrimaryKey";				
	
				this._providerMetadataMaps["esDefault"] = meta;
			}
	
			return this._providerMetadataMaps["esDefault"];
		}			

	    #endregion	
        
	    /// <summary>
	    /// Property names match ColumnNames except for Id, whose column is "ID".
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
