/*
 * Describes the tblPinOutProfiles table to EntitySpaces. The constructor lists its 25 columns with
 * ordinal, CLR type, nullability, length and key flags. Two nested classes give the column and
 * property names as constants. On first use of the type, two static field initializers register a
 * builder under the keys "ACCESS" and "esDefault" and create the one shared instance that Meta()
 * returns; each builder runs once then, caching its provider map. GetProviderMetadata later looks
 * up the builder by map name and returns that cached map of database types, table name and stored
 * procedure names.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Fills the inherited _columns in its constructor and caches each provider map, by key, in the
	/// inherited _providerMetadataMaps.
	/// </summary>
	[Serializable]
	public class TblPinOutProfilesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Protected, so the shared instance comes from the registration methods below. The ordinal
		/// passed for each column (0 to 24) matches the order it is added. Adding a column means
		/// renumbering the ones after it and keeping ColumnNames, PropertyNames and both type maps
		/// in step, since they are keyed by the same names.
		/// </summary>
		protected TblPinOutProfilesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata col;

			// The key column is flagged both auto-increment and primary key, with the default
			// expression GenUniqueID(); it is the only column not marked nullable.
			col = new esColumnMetadata("PtoPKey", 0, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = "PtoPKey";
			col.IsInPrimaryKey = true;
			col.IsAutoIncrement = true;
			col.NumericPrecision = 10;
			col.HasDefault = true;
			col.Default = "GenUniqueID()";
			_columns.Add(col);

			// Columns 1 through 20 share this shape: nullable strings capped at 50 characters,
			// with NumericPrecision 0.
			col = new esColumnMetadata("PinoutProfileName", 1, typeof(System.String), esSystemType.String);
			col.PropertyName = "PinoutProfileName";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("Conn1", 2, typeof(System.String), esSystemType.String);
			col.PropertyName = "Conn1";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("Pin1", 3, typeof(System.String), esSystemType.String);
			col.PropertyName = "Pin1";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("Function1", 4, typeof(System.String), esSystemType.String);
			col.PropertyName = "Function1";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("Conn2", 5, typeof(System.String), esSystemType.String);
			col.PropertyName = "Conn2";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("Pin2", 6, typeof(System.String), esSystemType.String);
			col.PropertyName = "Pin2";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("Function2", 7, typeof(System.String), esSystemType.String);
			col.PropertyName = "Function2";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("CableManu", 8, typeof(System.String), esSystemType.String);
			col.PropertyName = "CableManu";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("CablePN", 9, typeof(System.String), esSystemType.String);
			col.PropertyName = "CablePN";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("Conductor", 10, typeof(System.String), esSystemType.String);
			col.PropertyName = "Conductor";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("ColorCode", 11, typeof(System.String), esSystemType.String);
			col.PropertyName = "ColorCode";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("PairNumber", 12, typeof(System.String), esSystemType.String);
			col.PropertyName = "PairNumber";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("PairColorCode", 13, typeof(System.String), esSystemType.String);
			col.PropertyName = "PairColorCode";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("Notes", 14, typeof(System.String), esSystemType.String);
			col.PropertyName = "Notes";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("Gauge", 15, typeof(System.String), esSystemType.String);
			col.PropertyName = "Gauge";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("Conn1JumperedTo", 16, typeof(System.String), esSystemType.String);
			col.PropertyName = "Conn1JumperedTo";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("Conn2JumperedTo", 17, typeof(System.String), esSystemType.String);
			col.PropertyName = "Conn2JumperedTo";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("TerminationMethod1", 18, typeof(System.String), esSystemType.String);
			col.PropertyName = "TerminationMethod1";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("TerminationMethod2", 19, typeof(System.String), esSystemType.String);
			col.PropertyName = "TerminationMethod2";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("DetailSheet", 20, typeof(System.String), esSystemType.String);
			col.PropertyName = "DetailSheet";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			// A byte-array column, so no CharacterMaxLength is set. Its property name drops the
			// underscore and capitalises the s, as with each of the four s_ columns.
			col = new esColumnMetadata("s_ColLineage", 21, typeof(System.Byte[]), esSystemType.ByteArray);
			col.PropertyName = "SColLineage";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("s_Generation", 22, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = "SGeneration";
			col.NumericPrecision = 10;
			col.IsNullable = true;
			_columns.Add(col);

			// Besides the key, the only column flagged auto-increment; unlike the key it is
			// nullable and its default expression is GenGUID().
			col = new esColumnMetadata("s_GUID", 23, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = "SGUID";
			col.IsAutoIncrement = true;
			col.NumericPrecision = 0;
			col.HasDefault = true;
			col.Default = "GenGUID()";
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata("s_Lineage", 24, typeof(System.Byte[]), esSystemType.ByteArray);
			col.PropertyName = "SLineage";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
		}
		
		/// <summary>
		/// Returns the instance created by whichever registration method ran first during type
		/// initialization, so it is set once the static initializers have finished.
		/// </summary>
		static public TblPinOutProfilesMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Read-only pass-through of the base class's _dataID.
		/// </summary>
		public  Guid DataID
		{
			get { return base._dataID; }
		}
		
		/// <summary>
		/// Hard-coded to false for this table's metadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// Exposes the collection built by the constructor through the IMetadata interface.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
        #pragma warning disable 1591

		/// <summary>
		/// Database column names. These equal the property names except for the four s_ columns,
		/// whose stored names keep the prefix; for example the property SColLineage maps to column
		/// "s_ColLineage".
		/// </summary>
		public class ColumnNames
		{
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
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}
		#pragma warning restore 1591
		
		#pragma warning disable 1591

		/// <summary>
		/// Names used on the entity side; compare ColumnNames, where the same four constants carry
		/// the s_ form.
		/// </summary>
		public class PropertyNames
		{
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
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}
		#pragma warning restore 1591

		/// <summary>
		/// Finds the builder registered under mapName and invokes it, which returns the cached map.
		/// An unregistered name makes the Dictionary indexer throw KeyNotFoundException before the
		/// null test is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		} 
		/// <summary>
		/// Returns int only so it can serve as the initializer of _ACCESS; the 0 is not otherwise
		/// used in this class. It creates the delegate dictionary and the shared instance if either
		/// is absent, then binds ACCESS to that instance and registers it. Dictionary.Add throws if
		/// "ACCESS" is already a key, so this must run only once.
		/// </summary>
		static private int RegisterDelegateACCESS()
		{
			// Locking on the Type object serialises the two registration methods, which read and
			// write the same static fields.
			lock (typeof(TblPinOutProfilesMetadata))
			{
				if(TblPinOutProfilesMetadata.mapDelegates == null)
				{
					TblPinOutProfilesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// Whichever registration runs first creates the instance; the second reuses it, so
				// both delegates target the same object and share its map cache.
				if(TblPinOutProfilesMetadata.meta == null)
				{
					TblPinOutProfilesMetadata.meta = new TblPinOutProfilesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				// Calling the delegate once builds and caches the ACCESS map during type
				// initialization, so later lookups only read _providerMetadataMaps.
				mapMethod("ACCESS");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the map only when mapName is absent from the cache, but stores and returns it
		/// under the literal "ACCESS". GetProviderMetadata passes its dictionary key, which is
		/// "ACCESS", so the test and the store refer to the same entry.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static field of the same name within this block;
				// the static field itself is untouched here.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
					// Each entry pairs a name from ColumnNames with a database type name and a CLR
					// type. For example, PtoPKey is stored as Long and read as System.Int32,
					// matching esSystemType.Int32 in the constructor.
					meta.AddTypeMap("PtoPKey", new esTypeMap("Long", "System.Int32"));
					meta.AddTypeMap("PinoutProfileName", new esTypeMap("Text", "System.String"));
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
					meta.AddTypeMap("Notes", new esTypeMap("Text", "System.String"));
					meta.AddTypeMap("Gauge", new esTypeMap("Text", "System.String"));
					meta.AddTypeMap("Conn1JumperedTo", new esTypeMap("Text", "System.String"));
					meta.AddTypeMap("Conn2JumperedTo", new esTypeMap("Text", "System.String"));
					meta.AddTypeMap("TerminationMethod1", new esTypeMap("Text", "System.String"));
					meta.AddTypeMap("TerminationMethod2", new esTypeMap("Text", "System.String"));
					meta.AddTypeMap("DetailSheet", new esTypeMap("Text", "System.String"));
					// The byte-array columns map to OLE Object and s_GUID to Replication ID,
					// matching the Byte[] and Guid types declared in the constructor.
					meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
					meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
					meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
					meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				
				// Source and Destination name the same table, so reads and writes both target
				// tblPinOutProfiles.
				meta.Source = "tblPinOutProfiles";
				meta.Destination = "tblPinOutProfiles";
				
				// Procedure names follow one pattern: proc_, then the table name, then the
				// operation (Insert, Update, Delete, LoadAll, LoadByPrimaryKey).
				meta.spInsert = "proc_tblPinOutProfilesInsert";				
				meta.spUpdate = "proc_tblPinOutProfilesUpdate";		
				meta.spDelete = "proc_tblPinOutProfilesDelete";
				meta.spLoadAll = "proc_tblPinOutProfilesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblPinOutProfilesLoadByPrimaryKey";
				
									
				// Once stored, later calls for this key skip the build branch and return this same
				// map.
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		/// <summary>
		/// Same steps as RegisterDelegateACCESS, for the key "esDefault"; it runs second because
		/// _esDefault is declared after _ACCESS.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(TblPinOutProfilesMetadata))
			{
				if(TblPinOutProfilesMetadata.mapDelegates == null)
				{
					TblPinOutProfilesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(TblPinOutProfilesMetadata.meta == null)
				{
					TblPinOutProfilesMetadata.meta = new TblPinOutProfilesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Produces a map identical in content to the ACCESS one, stored under "esDefault". Lookups
		/// through either key therefore report the same types, table and procedures, and an edit to
		/// one needs the same edit in the other.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
					meta.AddTypeMap("PtoPKey", new esTypeMap("Long", "System.Int32"));
					meta.AddTypeMap("PinoutProfileName", new esTypeMap("Text", "System.String"));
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
					meta.AddTypeMap("Notes", new esTypeMap("Text", "System.String"));
					meta.AddTypeMap("Gauge", new esTypeMap("Text", "System.String"));
					meta.AddTypeMap("Conn1JumperedTo", new esTypeMap("Text", "System.String"));
					meta.AddTypeMap("Conn2JumperedTo", new esTypeMap("Text", "System.String"));
					meta.AddTypeMap("TerminationMethod1", new esTypeMap("Text", "System.String"));
					meta.AddTypeMap("TerminationMethod2", new esTypeMap("Text", "System.String"));
					meta.AddTypeMap("DetailSheet", new esTypeMap("Text", "System.String"));
					meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
					meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
					meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
					meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				
				meta.Source = "tblPinOutProfiles";
				meta.Destination = "tblPinOutProfiles";
				
				meta.spInsert = "proc_tblPinOutProfilesInsert";				
				meta.spUpdate = "proc_tblPinOutProfilesUpdate";		
				meta.spDelete = "proc_tblPinOutProfilesDelete";
				meta.spLoadAll = "proc_tblPinOutProfilesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblPinOutProfilesLoadByPrimaryKey";
				
									
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
	
		/// <summary>
		/// Static field initializers run in textual order, so _ACCESS registers first and
		/// _esDefault second, both during type initialization before any other member can be used.
		/// </summary>
		static private int _ACCESS = RegisterDelegateACCESS();

		static private int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Declared without an initializer, so the instance written by the registration calls above
		/// is kept. An explicit "= null" here would run after those calls and erase it.
		/// </summary>
		static private TblPinOutProfilesMetadata meta;
		/// <summary>
		/// Maps each provider key to its builder bound to the shared instance. Like meta, it has no
		/// initializer, so the dictionary created during registration survives type initialization.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
	}
}
