/*
 * Describes the Pins_tombstones table to EntitySpaces: a Guid key with a database default, the
 * Guid of a deleted row, and the deletion date. Type initialization runs RegisterDelegateesDefault
 * and then RegisterDelegateVISTADB. Each one locks on the type, creates the shared delegate
 * dictionary and the single instance when they are absent, registers its map builder, and calls it
 * once to cache the map. GetProviderMetadata later dispatches through that dictionary by map name.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;	

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class PinsTombstonesMetadata : esMetadata, IMetadata	
	{	
		/// <summary>
		/// Shared instance, created during type initialization by RegisterDelegateesDefault, which
		/// runs first here.
		/// </summary>
		static private PinsTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		
		protected PinsTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
						
			// Column ID, property Id: the key, with the database default (newid()); ColumnNames.Id
			// and PropertyNames.Id keep the two spellings.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);			
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);				
				
			// DeletedPK and DeletedDate are both nullable, so a row may leave either empty.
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

		static public PinsTombstonesMetadata Meta()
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
				
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            // Unknown map names throw KeyNotFoundException from the indexer rather than returning
            // null.
            MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

	
		#region MAP esDefault
		
		
		
		/// <summary>
		/// 'PinsTombstones'.<br/>
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(PinsTombstonesMetadata))
			{
                if(PinsTombstonesMetadata.mapDelegates == null)
                {
                    PinsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (PinsTombstonesMetadata.meta == null)
				{
					PinsTombstonesMetadata.meta = new PinsTombstonesMetadata();
				}
				
				// Add throws on a duplicate key, so each name can be registered only once; the
				// immediate call builds and caches the esDefault map.
				PinsTombstonesMetadata.mapDelegates.Add("esDefault", new MapToMeta(meta.esDefault));
				PinsTombstonesMetadata.mapDelegates["esDefault"]("esDefault");
				
			}
			return 0;
		}	
			
		private esProviderSpecificMetadata esDefault(string mapName)
		{	
		    // The map is built on the first request and then served from _providerMetadataMaps.
		    if (!_providerMetadataMaps.ContainsKey(mapName))
            {	
				// This local meta shadows the static instance field and holds only provider
				// settings.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// The table name differs from the class name: Pins_tombstones, with matching
				// proc_Pins_tombstones procedure names.
				meta.Source = "Pins_tombstones";
				meta.Destination = "Pins_tombstones";
				meta.spInsert = "proc_Pins_tombstonesInsert";				
				meta.spUpdate = "proc_Pins_tombstonesUpdate";		
				meta.spDelete = "proc_Pins_tombstonesDelete";
				meta.spLoadAll = "proc_Pins_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Pins_tombstonesLoadByPrimaryKey";
				

			    this._providerMetadataMaps["esDefault"] = meta;
            }
			
            return this._providerMetadataMaps["esDefault"];
		}		
		#endregion

		#region MAP VISTADB
		
		
		
		/// <summary>
		/// 'PinsTombstones'.<br/>
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(PinsTombstonesMetadata))
			{
                if(PinsTombstonesMetadata.mapDelegates == null)
                {
                    PinsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				// Already set by RegisterDelegateesDefault, so this branch is skipped under the
				// current initializer order.
				if (PinsTombstonesMetadata.meta == null)
				{
					PinsTombstonesMetadata.meta = new PinsTombstonesMetadata();
				}
				
				PinsTombstonesMetadata.mapDelegates.Add("VISTADB", new MapToMeta(meta.VISTADB));
				PinsTombstonesMetadata.mapDelegates["VISTADB"]("VISTADB");
				
			}
			return 0;
		}	
			
		private esProviderSpecificMetadata VISTADB(string mapName)
		{	
		    if (!_providerMetadataMaps.ContainsKey(mapName))
            {	
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Same three columns as esDefault, with this provider's capitalised type names.
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "Pins_tombstones";
				meta.Destination = "Pins_tombstones";
				meta.spInsert = "proc_Pins_tombstonesInsert";				
				meta.spUpdate = "proc_Pins_tombstonesUpdate";		
				meta.spDelete = "proc_Pins_tombstonesDelete";
				meta.spLoadAll = "proc_Pins_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Pins_tombstonesLoadByPrimaryKey";
				

			    this._providerMetadataMaps["VISTADB"] = meta;
            }
			
            return this._providerMetadataMaps["VISTADB"];
		}		
		#endregion
		
		/// <summary>
		/// Textual order decides registration: esDefault first, then VISTADB, the reverse of
		/// ColorCodesMetadata.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();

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
	}
}
