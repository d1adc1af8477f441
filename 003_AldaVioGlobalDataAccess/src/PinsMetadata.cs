/*
 * Describes the Pins table to EntitySpaces. The constructor builds one column descriptor per
 * column, holding its ordinal, CLR type, nullability, length and primary-key flag. Two provider
 * maps, "esDefault" and "VISTADB", add database type names, the table name and the stored
 * procedure names. Static initialization runs RegisterDelegateesDefault and then
 * RegisterDelegateVISTADB, following the textual order of the two int fields at the end. Each
 * registration creates the shared instance if missing, stores a delegate under its map name and
 * invokes it at once, so both maps are cached before Meta() can be used.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'Pins' table
	/// </summary>

	[Serializable]		    
	public class PinsMetadata : esMetadata, IMetadata
	{
		#region ColumnNames
		/// <summary>
		/// Database column names. They are used as the first argument of each esColumnMetadata and
		/// match the literal keys in the provider type maps.
		/// </summary>
		public class ColumnNames
		{
            public const string PinoutGUID = "PinoutGUID";
            public const string FkConnector = "FkConnector";
            public const string PinOutKey = "PinOutKey";
            public const string ConnectorKey = "ConnectorKey";
            public const string ConnectorName = "ConnectorName";
            public const string ProfileName = "ProfileName";
            public const string PinNumber = "PinNumber";
            public const string Function = "Function";
            public const string Conductor = "Conductor";
            public const string JumperedTo = "JumperedTo";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
		}
		#endregion
	
		#region PropertyNames
		/// <summary>
		/// Entity property names, assigned to each column's PropertyName. They are identical to the
		/// column names, so no renaming happens between table and object.
		/// </summary>
		public class PropertyNames
		{
            public const string PinoutGUID = "PinoutGUID";
            public const string FkConnector = "FkConnector";
            public const string PinOutKey = "PinOutKey";
            public const string ConnectorKey = "ConnectorKey";
            public const string ConnectorName = "ConnectorName";
            public const string ProfileName = "ProfileName";
            public const string PinNumber = "PinNumber";
            public const string Function = "Function";
            public const string Conductor = "Conductor";
            public const string JumperedTo = "JumperedTo";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
		}
		#endregion		

		/// <summary>
		/// The constructor is protected, so instances come only from the registration methods,
		/// which create the shared one under a lock. The ordinal passed to each esColumnMetadata
		/// runs from 0 to 12 in the order the columns are added.
		/// </summary>
		protected PinsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// PinoutGUID is the only primary-key column and the only column not marked nullable.
			// HasDefault with (newid()) records that the database supplies a new GUID when none is
			// given.
			c = new esColumnMetadata(PinsMetadata.ColumnNames.PinoutGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PinsMetadata.PropertyNames.PinoutGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata(PinsMetadata.ColumnNames.FkConnector, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PinsMetadata.PropertyNames.FkConnector;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Int32 columns carry NumericPrecision 10, the digit count of a 32-bit integer (up to
			// 2147483647). Guid, string and DateTime columns carry 0.
			c = new esColumnMetadata(PinsMetadata.ColumnNames.PinOutKey, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PinsMetadata.PropertyNames.PinOutKey;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(PinsMetadata.ColumnNames.ConnectorKey, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PinsMetadata.PropertyNames.ConnectorKey;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			// CharacterMaxLength sets the string limits: 50 for most text columns, 32 for
			// PinNumber and 255 for Function.
			c = new esColumnMetadata(PinsMetadata.ColumnNames.ConnectorName, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = PinsMetadata.PropertyNames.ConnectorName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(PinsMetadata.ColumnNames.ProfileName, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = PinsMetadata.PropertyNames.ProfileName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(PinsMetadata.ColumnNames.PinNumber, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = PinsMetadata.PropertyNames.PinNumber;
			c.CharacterMaxLength = 32;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(PinsMetadata.ColumnNames.Function, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = PinsMetadata.PropertyNames.Function;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(PinsMetadata.ColumnNames.Conductor, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = PinsMetadata.PropertyNames.Conductor;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(PinsMetadata.ColumnNames.JumperedTo, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = PinsMetadata.PropertyNames.JumperedTo;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(PinsMetadata.ColumnNames.ModifiedBy, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PinsMetadata.PropertyNames.ModifiedBy;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			// The two DateTime columns accept null, like every column except the key.
			c = new esColumnMetadata(PinsMetadata.ColumnNames.ModifiedOn, 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PinsMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(PinsMetadata.ColumnNames.CreatedOn, 12, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PinsMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the instance built during static initialization. Any static access runs the
		/// field initializers first, so meta is already set here.
		/// </summary>
		static public PinsMetadata Meta()
		{
			return meta;
		}
		
		
		/// <summary>
		/// Exposes the base class's _dataID, which nothing in this class assigns.
		/// </summary>
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
		/// <summary>
		/// Hard-coded true; the two named provider maps registered below serve this mode.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
		
		/// <summary>
		/// The collection filled by the constructor, shared by every user of the single instance.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		#region ProviderMetadata
		/// <summary>
		/// The name must be one registered below, "esDefault" or "VISTADB". The Dictionary indexer
		/// throws KeyNotFoundException for any other name.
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
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs once, from the initializer of _esDefault. The lock serializes it with
		/// RegisterDelegateVISTADB. Both methods create mapDelegates and meta only if they are
		/// missing, so the first one to run builds them and the second reuses them.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(PinsMetadata))
			{
                if (PinsMetadata.mapDelegates == null)
                {
                    PinsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

				if (PinsMetadata.meta == null)
				{
					PinsMetadata.meta = new PinsMetadata();
				}

                // Registering under the name and calling the delegate straight away builds and
                // caches the esDefault map now, so later lookups only read the cache.
                // Dictionary.Add throws on a repeated name, which does not arise while each
                // registration runs once.
                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapDelegate);
                mapDelegate("esDefault");
			}
			return 0;
		}
	
		/// <summary>
		/// Builds the map on the first call and returns the cached one on later calls. The
		/// registration calls it with "esDefault", the same key the map is stored and read under.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				// Each property is mapped to its database type name and CLR type; the keys must
				// match ColumnNames.
				meta.AddTypeMap("PinoutGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("FkConnector", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("PinOutKey", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("ConnectorKey", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("ConnectorName", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("ProfileName", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("PinNumber", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("Function", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("Conductor", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("JumperedTo", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Reads and writes both target the Pins table, and the five procedure names cover
				// inserts, updates, deletes, loading all rows and loading by key.
				meta.Source = "Pins";
				meta.Destination = "Pins";
				
				meta.spInsert = "proc_PinsInsert";				
				meta.spUpdate = "proc_PinsUpdate";		
				meta.spDelete = "proc_PinsDelete";
				meta.spLoadAll = "proc_PinsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PinsLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region MAP VISTADB
		
		/// <summary>
		/// Follows the same pattern as RegisterDelegateesDefault but runs second, from the
		/// initializer of _VISTADB. By then mapDelegates and meta already exist, so only the
		/// VISTADB delegate is added and invoked.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(PinsMetadata))
			{
                if (PinsMetadata.mapDelegates == null)
                {
                    PinsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

				if (PinsMetadata.meta == null)
				{
					PinsMetadata.meta = new PinsMetadata();
				}

                MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapDelegate);
                mapDelegate("VISTADB");
			}
			return 0;
		}
	
		/// <summary>
		/// Has the same shape as esDefault and differs only in the capitalization of the type names
		/// (UniqueIdentifier, Int, NVarChar, DateTime). The table and procedure names are
		/// identical.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("PinoutGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("FkConnector", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("PinOutKey", new esTypeMap("Int", "System.Int32"));			
				meta.AddTypeMap("ConnectorKey", new esTypeMap("Int", "System.Int32"));			
				meta.AddTypeMap("ConnectorName", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("ProfileName", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("PinNumber", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("Function", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("Conductor", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("JumperedTo", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "Pins";
				meta.Destination = "Pins";
				
				meta.spInsert = "proc_PinsInsert";				
				meta.spUpdate = "proc_PinsUpdate";		
				meta.spDelete = "proc_PinsDelete";
				meta.spLoadAll = "proc_PinsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PinsLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// These are declared before the two int fields, and static initializers run top to bottom.
		/// Both are therefore still null when the first registration checks them, and they are
		/// created there.
		/// </summary>
		static private PinsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
        /// <summary>
        /// The stored 0 carries no meaning. These fields exist so that static initialization calls
        /// the registrations, esDefault first and then VISTADB.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
        static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
