/*
 * Describes the tombstone table to EntitySpaces: three columns with their types, key and
 * nullability, plus per-provider maps of database type names, the table name and stored procedure
 * names. Two static register methods run during type initialization and create the single
 * instance. Each one adds a delegate to mapDelegates under its provider name and calls it once, so
 * that provider's map is built and cached in _providerMetadataMaps. Entities and collections get
 * the instance from Meta(), and GetProviderMetadata hands back the cached map for a provider name.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class CableNoFormatMasterTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructors
		/// <summary>
		/// The constructor is protected, so the only instance is the one made by the register
		/// methods. Ordinals 0, 1 and 2 set the column order.
		/// </summary>
		protected CableNoFormatMasterTombstonesMetadata()
		{	
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			// Id is the primary key and is not marked nullable, and its database default generates
			// a value with newid().
			c = new esColumnMetadata(ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision     = 0;
				c.HasDefault = true;
				c.Default = @"(newid())";
			_columns.Add(c);
				
			// DeletedPK and DeletedDate are both allowed to be null.
			c = new esColumnMetadata(ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.DeletedPK;
			c.NumericPrecision     = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.DeletedDate;
			c.NumericPrecision     = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion

		static public CableNoFormatMasterTombstonesMetadata Meta()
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
		/// These are database column names. The key column is spelled ID while its property is Id,
		/// so row access must use these constants.
		/// </summary>
		public class ColumnNames
		{ 
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
        #endregion	

		#region PropertyNames
		/// <summary>
		/// These property names are used by SetProperty's metadata lookup and by the change
		/// notifications.
		/// </summary>
		public class PropertyNames
		{ 
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
        #endregion	

		/// <summary>
		/// Calls the delegate registered under mapName, for example "VISTADB", which returns the
		/// map already cached during type initialization.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region ProviderMetadataMaps

        #region esDefault
		/// <summary>
		/// Static initializers run in textual order, so esDefault registers before VISTADB. Because
		/// meta and mapDelegates have no initializers, the values set here are not overwritten when
		/// their declarations are reached.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CableNoFormatMasterTombstonesMetadata))
			{
				// Whichever register method runs first creates the dictionary and the instance,
				// and the other one reuses them.
				if(CableNoFormatMasterTombstonesMetadata.mapDelegates == null)
				{
					CableNoFormatMasterTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new CableNoFormatMasterTombstonesMetadata();
				}

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a repeated key, so each provider name can be registered
				// only once.
				mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate once builds the provider map now, so later lookups find it
                // already cached.
                mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
            // Builds the map on the first call only, and later calls return the stored map.
            if (!_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
             
				
				// Database type names for each column, keyed by the names in ColumnNames.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Reads and writes both target the same table.
				meta.Source = "CableNoFormatMaster_tombstones";
				meta.Destination = "CableNoFormatMaster_tombstones";
				
				// Procedure names for stored-procedure access. The primary key loader passes its
				// key under the parameter name ID.
				meta.spInsert = "proc_CableNoFormatMaster_tombstonesInsert";				
				meta.spUpdate = "proc_CableNoFormatMaster_tombstonesUpdate";		
				meta.spDelete = "proc_CableNoFormatMaster_tombstonesDelete";
				meta.spLoadAll = "proc_CableNoFormatMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatMaster_tombstonesLoadByPrimaryKey";
				
                this._providerMetadataMaps["esDefault"] = meta;
			}
	
			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region VISTADB
		/// <summary>
		/// Same registration as esDefault, under the VISTADB provider name.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(CableNoFormatMasterTombstonesMetadata))
			{
				if(CableNoFormatMasterTombstonesMetadata.mapDelegates == null)
				{
					CableNoFormatMasterTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new CableNoFormatMasterTombstonesMetadata();
				}

                MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
			}
			return 0;
		}

		private esProviderSpecificMetadata VISTADB(string mapName)
		{
            if (!_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
             
				
				// VistaDB spellings of the same types. The table and procedure names match the
				// default map.
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "CableNoFormatMaster_tombstones";
				meta.Destination = "CableNoFormatMaster_tombstones";
				
				meta.spInsert = "proc_CableNoFormatMaster_tombstonesInsert";				
				meta.spUpdate = "proc_CableNoFormatMaster_tombstonesUpdate";		
				meta.spDelete = "proc_CableNoFormatMaster_tombstonesDelete";
				meta.spLoadAll = "proc_CableNoFormatMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatMaster_tombstonesLoadByPrimaryKey";
				
                this._providerMetadataMaps["VISTADB"] = meta;
			}
	
			return this._providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		/// <summary>
		/// The single shared instance returned by Meta(), set during type initialization.
		/// </summary>
		private static CableNoFormatMasterTombstonesMetadata meta;
		/// <summary>
		/// Maps each provider name to its map builder and is filled by the register methods.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		#endregion
	}
}
