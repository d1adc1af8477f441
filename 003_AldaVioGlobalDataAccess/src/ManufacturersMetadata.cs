/*
 * Describes the Manufacturers table to the EntitySpaces runtime: eleven columns covering GUID,
 * string, flag, long text, binary image and audit values. It also defines two provider maps,
 * "VISTADB" and "esDefault", that point at the same table and stored procedures; they differ only
 * in the letter case of the database type names. Static initializers run in textual order, so
 * _VISTADB creates the singleton meta and the mapDelegates dictionary, and _esDefault then reuses
 * both. Each registration invokes its map method once to build and cache the map in
 * _providerMetadataMaps. After that, GetProviderMetadata only looks up a delegate by map name and
 * returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class ManufacturersMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Runs once, from the _VISTADB initializer. The lock on the type object serializes
		/// creation of the shared dictionary and singleton with the esDefault registration.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(ManufacturersMetadata))
			{
				if(ManufacturersMetadata.mapDelegates == null)
				{
					ManufacturersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// The delegates are bound to this one instance, so both provider maps are cached
				// in its _providerMetadataMaps.
				if (meta == null)
				{
					meta = new ManufacturersMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// Add throws ArgumentException if the name is already present, so a second
				// registration of "VISTADB" would fail type initialization.
				mapDelegates.Add("VISTADB", mapMethod);
				// Forces the map to be built now rather than on the first lookup.
				mapMethod("VISTADB");
			}
			return 0;
		}
		/// <summary>
		/// Builds the type maps, table names and procedure names on the first call. Every call,
		/// including the first, returns the copy stored under "VISTADB".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("ManuGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("ManufacturerID", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ManufacturerName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DisplayInEquipment", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("DisplayInCableTypes", new esTypeMap("Bit", "System.Boolean"));
				// Long text maps to System.String and the image column to System.Byte[], matching
				// the column types declared in the constructor.
				meta.AddTypeMap("ManfacturerWebSite", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("ManufacturerImage", new esTypeMap("Image", "System.Byte[]"));
				meta.AddTypeMap("UserAdded", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));

				
				meta.Source = "Manufacturers";
				meta.Destination = "Manufacturers";
				
				meta.spInsert = "proc_ManufacturersInsert";				
				meta.spUpdate = "proc_ManufacturersUpdate";		
				meta.spDelete = "proc_ManufacturersDelete";
				meta.spLoadAll = "proc_ManufacturersLoadAll";
				meta.spLoadByPrimaryKey = "proc_ManufacturersLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}
		
		/// <summary>
		/// The stored int is never read; assigning it is what triggers registration during type
		/// initialization. Because meta and mapDelegates are declared later without initializers,
		/// the values set here survive. An initializer on either would null them out again.
		/// </summary>
		static private int _VISTADB = ManufacturersMetadata.RegisterDelegateVISTADB();
        /// <summary>
        /// Returns the singleton built during type initialization. The static initializers have run
        /// by the time this method executes, so the result is not null.
        /// </summary>
        static public ManufacturersMetadata Meta()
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
			// Throws KeyNotFoundException for any name other than the two registered ones. null is
			// returned only for a key whose stored delegate is null.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region Private Methods
		/// <summary>
		/// Second registration, run by the _esDefault initializer after _VISTADB. By then meta and
		/// mapDelegates already exist, so only the "esDefault" entry is added.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(ManufacturersMetadata))
			{
				if(ManufacturersMetadata.mapDelegates == null)
				{
					ManufacturersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new ManufacturersMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}		
				
		/// <summary>
		/// Same caching pattern as VISTADB, but it writes and reads the fixed key "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("ManuGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ManufacturerID", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ManufacturerName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DisplayInEquipment", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("DisplayInCableTypes", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ManfacturerWebSite", new esTypeMap("ntext", "System.String"));
				meta.AddTypeMap("ManufacturerImage", new esTypeMap("image", "System.Byte[]"));
				meta.AddTypeMap("UserAdded", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));

				
				meta.Source = "Manufacturers";
				meta.Destination = "Manufacturers";
				
				meta.spInsert = "proc_ManufacturersInsert";				
				meta.spUpdate = "proc_ManufacturersUpdate";		
				meta.spDelete = "proc_ManufacturersDelete";
				meta.spLoadAll = "proc_ManufacturersLoadAll";
				meta.spLoadByPrimaryKey = "proc_ManufacturersLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}		
		#endregion			

		static private int _esDefault = ManufacturersMetadata.RegisterDelegateesDefault();
	
		/// <summary>
		/// Runs once, from whichever registration finds meta null. Ordinals 0 to 10 follow table
		/// order. ManuGUID is the only primary key and carries the database default (newid()),
		/// which produces a new GUID. Every other column is nullable.
		/// </summary>
		protected ManufacturersMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata("ManuGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ManufacturersMetadata.PropertyNames.ManuGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
			
			c = new esColumnMetadata("ManufacturerID", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = ManufacturersMetadata.PropertyNames.ManufacturerID;
			// ManufacturerID, ManufacturerName and UserAdded are each limited to 50 characters.
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("ManufacturerName", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = ManufacturersMetadata.PropertyNames.ManufacturerName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("DisplayInEquipment", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ManufacturersMetadata.PropertyNames.DisplayInEquipment;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("DisplayInCableTypes", 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ManufacturersMetadata.PropertyNames.DisplayInCableTypes;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("ManfacturerWebSite", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = ManufacturersMetadata.PropertyNames.ManfacturerWebSite;
			// 1073741823 is 2^30 − 1 characters, the size limit recorded for the long-text website
			// column.
			c.CharacterMaxLength = 1073741823;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("ManufacturerImage", 6, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = ManufacturersMetadata.PropertyNames.ManufacturerImage;
			// 2147483647 is Int32.MaxValue, the size limit recorded for the binary image column.
			c.CharacterMaxLength = 2147483647;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("UserAdded", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = ManufacturersMetadata.PropertyNames.UserAdded;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("ModifiedBy", 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ManufacturersMetadata.PropertyNames.ModifiedBy;
			// 10 is the digit count of Int32.MaxValue (2147483647).
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("ModifiedOn", 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ManufacturersMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("CreatedOn", 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ManufacturersMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}

		static private ManufacturersMetadata meta;
		
		
		static protected Dictionary<string, MapToMeta> mapDelegates;
		
		#region ColumnNames
		/// <summary>
		/// ColumnNames and PropertyNames hold the same eleven strings. The constructor reads
		/// PropertyNames when it sets each column's PropertyName.
		/// </summary>
		public class ColumnNames
		{ 
			public const string ManuGUID = "ManuGUID";
			public const string ManufacturerID = "ManufacturerID";
			public const string ManufacturerName = "ManufacturerName";
			public const string DisplayInEquipment = "DisplayInEquipment";
			public const string DisplayInCableTypes = "DisplayInCableTypes";
			public const string ManfacturerWebSite = "ManfacturerWebSite";
			public const string ManufacturerImage = "ManufacturerImage";
			public const string UserAdded = "UserAdded";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
        }
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string ManuGUID = "ManuGUID";
			public const string ManufacturerID = "ManufacturerID";
			public const string ManufacturerName = "ManufacturerName";
			public const string DisplayInEquipment = "DisplayInEquipment";
			public const string DisplayInCableTypes = "DisplayInCableTypes";
			public const string ManfacturerWebSite = "ManfacturerWebSite";
			public const string ManufacturerImage = "ManufacturerImage";
			public const string UserAdded = "UserAdded";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
		}
		#endregion	

	}
}
