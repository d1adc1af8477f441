/*
 * Describes the DrawingStatesEnum_tombstones table to EntitySpaces: three columns with their .NET
 * types, plus per-provider type names and stored procedure names. Static field initializers run
 * once, in textual order. Each one registers a map delegate in the shared dictionary and calls it
 * at once, so its provider map is cached on the single shared instance. GetProviderMetadata later
 * resolves a map by name, and Columns returns the list built in the protected constructor. Outside
 * callers get the instance through Meta().
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable()]
	public class DrawingStatesEnumTombstonesMetadata : esMetadata, IMetadata
	{
		// Private Delegates
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _VISTADB = RegisterDelegateVISTADB();
		
		// Internal static dictionary containg all those delegates
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Locks on the type while it creates the dictionary and the shared instance if they are
		/// absent, since neither field has an initializer. The delegate is added and then invoked
		/// once, so the map exists before any lookup. A second registration under the same key
		/// would make Add throw ArgumentException.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(DrawingStatesEnumTombstonesMetadata))
			{
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if(DrawingStatesEnumTombstonesMetadata.meta == null)
				{
					DrawingStatesEnumTombstonesMetadata.meta = new DrawingStatesEnumTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
	            mapMethod("esDefault");
			}
	
			return 0;
		}
		
		/// <summary>
		/// Same steps as the esDefault registration, under the "VISTADB" key.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(DrawingStatesEnumTombstonesMetadata))
			{
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if(DrawingStatesEnumTombstonesMetadata.meta == null)
				{
					DrawingStatesEnumTombstonesMetadata.meta = new DrawingStatesEnumTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
	            mapMethod("VISTADB");
			}
	
			return 0;
		}		

		/// <summary>
		/// The map is built on the first call and cached in _providerMetadataMaps under
		/// "esDefault", so later calls return the same object. Type names use SQL Server spelling,
		/// such as uniqueidentifier.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();		
			
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				meta.Source = "DrawingStatesEnum_tombstones";
				meta.Destination = "DrawingStatesEnum_tombstones";
				
				meta.spInsert = "proc_DrawingStatesEnum_tombstonesInsert";				
				meta.spUpdate = "proc_DrawingStatesEnum_tombstonesUpdate";		
				meta.spDelete = "proc_DrawingStatesEnum_tombstonesDelete";
				meta.spLoadAll = "proc_DrawingStatesEnum_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingStatesEnum_tombstonesLoadByPrimaryKey";	
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Same as esDefault except for the capitalised type names and the "VISTADB" cache key.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();		
			
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "DrawingStatesEnum_tombstones";
				meta.Destination = "DrawingStatesEnum_tombstones";
				
				meta.spInsert = "proc_DrawingStatesEnum_tombstonesInsert";				
				meta.spUpdate = "proc_DrawingStatesEnum_tombstonesUpdate";		
				meta.spDelete = "proc_DrawingStatesEnum_tombstonesDelete";
				meta.spLoadAll = "proc_DrawingStatesEnum_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingStatesEnum_tombstonesLoadByPrimaryKey";	
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}		

		static public DrawingStatesEnumTombstonesMetadata Meta()
		{
			return meta;	
		}	
		
		public Guid DataID
		{
			get { return _dataID; }
		}

		public bool MultiProviderMode
		{
			get { return true; }
		}

        public esColumnMetadataCollection Columns	
        {
            get	{ return this._columns; }
        }

		#region ColumnNames
		/// <summary>
		/// Column "ID" differs from its property name "Id" below; the other two names are
		/// identical.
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
		/// A name that was never registered makes the Dictionary indexer throw KeyNotFoundException
		/// before the null check runs.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		/// <summary>
		/// Ordinals 0 to 2 give the column order. ID is the primary key and has the SQL Server
		/// default (newid()), so the database can generate it. The other two columns allow null.
		/// </summary>
		protected DrawingStatesEnumTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
		
			
			c = new esColumnMetadata(ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.Id;
			c.IsInPrimaryKey = true;
			
			c.NumericPrecision = 0;
			
			c.HasDefault = true;
			c.Default = @"(newid())";
			
			this._columns.Add(c);
		
			
			c = new esColumnMetadata(ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.DeletedPK;
			
			c.NumericPrecision = 0;
			
			c.IsNullable = true;
			
			this._columns.Add(c);
		
			
			c = new esColumnMetadata(ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.DeletedDate;
			
			c.NumericPrecision = 0;
			
			c.IsNullable = true;
			
			this._columns.Add(c);
			
		}
		
		#region Private Loader
		/// <summary>
		/// Because it has no initializer, this field keeps the instance created by whichever
		/// registration ran first.
		/// </summary>
		static private DrawingStatesEnumTombstonesMetadata meta;
		#endregion
	}
}
