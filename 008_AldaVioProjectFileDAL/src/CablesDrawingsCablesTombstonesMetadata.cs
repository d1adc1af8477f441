/*
 * Describes the cables_drawings_cables_tombstones table to EntitySpaces: three columns plus, per
 * provider, type maps, table names and stored procedure names. The static initializers at the
 * bottom run both registrars when the type initializes. Each registrar creates the shared
 * singleton and delegate dictionary if needed, registers its map and builds it at once.
 * GetProviderMetadata later looks a map up by name and returns its cached metadata.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'cables_drawings_cables_tombstones' table
	/// </summary>

	[Serializable]
	public class CablesDrawingsCablesTombstonesMetadata : esMetadata, EntitySpaces.Interfaces.IMetadata
	{
		/// <summary>
		/// Singleton returned by Meta(); created under the type lock by whichever registrar runs
		/// first.
		/// </summary>
		private static CablesDrawingsCablesTombstonesMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds that provider's metadata; holds
		/// "esDefault" and "VISTADB".
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		protected CablesDrawingsCablesTombstonesMetadata()
		{
			_columns = new EntitySpaces.Interfaces.esColumnMetadataCollection();
			     
			EntitySpaces.Interfaces.esColumnMetadata c;

			// Key column: its property name "Id" differs from the column name "ID", and the
			// "(newid())" default lets the database supply the value.
			c = new EntitySpaces.Interfaces.esColumnMetadata("ID", 0, typeof(System.Guid), (EntitySpaces.Interfaces.esSystemType)7);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "(newid())";
			_columns.Add(c);

			// The two tombstone columns are nullable and outside the key.
			c = new EntitySpaces.Interfaces.esColumnMetadata("DeletedPK", 1, typeof(System.Guid), (EntitySpaces.Interfaces.esSystemType)7);
			c.PropertyName = "DeletedPK";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new EntitySpaces.Interfaces.esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), (EntitySpaces.Interfaces.esSystemType)4);
			c.PropertyName = "DeletedDate";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

		}

		public static CablesDrawingsCablesTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public System.Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			get { return true; }
		}

		public EntitySpaces.Interfaces.esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
		#pragma warning disable 162
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for an unregistered name, so the null
		/// branch is reached only for a stored null delegate; otherwise the delegate returns the
		/// cached map.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];	
						
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		#pragma warning restore 162

	
		#region MAP esDefault
		
		/// <summary>
		/// Runs once, from the _esDefault initializer; Add throws on a duplicate key, so a second
		/// call would fail. Invoking the delegate at once builds and caches the map up front.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(CablesDrawingsCablesTombstonesMetadata))
			{
				if (CablesDrawingsCablesTombstonesMetadata.mapDelegates == null)
				{
					CablesDrawingsCablesTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if (CablesDrawingsCablesTombstonesMetadata.meta == null)
				{
					CablesDrawingsCablesTombstonesMetadata.meta = new CablesDrawingsCablesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
	
		/// <summary>
		/// The first call builds the map and stores it in _providerMetadataMaps; later calls return
		/// that instance. The registered delegate passes "esDefault", so the checked and stored
		/// keys agree.
		/// </summary>
		private EntitySpaces.Interfaces.esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				EntitySpaces.Interfaces.esProviderSpecificMetadata meta = new EntitySpaces.Interfaces.esProviderSpecificMetadata();

				// Database type names, keyed by the column names declared in the constructor.
				meta.AddTypeMap("ID", new EntitySpaces.Interfaces.esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new EntitySpaces.Interfaces.esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));

			
				
				meta.Source = "cables_drawings_cables_tombstones";
				meta.Destination = "cables_drawings_cables_tombstones";
				
				meta.spInsert = "proc_cables_drawings_cables_tombstonesInsert";				
				meta.spUpdate = "proc_cables_drawings_cables_tombstonesUpdate";		
				meta.spDelete = "proc_cables_drawings_cables_tombstonesDelete";
				meta.spLoadAll = "proc_cables_drawings_cables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_cables_drawings_cables_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP VISTADB
		
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(CablesDrawingsCablesTombstonesMetadata))
			{
				if (CablesDrawingsCablesTombstonesMetadata.mapDelegates == null)
				{
					CablesDrawingsCablesTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if (CablesDrawingsCablesTombstonesMetadata.meta == null)
				{
					CablesDrawingsCablesTombstonesMetadata.meta = new CablesDrawingsCablesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
	
		/// <summary>
		/// Same layout as esDefault, with VistaDB type names and its own cache slot.
		/// </summary>
		private EntitySpaces.Interfaces.esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				EntitySpaces.Interfaces.esProviderSpecificMetadata meta = new EntitySpaces.Interfaces.esProviderSpecificMetadata();

				meta.AddTypeMap("ID", new EntitySpaces.Interfaces.esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new EntitySpaces.Interfaces.esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new EntitySpaces.Interfaces.esTypeMap("DateTime", "System.DateTime"));

			
				
				meta.Source = "cables_drawings_cables_tombstones";
				meta.Destination = "cables_drawings_cables_tombstones";
				
				meta.spInsert = "proc_cables_drawings_cables_tombstonesInsert";				
				meta.spUpdate = "proc_cables_drawings_cables_tombstonesUpdate";		
				meta.spDelete = "proc_cables_drawings_cables_tombstonesDelete";
				meta.spLoadAll = "proc_cables_drawings_cables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_cables_drawings_cables_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		#endregion

		/// <summary>
		/// Initializers run in textual order, so esDefault registers before VISTADB; the int values
		/// exist only to trigger the calls.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();

		public class ColumnNames
		{ 
            public const string Id = "ID";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
		}

		/// <summary>
		/// Entity property names; they differ from ColumnNames only for Id versus ID.
		/// </summary>
		public class PropertyNames
		{ 
            public const string Id = "Id";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
		}

	}
}
