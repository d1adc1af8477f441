/*
 * Shared column and provider metadata for the tombstone table. Static field initializers run both
 * registration methods once. The first one creates the singleton and the delegate dictionary, and
 * each method adds its provider map under its name and builds that map at once. Entities,
 * collections and queries reach the singleton through Meta(), and GetProviderMetadata looks up a
 * map by provider name.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class TblProjectPrefsTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
	
		/// <summary>
		/// Describes three columns by ordinal: ID at 0 is the primary key and has a database-side
		/// default, while DeletedPK at 1 and DeletedDate at 2 may be null.
		/// </summary>
		protected TblProjectPrefsTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata col;
	
			col = new esColumnMetadata(TblProjectPrefsTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = TblProjectPrefsTombstonesMetadata.PropertyNames.Id;
			col.IsInPrimaryKey = true;
			col.NumericPrecision = 0;
			col.HasDefault = true;
			col.Default = @"(newid())";
			_columns.Add(col);
				
			col = new esColumnMetadata(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = TblProjectPrefsTombstonesMetadata.PropertyNames.DeletedPK;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = TblProjectPrefsTombstonesMetadata.PropertyNames.DeletedDate;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
		}

		#endregion		

		/// <summary>
		/// Returns the singleton built during static initialization; no new instance is made here.
		/// </summary>
		static public TblProjectPrefsTombstonesMetadata Meta()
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
			get { return base._columns; }
		}
		

		#region ColumnNames
		
		/// <summary>
		/// Database column names; only the key differs from its property name, ID versus Id.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string Id = "ID";
			 public const string DeletedPK = "DeletedPK";
			 public const string DeletedDate = "DeletedDate";
		}
		#endregion	
		
		#region PropertyNames
		
		/// <summary>
		/// Property names, as matched by SetProperty and raised in PropertyChanged.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string Id = "Id";
			 public const string DeletedPK = "DeletedPK";
			 public const string DeletedDate = "DeletedDate";
		}
		#endregion	
		
		#region ProviderMetadata
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Only esDefault and VISTADB are registered, and the dictionary indexer throws
			// KeyNotFoundException for any other name.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Creates the dictionary and the singleton if they are still null, so whichever
		/// registration runs first sets them up and the other reuses them; the returned zero is
		/// stored in _esDefault and not otherwise read here.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblProjectPrefsTombstonesMetadata))
			{
                if(TblProjectPrefsTombstonesMetadata.mapDelegates == null)
                {
                    TblProjectPrefsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (TblProjectPrefsTombstonesMetadata.meta == null)
				{
					TblProjectPrefsTombstonesMetadata.meta = new TblProjectPrefsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the map now rather than on the
				// first lookup.
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map once per instance and caches it under esDefault, so later calls
			// return the same object.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
	
				meta.AddTypeMap(TblProjectPrefsTombstonesMetadata.ColumnNames.Id, new esTypeMap("uniqueidentifier", "System.Guid"));
	
				meta.AddTypeMap(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedPK, new esTypeMap("uniqueidentifier", "System.Guid"));
	
				meta.AddTypeMap(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedDate, new esTypeMap("datetime", "System.DateTime"));
			
				
				
				// Reads and writes use the same table, and each operation has its own named stored
				// procedure.
				meta.Source = "tblProjectPrefs_tombstones";
				meta.Destination = "tblProjectPrefs_tombstones";
				
				meta.spInsert = "proc_tblProjectPrefs_tombstonesInsert";				
				meta.spUpdate = "proc_tblProjectPrefs_tombstonesUpdate";		
				meta.spDelete = "proc_tblProjectPrefs_tombstonesDelete";
				meta.spLoadAll = "proc_tblProjectPrefs_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblProjectPrefs_tombstonesLoadByPrimaryKey";
				
	
				
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblProjectPrefsTombstonesMetadata))
			{
                if(TblProjectPrefsTombstonesMetadata.mapDelegates == null)
                {
                    TblProjectPrefsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (TblProjectPrefsTombstonesMetadata.meta == null)
				{
					TblProjectPrefsTombstonesMetadata.meta = new TblProjectPrefsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// Uses the same table and procedure names as esDefault; only the casing of the database
		/// type names differs.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
	
				meta.AddTypeMap(TblProjectPrefsTombstonesMetadata.ColumnNames.Id, new esTypeMap("UniqueIdentifier", "System.Guid"));

				meta.AddTypeMap(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedPK, new esTypeMap("UniqueIdentifier", "System.Guid"));

				meta.AddTypeMap(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedDate, new esTypeMap("DateTime", "System.DateTime"));

				
				
				meta.Source = "tblProjectPrefs_tombstones";
				meta.Destination = "tblProjectPrefs_tombstones";
				
				meta.spInsert = "proc_tblProjectPrefs_tombstonesInsert";				
				meta.spUpdate = "proc_tblProjectPrefs_tombstonesUpdate";		
				meta.spDelete = "proc_tblProjectPrefs_tombstonesDelete";
				meta.spLoadAll = "proc_tblProjectPrefs_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblProjectPrefs_tombstonesLoadByPrimaryKey";
				
	
				
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// Set by whichever registration method runs first; both are shared by every instance.
		/// </summary>
		static private TblProjectPrefsTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Static initializers run in textual order, so esDefault is registered before VISTADB, and
		/// both are registered before Meta() can return the singleton.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
