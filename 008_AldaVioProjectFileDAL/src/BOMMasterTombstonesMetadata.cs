/*
 * Supplies EntitySpaces with the layout of the BOMMaster_tombstones table, which has the same
 * three columns as the BOMDetail tombstone table. At type load the _VISTADB and then the
 * _esDefault initializers each lock the type and create the singleton and delegate dictionary if
 * they are still null. Each then registers a builder delegate under its map name and invokes it,
 * so the provider map is cached at once. Afterwards Meta() returns the singleton, and
 * GetProviderMetadata resolves a map name to the cached provider metadata.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class BOMMasterTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Null until a registration method builds it; Meta() reads it.
		/// </summary>
		private static BOMMasterTombstonesMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;

		#region MAP VISTADB
		
		/// <summary>
		/// Runs first, so it normally creates meta and mapDelegates, although either registration
		/// can create them. A second Add of "VISTADB" would throw ArgumentException.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(BOMMasterTombstonesMetadata))
			{
                if (BOMMasterTombstonesMetadata.mapDelegates == null)
                {
                    BOMMasterTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (BOMMasterTombstonesMetadata.meta == null)
                {
                    BOMMasterTombstonesMetadata.meta = new BOMMasterTombstonesMetadata();
                }

				// The delegate targets the singleton, so the map it builds is cached on that
				// instance.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}

			return 0;
		}

		/// <summary>
		/// The local meta shadows the static field, so only the new provider map is filled here.
		/// Type names are in mixed case for this provider.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", typeof(System.Guid).FullName));

			
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", typeof(System.Guid).FullName));

			
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", typeof(System.DateTime).FullName));

						
				meta.Source = "BOMMaster_tombstones";
				meta.Destination = "BOMMaster_tombstones";
				
				meta.spInsert = "proc_BOMMaster_tombstonesInsert";				
				meta.spUpdate = "proc_BOMMaster_tombstonesUpdate";		
				meta.spDelete = "proc_BOMMaster_tombstonesDelete";
				meta.spLoadAll = "proc_BOMMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMMaster_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion		
		#region Protected Constructor
	
        /// <summary>
        /// Ordinals 0, 1 and 2 fix the order ID, DeletedPK, DeletedDate. Only ID is in the primary
        /// key, and only ID has a default.
        /// </summary>
        protected BOMMasterTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;	
			c.NumericPrecision = 0;	
			c.HasDefault = true;	
			c.Default = @"(newid())";	
			_columns.Add(c);

			// DeletedPK and DeletedDate accept null.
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

		#region Methods

		public static BOMMasterTombstonesMetadata Meta()
		{
			return meta;
		}

		#endregion
		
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

		/// <summary>
		/// Expects a registered name, "VISTADB" or "esDefault"; any other name throws
		/// KeyNotFoundException from the indexer.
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
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(BOMMasterTombstonesMetadata))
			{
                if (BOMMasterTombstonesMetadata.mapDelegates == null)
                {
                    BOMMasterTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (BOMMasterTombstonesMetadata.meta == null)
                {
                    BOMMasterTombstonesMetadata.meta = new BOMMasterTombstonesMetadata();
                }

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}

		/// <summary>
		/// Lower-case type names set this map apart from the VISTADB one; the table and procedure
		/// names match.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", typeof(System.Guid).FullName));

			
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", typeof(System.Guid).FullName));

			
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", typeof(System.DateTime).FullName));

						
				meta.Source = "BOMMaster_tombstones";
				meta.Destination = "BOMMaster_tombstones";
				
				meta.spInsert = "proc_BOMMaster_tombstonesInsert";				
				meta.spUpdate = "proc_BOMMaster_tombstonesUpdate";		
				meta.spDelete = "proc_BOMMaster_tombstonesDelete";
				meta.spLoadAll = "proc_BOMMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMMaster_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
        /// <summary>
        /// The order decides only which method creates the shared state. The int values exist just
        /// to run the methods.
        /// </summary>
        static private int _VISTADB = RegisterDelegateVISTADB();
        static private int _esDefault = RegisterDelegateesDefault();

        /// <summary>
        /// ColumnNames holds the table column names and PropertyNames the entity property names;
        /// they differ only for ID and Id.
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
