/*
 * Describes the Connectors_tombstones table to the EntitySpaces runtime: its three columns, their
 * property names, and per-provider type maps with the table and stored procedure names. Loading
 * the type runs the two static field initializers in order. Each one creates the shared singleton
 * and delegate dictionary if they are missing, registers a builder under "VISTADB" or "esDefault",
 * and calls it once so that provider's metadata is cached up front. Callers reach the singleton
 * through Meta() and ask GetProviderMetadata for a map name, which replays the registered delegate
 * and gets the cached instance back.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class ConnectorsTombstonesMetadata : esMetadata, IMetadata
	{
		#region Delegates

		/// <summary>
		/// Runs from a static field initializer, so it executes during type initialization; the
		/// lock guards the lazy creation of the shared dictionary and singleton. Dictionary.Add
		/// throws if "VISTADB" is already registered, so this must not run a second time.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(ConnectorsTombstonesMetadata))
			{
				if (ConnectorsTombstonesMetadata.mapDelegates == null)
				{
					ConnectorsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ConnectorsTombstonesMetadata.meta == null)
				{
					ConnectorsTombstonesMetadata.meta = new ConnectorsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the VISTADB map on the first call and stores it in _providerMetadataMaps; later
		/// calls skip the block and return that stored instance. Its type names use mixed case,
		/// unlike the lowercase names in esDefault.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				 
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
 
				meta.Source = "Connectors_tombstones";
				meta.Destination = "Connectors_tombstones";
				
				meta.spInsert = "proc_Connectors_tombstonesInsert";				
				meta.spUpdate = "proc_Connectors_tombstonesUpdate";		
				meta.spDelete = "proc_Connectors_tombstonesDelete";
				meta.spLoadAll = "proc_Connectors_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Connectors_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}			
			
			return this._providerMetadataMaps["VISTADB"];
		}	
		
		#endregion
		
		/// <summary>
		/// These initializers run in textual order, VISTADB first and esDefault second. The meta
		/// and mapDelegates fields below must stay without initializers, because an initializer
		/// there would run after these calls and overwrite the singleton or the registered
		/// delegates.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _esDefault = RegisterDelegateesDefault();

		#region Static Meta Properties
		
		static public ConnectorsTombstonesMetadata Meta()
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
		
		#endregion
		
		static private ConnectorsTombstonesMetadata meta;
		
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		#region Properties
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name that was never registered;
		/// the null branch is reached only when a registered entry holds a null delegate.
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

		#region esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ConnectorsTombstonesMetadata))
			{
				if (ConnectorsTombstonesMetadata.mapDelegates == null)
				{
					ConnectorsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ConnectorsTombstonesMetadata.meta == null)
				{
					ConnectorsTombstonesMetadata.meta = new ConnectorsTombstonesMetadata();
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
 
				meta.Source = "Connectors_tombstones";
				meta.Destination = "Connectors_tombstones";
				
				meta.spInsert = "proc_Connectors_tombstonesInsert";				
				meta.spUpdate = "proc_Connectors_tombstonesUpdate";		
				meta.spDelete = "proc_Connectors_tombstonesDelete";
				meta.spLoadAll = "proc_Connectors_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Connectors_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}			
			
			return this._providerMetadataMaps["esDefault"];
		}

		#endregion		
		
		/// <summary>
		/// An explicit static constructor, even an empty one, makes the static field initializers
		/// run just before the type is first used rather than at a moment the runtime chooses.
		/// </summary>
		static ConnectorsTombstonesMetadata()
		{
		}
		
		/// <summary>
		/// Protected, so the registration methods create the only instance in this code. Ordinals
		/// run 0 to 2 in table order. ID is the primary key and has a database default expression,
		/// so a new row can omit it; DeletedPK and DeletedDate accept null.
		/// </summary>
		protected ConnectorsTombstonesMetadata()
		{		
			this._columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
					
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ConnectorsTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;			
			c.HasDefault = true;
			c.Default = @"(newid())";
			this._columns.Add(c);
				
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ConnectorsTombstonesMetadata.PropertyNames.DeletedPK;			
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
				
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ConnectorsTombstonesMetadata.PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);			
			
		}	
		
		#region ColumnNames
		/// <summary>
		/// Database column names. The key column is "ID" while its property name is "Id", so query
		/// code uses ColumnNames and entity code uses PropertyNames.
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
	}
}
