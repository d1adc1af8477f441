/*
 * Describes the BOMDetail_tombstones table to the EntitySpaces runtime: its three columns with
 * ordinals, types, key and default, plus the per-provider type names, table names and stored
 * procedure names. The two static initializers at the bottom run the registration methods, VISTADB
 * first and then esDefault. Whichever runs first creates the shared singleton and the delegate
 * dictionary inside a type lock. Each registration stores a delegate under its map name and calls
 * it once, so the provider map is built and cached at type load. GetProviderMetadata later finds
 * the delegate by name and returns that cached map.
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
    public class BOMDetailTombstonesMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// Shared instance handed out by Meta(); it stays null until the first registration method
        /// creates it.
        /// </summary>
        private static BOMDetailTombstonesMetadata meta;
        /// <summary>
        /// Keyed by map name; each value builds that provider's metadata on the singleton.
        /// </summary>
        protected static Dictionary<string, MapToMeta> mapDelegates;

        #region MAP VISTADB

        /// <summary>
        /// Runs from the _VISTADB initializer. The null checks let it run first or second;
        /// Dictionary.Add throws ArgumentException if "VISTADB" is already registered.
        /// </summary>
        private static int RegisterDelegateVISTADB()
        {
            // This is only executed once per the life of the application
            lock (typeof(BOMDetailTombstonesMetadata))
            {
                if (BOMDetailTombstonesMetadata.mapDelegates == null)
                {
                    BOMDetailTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (BOMDetailTombstonesMetadata.meta == null)
                {
                    BOMDetailTombstonesMetadata.meta = new BOMDetailTombstonesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapMethod);
                // Calling the delegate here fills the singleton's _providerMetadataMaps before any
                // lookup happens.
                mapMethod("VISTADB");
            }

            return 0;
        }

        /// <summary>
        /// Builds the map on the first call and returns the cached entry after that. The local meta
        /// hides the static singleton field of the same name, so the assignments below touch only
        /// the new provider map.
        /// </summary>
        private esProviderSpecificMetadata VISTADB(string mapName)
        {
            if (!_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // VISTADB type names use mixed case, unlike the lower-case names in the esDefault
                // map.
                meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", typeof(System.Guid).FullName));


                meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", typeof(System.Guid).FullName));


                meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", typeof(System.DateTime).FullName));


                meta.Source = "BOMDetail_tombstones";
                meta.Destination = "BOMDetail_tombstones";

                meta.spInsert = "proc_BOMDetail_tombstonesInsert";				
				meta.spUpdate = "proc_BOMDetail_tombstonesUpdate";		
				meta.spDelete = "proc_BOMDetail_tombstonesDelete";
				meta.spLoadAll = "proc_BOMDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMDetail_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		#region Protected Constructor
	
        /// <summary>
        /// Protected so other code gets the instance through Meta(); it runs once, inside the
        /// registration lock.
        /// </summary>
        protected BOMDetailTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
	
			// Column ID, exposed as property Id, is the only key column and has the server default
			// (newid()).
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;	
			c.NumericPrecision = 0;	
			c.HasDefault = true;	
			c.Default = @"(newid())";	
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

		#region Methods

		public static BOMDetailTombstonesMetadata Meta()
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
		/// An unregistered name makes the dictionary indexer throw KeyNotFoundException. The null
		/// branch is reached only for a stored null delegate, and the registration methods never
		/// add one.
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
		/// Same steps for the esDefault map. As the second initializer it finds the singleton and
		/// the dictionary already made.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(BOMDetailTombstonesMetadata))
			{
                if (BOMDetailTombstonesMetadata.mapDelegates == null)
                {
                    BOMDetailTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (BOMDetailTombstonesMetadata.meta == null)
                {
                    BOMDetailTombstonesMetadata.meta = new BOMDetailTombstonesMetadata();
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

			
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", typeof(System.Guid).FullName));

			
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", typeof(System.Guid).FullName));

			
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", typeof(System.DateTime).FullName));

						
				meta.Source = "BOMDetail_tombstones";
				meta.Destination = "BOMDetail_tombstones";
				
				meta.spInsert = "proc_BOMDetail_tombstonesInsert";				
				meta.spUpdate = "proc_BOMDetail_tombstonesUpdate";		
				meta.spDelete = "proc_BOMDetail_tombstonesDelete";
				meta.spLoadAll = "proc_BOMDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMDetail_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Field initializers run in textual order. The int results carry no meaning and serve only
		/// to trigger registration.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _esDefault = RegisterDelegateesDefault();

        /// <summary>
        /// Database column names; only ID differs from its property name Id in PropertyNames.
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
