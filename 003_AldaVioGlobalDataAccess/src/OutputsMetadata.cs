/*
 * Describes the Outputs table to the EntitySpaces runtime. It covers the table's sixteen columns
 * with their .NET types, nullability, lengths and key. For each provider map it adds the database
 * type names, the source and destination table, and the stored procedure names for insert, update,
 * delete, load-all and load-by-key. One shared instance is built during static initialization:
 * each register method creates the delegate dictionary and the instance if they are still null,
 * adds its map delegate under a fixed name, and calls that delegate once so its provider metadata
 * is cached at once. Callers then get the instance through Meta() and ask GetProviderMetadata for
 * a map by name, which returns the cached entry.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class OutputsMetadata : esMetadata, IMetadata
	{
		#region Shared Metadata 
		/// <summary>
		/// The one shared instance. Whichever register method runs first creates it, and nothing
		/// replaces it afterwards, so Meta() hands the same object to every caller.
		/// </summary>
		private static OutputsMetadata meta;

		
		/// <summary>
		/// Maps a provider map name ("VISTADB" or "esDefault") to the method that builds that map's
		/// metadata. Dictionary.Add throws on a duplicate key, so each name may be registered only
		/// once.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// Static field initializers run in textual order, so this registration runs before the
		/// esDefault one below. The int it stores only serves to run the registration during type
		/// initialization.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		
		static private int RegisterDelegateVISTADB()
		{
			// Locking on the type object serializes both register methods. Because each one checks
			// both statics for null first, either can run first without a second instance or
			// dictionary being created.
			lock (typeof(OutputsMetadata))
			{
				if(OutputsMetadata.mapDelegates == null)
				{
					OutputsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				if(OutputsMetadata.meta == null)
				{
					OutputsMetadata.meta = new OutputsMetadata();
				}
			
                // The delegate is bound to the shared instance, so the cache it fills is that
                // instance's provider map store.
                MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				// Invoking the delegate here builds and caches the VISTADB metadata at startup, so
				// later GetProviderMetadata calls only read the cache.
				mapDelegate("VISTADB");
			}
			return 0;
		}		
		
		#endregion
		
		#region MultiProviderMap 
		/// <summary>
		/// Builds the VISTADB metadata on the first call and returns the cached object afterwards.
		/// The presence check uses mapName while the store and the read use the literal key; the
		/// delegate registered under "VISTADB" is reached only through that key, so mapName is
		/// "VISTADB" whenever it runs.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
		    	esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			 
				// Each entry pairs a property with the database type name and the CLR type used
				// for its values. The type names here are capitalised, unlike the lower-case names
				// in the esDefault map.
				meta.AddTypeMap("OutputGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FkEquipment", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("EquipmentID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("Name", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Grouping", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Type", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Conn", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("OutputID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("DisplayOrder", new esTypeMap("SmallInt", "System.Int16"));
				meta.AddTypeMap("PinType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("PartNumber", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Preview", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Visible", new esTypeMap("Bit", "System.Boolean"));
					
				// Reads and writes both target the same Outputs table.
				meta.Source = "Outputs";
				meta.Destination = "Outputs";
				
			 	// Stored procedure names for the five standard operations; they have to match
			 	// procedures that exist in the database.
			 	meta.spInsert = "proc_OutputsInsert";
			 	meta.spUpdate = "proc_OutputsUpdate";		
			 	meta.spDelete = "proc_OutputsDelete";
			 	meta.spLoadAll = "proc_OutputsLoadAll";
			 	meta.spLoadByPrimaryKey = "proc_OutputsLoadByPrimaryKey";
				
				_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return _providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		/// <summary>
		/// Protected, so instances come only from the register methods. It builds the
		/// provider-independent column list, and the second constructor argument is each column's
		/// ordinal, counting 0 to 15 in the order added.
		/// </summary>
		protected OutputsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(OutputsMetadata.ColumnNames.OutputGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = OutputsMetadata.PropertyNames.OutputGUID;
			// OutputGUID is the only primary-key column. HasDefault with (newid()) records that
			// the database can supply the value when none is set.
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
				
			c = new esColumnMetadata(OutputsMetadata.ColumnNames.FkEquipment, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = OutputsMetadata.PropertyNames.FkEquipment;
			c.NumericPrecision = 0;
			// Every column other than the key is marked nullable.
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(OutputsMetadata.ColumnNames.EquipmentID, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = OutputsMetadata.PropertyNames.EquipmentID;
			// A precision of 10 is the digit count of the largest 32-bit int, 2147483647. The
			// Int16 column uses 5 (largest value 32767), and non-numeric columns use 0.
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(OutputsMetadata.ColumnNames.Name, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = OutputsMetadata.PropertyNames.Name;
			// CharacterMaxLength is the column width in characters: 32 here, 50 for Grouping,
			// PartNumber and Preview, and 10 for Type, Conn and PinType.
			c.CharacterMaxLength = 32;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(OutputsMetadata.ColumnNames.Grouping, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = OutputsMetadata.PropertyNames.Grouping;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(OutputsMetadata.ColumnNames.Type, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = OutputsMetadata.PropertyNames.Type;
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(OutputsMetadata.ColumnNames.Conn, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = OutputsMetadata.PropertyNames.Conn;
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(OutputsMetadata.ColumnNames.OutputID, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = OutputsMetadata.PropertyNames.OutputID;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(OutputsMetadata.ColumnNames.DisplayOrder, 8, typeof(System.Int16), esSystemType.Int16);
			c.PropertyName = OutputsMetadata.PropertyNames.DisplayOrder;
			c.NumericPrecision = 5;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(OutputsMetadata.ColumnNames.PinType, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = OutputsMetadata.PropertyNames.PinType;
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(OutputsMetadata.ColumnNames.ModifiedBy, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = OutputsMetadata.PropertyNames.ModifiedBy;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(OutputsMetadata.ColumnNames.ModifiedOn, 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = OutputsMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(OutputsMetadata.ColumnNames.CreatedOn, 12, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = OutputsMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(OutputsMetadata.ColumnNames.PartNumber, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = OutputsMetadata.PropertyNames.PartNumber;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(OutputsMetadata.ColumnNames.Preview, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = OutputsMetadata.PropertyNames.Preview;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The literal "Visible" equals ColumnNames.Visible, so lookups by column name behave
			// the same as for the other columns.
			c = new esColumnMetadata("Visible", 15, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = OutputsMetadata.PropertyNames.Visible;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
 
		/// <summary>
		/// Returns the shared instance. It is assigned during static initialization, which
		/// completes before any caller can run this method.
		/// </summary>
		static public OutputsMetadata Meta()
		{
			return meta;
		}	
		
		
		/// <summary>
		/// Forwards the base class's data identifier unchanged.
		/// </summary>
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
		/// <summary>
		/// Always true. The class holds more than one provider map, and each is fetched by name
		/// through GetProviderMetadata.
		/// </summary>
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
		/// Database column names. Each one equals its property name, so the same string works for
		/// both kinds of lookup.
		/// </summary>
		public class ColumnNames
		{ 
            public const string OutputGUID = "OutputGUID";
            public const string FkEquipment = "FkEquipment";
            public const string EquipmentID = "EquipmentID";
            public const string Name = "Name";
            public const string Grouping = "Grouping";
            public const string Type = "Type";
            public const string Conn = "Conn";
            public const string OutputID = "OutputID";
            public const string DisplayOrder = "DisplayOrder";
            public const string PinType = "PinType";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
            public const string PartNumber = "PartNumber";
            public const string Preview = "Preview";
			public const string Visible = "Visible";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Property names used on the entity side; here they are identical to ColumnNames.
		/// </summary>
		public class PropertyNames
		{ 
            public const string OutputGUID = "OutputGUID";
            public const string FkEquipment = "FkEquipment";
            public const string EquipmentID = "EquipmentID";
            public const string Name = "Name";
            public const string Grouping = "Grouping";
            public const string Type = "Type";
            public const string Conn = "Conn";
            public const string OutputID = "OutputID";
            public const string DisplayOrder = "DisplayOrder";
            public const string PinType = "PinType";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
            public const string PartNumber = "PartNumber";
            public const string Preview = "Preview";
			public const string Visible = "Visible";
		}		
		#endregion	
		
		/// <summary>
		/// Looks up the delegate registered for mapName and runs it, returning the cached provider
		/// metadata. The dictionary indexer throws KeyNotFoundException for a name that was never
		/// registered, so the null branch is reached only if a null delegate had been stored.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            MapToMeta mapDelegate = mapDelegates[mapName];

            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
			    return null;
		}
		
#region MAP esDefault
		
		/// <summary>
		/// Runs after the VISTADB registration. Both null checks below find the dictionary and
		/// instance already created, so this call only adds the esDefault entry.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(OutputsMetadata))
			{
				if(OutputsMetadata.mapDelegates == null)
				{
					OutputsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				if(OutputsMetadata.meta == null)
				{
					OutputsMetadata.meta = new OutputsMetadata();
				}
				
                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}
	
		/// <summary>
		/// Same build-once-then-cache pattern as VISTADB, keyed by "esDefault" and using lower-case
		/// database type names. The source, destination and procedure names are identical to the
		/// VISTADB map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            if (!_providerMetadataMaps.ContainsKey(mapName))
			{
		    	esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                
				
                meta.AddTypeMap("OutputGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("FkEquipment", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("EquipmentID", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("Grouping", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("Type", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("Conn", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("OutputID", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("DisplayOrder", new esTypeMap("smallint", "System.Int16"));
                meta.AddTypeMap("PinType", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
                meta.AddTypeMap("PartNumber", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("Preview", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("Visible", new esTypeMap("bit", "System.Boolean"));
				
				
				
				meta.Source = "Outputs";
				meta.Destination = "Outputs";
				
				meta.spInsert = "proc_OutputsInsert";				
				meta.spUpdate = "proc_OutputsUpdate";		
				meta.spDelete = "proc_OutputsDelete";
				meta.spLoadAll = "proc_OutputsLoadAll";
				meta.spLoadByPrimaryKey = "proc_OutputsLoadByPrimaryKey";
				
                _providerMetadataMaps["esDefault"] = meta;
			}

			return _providerMetadataMaps["esDefault"];
		}
		
#endregion
		
	}
}
