/*
 * Describes the Connectors table to EntitySpaces: a GUID primary key, an integer column named
 * "Primary key", descriptive text fields, two vendor and cost pairs, and audit fields. A single
 * metadata instance is shared by everyone. Static initializers register two provider maps,
 * "VISTADB" and "esDefault", in that order. Each registration stores a delegate in mapDelegates
 * and calls it at once, which builds an esProviderSpecificMetadata (type maps, table name and
 * stored procedure names) and caches it. GetProviderMetadata later picks the delegate by map name
 * and returns the cached object, while the column definitions built by the protected constructor
 * serve both maps.
 */
using System;

using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class ConnectorsMetadata : esMetadata, IMetadata
	{
		
		/// <summary>
		/// The shared instance that Meta() returns. It is null only until the first registration
		/// method has run.
		/// </summary>
		static ConnectorsMetadata meta;

		/// <summary>
		/// Maps each provider map name to the method that builds and caches its metadata. It is
		/// filled only during static initialization.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// These fields exist only to run the registration methods in order, VISTADB before
		/// esDefault. Both always hold 0.
		/// </summary>
		static int _VISTADB = RegisterDelegateVISTADB();
		static int _esDefault = RegisterDelegateesDefault();

		#region Static Meta Properties

		public static ConnectorsMetadata Meta()
		{
			return meta;
		}
		#endregion

		#region MapDelegates

		/// <summary>
		/// Takes a lock on the type, then creates the dictionary and the singleton only if they are
		/// missing, so the two registration methods can run in either order. Add throws
		/// ArgumentException if "VISTADB" is already a key, so the map is registered once. The
		/// immediate del("VISTADB") call builds the metadata at startup.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(ConnectorsMetadata))
			{
		 		if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (meta == null)
				{
					meta = new ConnectorsMetadata();
				}
			 
				MapToMeta del = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", del);
				del("VISTADB");
			}
			return 0;
        }

        /// <summary>
        /// Maps each column to its database type name and .NET type, with VistaDB-style capitalised
        /// names such as "NVarChar" and "Money". It also names the table used for reading and
        /// writing, and the procedures used for insert, update, delete, load-all and load-by-key.
        /// The cache check makes repeat calls return the same object.
        /// </summary>
        private esProviderSpecificMetadata VISTADB(string mapName)
        {
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
		
				esProviderSpecificMetadata ps = new esProviderSpecificMetadata();
				ps.AddTypeMap("ConnectorGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				// The column name really contains a space, so this key has to match
				// ColumnNames.PrimaryKey exactly.
				ps.AddTypeMap("Primary key", new esTypeMap("Int", "System.Int32"));
				ps.AddTypeMap("Connector", new esTypeMap("NVarChar", "System.String"));
				ps.AddTypeMap("Description", new esTypeMap("NVarChar", "System.String"));
				ps.AddTypeMap("DefaultPinOut", new esTypeMap("NVarChar", "System.String"));
				ps.AddTypeMap("Manufacturer", new esTypeMap("NVarChar", "System.String"));
				ps.AddTypeMap("PartNumber", new esTypeMap("NVarChar", "System.String"));
				ps.AddTypeMap("TerminationMethod", new esTypeMap("NVarChar", "System.String"));
				ps.AddTypeMap("ConnVendor1", new esTypeMap("NVarChar", "System.String"));
				ps.AddTypeMap("ConnVendor2", new esTypeMap("NVarChar", "System.String"));
				ps.AddTypeMap("ConnCost1", new esTypeMap("Money", "System.Decimal"));
				ps.AddTypeMap("ConnCost2", new esTypeMap("Money", "System.Decimal"));
				ps.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));
				ps.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				ps.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				ps.Source = "Connectors";
				ps.Destination = "Connectors";
				ps.spInsert = "proc_ConnectorsInsert";
				ps.spUpdate = "proc_ConnectorsUpdate";
				ps.spDelete = "proc_ConnectorsDelete";
				ps.spLoadAll = "proc_ConnectorsLoadAll";
				ps.spLoadByPrimaryKey = "proc_ConnectorsLoadByPrimaryKey";
								
				// The entry is stored under the literal "VISTADB", which matches mapName on every
				// path that reaches this method.
				_providerMetadataMaps["VISTADB"] = ps;
			}
			return _providerMetadataMaps["VISTADB"];
        }
			
		/// <summary>
		/// Works like the VISTADB registration but for "esDefault". It also creates the dictionary
		/// and singleton if this method runs first.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ConnectorsMetadata))
			{
		 		if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new ConnectorsMetadata();
				}
			
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
	    }	

        /// <summary>
        /// Same table, procedures and columns as the VISTADB map, but with lower-case type names
        /// such as "nvarchar" and "money". For example, GetProviderMetadata("esDefault") finds this
        /// delegate, sees "esDefault" already cached from registration, and returns that object.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{		
				esProviderSpecificMetadata ps = new esProviderSpecificMetadata();
				ps.AddTypeMap("ConnectorGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				ps.AddTypeMap("Primary key", new esTypeMap("int", "System.Int32"));
				ps.AddTypeMap("Connector", new esTypeMap("nvarchar", "System.String"));
				ps.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				ps.AddTypeMap("DefaultPinOut", new esTypeMap("nvarchar", "System.String"));
				ps.AddTypeMap("Manufacturer", new esTypeMap("nvarchar", "System.String"));
				ps.AddTypeMap("PartNumber", new esTypeMap("nvarchar", "System.String"));
				ps.AddTypeMap("TerminationMethod", new esTypeMap("nvarchar", "System.String"));
				ps.AddTypeMap("ConnVendor1", new esTypeMap("nvarchar", "System.String"));
				ps.AddTypeMap("ConnVendor2", new esTypeMap("nvarchar", "System.String"));
				ps.AddTypeMap("ConnCost1", new esTypeMap("money", "System.Decimal"));
				ps.AddTypeMap("ConnCost2", new esTypeMap("money", "System.Decimal"));
				ps.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));
				ps.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				ps.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				ps.Source = "Connectors";
				ps.Destination = "Connectors";
				ps.spInsert = "proc_ConnectorsInsert";
				ps.spUpdate = "proc_ConnectorsUpdate";
				ps.spDelete = "proc_ConnectorsDelete";
				ps.spLoadAll = "proc_ConnectorsLoadAll";
				ps.spLoadByPrimaryKey = "proc_ConnectorsLoadByPrimaryKey";
								
				_providerMetadataMaps["esDefault"] = ps;
			}
			return _providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region ColumnNames
		/// <summary>
		/// Database column names, used as keys both in the type maps and in the column metadata.
		/// They differ from PropertyNames in one case only: the column "Primary key" becomes the
		/// property "PrimaryKey".
		/// </summary>
		public class ColumnNames
		{ 
            public const string ConnectorGUID = "ConnectorGUID";
            public const string PrimaryKey = "Primary key";
            public const string Connector = "Connector";
            public const string Description = "Description";
            public const string DefaultPinOut = "DefaultPinOut";
            public const string Manufacturer = "Manufacturer";
            public const string PartNumber = "PartNumber";
            public const string TerminationMethod = "TerminationMethod";
            public const string ConnVendor1 = "ConnVendor1";
            public const string ConnVendor2 = "ConnVendor2";
            public const string ConnCost1 = "ConnCost1";
            public const string ConnCost2 = "ConnCost2";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Names of the entity properties for each column; they match the PropertyName set on each
		/// column in the constructor.
		/// </summary>
		public class PropertyNames
		{ 
            public const string ConnectorGUID = "ConnectorGUID";
            public const string PrimaryKey = "PrimaryKey";
            public const string Connector = "Connector";
            public const string Description = "Description";
            public const string DefaultPinOut = "DefaultPinOut";
            public const string Manufacturer = "Manufacturer";
            public const string PartNumber = "PartNumber";
            public const string TerminationMethod = "TerminationMethod";
            public const string ConnVendor1 = "ConnVendor1";
            public const string ConnVendor2 = "ConnVendor2";
            public const string ConnCost1 = "ConnCost1";
            public const string ConnCost2 = "ConnCost2";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
		}
		#endregion
		
		/// <summary>
		/// Looks up the delegate for mapName and runs it to return the cached provider metadata.
		/// For example, "VISTADB" returns the object built with "NVarChar" type names. A name that
		/// was never registered, such as "SomeOtherMap", throws KeyNotFoundException from the
		/// indexer before the null check is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

            if ((object)mapDelegate != null)
            {
                return mapDelegate(mapName);
            }
            else
            {
                return null;
            }
		}
		
		#region MultiProviderMode
		/// <summary>
		/// Always returns true, matching the two provider maps registered above.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
		#endregion

		#region Data Properties
        /// <summary>
        /// Returns the inherited _dataID; nothing in this class sets it.
        /// </summary>
        public System.Guid DataID
        {
            get { return _dataID; }
        }
		#endregion
		
		#region Properties		
		public esColumnMetadataCollection Columns
		{
			get	{ return _columns; }
		}
		#endregion		
		
		#region Protected Constructor
		/// <summary>
		/// Builds the column collection that both provider maps share. Ordinals 0 to 14 follow
		/// ColumnNames in order, and apart from the key every column is marked nullable.
		/// </summary>
		protected ConnectorsMetadata()
		{
			// Shared with all providers
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The GUID is the key column. Its newid() default lets the database supply a value
			// when an insert leaves it unset.
			c = new esColumnMetadata(ColumnNames.ConnectorGUID,
                                     0,
                                     typeof(System.Guid),
                                     esSystemType.Guid);
			c.PropertyName = "ConnectorGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			// Although it is named "Primary key", this column is a nullable Int32 and is not
			// marked IsInPrimaryKey; the key is only ConnectorGUID. Precision 10 is the digit
			// count of a 32-bit int.
			c = new esColumnMetadata(ColumnNames.PrimaryKey,
                                     1,
                                     typeof(System.Int32),
                                     esSystemType.Int32);
			c.PropertyName = "PrimaryKey";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			// The string columns at ordinals 2 to 9 all allow 50 characters, and the
			// NVarChar/nvarchar type maps match that.
			c = new esColumnMetadata(ColumnNames.Connector,
                                     2,
                                     typeof(string),
                                     esSystemType.String);
			c.PropertyName = "Connector";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.Description,
                                     3,
                                     typeof(string),
                                     esSystemType.String);
			c.PropertyName = "Description";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DefaultPinOut,
                                     4,
                                     typeof(string),
                                     esSystemType.String);
			c.PropertyName = "DefaultPinOut";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.Manufacturer,
                                     5,
                                     typeof(string),
                                     esSystemType.String);
			c.PropertyName = "Manufacturer";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PartNumber,
                                     6,
                                     typeof(string),
                                     esSystemType.String);
			c.PropertyName = "PartNumber";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.TerminationMethod,
                                     7,
                                     typeof(string),
                                     esSystemType.String);
			c.PropertyName = "TerminationMethod";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ConnVendor1,
                                     8,
                                     typeof(string),
                                     esSystemType.String);
			c.PropertyName = "ConnVendor1";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ConnVendor2,
                                     9,
                                     typeof(string),
                                     esSystemType.String);
			c.PropertyName = "ConnVendor2";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The costs are Decimal with precision 19, the precision of the money type they map
			// to.
			c = new esColumnMetadata(ColumnNames.ConnCost1,
                                     10,
                                     typeof(System.Decimal),
                                     esSystemType.Decimal);
			c.PropertyName = "ConnCost1";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ConnCost2,
                                     11,
                                     typeof(System.Decimal),
                                     esSystemType.Decimal);
			c.PropertyName = "ConnCost2";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			_columns.Add(c);

			// The Int32 at ordinal 12 is typed like PrimaryKey, with precision 10.
			c = new esColumnMetadata(ColumnNames.ModifiedBy,
                                     12,
                                     typeof(System.Int32),
                                     esSystemType.Int32);
			c.PropertyName = "ModifiedBy";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			// Both date columns, ModifiedOn and CreatedOn, are nullable DateTime values with no
			// database default.
			c = new esColumnMetadata(ColumnNames.ModifiedOn,
                                     13,
                                     typeof(System.DateTime),
                                     esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Ordinal 14 is the last column, matching the fifteenth entry in ColumnNames.
			c = new esColumnMetadata(ColumnNames.CreatedOn,
                                     14,
                                     typeof(System.DateTime),
                                     esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion
	}
}
