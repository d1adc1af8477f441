/*
 * Describes the sysnames_drawings_sysnames_tombstones table (ID, DeletedPK, DeletedDate) to the
 * EntitySpaces framework. Static initializers run in textual order: the VISTADB registration
 * creates the shared dictionary and the single instance, then the esDefault registration reuses
 * them. Each registration stores a delegate bound to that instance and calls it once, so both
 * provider maps are cached before first use. GetProviderMetadata then looks the delegate up by key
 * and returns the cached map.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
			
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'sysnames_drawings_sysnames_tombstones' table
	/// </summary>

	[Serializable]
	public class SysnamesDrawingsSysnamesTombstonesMetadata : esMetadata, IMetadata
	{	
		#region SchemaGlobals
		
		#endregion
		
		#region Properties
			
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
			get	{ return _columns; }
		}

		/// <summary>
		/// Returns the cached map for a registered key. Keys other than "VISTADB" and "esDefault"
		/// make the Dictionary indexer throw before the null check runs.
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
		
		#region Private Methods
		/// <summary>
		/// Runs first during type initialization, since it is declared before _esDefault.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(SysnamesDrawingsSysnamesTombstonesMetadata))
			{
                // Whichever registration runs first creates the dictionary and instance; the later
                // one reuses them.
                if (SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates == null)
				{
                    SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SysnamesDrawingsSysnamesTombstonesMetadata.meta == null)
				{
                    SysnamesDrawingsSysnamesTombstonesMetadata.meta = new SysnamesDrawingsSysnamesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// Dictionary.Add throws on a repeated key, so each provider key is registered only
				// once.
				mapDelegates.Add("VISTADB", mapMethod);
				// Builds the VISTADB map now, so lookups find it already cached.
				mapMethod("VISTADB");
			}
			return 0;
		}	

		/// <summary>
		/// Builds the map once, under the literal "VISTADB", and returns the cached one after that.
		/// The delegate is only invoked with that same key.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{			
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				
				
			
				// Three entries, one per column, using provider type names with capitalized
				// spelling.
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
			
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));			
			
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				

				meta.Source = "sysnames_drawings_sysnames_tombstones";
				meta.Destination = "sysnames_drawings_sysnames_tombstones";
				
				meta.spInsert = "proc_sysnames_drawings_sysnames_tombstonesInsert";				
				meta.spUpdate = "proc_sysnames_drawings_sysnames_tombstonesUpdate";		
				meta.spDelete = "proc_sysnames_drawings_sysnames_tombstonesDelete";
				meta.spLoadAll = "proc_sysnames_drawings_sysnames_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_drawings_sysnames_tombstonesLoadByPrimaryKey";
				

				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		/// <summary>
		/// Runs second and only adds the esDefault delegate.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(SysnamesDrawingsSysnamesTombstonesMetadata))
			{
                if (SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates == null)
				{
                    SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SysnamesDrawingsSysnamesTombstonesMetadata.meta == null)
				{
                    SysnamesDrawingsSysnamesTombstonesMetadata.meta = new SysnamesDrawingsSysnamesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Same as the VISTADB map except for lowercase type names and the cache key "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{			
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				
				
			
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));			
			
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));			
			
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				

				meta.Source = "sysnames_drawings_sysnames_tombstones";
				meta.Destination = "sysnames_drawings_sysnames_tombstones";
				
				meta.spInsert = "proc_sysnames_drawings_sysnames_tombstonesInsert";				
				meta.spUpdate = "proc_sysnames_drawings_sysnames_tombstonesUpdate";		
				meta.spDelete = "proc_sysnames_drawings_sysnames_tombstonesDelete";
				meta.spLoadAll = "proc_sysnames_drawings_sysnames_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_drawings_sysnames_tombstonesLoadByPrimaryKey";
				

				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		 
		#endregion		
		
		/// <summary>
		/// Returns the instance created during type initialization.
		/// </summary>
		static public SysnamesDrawingsSysnamesTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		protected static Dictionary<string, MapToMeta> mapDelegates;
		private static SysnamesDrawingsSysnamesTombstonesMetadata meta;
		
		#region MetadataClasses
		
		public partial class ColumnNames
		{ 
		    /// <summary>
		    /// The column is "ID", while its property name below is "Id".
		    /// </summary>
		    public const string Id = "ID";
		    public const string DeletedPK = "DeletedPK";
		    public const string DeletedDate = "DeletedDate";
		}
		
		public partial class PropertyNames
		{
		    public const string Id = "Id";
		    public const string DeletedPK = "DeletedPK";
		    public const string DeletedDate = "DeletedDate";
		}		
		
		#endregion

		/// <summary>
		/// Adds the three columns in ordinal order 0 to 2 and gives each its PropertyName.
		/// </summary>
		protected SysnamesDrawingsSysnamesTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
		
			// ID is the primary key and is not marked nullable. Its default (newid()) generates a
			// GUID when an insert supplies none.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid),  esSystemType.Guid);
			c.PropertyName = SysnamesDrawingsSysnamesTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			// DeletedPK and DeletedDate are both nullable and have no database default.
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid),  esSystemType.Guid);
			c.PropertyName = SysnamesDrawingsSysnamesTombstonesMetadata.PropertyNames.DeletedPK;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime),  esSystemType.DateTime);
			c.PropertyName = SysnamesDrawingsSysnamesTombstonesMetadata.PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

		
			 
		}
	}
}
