/*
 * Static metadata singleton for the DrawingRevisions_tombstones table, which has a GUID key, the
 * deleted row's GUID and a deletion time. Static field initialisers run in textual order. They
 * build the one instance, whose constructor fills the column list, and then register and eagerly
 * build a provider map under "VISTADB" and another under "esDefault". GetProviderMetadata later
 * looks up the delegate by name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    public class DrawingRevisionsTombstonesMetadata : esMetadata, IMetadata
    {
        #region Static Constructor
        private static DrawingRevisionsTombstonesMetadata meta;
        protected static Dictionary<string, MapToMeta> mapDelegates;

        /// <summary>
        /// Runs once, from the _VISTADB initialiser, under a lock on the type. Because it runs
        /// before the esDefault registration, it is the call that creates mapDelegates and meta; a
        /// second call would throw, since Dictionary.Add rejects the existing key.
        /// </summary>
        private static int RegisterDelegateVISTADB()
        {
			lock (typeof(DrawingRevisionsTombstonesMetadata))
			{
				if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (meta == null)
				{
					meta = new DrawingRevisionsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
            return 0;
        }

		/// <summary>
		/// The ContainsKey check builds the map only on the first call; later calls return the
		/// cached entry. The type names here are capitalised, unlike the lower-case names in the
		/// esDefault map.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				meta.Source = "DrawingRevisions_tombstones";
				meta.Destination = "DrawingRevisions_tombstones";
				
				meta.spInsert = "proc_DrawingRevisions_tombstonesInsert";				
				meta.spUpdate = "proc_DrawingRevisions_tombstonesUpdate";		
				meta.spDelete = "proc_DrawingRevisions_tombstonesDelete";
				meta.spLoadAll = "proc_DrawingRevisions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingRevisions_tombstonesLoadByPrimaryKey";
				
				_providerMetadataMaps["VISTADB"] = meta;
			}			
			return _providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		static public DrawingRevisionsTombstonesMetadata Meta()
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
		
		#region SqlAccessType
		/// <summary>
		/// The indexer throws KeyNotFoundException for a name other than the two registered ones,
		/// e.g. "VISTADB" works but "SQL" fails.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			return (mapMethod != null) ? mapMethod(mapName) : null;
		}

		#endregion	
		
		#region MAP esDefault
		
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(DrawingRevisionsTombstonesMetadata))
			{
				if (DrawingRevisionsTombstonesMetadata.mapDelegates == null)
				{
					DrawingRevisionsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DrawingRevisionsTombstonesMetadata.meta == null)
				{
					DrawingRevisionsTombstonesMetadata.meta = new DrawingRevisionsTombstonesMetadata();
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
				meta.Source = "DrawingRevisions_tombstones";
				meta.Destination = "DrawingRevisions_tombstones";
				
				meta.spInsert = "proc_DrawingRevisions_tombstonesInsert";				
				meta.spUpdate = "proc_DrawingRevisions_tombstonesUpdate";		
				meta.spDelete = "proc_DrawingRevisions_tombstonesDelete";
				meta.spLoadAll = "proc_DrawingRevisions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingRevisions_tombstonesLoadByPrimaryKey";

				_providerMetadataMaps["esDefault"] = meta;
			}
			return _providerMetadataMaps["esDefault"];
		}
		
		#endregion

        /// <summary>
        /// Declared after meta and mapDelegates, so those are still null when these initialisers
        /// run; the register methods create them. The int results are never used; the assignments
        /// exist only to force registration at type load.
        /// </summary>
        static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Protected, so the registrations above create the only instance. Ordinal positions 0, 1
		/// and 2 match the column order in the table.
		/// </summary>
		protected DrawingRevisionsTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	

			// The property name is "Id", while the column name stays "ID". The key defaults to
			// newid(), so new rows need not supply it.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
				
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ColumnNames.DeletedPK;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

		}
	}
}
