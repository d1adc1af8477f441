/*
 * Describes the DiscrepancyReport_tombstones table for EntitySpaces. It defines three columns: a
 * guid ID primary key with a newid() default, a nullable guid DeletedPK and a nullable
 * DeletedDate. It also holds per-provider maps of database types, the table name and stored
 * procedure names. Static field initializers run the two Register methods in declaration order.
 * Each creates the shared dictionary and the singleton if they are missing, adds its delegate
 * under its map name and calls it once to build its map. GetProviderMetadata finds a delegate by
 * name, and the delegate caches its map in _providerMetadataMaps.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class DiscrepancyReportTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		/// <summary>
		/// The constructor is protected, so instances come only from the Register methods, which
		/// store the single instance in meta.
		/// </summary>
		protected DiscrepancyReportTombstonesMetadata()
		{
			
		
			#region ColumnDefs
			System.Collections.Generic.List<esColumnMetadata> cols = new System.Collections.Generic.List<esColumnMetadata>();				
			cols.Add(new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid));
			// PropertyName ties the column to the entity property. The two names differ only for
			// this column: "ID" for the column and "Id" for the property.
			cols[0].PropertyName = PropertyNames.Id;
			cols[0].NumericPrecision = 0;
			cols[0].IsInPrimaryKey = true;
			cols[0].HasDefault = true;
			// The default is stored as SQL expression text, not as a Guid value.
			cols[0].Default = "(newid())";
			cols.Add(new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid));
			cols[1].PropertyName = PropertyNames.DeletedPK;
			cols[1].NumericPrecision = 0;
			cols[1].IsNullable = true;
			cols.Add(new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime));
			cols[2].PropertyName = PropertyNames.DeletedDate;
			cols[2].NumericPrecision = 0;
			cols[2].IsNullable = true;

			// Fills the base _columns field, which the Columns property exposes.
			_columns = new esColumnMetadataCollection();
			foreach (esColumnMetadata col in cols)
			{
				_columns.Add(col);
			}

			#endregion
		}
		#endregion

		/// <summary>
		/// Non-null once the type is initialized, because the static initializers run the Register
		/// methods.
		/// </summary>
		public static DiscrepancyReportTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		#region MultiProviderMode
		public System.Guid DataID
		{
			get { return base._dataID; }
		}
		public bool MultiProviderMode
		{
			// Always true for this type.
			get { return true; }
		}
		#endregion

		#region Properties
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		#endregion
		
		#region ColumnNames
		/// <summary>
		/// Holds the database column names, for example for GetOriginalColumnValue. PropertyNames
		/// holds the matching .NET property names.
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
		
		#region MapDelegates
				
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null branch runs only if a null delegate was stored.
			MapToMeta mapDelegate = mapDelegates[mapName];
				
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
	
		#region esDefault
		
			/// <summary>
			/// Registers the "esDefault" map. It runs once, from the _esDefault field initializer.
			/// </summary>
			private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			// Delegates serve another layer for hooking events
			lock (typeof(DiscrepancyReportTombstonesMetadata))
			{
				// The null checks let either Register method run first and still share one
				// dictionary and one singleton.
				if (DiscrepancyReportTombstonesMetadata.mapDelegates == null)
				{
					DiscrepancyReportTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (DiscrepancyReportTombstonesMetadata.meta == null)
				{
					DiscrepancyReportTombstonesMetadata.meta = new DiscrepancyReportTombstonesMetadata();
				}
	
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				// Add throws ArgumentException on a duplicate key. The key is added only once
				// because each Register method runs only from its static initializer.
				mapDelegates.Add("esDefault", mapDelegate);
				// Builds and caches the map right away. The returned metadata is discarded.
				mapDelegate("esDefault");
			}

			// The int return value exists only so the method can be called from a static field
			// initializer.
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName) 
		{
			// Checks the cache under mapName but stores and reads under the literal "esDefault".
			// These agree because the delegate is registered and looked up under that same name.
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata _metadata = new esProviderSpecificMetadata(); 
				
				// Data Type Map
				_metadata.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				_metadata.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				_metadata.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
				// Source Connection Info
				_metadata.Source = "DiscrepancyReport_tombstones";
				_metadata.Destination = "DiscrepancyReport_tombstones";
				
				// Stored Procedure Names
				_metadata.spInsert = "proc_DiscrepancyReport_tombstonesInsert";
				_metadata.spUpdate = "proc_DiscrepancyReport_tombstonesUpdate";
				_metadata.spDelete = "proc_DiscrepancyReport_tombstonesDelete";
				_metadata.spLoadAll = "proc_DiscrepancyReport_tombstonesLoadAll";
				_metadata.spLoadByPrimaryKey = "proc_DiscrepancyReport_tombstonesLoadByPrimaryKey";
				
	
				_providerMetadataMaps["esDefault"] = _metadata;
			}
	
			return _providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region VISTADB
		
			private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			// Delegates serve another layer for hooking events
			lock (typeof(DiscrepancyReportTombstonesMetadata))
			{
				if (DiscrepancyReportTombstonesMetadata.mapDelegates == null)
				{
					DiscrepancyReportTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (DiscrepancyReportTombstonesMetadata.meta == null)
				{
					DiscrepancyReportTombstonesMetadata.meta = new DiscrepancyReportTombstonesMetadata();
				}
	
				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}

			return 0;
		}
		
		/// <summary>
		/// Builds the same kind of map as esDefault, except the type names use a different
		/// capitalization. It is cached under "VISTADB".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName) 
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata _metadata = new esProviderSpecificMetadata(); 
				
				// Data Type Map
				_metadata.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				_metadata.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				_metadata.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				
				// Source Connection Info
				_metadata.Source = "DiscrepancyReport_tombstones";
				_metadata.Destination = "DiscrepancyReport_tombstones";
				
				// Stored Procedure Names
				_metadata.spInsert = "proc_DiscrepancyReport_tombstonesInsert";
				_metadata.spUpdate = "proc_DiscrepancyReport_tombstonesUpdate";
				_metadata.spDelete = "proc_DiscrepancyReport_tombstonesDelete";
				_metadata.spLoadAll = "proc_DiscrepancyReport_tombstonesLoadAll";
				_metadata.spLoadByPrimaryKey = "proc_DiscrepancyReport_tombstonesLoadByPrimaryKey";
				
	
				_providerMetadataMaps["VISTADB"] = _metadata;
			}
	
			return _providerMetadataMaps["VISTADB"];
		}
		
		#endregion
				
		#endregion
		
		/// <summary>
		/// Shared by both Register methods. It is assigned in whichever runs first.
		/// </summary>
		static private DiscrepancyReportTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static initializers run in textual order, so esDefault registers before VISTADB. The int
		/// values are not read in this class.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
