/*
 * Describes the three columns of a tombstone table, and the table, procedure and type names for
 * each provider. Type initialization runs the two Register methods in declaration order. They
 * create the shared delegate dictionary and the single metadata instance, then add each provider's
 * map function under its name and call it once so that its settings are built and cached.
 * GetProviderMetadata later looks up the map function by name and returns those cached settings.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{

	[Serializable]
	public class SalesRowDataTombstonesMetadata : esMetadata, IMetadata
	{
		private static SalesRowDataTombstonesMetadata meta;
		/// <summary>
		/// Maps a name to the function that builds or returns that provider's cached settings; it
		/// is filled only by the static registration methods.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		protected SalesRowDataTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			// Ordinal 0 is the primary key; its database default newid() lets SQL Server generate
			// the Guid when an insert supplies none.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SalesRowDataTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
			
			
			// Both later columns are nullable, matching the Nullable Guid and DateTime properties
			// on the entity.
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SalesRowDataTombstonesMetadata.PropertyNames.DeletedPK;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SalesRowDataTombstonesMetadata.PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			

		}
	
		/// <summary>
		/// Returns the instance built during type initialization; calling this static method
		/// triggers that initialization first.
		/// </summary>
		static public SalesRowDataTombstonesMetadata Meta()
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
		/// An unregistered name makes the dictionary indexer throw KeyNotFoundException;
		/// "esDefault" and "VISTADB" are the registered names.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(SalesRowDataTombstonesMetadata))
			{
				// The null checks let both Register methods share one dictionary and one instance;
				// whichever runs first creates them.
				if(SalesRowDataTombstonesMetadata.mapDelegates == null)
				{
					SalesRowDataTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (SalesRowDataTombstonesMetadata.meta == null)
				{
					SalesRowDataTombstonesMetadata.meta = new SalesRowDataTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate name, so each
				// registration must run only once, which the static field initializers ensure.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the map at once builds and caches the provider settings during type
				// initialization instead of at the first lookup.
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Settings are built once per map name and then reused, so later calls return the same
			// object.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				meta.Source = "SalesRowData_tombstones";
				meta.Destination = "SalesRowData_tombstones";
				
				meta.spInsert = "proc_SalesRowData_tombstonesInsert";				
				meta.spUpdate = "proc_SalesRowData_tombstonesUpdate";		
				meta.spDelete = "proc_SalesRowData_tombstonesDelete";
				meta.spLoadAll = "proc_SalesRowData_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesRowData_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP VISTADB
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(SalesRowDataTombstonesMetadata))
			{
				if(SalesRowDataTombstonesMetadata.mapDelegates == null)
				{
					SalesRowDataTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (SalesRowDataTombstonesMetadata.meta == null)
				{
					SalesRowDataTombstonesMetadata.meta = new SalesRowDataTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// Same layout as esDefault, differing only in the casing of the database type names and in
		/// the map key.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "SalesRowData_tombstones";
				meta.Destination = "SalesRowData_tombstones";
				
				meta.spInsert = "proc_SalesRowData_tombstonesInsert";				
				meta.spUpdate = "proc_SalesRowData_tombstonesUpdate";		
				meta.spDelete = "proc_SalesRowData_tombstonesDelete";
				meta.spLoadAll = "proc_SalesRowData_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesRowData_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, so the esDefault map is registered before
		/// VISTADB; the stored zero has no other use in this class.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
		
	
		
		/// <summary>
		/// Database column names used to address the row; PropertyNames holds the matching entity
		/// property names, and only Id differs in spelling.
		/// </summary>
		public class ColumnNames
		{
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}

		public class PropertyNames
		{
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
	}
}
