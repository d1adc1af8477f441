/*
 * Describes the CableTypes table to the EntitySpaces runtime through a column list with types,
 * ordinals, key and nullability flags, plus one map per provider giving each column's database
 * type, the table name and the five stored procedure names. One shared instance is created during
 * static initialization. Each of the two Register methods creates the instance if needed, adds a
 * delegate to mapDelegates and calls it once, so that its map is cached in _providerMetadataMaps.
 * After that, GetProviderMetadata finds the delegate by map name and returns the cached map, and
 * Meta returns the shared instance.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.GlobalDataAccess
{ 
    /// <summary>
	/// Encapsulates the 'CableTypes' table
	/// </summary>

	[Serializable]
	public class CableTypesMetadata : esMetadata, IMetadata
	{
        /// <summary>
        /// The one shared instance that Meta returns. RegisterDelegateVISTADB creates it, because
        /// static initializers run in textual order and that registration comes first.
        /// </summary>
        private static CableTypesMetadata meta;
        /// <summary>
        /// Maps each map name to the delegate that builds or returns that provider's metadata. The
        /// shown code adds only the keys "VISTADB" and "esDefault".
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// Registers the VISTADB map and returns 0, which exists only so the call can initialise
        /// the _VISTADB static field.
        /// </summary>
        static private int RegisterDelegateVISTADB()
        {
        // Serializes the null checks and the Add with the other registration, which touches the
        // same two static fields.
        lock (typeof(CableTypesMetadata))
		    {
                if (mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (CableTypesMetadata.meta == null)
                {
                    CableTypesMetadata.meta = new CableTypesMetadata();
                }

                // The delegate is bound to the shared instance, so later lookups through
                // GetProviderMetadata read that instance's _providerMetadataMaps and not those of
                // any other instance.
                esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(CableTypesMetadata.meta.VISTADB);
                // Dictionary.Add throws ArgumentException on a duplicate key, so this method must
                // run only once; calling it from a static field initializer ensures that.
                mapDelegates.Add("VISTADB", mapMethod);
                // Calls the delegate straight away so the VISTADB map is built during type
                // initialization and not on the first lookup.
                mapMethod("VISTADB");
            }
            return 0;
        }		

		/// <summary>
		/// Builds the VISTADB provider map on the first call and caches it in the inherited
		/// _providerMetadataMaps; later calls return the cached object. The check uses mapName, but
		/// the store and return use the literal key. The two agree because the delegate is
		/// registered and called only under "VISTADB".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
  			if(!_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // Each entry pairs a column name with this provider's database type name and the
                // .NET type it reads into. All 23 columns from the constructor appear here, and
                // the type names are capitalised.
                meta.AddTypeMap("CableTypeGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("CableTypeID", new esTypeMap("Int", "System.Int32"));
                meta.AddTypeMap("ManufacturerID", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableType", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableDescription", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableMultiCore", new esTypeMap("Bit", "System.Boolean"));
                meta.AddTypeMap("CableCoreNumber", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableCoreScheme", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableRating", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableConductors", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableStandardLen", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableWeight", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableOD", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableCharZ", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableGuage", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableVendor1", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableVendor2", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CableCost1", new esTypeMap("Money", "System.Decimal"));
                meta.AddTypeMap("CableCost2", new esTypeMap("Money", "System.Decimal"));
                meta.AddTypeMap("CableShielding", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));
                meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
                meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				


				meta.Source = "CableTypes";
				meta.Destination = "CableTypes";
				
				// The same five procedure names appear in the esDefault map, so renaming a
				// procedure means changing both maps.
				meta.spInsert = "proc_CableTypesInsert";				
				meta.spUpdate = "proc_CableTypesUpdate";		
				meta.spDelete = "proc_CableTypesDelete";
				meta.spLoadAll = "proc_CableTypesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableTypesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			// Returns the cached map for both the first call and every later one.
			return this._providerMetadataMaps["VISTADB"];
		}

        /// <summary>
        /// Follows the same pattern as RegisterDelegateVISTADB for the esDefault map. It runs
        /// second, so it finds mapDelegates and meta already created and only adds and primes its
        /// own delegate.
        /// </summary>
        static private int RegisterDelegateesDefault()
        {
        lock (typeof(CableTypesMetadata))
		    {
                if (mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (CableTypesMetadata.meta == null)
                {
                    CableTypesMetadata.meta = new CableTypesMetadata();
                }

                esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(CableTypesMetadata.meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
            }
            return 0;
        }

		/// <summary>
		/// Builds and caches the esDefault map the same way as VISTADB. The only difference is that
		/// the database type names are lower case here; columns, .NET types, table and procedure
		/// names are the same.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
  			if(!_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                meta.AddTypeMap("CableTypeGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("CableTypeID", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("ManufacturerID", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableType", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableDescription", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableMultiCore", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("CableCoreNumber", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableCoreScheme", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableRating", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableConductors", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableStandardLen", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableWeight", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableOD", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableCharZ", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableGuage", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableVendor1", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableVendor2", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("CableCost1", new esTypeMap("money", "System.Decimal"));
                meta.AddTypeMap("CableCost2", new esTypeMap("money", "System.Decimal"));
                meta.AddTypeMap("CableShielding", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));


				meta.Source = "CableTypes";
				meta.Destination = "CableTypes";
				
				meta.spInsert = "proc_CableTypesInsert";				
				meta.spUpdate = "proc_CableTypesUpdate";		
				meta.spDelete = "proc_CableTypesDelete";
				meta.spLoadAll = "proc_CableTypesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableTypesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// These initializers run in declaration order, after meta and mapDelegates start out null.
		/// So the VISTADB registration creates the shared instance, and both maps exist before Meta
		/// can return.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();		
		private static int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Reading the meta field first runs the static initializers above, so the instance already
		/// exists when this returns.
		/// </summary>
		static public CableTypesMetadata Meta()
		{
			return meta;
		}	

		
		public Guid DataID
		{
			get { return base._dataID; }
		}

        /// <summary>
        /// Fixed at true. The metadata that differs by provider is obtained through
        /// GetProviderMetadata with a map name.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return true; }
        }

		/// <summary>
		/// The column list built by the constructor, in ordinal order 0 to 22.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

		/// <summary>
		/// Looks up the delegate registered for mapName and calls it, which returns the map cached
		/// during static initialization. Dictionary's indexer throws KeyNotFoundException for a
		/// name that was never added, and only "VISTADB" and "esDefault" are added here.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

        #region ColumnNames
        /// <summary>
        /// Column names as constants. Each one matches the name passed to esColumnMetadata and
        /// AddTypeMap, so renaming a column means editing all of these places, including both
        /// provider maps.
        /// </summary>
        public class ColumnNames
        {
            public const string CableTypeGUID = "CableTypeGUID";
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
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
        }
        #endregion

        #region PropertyNames
        /// <summary>
        /// Property names as constants. Here every property name equals its column name, matching
        /// the PropertyName set on each column in the constructor.
        /// </summary>
        public class PropertyNames
        {
            public const string CableTypeGUID = "CableTypeGUID";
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
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
        }
        #endregion

		/// <summary>
		/// Builds the 23-entry column list in table order; the second esColumnMetadata argument is
		/// the ordinal, running from 0 to 22 with no gaps. The constructor is protected, so only
		/// the Register methods here or a subclass can create an instance.
		/// </summary>
		protected CableTypesMetadata()
		{
            _columns = new esColumnMetadataCollection();

            esColumnMetadata c;

            // CableTypeGUID is the only column marked as part of the primary key and the only one
            // given a default expression, (newid()).
            c = new esColumnMetadata("CableTypeGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "CableTypeGUID";
            c.IsInPrimaryKey = true;		
			c.NumericPrecision = 0;
            c.HasDefault = true;
            c.Default = @"(newid())";
            
			_columns.Add(c);
				

            // CableTypeID sets neither IsNullable nor a default, unlike every column from
            // ManufacturerID onward. Its NumericPrecision of 10 equals the number of digits in the
            // largest 32-bit int, 2147483647.
            c = new esColumnMetadata("CableTypeID", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "CableTypeID";
			c.NumericPrecision = 10;
            
			_columns.Add(c);
				

            c = new esColumnMetadata("ManufacturerID", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "ManufacturerID";	
			// Every string column in this list has CharacterMaxLength 50 and IsNullable true.
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableType", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableType";	
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableDescription", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableDescription";	
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            // Boolean and DateTime columns set no CharacterMaxLength and use NumericPrecision 0.
            c = new esColumnMetadata("CableMultiCore", 5, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "CableMultiCore";		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableCoreNumber", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableCoreNumber";	
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableCoreScheme", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableCoreScheme";	
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableRating", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableRating";	
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableConductors", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableConductors";	
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableStandardLen", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableStandardLen";	
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableWeight", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableWeight";	
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableOD", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableOD";	
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableCharZ", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableCharZ";	
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableGuage", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableGuage";	
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableVendor1", 15, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableVendor1";	
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableVendor2", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableVendor2";	
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            // Both cost columns are Decimal with NumericPrecision 19 and no scale set here. Both
            // provider maps give them the money database type.
            c = new esColumnMetadata("CableCost1", 17, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "CableCost1";		
			c.NumericPrecision = 19;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableCost2", 18, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "CableCost2";		
			c.NumericPrecision = 19;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("CableShielding", 19, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableShielding";	
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            // ModifiedBy is an Int32 with the same precision of 10 as CableTypeID, but unlike
            // CableTypeID it is nullable.
            c = new esColumnMetadata("ModifiedBy", 20, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ModifiedBy";		
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				

            c = new esColumnMetadata("ModifiedOn", 21, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

            // CreatedOn and ModifiedOn are nullable DateTime columns with no default recorded,
            // unlike the key column.
            c = new esColumnMetadata("CreatedOn", 22, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

		}
		
	}
}
