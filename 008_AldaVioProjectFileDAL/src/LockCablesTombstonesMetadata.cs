/*
 * Describes the LockCables_tombstones table for the data layer: three columns, their property
 * names, and per-provider maps of database types, table names and stored procedure names. One
 * shared instance is created by the two static registration methods, which run from the static
 * field initializers at the end of the class. Each method registers a map delegate under a
 * provider key and calls it once, so its map is built up front. GetProviderMetadata looks a
 * delegate up by key and returns that provider's cached map.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
			

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class LockCablesTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
	
		/// <summary>
		/// Ordinals 0 to 2 follow the order in which the columns are added. ID alone is the primary
		/// key and has a database default of newid(). The other two columns allow null.
		/// </summary>
		protected LockCablesTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;

			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);	
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "(newid())";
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
		#endregion
	
		static public LockCablesTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID { get { return _dataID; } }
		public bool MultiProviderMode{ get { return true; } }
		
		public esColumnMetadataCollection Columns
		{
			get	{ return _columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names. They differ from PropertyNames only for the key, where the column
		/// is ID and the property is Id.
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
		/// Looks up the delegate by provider key, here esDefault or VISTADB, and returns the map
		/// that delegate builds or has cached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs once, from the _esDefault initializer. The lock guards creation of the shared
		/// dictionary and instance. Calling the delegate right away builds the map when the type is
		/// loaded.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(LockCablesTombstonesMetadata))
			{
				if(LockCablesTombstonesMetadata.mapDelegates == null)
				{
					LockCablesTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// It's ok if more than one object instance 
				// (there should only ever be one) since object 
				// is a flyweight pattern
				if (meta == null)
				{
					meta = new LockCablesTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}			
		
		/// <summary>
		/// Builds the map on the first call only and stores it under esDefault; later calls return
		/// the stored object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
											
				
				// Lower-case type names. The VISTADB map below uses the same table and procedure
				// names but capitalised type names.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
									
				meta.Source = "LockCables_tombstones";
				meta.Destination = "LockCables_tombstones";
				
				meta.spInsert = "proc_LockCables_tombstonesInsert";
				meta.spUpdate = "proc_LockCables_tombstonesUpdate";
				meta.spDelete = "proc_LockCables_tombstonesDelete";
				meta.spLoadAll = "proc_LockCables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockCables_tombstonesLoadByPrimaryKey";
				
				
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion

		#region MAP VISTADB
		
		/// <summary>
		/// Same steps as RegisterDelegateesDefault, for the VISTADB key. Static initializers run in
		/// the order written, so the dictionary and the shared instance already exist when this
		/// runs.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(LockCablesTombstonesMetadata))
			{
				if(LockCablesTombstonesMetadata.mapDelegates == null)
				{
					LockCablesTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// It's ok if more than one object instance 
				// (there should only ever be one) since object 
				// is a flyweight pattern
				if (meta == null)
				{
					meta = new LockCablesTombstonesMetadata();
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
											
				
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				
									
				meta.Source = "LockCables_tombstones";
				meta.Destination = "LockCables_tombstones";
				
				meta.spInsert = "proc_LockCables_tombstonesInsert";
				meta.spUpdate = "proc_LockCables_tombstonesUpdate";
				meta.spDelete = "proc_LockCables_tombstonesDelete";
				meta.spLoadAll = "proc_LockCables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockCables_tombstonesLoadByPrimaryKey";
				
				
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		static private LockCablesTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// These fields exist only to trigger the registrations at type initialization; the stored
		/// value is always 0.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
