/*
 * Describes the CableConductors table to the EntitySpaces framework. It covers 33 columns with
 * their ordinals, .NET types, lengths, nullability and key. For each of two provider map names it
 * also supplies native type names, source and destination table, and stored procedure names. One
 * shared instance is built during static initialization: the two registration methods run in field
 * order, create the instance and delegate dictionary on first need, and each adds one delegate and
 * calls it at once to cache its provider map. Callers get the instance from Meta() and ask
 * GetProviderMetadata for a map name, which dispatches to the registered delegate and returns the
 * cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Column descriptors live in the inherited _columns collection and provider maps in the
	/// inherited _providerMetadataMaps dictionary; the IMetadata members at the end expose both.
	/// </summary>
	[Serializable]
	public class CableConductorsMetadata : esMetadata, IMetadata
	{
		#region Static Meta Properties
		/// <summary>
		/// The single shared instance, created by whichever registration method runs first and
		/// returned by Meta(). It is still null when RegisterDelegateVISTADB starts, because that
		/// call comes from the first initializer below.
		/// </summary>
		static private CableConductorsMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds or returns that map; the keys are
		/// "VISTADB" and "esDefault". Dictionary.Add throws on a duplicate key, so each name can be
		/// registered only once.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// The int value carries nothing; the initializer exists so the registration runs during
		/// static initialization. Initializers run top to bottom, so this one runs before
		/// _esDefault.
		/// </summary>
		static int _VISTADB = RegisterDelegateVISTADB();
		/// <summary>
		/// Runs second, finds mapDelegates and meta already created, and only adds the "esDefault"
		/// entry.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
        	
		
		#region ColumnNames
		/// <summary>
		/// Database column names, passed as the first argument of each esColumnMetadata built in
		/// the constructor.
		/// </summary>
		public class ColumnNames
		{
            			
			public const string PtoPID = "PtoPID";
			public const string CableID = "CableID";
			public const string Conn1 = "Conn1";
			public const string Pin1 = "Pin1";
			public const string Function1 = "Function1";
			public const string Conn2 = "Conn2";
			public const string Pin2 = "Pin2";
			public const string Function2 = "Function2";
			public const string CableManu = "CableManu";
			public const string CablePN = "CablePN";
			public const string Conductor = "Conductor";
			public const string ColorCode = "ColorCode";
			public const string PairNumber = "PairNumber";
			public const string PairColorCode = "PairColorCode";
			public const string Gauge = "Gauge";
			public const string Notes = "Notes";
			public const string Conn1JumperedTo = "Conn1JumperedTo";
			public const string Conn2JumperedTo = "Conn2JumperedTo";
			public const string TerminationMethod1 = "TerminationMethod1";
			public const string TerminationMethod2 = "TerminationMethod2";
			public const string DetailSheet = "DetailSheet";
			public const string CreatedBy = "CreatedBy";
			public const string CurrentProjectRevision = "CurrentProjectRevision";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string User4 = "User4";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string CableConductorList = "CableConductorList";
			public const string WireTagGuid = "WireTagGuid";
            public const string TotalBundlesInLayer = "TotalBundlesInLayer";
		}		
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Entity property names, assigned to PropertyName in the constructor. Every value equals
		/// its ColumnNames counterpart, so each property carries its column's name.
		/// </summary>
		public class PropertyNames
		{
            			
			public const string PtoPID = "PtoPID";
			public const string CableID = "CableID";
			public const string Conn1 = "Conn1";
			public const string Pin1 = "Pin1";
			public const string Function1 = "Function1";
			public const string Conn2 = "Conn2";
			public const string Pin2 = "Pin2";
			public const string Function2 = "Function2";
			public const string CableManu = "CableManu";
			public const string CablePN = "CablePN";
			public const string Conductor = "Conductor";
			public const string ColorCode = "ColorCode";
			public const string PairNumber = "PairNumber";
			public const string PairColorCode = "PairColorCode";
			public const string Gauge = "Gauge";
			public const string Notes = "Notes";
			public const string Conn1JumperedTo = "Conn1JumperedTo";
			public const string Conn2JumperedTo = "Conn2JumperedTo";
			public const string TerminationMethod1 = "TerminationMethod1";
			public const string TerminationMethod2 = "TerminationMethod2";
			public const string DetailSheet = "DetailSheet";
			public const string CreatedBy = "CreatedBy";
			public const string CurrentProjectRevision = "CurrentProjectRevision";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string User4 = "User4";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string CableConductorList = "CableConductorList";
			public const string WireTagGuid = "WireTagGuid";
	public const string TotalBundlesInLayer = "TotalBundlesInLayer";
		}		
		#endregion		
		
		/// <summary>
		/// Creates the shared dictionary and instance if they are missing, then registers the
		/// VISTADB builder and calls it once so its map is cached before any lookup. The lock on
		/// the type object guards the null checks and the Add.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(CableConductorsMetadata))
			{
                // Whichever registration runs first creates the dictionary; the second finds it
                // set and reuses it.
                if(CableConductorsMetadata.mapDelegates == null)
                {
                    CableConductorsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if(CableConductorsMetadata.meta == null)
                {
                    // The constructor fills the column collection here, before the delegate below
                    // is bound to this instance.
                    CableConductorsMetadata.meta = new CableConductorsMetadata();
                }

				// The delegate is bound to the shared instance in meta, so every later call
				// through GetProviderMetadata reads and fills that instance's
				// _providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				// Building the map eagerly here means the first lookup only returns the cached
				// map; the returned value is discarded.
				mapMethod("VISTADB");
			}
			// The return value exists only so this method can initialize a static field.
			return 0;		
		}
		
		/// <summary>
		/// Builds the provider map on the first call and returns the cached map on every later
		/// call.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
            // The test uses mapName, but the store and the return below use the literal "VISTADB".
            // They agree because GetProviderMetadata passes the key the delegate was registered
            // under, which is "VISTADB".
            if(!_providerMetadataMaps.ContainsKey(mapName))
            {
				// This local meta hides the static field of the same name inside the block, so the
				// assignments below fill the new provider map, not the shared instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
							
	
				// Each entry keys a column by the same string as ColumnNames and pairs it with a
				// native type name spelled for this map and the .NET type it reads into. For
				// example, PtoPID is UniqueIdentifier read as System.Guid.
				meta.AddTypeMap("PtoPID", new esTypeMap("UniqueIdentifier", "System.Guid"));				
				meta.AddTypeMap("CableID", new esTypeMap("UniqueIdentifier", "System.Guid"));				
				meta.AddTypeMap("Conn1", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("Pin1", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("Function1", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("Conn2", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("Pin2", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("Function2", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("CableManu", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("CablePN", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("Conductor", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("ColorCode", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("PairNumber", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("PairColorCode", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("Gauge", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("Notes", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("Conn1JumperedTo", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("Conn2JumperedTo", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("TerminationMethod1", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("TerminationMethod2", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("DetailSheet", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("CreatedBy", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("User1", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("User2", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("User3", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("User4", new esTypeMap("NVarChar", "System.String"));				
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));				
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));				
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));	
				meta.AddTypeMap("CableConductorList", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("WireTagGuid", new esTypeMap("UniqueIdentifier", "System.Guid"));
				// The only integer column: Int read as System.Int32, matching the NumericPrecision
				// of 10 set in the constructor.
				meta.AddTypeMap("TotalBundlesInLayer", new esTypeMap("Int", "System.Int32"));
			
				
				
				// Rows are read from and written to the same table.
				meta.Source = "CableConductors";
				meta.Destination = "CableConductors";
				
				// Stored procedures for insert, update, delete, load-all and load by primary key;
				// the esDefault map uses the same five names.
				meta.spInsert = "proc_CableConductorsInsert";				
				meta.spUpdate = "proc_CableConductorsUpdate";		
				meta.spDelete = "proc_CableConductorsDelete";
				meta.spLoadAll = "proc_CableConductorsLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableConductorsLoadByPrimaryKey";
				
	
				// Caching under this key makes the ContainsKey test above skip the rebuild on
				// later calls.
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		/// <summary>
		/// Same steps as RegisterDelegateVISTADB for the "esDefault" key. Because it runs second,
		/// both null checks are false and the delegate binds to the instance created earlier, so
		/// both maps share one _providerMetadataMaps.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CableConductorsMetadata))
			{
                if(CableConductorsMetadata.mapDelegates == null)
                {
                    CableConductorsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if(CableConductorsMetadata.meta == null)
                {
                    CableConductorsMetadata.meta = new CableConductorsMetadata();
                }

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;		
		}
		
		/// <summary>
		/// Builds the esDefault map once, then returns the cached copy. It has the same columns,
		/// table and procedures as the VISTADB map and differs only in lower-case native type
		/// names, such as nvarchar for NVarChar and uniqueidentifier for UniqueIdentifier.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            // Same check-then-build pattern as the VISTADB builder; the map is stored under the
            // literal "esDefault", which is the name GetProviderMetadata passes in.
            if(!_providerMetadataMaps.ContainsKey(mapName))
            {
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
							
	
				meta.AddTypeMap("PtoPID", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.AddTypeMap("CableID", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.AddTypeMap("Conn1", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("Pin1", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("Function1", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("Conn2", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("Pin2", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("Function2", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("CableManu", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("CablePN", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("Conductor", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("ColorCode", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("PairNumber", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("PairColorCode", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("Gauge", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("Notes", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("Conn1JumperedTo", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("Conn2JumperedTo", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("TerminationMethod1", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("TerminationMethod2", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("DetailSheet", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));	
				meta.AddTypeMap("CableConductorList", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("WireTagGuid", new esTypeMap("uniqueidentifier", "System.Guid"));
				// Lower-case int read as System.Int32, the counterpart of Int in the VISTADB map.
				meta.AddTypeMap("TotalBundlesInLayer", new esTypeMap("int", "System.Int32"));
			
				
				
				meta.Source = "CableConductors";
				meta.Destination = "CableConductors";
				
				meta.spInsert = "proc_CableConductorsInsert";				
				meta.spUpdate = "proc_CableConductorsUpdate";		
				meta.spDelete = "proc_CableConductorsDelete";
				meta.spLoadAll = "proc_CableConductorsLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableConductorsLoadByPrimaryKey";
				
	
				// The map is stored under "esDefault", the same key used in mapDelegates, so both
				// lookups use one name.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion

		/// <summary>
		/// Protected, so instances come only from the registration methods or from subclasses.
		/// Builds 33 column descriptors in ordinal order 0 to 32. Each gets its column name,
		/// position, .NET type, framework type and matching property name, then length, precision
		/// and nullability.
		/// </summary>
		protected CableConductorsMetadata()
		{
			// A new collection is created per instance; the ordinals given below are the positions
			// the framework sees.
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// PtoPID is the only primary-key column and the only one not marked IsNullable.
			// HasDefault with the text (newid()) records that the database generates a new GUID
			// for it by default.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.PtoPID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CableConductorsMetadata.PropertyNames.PtoPID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.CableID, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CableConductorsMetadata.PropertyNames.CableID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Conn1, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Conn1;
			// Most string columns allow 50 characters; Notes, DetailSheet, User1 to User4 and
			// CableConductorList allow 255.
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Pin1, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Pin1;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Function1, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Function1;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Conn2, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Conn2;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Pin2, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Pin2;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Function2, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Function2;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.CableManu, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.CableManu;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.CablePN, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.CablePN;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Conductor, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Conductor;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.ColorCode, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.ColorCode;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.PairNumber, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.PairNumber;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.PairColorCode, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.PairColorCode;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Gauge, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Gauge;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Notes, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Notes;
			// Notes is one of the 255-character columns, unlike the 50-character descriptive
			// columns around it.
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Conn1JumperedTo, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Conn1JumperedTo;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Conn2JumperedTo, 17, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Conn2JumperedTo;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.TerminationMethod1, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.TerminationMethod1;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.TerminationMethod2, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.TerminationMethod2;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.DetailSheet, 20, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.DetailSheet;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.CreatedBy, 21, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.CreatedBy;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.CurrentProjectRevision, 22, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.CurrentProjectRevision;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User1, 23, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User1;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User2, 24, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User2;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User3, 25, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User3;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User4, 26, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User4;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Date and GUID columns set no CharacterMaxLength, and NumericPrecision 0 is set on
			// every column except the integer one.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.CreatedOn, 27, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CableConductorsMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.ModifiedOn, 28, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CableConductorsMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// RepGUID, CableID and WireTagGuid are nullable GUIDs with no default, unlike the key
			// column PtoPID.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.RepGUID, 29, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CableConductorsMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.CableConductorList, 30, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.CableConductorList;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.WireTagGuid, 31, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CableConductorsMetadata.PropertyNames.WireTagGuid;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Built from literal strings rather than the ColumnNames and PropertyNames constants.
			// The values are identical, so a rename must change the literals and both constants
			// together. NumericPrecision 10 is the digit count of the largest Int32, 2147483647.
			c = new esColumnMetadata("TotalBundlesInLayer", 32, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "TotalBundlesInLayer";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the shared instance. Reading the static field guarantees the static initializers
		/// have run, so both registrations have already created and filled it.
		/// </summary>
		static public CableConductorsMetadata Meta()
		{
			return meta;	
		}
		
		/// <summary>
		/// Identifier kept by the esMetadata base; this class never assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base._dataID; }
		}

		/// <summary>
		/// Always true: this metadata supplies provider-specific maps, here "VISTADB" and
		/// "esDefault", through GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

        /// <summary>
        /// The 33 descriptors built in the constructor, exposed from the base field.
        /// </summary>
        public esColumnMetadataCollection Columns
		{
            get	{ return base._columns; }
		}

		#region ColumnProperties

		/// <summary>
		/// Looks up the delegate registered for mapName and invokes it with the same name. For
		/// example, "esDefault" calls the esDefault builder, which returns the map cached during
		/// static initialization.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so an unknown map name fails here instead of reaching the null check.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)		
				return mapDelegate(mapName);
			else
				return null;
		}

		#endregion		
	}
}
