/*
 * Describes the project preferences table to the EntitySpaces runtime through one shared instance
 * that holds thirteen column definitions and a cache of per-provider metadata maps. When the type
 * is first used, the static initializers at the bottom run the two registration methods in order.
 * The first of these creates the delegate dictionary and the singleton. Each method registers one
 * map name and calls its builder at once, so the map is already cached in _providerMetadataMaps.
 * Callers get the instance from Meta() and ask GetProviderMetadata for a map by name, which goes
 * through the registered delegate to the cached map.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Encapsulates the 'tblProjectPrefs' table
	/// </summary>

	[Serializable]
	public class TblProjectPrefsMetadata : esMetadata, IMetadata
	{
		#region Meta Singleton

		/// <summary>
		/// Singleton returned by Meta(). It is assigned inside the registration methods under the
		/// type lock, so it is set once static initialization has finished.
		/// </summary>
		private static TblProjectPrefsMetadata meta;
		/// <summary>
		/// Map name to builder delegate, shared across instances. After static initialization it
		/// holds exactly the keys esDefault and ACCESS.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Protected, so instances come from the registration methods or from derived classes. It
		/// builds the column list once, and the ordinals 0 to 12 follow the order of the Add calls.
		/// </summary>
		protected TblProjectPrefsMetadata()
		{
			_columns = new EntitySpaces.Interfaces.esColumnMetadataCollection();
			esColumnMetadata c;			

			// The primary key is flagged auto-increment and carries a default expression, so its
			// value comes from the database rather than from the caller.
			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.PPrefID, 0, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.PPrefID;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);

				
			// The three boolean columns (this one and the two Netlist flags) set
			// CharacterMaxLength to 2 and precision to 0, and they do not set IsNullable.
			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.UsePinouts, 1, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.UsePinouts;		
			c.CharacterMaxLength = 2;		
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.PinoutConflictMode, 2, typeof(System.String), esSystemType.String);	
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.PinoutConflictMode;		
			c.CharacterMaxLength = 80;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.NetlistOnOpen, 3, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.NetlistOnOpen;		
			c.CharacterMaxLength = 2;		
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.NetlistOnSave, 4, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.NetlistOnSave;		
			c.CharacterMaxLength = 2;		
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			// Property and column names differ here: property SColLineage maps to column
			// s_ColLineage. The same holds for SGeneration, SGUID and SLineage; every other column
			// uses one name for both.
			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.SColLineage, 5, typeof(System.Byte[]), esSystemType.ByteArray);	
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.SColLineage;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.SysNameDelim, 6, typeof(System.String), esSystemType.String);	
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.SysNameDelim;		
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.SGeneration, 7, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.SGeneration;		
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.SysLocationDelim, 8, typeof(System.String), esSystemType.String);	
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.SysLocationDelim;		
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// This column is nullable yet flagged auto-increment with a default expression, so the
			// database is expected to fill it on insert.
			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.SGUID, 9, typeof(System.Guid), esSystemType.Guid);	
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.SGUID;		
			c.IsAutoIncrement = true;		
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.SysLocSlotDelim, 10, typeof(System.String), esSystemType.String);	
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.SysLocSlotDelim;		
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.SLineage, 11, typeof(System.Byte[]), esSystemType.ByteArray);	
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.SLineage;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.SysPinDelim, 12, typeof(System.String), esSystemType.String);	
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.SysPinDelim;		
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}

		/// <summary>
		/// Reading meta forces the static initializers to run first, so after a normal type load
		/// this returns the instance built by the registration methods.
		/// </summary>
		public static TblProjectPrefsMetadata Meta()
		{
			return meta;
		}	
		

		public Guid DataID
		{
			get { return base._dataID; }
		}

		/// <summary>
		/// Fixed to false for this table.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

		#endregion

		#region Properties
		
		/// <summary>
		/// Values assigned as PropertyName on each column in the constructor.
		/// </summary>
		public class PropertyNames
		{
			public const string PPrefID = "PPrefID";
			public const string UsePinouts = "UsePinouts";
			public const string PinoutConflictMode = "PinoutConflictMode";
			public const string NetlistOnOpen = "NetlistOnOpen";
			public const string NetlistOnSave = "NetlistOnSave";
			public const string SColLineage = "SColLineage";
			public const string SysNameDelim = "SysNameDelim";
			public const string SGeneration = "SGeneration";
			public const string SysLocationDelim = "SysLocationDelim";
			public const string SGUID = "SGUID";
			public const string SysLocSlotDelim = "SysLocSlotDelim";
			public const string SLineage = "SLineage";
			public const string SysPinDelim = "SysPinDelim";
		}
		#endregion
		
		#region ColumnNames
		
		/// <summary>
		/// Physical column names that key each esColumnMetadata and the type maps in both builders.
		/// Four of them carry an s_ prefix that the matching property names drop.
		/// </summary>
		public class ColumnNames
		{ 
			public const string PPrefID = "PPrefID";
			public const string UsePinouts = "UsePinouts";
			public const string PinoutConflictMode = "PinoutConflictMode";
			public const string NetlistOnOpen = "NetlistOnOpen";
			public const string NetlistOnSave = "NetlistOnSave";
			public const string SColLineage = "s_ColLineage";
			public const string SysNameDelim = "SysNameDelim";
			public const string SGeneration = "s_Generation";
			public const string SysLocationDelim = "SysLocationDelim";
			public const string SGUID = "s_GUID";
			public const string SysLocSlotDelim = "SysLocSlotDelim";
			public const string SLineage = "s_Lineage";
			public const string SysPinDelim = "SysPinDelim";
		}
		#endregion	

		/// <summary>
		/// Only esDefault and ACCESS are registered. For any other name the dictionary indexer
		/// throws KeyNotFoundException before the null check is reached.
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
		/// Maps to tblProjectPrefs
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application

			lock (typeof(TblProjectPrefsMetadata))
			{	
				// Both registration methods carry these lazy-create guards, so whichever runs
				// first sets up the dictionary and the singleton. Here that is this one, because
				// _esDefault is declared first.
				if(TblProjectPrefsMetadata.mapDelegates == null)
				{
					TblProjectPrefsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(TblProjectPrefsMetadata.meta == null)
				{
					TblProjectPrefsMetadata.meta = new TblProjectPrefsMetadata();
				}

				// The delegate is bound to the singleton, so the map it builds is cached in that
				// instance. Calling it right away builds the map now instead of on first lookup. A
				// second Add with the same key would throw ArgumentException, which is why
				// registration must happen only once.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}

			return 0;
		}	
			
		/// <summary>
		/// Builds the map on first call and returns the cached object afterwards. Type maps are
		/// keyed by column name and pair a provider type name with a .NET type. Source and
		/// Destination name the table read from and written to. The sp fields name the stored
		/// procedures that the stored-procedure load path uses.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("PPrefID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("UsePinouts", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("PinoutConflictMode", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("NetlistOnOpen", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("NetlistOnSave", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("SysNameDelim", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("SysLocationDelim", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("SysLocSlotDelim", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("SysPinDelim", new esTypeMap("Text", "System.String"));			
				
				meta.Source = "tblProjectPrefs";
				meta.Destination = "tblProjectPrefs";
				
				meta.spInsert = "proc_tblProjectPrefsInsert";				
				meta.spUpdate = "proc_tblProjectPrefsUpdate";		
				meta.spDelete = "proc_tblProjectPrefsDelete";
				meta.spLoadAll = "proc_tblProjectPrefsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblProjectPrefsLoadByPrimaryKey";

				// Stored under the literal key rather than mapName. Through the registered
				// delegate both are esDefault, so the ContainsKey check above finds it on the next
				// call.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion

		#region MAP ACCESS

		/// <summary>
		/// Maps to tblProjectPrefs
		/// </summary>
		private static int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application

			lock (typeof(TblProjectPrefsMetadata))
			{	
				if(TblProjectPrefsMetadata.mapDelegates == null)
				{
					TblProjectPrefsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(TblProjectPrefsMetadata.meta == null)
				{
					TblProjectPrefsMetadata.meta = new TblProjectPrefsMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapDelegate);
				mapDelegate("ACCESS");
			}

			return 0;
		}	
			
		/// <summary>
		/// Builds the same contents as esDefault but caches them under ACCESS. Any change to
		/// columns or procedure names has to be made in both builders to keep the two maps alike.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("PPrefID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("UsePinouts", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("PinoutConflictMode", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("NetlistOnOpen", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("NetlistOnSave", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("SysNameDelim", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("SysLocationDelim", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("SysLocSlotDelim", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("SysPinDelim", new esTypeMap("Text", "System.String"));			
				
				meta.Source = "tblProjectPrefs";
				meta.Destination = "tblProjectPrefs";
				
				meta.spInsert = "proc_tblProjectPrefsInsert";				
				meta.spUpdate = "proc_tblProjectPrefsUpdate";		
				meta.spDelete = "proc_tblProjectPrefsDelete";
				meta.spLoadAll = "proc_tblProjectPrefsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblProjectPrefsLoadByPrimaryKey";

				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion

		/// <summary>
		/// Static initializers run in declaration order: this line registers esDefault and creates
		/// the shared state, and the next line registers ACCESS. The returned 0 is not read
		/// anywhere else in this class.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _ACCESS = RegisterDelegateACCESS();
	}
}
