/*
 * Describes the tblCableTypes table to the EntitySpaces runtime: its 23 columns with types, keys,
 * defaults and nullability, plus per-provider maps that name the table, its stored procedures and
 * the database type of each column. Static field initializers create one shared instance and
 * register two map builders, "ACCESS" first and then "esDefault", in a dictionary keyed by map
 * name. GetProviderMetadata looks a builder up by name and calls it. Each builder fills its map
 * once and caches it on the shared instance, so later calls return the same object. ColumnNames
 * and PropertyNames hold the name constants, and the two sets differ only for the four s_ columns.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Serializable, with a protected constructor; the shared instance is created during static
	/// registration and handed out by Meta().
	/// </summary>
	[Serializable]
	public class TblCableTypesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor

		/// <summary>
		/// Builds the column list with ordinals 0 to 22 in the order the columns are added. A new
		/// column needs the next ordinal, plus matching entries in ColumnNames, PropertyNames and
		/// both provider type maps.
		/// </summary>
		protected TblCableTypesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			// One variable is reused: each block creates a new object, sets it up and adds it
			// before the variable is reassigned.
			esColumnMetadata c;

			// The only primary-key column, flagged auto-increment with the database default
			// GenUniqueID().
			c = new esColumnMetadata("CableTypeID", 0, typeof(System.Int32), esSystemType.Int32);		
			c.PropertyName = "CableTypeID";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;		
			c.NumericPrecision = 10;		
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);

			c = new esColumnMetadata("ManufacturerID", 1, typeof(System.String), esSystemType.String);		
			c.PropertyName = "ManufacturerID";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableType", 2, typeof(System.String), esSystemType.String);		
			c.PropertyName = "CableType";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableDescription", 3, typeof(System.String), esSystemType.String);		
			c.PropertyName = "CableDescription";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			// CableTypeID and this column are the only two that leave IsNullable unset; every
			// other column sets it to true.
			c = new esColumnMetadata("CableMultiCore", 4, typeof(System.Boolean), esSystemType.Boolean);		
			c.PropertyName = "CableMultiCore";
			c.CharacterMaxLength = 2;		
			c.NumericPrecision = 0;		
			_columns.Add(c);

			c = new esColumnMetadata("CableCoreNumber", 5, typeof(System.String), esSystemType.String);		
			c.PropertyName = "CableCoreNumber";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableCoreScheme", 6, typeof(System.String), esSystemType.String);		
			c.PropertyName = "CableCoreScheme";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableRating", 7, typeof(System.String), esSystemType.String);		
			c.PropertyName = "CableRating";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableConductors", 8, typeof(System.String), esSystemType.String);		
			c.PropertyName = "CableConductors";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableStandardLen", 9, typeof(System.String), esSystemType.String);		
			c.PropertyName = "CableStandardLen";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableWeight", 10, typeof(System.String), esSystemType.String);		
			c.PropertyName = "CableWeight";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableOD", 11, typeof(System.String), esSystemType.String);		
			c.PropertyName = "CableOD";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableCharZ", 12, typeof(System.String), esSystemType.String);		
			c.PropertyName = "CableCharZ";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableGuage", 13, typeof(System.String), esSystemType.String);		
			c.PropertyName = "CableGuage";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableVendor1", 14, typeof(System.String), esSystemType.String);		
			c.PropertyName = "CableVendor1";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableVendor2", 15, typeof(System.String), esSystemType.String);		
			c.PropertyName = "CableVendor2";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			// Decimal with precision 19 and database default "0", and still nullable; CableCost2
			// below is set up the same way.
			c = new esColumnMetadata("CableCost1", 16, typeof(System.Decimal), esSystemType.Decimal);		
			c.PropertyName = "CableCost1";
			c.NumericPrecision = 19;		
			c.HasDefault = true;
			c.Default = "0";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableCost2", 17, typeof(System.Decimal), esSystemType.Decimal);		
			c.PropertyName = "CableCost2";
			c.NumericPrecision = 19;		
			c.HasDefault = true;
			c.Default = "0";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableShielding", 18, typeof(System.String), esSystemType.String);		
			c.PropertyName = "CableShielding";
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;		
			// Description records the expected values as free text; nothing in this class checks
			// values against it.
			c.Description = "Overall, Individual, None, Individual-Overall";
			c.IsNullable = true;
			_columns.Add(c);

			// PropertyName drops the underscore and capitalizes, so entity-property access uses
			// SColLineage while the column stays s_ColLineage; the other s_ columns follow the
			// same pattern.
			c = new esColumnMetadata("s_ColLineage", 19, typeof(System.Byte[]), esSystemType.ByteArray);		
			c.PropertyName = "SColLineage";
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("s_Generation", 20, typeof(System.Int32), esSystemType.Int32);		
			c.PropertyName = "SGeneration";
			c.NumericPrecision = 10;		
			c.IsNullable = true;
			_columns.Add(c);

			// Flagged auto-increment with the database default GenGUID(), while it stays nullable
			// and outside the primary key.
			c = new esColumnMetadata("s_GUID", 21, typeof(System.Guid), esSystemType.Guid);		
			c.PropertyName = "SGUID";
			c.IsAutoIncrement = true;		
			c.NumericPrecision = 0;		
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("s_Lineage", 22, typeof(System.Byte[]), esSystemType.ByteArray);		
			c.PropertyName = "SLineage";
			c.NumericPrecision = 0;		
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Returns the instance created by the first register method during static initialization.
		/// That initialization finishes before any static method runs, so the field is already set
		/// when this is called.
		/// </summary>
		static public TblCableTypesMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Read-only pass-through to the base class identifier; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// Exposes the collection the constructor filled, with 23 entries in ordinal order.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Physical column names, as given to esColumnMetadata and used as keys in the type maps.
		/// </summary>
		public class ColumnNames
		{ 
            public const string CableTypeID = "CableTypeID";
            public const string ManufacturerID = "ManufacturerID";
            public const string CableType = "CableType";
            public const string CableDescription = "CableDescription";
            public const string CableMultiCore = "CableMultiCore";
            public const string CableCoreNumber = "CableCoreNumber";
            public const string CableCoreScheme = "CableCoreScheme";
            public const string CableRating = "CableRating";
            public const string CableConductors = "CableConductors";
            public const string CableStandardLen = "CableStandardLen";
            public const string CableWeight = "CableWeight";
            public const string CableOD = "CableOD";
            public const string CableCharZ = "CableCharZ";
            public const string CableGuage = "CableGuage";
            public const string CableVendor1 = "CableVendor1";
            public const string CableVendor2 = "CableVendor2";
            public const string CableCost1 = "CableCost1";
            public const string CableCost2 = "CableCost2";
            public const string CableShielding = "CableShielding";
            public const string SColLineage = "s_ColLineage";
            public const string SGeneration = "s_Generation";
            public const string SGUID = "s_GUID";
            public const string SLineage = "s_Lineage";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Entity property names; they match ColumnNames except for the s_ entries, which lose the
		/// underscore.
		/// </summary>
		public class PropertyNames
		{ 
            public const string CableTypeID = "CableTypeID";
            public const string ManufacturerID = "ManufacturerID";
            public const string CableType = "CableType";
            public const string CableDescription = "CableDescription";
            public const string CableMultiCore = "CableMultiCore";
            public const string CableCoreNumber = "CableCoreNumber";
            public const string CableCoreScheme = "CableCoreScheme";
            public const string CableRating = "CableRating";
            public const string CableConductors = "CableConductors";
            public const string CableStandardLen = "CableStandardLen";
            public const string CableWeight = "CableWeight";
            public const string CableOD = "CableOD";
            public const string CableCharZ = "CableCharZ";
            public const string CableGuage = "CableGuage";
            public const string CableVendor1 = "CableVendor1";
            public const string CableVendor2 = "CableVendor2";
            public const string CableCost1 = "CableCost1";
            public const string CableCost2 = "CableCost2";
            public const string CableShielding = "CableShielding";
            public const string SColLineage = "SColLineage";
            public const string SGeneration = "SGeneration";
            public const string SGUID = "SGUID";
            public const string SLineage = "SLineage";
		}
		#endregion
		
		/// <summary>
		/// Resolves a map name to its registered builder and runs it with that same name. Only
		/// "ACCESS" and "esDefault" are registered, and the Dictionary indexer throws
		/// KeyNotFoundException for any other name.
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
		/// Runs from the _esDefault initializer, after RegisterDelegateACCESS, so the dictionary
		/// and the instance normally exist already. The null checks mean either register method can
		/// run first. A second call would throw from Dictionary.Add on the duplicate key.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblCableTypesMetadata))
			{
                if (TblCableTypesMetadata.mapDelegates == null)
                {
                    TblCableTypesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (TblCableTypesMetadata.meta == null)
                {
                    TblCableTypesMetadata.meta = new TblCableTypesMetadata();
                }
                
                // The delegate is bound to the shared static instance, so the map it builds is
                // cached on that one object.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Called immediately, so the map is built during static initialization rather than
				// at first lookup; the return value is discarded.
				mapMethod("esDefault");
			}
			return 0;
		}		

		/// <summary>
		/// Builds the default provider map on the first call and returns the cached map afterwards.
		/// The check uses mapName, but the store and the return use the literal "esDefault". These
		/// agree because registration and GetProviderMetadata both pass that name. For example,
		/// GetProviderMetadata("esDefault") calls esDefault("esDefault"), which finds the map
		/// cached during static initialization and skips the build.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static field of the same name: it is the new provider
				// map, not the shared metadata instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a column name from the constructor with a Microsoft Access type
				// name and its .NET type. A name missing here has no type mapping for this
				// provider.
				meta.AddTypeMap("CableTypeID", new esTypeMap("Long", "System.Int32"));
				
				meta.AddTypeMap("ManufacturerID", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableType", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableDescription", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableMultiCore", new esTypeMap("Yes/No", "System.Boolean"));
				
				meta.AddTypeMap("CableCoreNumber", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableCoreScheme", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableRating", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableConductors", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableStandardLen", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableWeight", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableOD", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableCharZ", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableGuage", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableVendor1", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableVendor2", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableCost1", new esTypeMap("Currency", "System.Decimal"));
				
				meta.AddTypeMap("CableCost2", new esTypeMap("Currency", "System.Decimal"));
				
				meta.AddTypeMap("CableShielding", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));
				
				
				
				// Source and Destination name the same table, so reads and writes both target
				// tblCableTypes.
				meta.Source = "tblCableTypes";
				meta.Destination = "tblCableTypes";
				
				// Procedure names follow the pattern proc_ plus table name plus operation, one for
				// each of insert, update, delete, load-all and load-by-primary-key.
				meta.spInsert = "proc_tblCableTypesInsert";				
				meta.spUpdate = "proc_tblCableTypesUpdate";		
				meta.spDelete = "proc_tblCableTypesDelete";
				meta.spLoadAll = "proc_tblCableTypesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblCableTypesLoadByPrimaryKey";
				
								
				// Stored under the literal key, which is the key the return statement below reads.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP ACCESS
	     
		/// <summary>
		/// Same steps as RegisterDelegateesDefault, but for "ACCESS". Its initializer runs first,
		/// so this is normally the call that creates the dictionary and the shared instance.
		/// </summary>
		private static int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblCableTypesMetadata))
			{
                if (TblCableTypesMetadata.mapDelegates == null)
                {
                    TblCableTypesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (TblCableTypesMetadata.meta == null)
                {
                    TblCableTypesMetadata.meta = new TblCableTypesMetadata();
                }
                
                MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}		

		/// <summary>
		/// Builds a map with the same type maps, table and procedures as esDefault, cached
		/// separately under "ACCESS".
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("CableTypeID", new esTypeMap("Long", "System.Int32"));
				
				meta.AddTypeMap("ManufacturerID", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableType", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableDescription", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableMultiCore", new esTypeMap("Yes/No", "System.Boolean"));
				
				meta.AddTypeMap("CableCoreNumber", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableCoreScheme", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableRating", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableConductors", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableStandardLen", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableWeight", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableOD", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableCharZ", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableGuage", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableVendor1", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableVendor2", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("CableCost1", new esTypeMap("Currency", "System.Decimal"));
				
				meta.AddTypeMap("CableCost2", new esTypeMap("Currency", "System.Decimal"));
				
				meta.AddTypeMap("CableShielding", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));
				
				
				
				meta.Source = "tblCableTypes";
				meta.Destination = "tblCableTypes";
				
				meta.spInsert = "proc_tblCableTypesInsert";				
				meta.spUpdate = "proc_tblCableTypesUpdate";		
				meta.spDelete = "proc_tblCableTypesDelete";
				meta.spLoadAll = "proc_tblCableTypesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblCableTypesLoadByPrimaryKey";
				
								
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion

        /// <summary>
        /// Shared instance returned by Meta() and bound into both map delegates.
        /// </summary>
        static private TblCableTypesMetadata meta;
        /// <summary>
        /// Maps a provider map name to its builder; it is protected, so subclasses can see it.
        /// </summary>
        protected static Dictionary<string, MapToMeta> mapDelegates;
        /// <summary>
        /// Static initializers run in textual order: meta and mapDelegates start null, then this
        /// one registers ACCESS, then the next registers esDefault. The int results are unused; the
        /// fields exist to trigger registration.
        /// </summary>
        static private int _ACCESS = RegisterDelegateACCESS();
        static private int _esDefault = RegisterDelegateesDefault();
	}
}
