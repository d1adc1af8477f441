/*
 * Describes the sysnames_cables_sysnames_tombstones table for EntitySpaces: three columns, their
 * database type names under two provider maps, and the stored procedures for each row operation.
 * The static constructor registers the esDefault map and then the VISTADB map. Each registration
 * takes a type lock, creates the shared delegate dictionary and the single metadata instance when
 * they are missing, adds a delegate bound to that instance, and calls it once to build and cache
 * the map. GetProviderMetadata finds a delegate by map name, and the delegate returns the cached
 * map.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class SysnamesCablesSysnamesTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Sql Hierarchy Constructor
	
		/// <summary>
		/// ID is the primary key and has the database default (newid()), so a row can be inserted
		/// without setting it. DeletedPK and DeletedDate are nullable, and the ordinals run from 0
		/// to 2.
		/// </summary>
		protected SysnamesCablesSysnamesTombstonesMetadata()
		{
			this._columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;		
			c.HasDefault = true;
			c.Default = @"(newid())";
			this._columns.Add(c);
		
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DeletedPK";
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			this._columns.Add(c);
		
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DeletedDate";
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			this._columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Returns the one instance shared by every caller.
		/// </summary>
		static public SysnamesCablesSysnamesTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		
		public Guid DataID { get { return _dataID; } }
		/// <summary>
		/// Always true; this type registers two provider maps.
		/// </summary>
		public bool MultiProviderMode { get { return true; } }
		
		public esColumnMetadataCollection Columns	
		{ 
			get { return this._columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Column names, which differ from the property names only in ID versus Id.
		/// </summary>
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
		
		/// <summary>
		/// An unregistered mapName throws KeyNotFoundException at the indexer; null is returned
		/// only when the stored delegate is null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Called once from the static constructor, because adding "esDefault" again would throw
		/// ArgumentException; calling the delegate fills the cache at once.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(SysnamesCablesSysnamesTombstonesMetadata))
			{
				if(SysnamesCablesSysnamesTombstonesMetadata.mapDelegates == null)
				{
					SysnamesCablesSysnamesTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (SysnamesCablesSysnamesTombstonesMetadata.meta == null)
				{
					SysnamesCablesSysnamesTombstonesMetadata.meta = new SysnamesCablesSysnamesTombstonesMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}		
			
		/// <summary>
		/// Builds the esDefault map on its first call and returns the cached map afterwards.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				

				
				// The same table name is used for reads and for writes.
				meta.Source = "sysnames_cables_sysnames_tombstones";
				meta.Destination = "sysnames_cables_sysnames_tombstones";
				
				meta.spInsert = "proc_sysnames_cables_sysnames_tombstonesInsert";				
				meta.spUpdate = "proc_sysnames_cables_sysnames_tombstonesUpdate";		
				meta.spDelete = "proc_sysnames_cables_sysnames_tombstonesDelete";
				meta.spLoadAll = "proc_sysnames_cables_sysnames_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_cables_sysnames_tombstonesLoadByPrimaryKey";
				
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP VISTADB
		
		/// <summary>
		/// Same steps as the esDefault registration under the VISTADB key; by the time this runs,
		/// the dictionary and the instance already exist.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(SysnamesCablesSysnamesTombstonesMetadata))
			{
				if(SysnamesCablesSysnamesTombstonesMetadata.mapDelegates == null)
				{
					SysnamesCablesSysnamesTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (SysnamesCablesSysnamesTombstonesMetadata.meta == null)
				{
					SysnamesCablesSysnamesTombstonesMetadata.meta = new SysnamesCablesSysnamesTombstonesMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}		
			
		/// <summary>
		/// Same table and procedures as the esDefault map, but with capitalised database type
		/// names.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				

				
				meta.Source = "sysnames_cables_sysnames_tombstones";
				meta.Destination = "sysnames_cables_sysnames_tombstones";
				
				meta.spInsert = "proc_sysnames_cables_sysnames_tombstonesInsert";				
				meta.spUpdate = "proc_sysnames_cables_sysnames_tombstonesUpdate";		
				meta.spDelete = "proc_sysnames_cables_sysnames_tombstonesDelete";
				meta.spLoadAll = "proc_sysnames_cables_sysnames_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_cables_sysnames_tombstonesLoadByPrimaryKey";
				
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		/// <summary>
		/// esDefault registers first here, so its method is the one that creates meta and the
		/// dictionary.
		/// </summary>
		static SysnamesCablesSysnamesTombstonesMetadata()
		{
			int esDefault = SysnamesCablesSysnamesTombstonesMetadata.RegisterDelegateesDefault();
			int VISTADB = SysnamesCablesSysnamesTombstonesMetadata.RegisterDelegateVISTADB();
		}	
		
		/// <summary>
		/// Set during the first registration; Meta and the bound delegates read it.
		/// </summary>
		static private SysnamesCablesSysnamesTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
	}
}
