/*
 * Describes the UnassignedSystems_tombstones table to the data layer: its three columns, their
 * database types for each provider, and the stored procedures for insert, update, delete and
 * loading. When the type initializes, the static initializers run both registration methods. Each
 * method creates the shared singleton and delegate dictionary if they are missing, stores a loader
 * under its provider name and calls it at once so the map is cached. Meta returns that singleton,
 * and GetProviderMetadata finds a loader by name and returns its cached map.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	#region UnassignedSystemsTombstonesMetadata
	
	/// <summary>
	/// Encapsulates the 'UnassignedSystems_tombstones' table
	/// </summary>
	[Serializable]
	public class UnassignedSystemsTombstonesMetadata : esMetadata, IMetadata
	{

		#region Method Private Register Delegates
		/// <summary>
		/// The lock keeps the two registrations from interleaving; Dictionary.Add throws on a
		/// repeated name, so each method must run once, which the static initializers ensure.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(UnassignedSystemsTombstonesMetadata))
			{
                if(UnassignedSystemsTombstonesMetadata.mapDelegates == null)
                {
                    UnassignedSystemsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (UnassignedSystemsTombstonesMetadata.meta == null)
                {
                    UnassignedSystemsTombstonesMetadata.meta = new UnassignedSystemsTombstonesMetadata();
                }

				// Calling the loader right away builds and caches the VISTADB map during type
				// initialization.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");

			}
			return 0;
		}

		private static int RegisterDelegateesDefault()
		{
			lock (typeof(UnassignedSystemsTombstonesMetadata))
			{
				if(UnassignedSystemsTombstonesMetadata.mapDelegates == null)
				{
					UnassignedSystemsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (UnassignedSystemsTombstonesMetadata.meta == null)
				{
					UnassignedSystemsTombstonesMetadata.meta = new UnassignedSystemsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");

			}
			return 0;
		}
		#endregion		

		
		#region Method VISTADB Property Loader

		private esProviderSpecificMetadata VISTADB(string mapName)
		{

            // The map is built once per name and reused; later calls return the cached instance.
            if (!_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                // Each entry maps a column to the provider's type name and the .NET type it is
                // read as.
                meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
	

				// Reads and writes go to the same table.
				meta.Source = "UnassignedSystems_tombstones";
				meta.Destination = "UnassignedSystems_tombstones";
				
				meta.spInsert = "proc_UnassignedSystems_tombstonesInsert";				
				meta.spUpdate = "proc_UnassignedSystems_tombstonesUpdate";		
				meta.spDelete = "proc_UnassignedSystems_tombstonesDelete";
				meta.spLoadAll = "proc_UnassignedSystems_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedSystems_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		#endregion

		#region Method esDefault Property Loader

		private esProviderSpecificMetadata esDefault(string mapName)
		{

            if (!_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                // This has the same layout as the VISTADB map, but with lowercase type names.
                meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
	

				meta.Source = "UnassignedSystems_tombstones";
				meta.Destination = "UnassignedSystems_tombstones";
				
				meta.spInsert = "proc_UnassignedSystems_tombstonesInsert";				
				meta.spUpdate = "proc_UnassignedSystems_tombstonesUpdate";		
				meta.spDelete = "proc_UnassignedSystems_tombstonesDelete";
				meta.spLoadAll = "proc_UnassignedSystems_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedSystems_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, and the meta and mapDelegates fields declared
		/// further down have no initializers, so the values set during registration survive; adding
		/// an initializer to either would wipe them.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _esDefault = RegisterDelegateesDefault();

		#region Method Constructor

		protected UnassignedSystemsTombstonesMetadata()
		{
			
			#region Table Definition	
	
			_columns = new esColumnMetadataCollection();

			esColumnMetadata c;
			
			// ID is the primary key, and the database fills it with newid() when no value is sent.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);			
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;		
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);			

			// Unlike ID, the deleted key and the date may be null.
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

			#endregion
		}
		#endregion
		
		#region Method MeteDataVersion

		/// <summary>
		/// Returns the singleton created during registration; it is never null once the type has
		/// initialized.
		/// </summary>
		public static UnassignedSystemsTombstonesMetadata Meta()
		{
			return meta;
		}	

	
		#endregion 
		
		#region Class Property Declarations

		public System.Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection  Columns
		{
			get	{ return base._columns; }
		}
	
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered; only VISTADB and esDefault are.
			MapToMeta mapDel = (MapToMeta)mapDelegates[mapName];

			if (mapDel != null)
				return mapDel(mapName);
			else
				return null;		
		}
	
		#endregion		
		
		#region Protected Fields
		
		private static UnassignedSystemsTombstonesMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		#endregion

		public class ColumnNames
		{	
			/// <summary>
			/// Only Id differs between column and property names: the column is ID.
			/// </summary>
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
	#endregion
}
