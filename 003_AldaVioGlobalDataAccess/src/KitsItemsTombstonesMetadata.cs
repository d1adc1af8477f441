/*
 * Supplies EntitySpaces with the layout of the KitsItems_tombstones table: the column list built
 * in the constructor and two provider maps that name the table and its CRUD procedures. When the
 * type initializes, the registration methods share one lazily created instance and one dictionary
 * of map-building delegates. Each registration immediately invokes its delegate, so both maps
 * exist before any caller uses GetProviderMetadata. That method looks up the delegate by name and
 * runs it again, which returns the already built map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class KitsItemsTombstonesMetadata : esMetadata, IMetadata
	{
		#region Delegates

		/// <summary>
		/// Executes once through the _VISTADB initializer under a lock on the type. It creates
		/// whichever of the dictionary or singleton is still null, since either registration may
		/// run first. Adding "VISTADB" twice would throw.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(KitsItemsTombstonesMetadata))
			{
				if (KitsItemsTombstonesMetadata.mapDelegates == null)
				{
					KitsItemsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (KitsItemsTombstonesMetadata.meta == null)
				{
					KitsItemsTombstonesMetadata.meta = new KitsItemsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// Lazily builds and caches the VISTADB map. Only the first call fills in the type maps,
		/// table names and procedure names; every later call returns the stored object.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				 
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
 
				meta.Source = "KitsItems_tombstones";
				meta.Destination = "KitsItems_tombstones";
				
				meta.spInsert = "proc_KitsItems_tombstonesInsert";				
				meta.spUpdate = "proc_KitsItems_tombstonesUpdate";		
				meta.spDelete = "proc_KitsItems_tombstonesDelete";
				meta.spLoadAll = "proc_KitsItems_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_KitsItems_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}			
			
			return this._providerMetadataMaps["VISTADB"];
		}	
		
		#endregion
		
		/// <summary>
		/// Initialization order matters: VISTADB registers first, then esDefault. Giving meta or
		/// mapDelegates an initializer would reset them after both registrations had already run.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _esDefault = RegisterDelegateesDefault();

		#region Static Meta Properties
		
		static public KitsItemsTombstonesMetadata Meta()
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
		
		#endregion
		
		static private KitsItemsTombstonesMetadata meta;
		
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		#region Properties
		
		/// <summary>
		/// Throws KeyNotFoundException for an unknown map name rather than returning null; null
		/// comes back only if the stored delegate itself is null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#endregion

		#region esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(KitsItemsTombstonesMetadata))
			{
				if (KitsItemsTombstonesMetadata.mapDelegates == null)
				{
					KitsItemsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (KitsItemsTombstonesMetadata.meta == null)
				{
					KitsItemsTombstonesMetadata.meta = new KitsItemsTombstonesMetadata();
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
 
				meta.Source = "KitsItems_tombstones";
				meta.Destination = "KitsItems_tombstones";
				
				meta.spInsert = "proc_KitsItems_tombstonesInsert";				
				meta.spUpdate = "proc_KitsItems_tombstonesUpdate";		
				meta.spDelete = "proc_KitsItems_tombstonesDelete";
				meta.spLoadAll = "proc_KitsItems_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_KitsItems_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}			
			
			return this._providerMetadataMaps["esDefault"];
		}

		#endregion		
		
		/// <summary>
		/// The empty static constructor keeps the initializers above from running before the type
		/// is actually touched.
		/// </summary>
		static KitsItemsTombstonesMetadata()
		{
		}
		
		/// <summary>
		/// Declares the three columns in ordinal order. Only ID is flagged as primary key and given
		/// a database default, so inserts can leave it unset. The other two are nullable.
		/// </summary>
		protected KitsItemsTombstonesMetadata()
		{		
			this._columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
					
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = KitsItemsTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;			
			c.HasDefault = true;
			c.Default = @"(newid())";
			this._columns.Add(c);
				
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = KitsItemsTombstonesMetadata.PropertyNames.DeletedPK;			
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
				
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = KitsItemsTombstonesMetadata.PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);			
			
		}	
		
		#region ColumnNames
		/// <summary>
		/// The column "ID" maps to the property "Id"; keep the two classes in step when renaming.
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
	}
}
