/*
 * Column and provider metadata for the UnassignedCables_tombstones table, kept in one static
 * instance that Meta() returns. The two static int fields at the end call
 * RegisterDelegateesDefault and then RegisterDelegateVISTADB during type initialization. The first
 * call creates the instance and the delegate dictionary. Each call adds its map builder under its
 * name and invokes it once, so the provider map is built and cached. GetProviderMetadata later
 * finds the builder by name and gets the cached map back. The two maps differ only in the database
 * type names.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class UnassignedCablesTombstonesMetadata : esMetadata, IMetadata
	{

		/// <summary>
		/// The single shared instance, which stays null until the registration methods run during
		/// type initialization.
		/// </summary>
		private static UnassignedCablesTombstonesMetadata meta;

		/// <summary>
		/// Maps a provider map name to its builder delegate; it is filled with esDefault and
		/// VISTADB entries.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Columns keep their table ordinals 0 to 2. ID is the primary key and records the database
		/// default newid(), which produces a new GUID. DeletedPK and DeletedDate accept null.
		/// </summary>
		protected UnassignedCablesTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata cID = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			cID.PropertyName = UnassignedCablesTombstonesMetadata.PropertyNames.Id;
			cID.IsInPrimaryKey = true;
			cID.NumericPrecision = 0;
			cID.HasDefault = true;
			cID.Default = @"(newid())";
			_columns.Add(cID);
				
			esColumnMetadata cDeletedPK = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			cDeletedPK.PropertyName = UnassignedCablesTombstonesMetadata.ColumnNames.DeletedPK;
			cDeletedPK.NumericPrecision = 0;
			cDeletedPK.IsNullable = true;
			_columns.Add(cDeletedPK);
				
			esColumnMetadata cDeletedDate = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			cDeletedDate.PropertyName = UnassignedCablesTombstonesMetadata.ColumnNames.DeletedDate;
			cDeletedDate.NumericPrecision = 0;
			cDeletedDate.IsNullable = true;
			_columns.Add(cDeletedDate);
				
		}

		/// <summary>
		/// Reading the static field first makes the static initializers below run, so after
		/// registration this returns the built instance.
		/// </summary>
		public static UnassignedCablesTombstonesMetadata Meta()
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

		#region ColumnNames
		/// <summary>
		/// Database column names; ID differs in case from its property name Id in PropertyNames.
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
		/// Invokes the builder registered for mapName, which returns the map cached at
		/// registration. A name that was never registered makes the dictionary indexer throw
		/// KeyNotFoundException.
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
		/// Runs from the _esDefault initializer. The lock guards creating the dictionary and the
		/// instance, and Add would throw ArgumentException if esDefault were registered twice.
		/// Invoking the delegate right away builds and caches the map.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(UnassignedCablesTombstonesMetadata))
			{
                if (UnassignedCablesTombstonesMetadata.mapDelegates == null)
				{
                    UnassignedCablesTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (UnassignedCablesTombstonesMetadata.meta == null)
				{
                    UnassignedCablesTombstonesMetadata.meta = new UnassignedCablesTombstonesMetadata();
				}
				
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the map on the first call and caches it in _providerMetadataMaps; later calls
		/// return the cached entry. The local meta hides the static field of the same name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
					meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));			
					meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));			
					meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// The stored procedure names are used when the connection works through stored
				// procedures rather than dynamic SQL.
				meta.Source = "UnassignedCables_tombstones";
				meta.Destination = "UnassignedCables_tombstones";
				
				meta.spInsert = "proc_UnassignedCables_tombstonesInsert";				
				meta.spUpdate = "proc_UnassignedCables_tombstonesUpdate";		
				meta.spDelete = "proc_UnassignedCables_tombstonesDelete";
				meta.spLoadAll = "proc_UnassignedCables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedCables_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion

		#region MAP VISTADB
		
		/// <summary>
		/// Same steps as the esDefault registration, for the VISTADB map. It runs second, so the
		/// instance and the dictionary already exist.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(UnassignedCablesTombstonesMetadata))
			{
                if (UnassignedCablesTombstonesMetadata.mapDelegates == null)
				{
                    UnassignedCablesTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (UnassignedCablesTombstonesMetadata.meta == null)
				{
                    UnassignedCablesTombstonesMetadata.meta = new UnassignedCablesTombstonesMetadata();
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
				
				
				
				meta.Source = "UnassignedCables_tombstones";
				meta.Destination = "UnassignedCables_tombstones";
				
				meta.spInsert = "proc_UnassignedCables_tombstonesInsert";				
				meta.spUpdate = "proc_UnassignedCables_tombstonesUpdate";		
				meta.spDelete = "proc_UnassignedCables_tombstonesDelete";
				meta.spLoadAll = "proc_UnassignedCables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedCables_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion

		/// <summary>
		/// Static initializers run in text order, so esDefault is registered before VISTADB; the
		/// returned 0 is not read anywhere else.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _VISTADB = RegisterDelegateVISTADB();

	}
}
