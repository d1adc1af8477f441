/*
 * Describes the tblCableConductors table to the EntitySpaces runtime. A single shared instance
 * holds thirty-one column descriptions, and two named provider maps ("esDefault" and "ACCESS")
 * give each column's database type, the table name and the stored-procedure names. The static
 * field initializers at the end of the class run both registration methods when the type is
 * initialized. Each one creates the shared dictionary and instance if they are missing, stores a
 * delegate under its map name, and calls that delegate once so the map is built up front.
 * GetProviderMetadata later finds the delegate by name and returns the cached map.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Implements IMetadata mostly by exposing the base-class fields _columns and _dataID. The
	/// provider maps live in the inherited _providerMetadataMaps of the shared instance.
	/// </summary>
	[Serializable]
	public class TblCableConductorsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance that Meta() returns and that the registration delegates are bound
		/// to. It is assigned only inside the registration methods, under the type lock.
		/// </summary>
		private static TblCableConductorsMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds that map. Dictionary.Add throws on a
		/// duplicate key, so each name can be registered only once.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		/// <summary>
		/// Protected so that instances come only from the registration methods. Each column's
		/// ordinal (0 to 30) matches the order of the Add calls. The first constructor argument is
		/// the database column name and PropertyName is the entity property name; they are the same
		/// except for the four s_ columns.
		/// </summary>
		protected TblCableConductorsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
		
			// PtoPID is the only column marked IsInPrimaryKey. It is flagged auto-increment and
			// carries the default text "GenUniqueID()", which this class stores but never
			// evaluates.
			c = new esColumnMetadata("PtoPID", 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "PtoPID";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "GenUniqueID()";
			_columns.Add(c);
				
			// A nullable Int32 with the default text "0". Like the other Int32 columns, it gets
			// NumericPrecision 10.
			c = new esColumnMetadata("CableID", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "CableID";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "0";
			c.IsNullable = true;
			_columns.Add(c);
				
			// Every string column is nullable and sets CharacterMaxLength. The limit is 50 here
			// and for most columns, and 255 for Notes, DetailSheet and User1 to User4.
			c = new esColumnMetadata("Conn1", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "Conn1";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Pin1", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "Pin1";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Function1", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "Function1";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Conn2", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "Conn2";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Pin2", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "Pin2";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Function2", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "Function2";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableManu", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableManu";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CablePN", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "CablePN";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Conductor", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = "Conductor";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ColorCode", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "ColorCode";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("PairNumber", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "PairNumber";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("PairColorCode", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "PairColorCode";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Gauge", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = "Gauge";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Notes", 15, typeof(System.String), esSystemType.String);
			c.PropertyName = "Notes";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Conn1JumperedTo", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = "Conn1JumperedTo";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Conn2JumperedTo", 17, typeof(System.String), esSystemType.String);
			c.PropertyName = "Conn2JumperedTo";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("TerminationMethod1", 18, typeof(System.String), esSystemType.String);
			c.PropertyName = "TerminationMethod1";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("TerminationMethod2", 19, typeof(System.String), esSystemType.String);
			c.PropertyName = "TerminationMethod2";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("DetailSheet", 20, typeof(System.String), esSystemType.String);
			c.PropertyName = "DetailSheet";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CreatedBy", 21, typeof(System.String), esSystemType.String);
			c.PropertyName = "CreatedBy";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CurrentProjectRevision", 22, typeof(System.String), esSystemType.String);
			c.PropertyName = "CurrentProjectRevision";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("User1", 23, typeof(System.String), esSystemType.String);
			c.PropertyName = "User1";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("User2", 24, typeof(System.String), esSystemType.String);
			c.PropertyName = "User2";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("User3", 25, typeof(System.String), esSystemType.String);
			c.PropertyName = "User3";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("User4", 26, typeof(System.String), esSystemType.String);
			c.PropertyName = "User4";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// The byte-array columns set no CharacterMaxLength, and their PropertyName drops the
			// underscore: s_ColLineage becomes SColLineage.
			c = new esColumnMetadata("s_ColLineage", 27, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SColLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("s_Generation", 28, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "SGeneration";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			// s_GUID is the second column flagged auto-increment, besides PtoPID. Unlike PtoPID it
			// is nullable and not part of the key, and its default text is "GenGUID()".
			c = new esColumnMetadata("s_GUID", 29, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SGUID";
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("s_Lineage", 30, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
		}
		
		/// <summary>
		/// Does no lazy creation of its own. It returns whatever the registration methods stored,
		/// and the static field initializers run them as part of type initialization, before this
		/// static method can run.
		/// </summary>
		static public TblCableConductorsMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Passes through the base field. This class never assigns _dataID.
		/// </summary>
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
		/// <summary>
		/// Always false, so callers use a single provider mapping at a time rather than switching
		/// between maps.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

		/// <summary>
		/// An unknown mapName makes the Dictionary indexer throw KeyNotFoundException. For
		/// "esDefault" or "ACCESS", the stored delegate returns the map cached in the shared
		/// instance and builds it first if it is missing.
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
		/// Runs once, from the _esDefault field initializer. It returns 0 only so it can serve as
		/// that initializer. Locking on the type object makes the null checks, the creation of the
		/// dictionary and instance, and the Add happen as one step.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(TblCableConductorsMetadata))
			{
				if(TblCableConductorsMetadata.mapDelegates == null)
				{
					TblCableConductorsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblCableConductorsMetadata.meta == null)
				{
					TblCableConductorsMetadata.meta = new TblCableConductorsMetadata();
				}

				// The delegate is bound to the shared instance, so the map it builds is stored in
				// that instance's _providerMetadataMaps no matter who calls GetProviderMetadata.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				// The return value is discarded. The call only builds and caches the map now
				// rather than on first lookup.
				mapDelegate("esDefault");
			}
			return 0;
		}	
	
		/// <summary>
		/// Builds the map on the first call and returns the same cached object afterwards. The
		/// check uses mapName while the store and the return use the fixed key "esDefault". Both
		/// callers pass "esDefault", so the two agree; a caller passing another name would need the
		/// same key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static field meta for the rest of the block. Inside it,
				// meta is the new map, not the shared metadata instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
			
				// One type map per column, in the same order as the constructor. Each pairs a
				// provider type name with the .NET type. The keys are database column names, so
				// the s_ columns keep their underscore here.
				meta.AddTypeMap("PtoPID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("CableID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("Conn1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Pin1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Function1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Conn2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Pin2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Function2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CableManu", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CablePN", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Conductor", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ColorCode", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("PairNumber", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("PairColorCode", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Gauge", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Notes", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Conn1JumperedTo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Conn2JumperedTo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("TerminationMethod1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("TerminationMethod2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DetailSheet", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				
				// Source and Destination name the same table, so loads and saves go to one table.
				meta.Source = "tblCableConductors";
				meta.Destination = "tblCableConductors";
				
				// These stored-procedure names are kept in the map only. Nothing in this class
				// calls them.
				meta.spInsert = "proc_tblCableConductorsInsert";				
				meta.spUpdate = "proc_tblCableConductorsUpdate";		
				meta.spDelete = "proc_tblCableConductorsDelete";
				meta.spLoadAll = "proc_tblCableConductorsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblCableConductorsLoadByPrimaryKey";
				
				// Caches the map so that every later call returns this same object.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP ACCESS
		/// <summary>
		/// Runs from the _ACCESS field initializer, after _esDefault in textual order. By then the
		/// dictionary and the shared instance already exist, so its null checks find them set and
		/// it only adds the "ACCESS" delegate.
		/// </summary>
		static private int RegisterDelegateACCESS()
		{
			lock (typeof(TblCableConductorsMetadata))
			{
				if(TblCableConductorsMetadata.mapDelegates == null)
				{
					TblCableConductorsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblCableConductorsMetadata.meta == null)
				{
					TblCableConductorsMetadata.meta = new TblCableConductorsMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapDelegate);
				mapDelegate("ACCESS");
			}
			return 0;
		}	
	
		/// <summary>
		/// Builds a map with the same type maps, table and procedure names as esDefault. It is a
		/// separate object, cached under the key "ACCESS" and checked the same way, by mapName.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
			
				meta.AddTypeMap("PtoPID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("CableID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("Conn1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Pin1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Function1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Conn2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Pin2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Function2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CableManu", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CablePN", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Conductor", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ColorCode", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("PairNumber", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("PairColorCode", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Gauge", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Notes", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Conn1JumperedTo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Conn2JumperedTo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("TerminationMethod1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("TerminationMethod2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DetailSheet", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				
				meta.Source = "tblCableConductors";
				meta.Destination = "tblCableConductors";
				
				meta.spInsert = "proc_tblCableConductorsInsert";				
				meta.spUpdate = "proc_tblCableConductorsUpdate";		
				meta.spDelete = "proc_tblCableConductorsDelete";
				meta.spLoadAll = "proc_tblCableConductorsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblCableConductorsLoadByPrimaryKey";
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion
		
		/// <summary>
		/// Static field initializers run in textual order during type initialization, so the
		/// "esDefault" registration always runs before "ACCESS". The stored values are always 0 and
		/// are not read anywhere in this class.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();

		/// <summary>
		/// Database column names, matching the first argument of each esColumnMetadata in the
		/// constructor. Callers can use these instead of literal strings.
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
			/// <summary>
			/// The four s_ constants keep the underscore because they name database columns, unlike
			/// the matching PropertyNames entries.
			/// </summary>
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}

		/// <summary>
		/// Entity property names, matching the PropertyName set for each column in the constructor.
		/// They differ from ColumnNames only for the four s_ columns.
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
			/// <summary>
			/// No underscore here, matching the PropertyName set in the constructor.
			/// </summary>
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}
	}
}
