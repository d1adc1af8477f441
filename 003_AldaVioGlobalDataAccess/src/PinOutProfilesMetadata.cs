/*
 * Describes the PinOutProfiles table to EntitySpaces through one shared instance. The instance's
 * constructor fills _columns with 29 column descriptions in ordinal order, giving types, key,
 * default, maximum length and nullability. Static field initializers at the end of the class run
 * the two registration methods in order. Each one creates the shared instance and the delegate
 * dictionary if they are missing, registers its map delegate under a name, and calls it once. That
 * call builds and caches a provider map holding database type names, the table name and stored
 * procedure names. GetProviderMetadata later finds the delegate by name and returns the cached
 * map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class PinOutProfilesMetadata : esMetadata, IMetadata
	{
		#region Protected Static Fields

		/// <summary>
		/// The single shared instance, created by whichever registration method runs first. Meta()
		/// returns it.
		/// </summary>
		private static PinOutProfilesMetadata meta;
		/// <summary>
		/// Maps a provider map name ("esDefault" or "VISTADB") to a delegate bound to the shared
		/// instance's map method. It is filled only by the registration methods.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#endregion

		#region Constructor

		/// <summary>
		/// Protected, so outside derived types the registration methods are the only creators. The
		/// second esColumnMetadata argument is the column ordinal, which runs 0 through 28 in the
		/// order the columns are added.
		/// </summary>
		protected PinOutProfilesMetadata()
		{
			_columns = new esColumnMetadataCollection();
					esColumnMetadata m;
	
			// PinoutGUID
			m = new esColumnMetadata("PinoutGUID", 0, typeof(System.Guid), esSystemType.Guid);
			// The only primary key column. HasDefault with Default set to the SQL Server
			// expression text "(newid())" records that the table can supply a new GUID for this
			// column.
			m.PropertyName = "PinoutGUID";
			m.IsInPrimaryKey = true;
			m.NumericPrecision = 0;
			m.HasDefault = true;
			m.Default = "(newid())";
			_columns.Add(m);
				
			// PtoPKey
			m = new esColumnMetadata("PtoPKey", 1, typeof(System.Int32), esSystemType.Int32);
			m.PropertyName = "PtoPKey";
			// A precision of 10 matches the digit count of Int32's largest value, 2147483647. The
			// other Int32 columns, ModifiedBy and TotalBundlesInLayer, use the same value.
			m.NumericPrecision = 10;
			m.IsNullable = true;
			_columns.Add(m);
				
			// PinoutProfileName
			m = new esColumnMetadata("PinoutProfileName", 2, typeof(System.String), esSystemType.String);
			m.PropertyName = "PinoutProfileName";
			// Every string column in this table declares a maximum of 50 characters and allows
			// null. The type maps declare these columns as nvarchar.
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// Conn1
			m = new esColumnMetadata("Conn1", 3, typeof(System.String), esSystemType.String);
			m.PropertyName = "Conn1";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// Pin1
			m = new esColumnMetadata("Pin1", 4, typeof(System.String), esSystemType.String);
			m.PropertyName = "Pin1";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// Function1
			m = new esColumnMetadata("Function1", 5, typeof(System.String), esSystemType.String);
			m.PropertyName = "Function1";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// Conn2
			m = new esColumnMetadata("Conn2", 6, typeof(System.String), esSystemType.String);
			m.PropertyName = "Conn2";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// Pin2
			m = new esColumnMetadata("Pin2", 7, typeof(System.String), esSystemType.String);
			m.PropertyName = "Pin2";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// Function2
			m = new esColumnMetadata("Function2", 8, typeof(System.String), esSystemType.String);
			m.PropertyName = "Function2";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// CableManu
			m = new esColumnMetadata("CableManu", 9, typeof(System.String), esSystemType.String);
			m.PropertyName = "CableManu";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// CablePN
			m = new esColumnMetadata("CablePN", 10, typeof(System.String), esSystemType.String);
			m.PropertyName = "CablePN";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// Conductor
			m = new esColumnMetadata("Conductor", 11, typeof(System.String), esSystemType.String);
			m.PropertyName = "Conductor";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// ColorCode
			m = new esColumnMetadata("ColorCode", 12, typeof(System.String), esSystemType.String);
			m.PropertyName = "ColorCode";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// PairNumber
			m = new esColumnMetadata("PairNumber", 13, typeof(System.String), esSystemType.String);
			m.PropertyName = "PairNumber";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// PairColorCode
			m = new esColumnMetadata("PairColorCode", 14, typeof(System.String), esSystemType.String);
			m.PropertyName = "PairColorCode";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// Notes
			m = new esColumnMetadata("Notes", 15, typeof(System.String), esSystemType.String);
			m.PropertyName = "Notes";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// Gauge
			m = new esColumnMetadata("Gauge", 16, typeof(System.String), esSystemType.String);
			m.PropertyName = "Gauge";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// Conn1JumperedTo
			m = new esColumnMetadata("Conn1JumperedTo", 17, typeof(System.String), esSystemType.String);
			m.PropertyName = "Conn1JumperedTo";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// Conn2JumperedTo
			m = new esColumnMetadata("Conn2JumperedTo", 18, typeof(System.String), esSystemType.String);
			m.PropertyName = "Conn2JumperedTo";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// TerminationMethod1
			m = new esColumnMetadata("TerminationMethod1", 19, typeof(System.String), esSystemType.String);
			m.PropertyName = "TerminationMethod1";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// TerminationMethod2
			m = new esColumnMetadata("TerminationMethod2", 20, typeof(System.String), esSystemType.String);
			m.PropertyName = "TerminationMethod2";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// DetailSheet
			m = new esColumnMetadata("DetailSheet", 21, typeof(System.String), esSystemType.String);
			m.PropertyName = "DetailSheet";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// ModifiedBy
			m = new esColumnMetadata("ModifiedBy", 22, typeof(System.Int32), esSystemType.Int32);
			m.PropertyName = "ModifiedBy";
			m.NumericPrecision = 10;
			m.IsNullable = true;
			_columns.Add(m);
				
			// ModifiedOn
			m = new esColumnMetadata("ModifiedOn", 23, typeof(System.DateTime), esSystemType.DateTime);
			// The DateTime columns, ModifiedOn and CreatedOn, set no length and use precision 0.
			m.PropertyName = "ModifiedOn";
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
				
			// CreatedOn
			m = new esColumnMetadata("CreatedOn", 24, typeof(System.DateTime), esSystemType.DateTime);
			m.PropertyName = "CreatedOn";
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);

			// The last four columns have no header comment but keep the ordinal sequence going at
			// 25 through 28.
			m = new esColumnMetadata("CableConductorList", 25, typeof(System.String), esSystemType.String);
			m.PropertyName = "CableConductorList";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);

			m = new esColumnMetadata("TotalBundlesInLayer", 26, typeof(System.Int32), esSystemType.Int32);
			m.PropertyName = "TotalBundlesInLayer";
			m.NumericPrecision = 10;
			m.IsNullable = true;
			_columns.Add(m);

			// A second GUID column. Unlike PinoutGUID, it is nullable, has no default and is not
			// part of the key.
			m = new esColumnMetadata("WireTagGuid", 27, typeof(System.Guid), esSystemType.Guid);
			m.PropertyName = "WireTagGuid";
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);

			m = new esColumnMetadata("SRCPinsCfg", 28, typeof(System.String), esSystemType.String);
			m.PropertyName = "SRCPinsCfg";
			m.CharacterMaxLength = 50;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			_columns.Add(m);
		}
		#endregion

		/// <summary>
		/// Returns the instance created by the static initializers. Reading this static field first
		/// forces those initializers to run.
		/// </summary>
		static public PinOutProfilesMetadata Meta()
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

		/// <summary>
		/// Exposes the column list built by the constructor, in ordinal order.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Column names as the database knows them. In this table each one equals its property
		/// name. The proxy stub uses them to read original values of deleted rows.
		/// </summary>
		public class ColumnNames
		{ 
            public const string PinoutGUID = "PinoutGUID";
            public const string PtoPKey = "PtoPKey";
            public const string PinoutProfileName = "PinoutProfileName";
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
            public const string Notes = "Notes";
            public const string Gauge = "Gauge";
            public const string Conn1JumperedTo = "Conn1JumperedTo";
            public const string Conn2JumperedTo = "Conn2JumperedTo";
            public const string TerminationMethod1 = "TerminationMethod1";
            public const string TerminationMethod2 = "TerminationMethod2";
            public const string DetailSheet = "DetailSheet";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
            public const string CableConductorList = "CableConductorList";
            public const string TotalBundlesInLayer = "TotalBundlesInLayer";
            public const string WireTagGuid = "WireTagGuid";
            public const string SRCPinsCfg = "SRCPinsCfg";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Property names used by the proxy stub's IncludeColumn checks. Each entry matches its
		/// ColumnNames entry.
		/// </summary>
		public class PropertyNames
		{ 
            public const string PinoutGUID = "PinoutGUID";
            public const string PtoPKey = "PtoPKey";
            public const string PinoutProfileName = "PinoutProfileName";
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
            public const string Notes = "Notes";
            public const string Gauge = "Gauge";
            public const string Conn1JumperedTo = "Conn1JumperedTo";
            public const string Conn2JumperedTo = "Conn2JumperedTo";
            public const string TerminationMethod1 = "TerminationMethod1";
            public const string TerminationMethod2 = "TerminationMethod2";
            public const string DetailSheet = "DetailSheet";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
            public const string CableConductorList = "CableConductorList";
            public const string TotalBundlesInLayer = "TotalBundlesInLayer";
            public const string WireTagGuid = "WireTagGuid";
            public const string SRCPinsCfg = "SRCPinsCfg";
		}
		#endregion
		
		/// <summary>
		/// A name that was never registered makes the Dictionary indexer throw
		/// KeyNotFoundException. The null branch applies only to a key mapped to a null delegate,
		/// and neither registration method stores one.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Runs only through the _esDefault static initializer. The lock on the type object guards
		/// the lazy creation of the shared dictionary and instance. Dictionary.Add would throw
		/// ArgumentException if "esDefault" were registered a second time. The return value exists
		/// only so the method can serve as a field initializer.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(PinOutProfilesMetadata))
			{
                if (PinOutProfilesMetadata.mapDelegates == null)
                {
               		PinOutProfilesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (PinOutProfilesMetadata.meta == null)
				{
					PinOutProfilesMetadata.meta = new PinOutProfilesMetadata();								
				}
				
				// The delegate is bound to the shared instance rather than to a new object, so
				// every lookup reaches the same _providerMetadataMaps cache. Calling it right away
				// builds that cache entry during registration.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only when the requested name is not yet cached. It stores and returns
			// the result under the fixed key "esDefault".
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
	
				// Each entry pairs a column with a database type name, in lower-case SQL Server
				// spelling, and the name of the matching CLR type. The entries line up with the
				// column metadata: uniqueidentifier for Guid, int for Int32, nvarchar for String,
				// datetime for DateTime.
				meta.AddTypeMap("PinoutGUID", new esTypeMap("uniqueidentifier", "System.Guid"));		
				meta.AddTypeMap("PtoPKey", new esTypeMap("int", "System.Int32"));		
				meta.AddTypeMap("PinoutProfileName", new esTypeMap("nvarchar", "System.String"));		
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
				meta.AddTypeMap("Notes", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Gauge", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Conn1JumperedTo", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Conn2JumperedTo", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("TerminationMethod1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("TerminationMethod2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("DetailSheet", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));		
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));		
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));		
				meta.AddTypeMap("CableConductorList", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("TotalBundlesInLayer", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("WireTagGuid", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SRCPinsCfg", new esTypeMap("nvarchar", "System.String"));
			
				
				
				// Reads and writes go to the same table.
				meta.Source = "PinOutProfiles";
				meta.Destination = "PinOutProfiles";
				
				// Inserts, updates, deletes, full loads and key lookups for this map are named
				// after stored procedures rather than built as SQL text.
				meta.spInsert = "proc_PinOutProfilesInsert";				
				meta.spUpdate = "proc_PinOutProfilesUpdate";		
				meta.spDelete = "proc_PinOutProfilesDelete";
				meta.spLoadAll = "proc_PinOutProfilesLoadAll";
				meta.spLoadByPrimaryKey = "proc_PinOutProfilesLoadByPrimaryKey";
				
	
				// Cached, so later calls skip the rebuild and return this same object.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region MAP VISTADB
		
		/// <summary>
		/// Same steps as the esDefault registration, but under the name "VISTADB". It runs second,
		/// so it finds the dictionary and the shared instance already created.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(PinOutProfilesMetadata))
			{
                if (PinOutProfilesMetadata.mapDelegates == null)
                {
               		PinOutProfilesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (PinOutProfilesMetadata.meta == null)
				{
					PinOutProfilesMetadata.meta = new PinOutProfilesMetadata();								
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}

		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			// Same lazy build and cache as esDefault, keyed here by the fixed name "VISTADB".
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
	
				// The columns and CLR types are the same as in esDefault. Only the spelling of the
				// database type names differs: UniqueIdentifier, Int, NVarChar, DateTime.
				meta.AddTypeMap("PinoutGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));		
				meta.AddTypeMap("PtoPKey", new esTypeMap("Int", "System.Int32"));		
				meta.AddTypeMap("PinoutProfileName", new esTypeMap("NVarChar", "System.String"));		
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
				meta.AddTypeMap("Notes", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("Gauge", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("Conn1JumperedTo", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("Conn2JumperedTo", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("TerminationMethod1", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("TerminationMethod2", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("DetailSheet", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));		
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));		
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));		
				meta.AddTypeMap("CableConductorList", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("TotalBundlesInLayer", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("WireTagGuid", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SRCPinsCfg", new esTypeMap("NVarChar", "System.String"));
			
				
				
				// Table name and stored procedure names are identical to esDefault, so both maps
				// address the same database objects.
				meta.Source = "PinOutProfiles";
				meta.Destination = "PinOutProfiles";
				
				meta.spInsert = "proc_PinOutProfilesInsert";				
				meta.spUpdate = "proc_PinOutProfilesUpdate";		
				meta.spDelete = "proc_PinOutProfilesDelete";
				meta.spLoadAll = "proc_PinOutProfilesLoadAll";
				meta.spLoadByPrimaryKey = "proc_PinOutProfilesLoadByPrimaryKey";
				
	
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// Static field initializers run in textual order, so esDefault is registered before
		/// VISTADB. Both run after meta and mapDelegates have their default null values, which is
		/// why the first registration creates them. The stored zeros are never read.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _VISTADB = RegisterDelegateVISTADB();
	}
}
