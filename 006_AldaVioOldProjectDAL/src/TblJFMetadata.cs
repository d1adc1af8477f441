/*
 * Describes the tblJF table to the EntitySpaces framework: its nineteen columns with ordinals, CLR
 * types, lengths, defaults and key flags, plus per-provider type maps, table names and stored
 * procedure names. Static initialization builds one instance, stored in meta, and registers two
 * map builders, "esDefault" and "ACCESS", in mapDelegates. Each builder is invoked once when it is
 * registered, so its provider metadata is cached before first use. Callers get the instance
 * through Meta() and ask GetProviderMetadata for a map by name, which runs the delegate and
 * returns the cached esProviderSpecificMetadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblJFMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Physical column names as the table spells them. These strings key the column metadata
		/// built in the constructor, while the AddTypeMap calls below repeat them as literals, so a
		/// rename here must be matched there.
		/// </summary>
		public class ColumnNames
		{
			public const string Jfid = "JFID";
			public const string JackFieldID = "JackFieldID";
			public const string JFSysName = "JFSysName";
			public const string JFSysID = "JFSysID";
			public const string JFRows = "JFRows";
			public const string JFCols = "JFCols";
			public const string JFLoc = "JFLoc";
			public const string JFEl = "JFEl";
			public const string JFConn = "JFConn";
			public const string SignalType = "SignalType";
			public const string RowStartLetter = "RowStartLetter";
			public const string ColStartNo = "ColStartNo";
			public const string FrontConn = "FrontConn";
			public const string RearConn = "RearConn";
			public const string Sheet = "SHEET";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}

		/// <summary>
		/// Entity property names for the same columns. Several differ from the column name (Jfid vs
		/// JFID, Sheet vs SHEET, and the s_ columns lose the underscore), so code addressing a
		/// property must use these rather than ColumnNames.
		/// </summary>
		public class PropertyNames
		{
			public const string Jfid = "Jfid";
			public const string JackFieldID = "JackFieldID";
			public const string JFSysName = "JFSysName";
			public const string JFSysID = "JFSysID";
			public const string JFRows = "JFRows";
			public const string JFCols = "JFCols";
			public const string JFLoc = "JFLoc";
			public const string JFEl = "JFEl";
			public const string JFConn = "JFConn";
			public const string SignalType = "SignalType";
			public const string RowStartLetter = "RowStartLetter";
			public const string ColStartNo = "ColStartNo";
			public const string FrontConn = "FrontConn";
			public const string RearConn = "RearConn";
			public const string Sheet = "Sheet";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}

		/// <summary>
		/// The single metadata instance, created by whichever static registration runs first and
		/// returned by Meta().
		/// </summary>
		static TblJFMetadata meta;
		
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata; filled during static
		/// initialization with "esDefault" and "ACCESS".
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// Protected, so instances come from the static registration. Builds the column list in
		/// ordinal order; each ordinal (0 to 18) is the column's position and must stay in step
		/// with the order of the Add calls.
		/// </summary>
		protected TblJFMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// JFID is the sole primary key column, flagged auto-increment and given the database
			// default GenUniqueID(), so an insert can leave it unset.
			c = new esColumnMetadata(TblJFMetadata.ColumnNames.Jfid, 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblJFMetadata.PropertyNames.Jfid;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);

			// Nullable despite the 0 default: a default applies only when an insert omits the
			// column, so null remains a possible value.
			c = new esColumnMetadata(TblJFMetadata.ColumnNames.JackFieldID, 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblJFMetadata.PropertyNames.JackFieldID;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblJFMetadata.ColumnNames.JFSysName, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = TblJFMetadata.PropertyNames.JFSysName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblJFMetadata.ColumnNames.JFSysID, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = TblJFMetadata.PropertyNames.JFSysID;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblJFMetadata.ColumnNames.JFRows, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblJFMetadata.PropertyNames.JFRows;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblJFMetadata.ColumnNames.JFCols, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblJFMetadata.PropertyNames.JFCols;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblJFMetadata.ColumnNames.JFLoc, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = TblJFMetadata.PropertyNames.JFLoc;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblJFMetadata.ColumnNames.JFEl, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = TblJFMetadata.PropertyNames.JFEl;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The only column given a description.
			c = new esColumnMetadata(TblJFMetadata.ColumnNames.JFConn, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = TblJFMetadata.PropertyNames.JFConn;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "CONNECTOR TYPE";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblJFMetadata.ColumnNames.SignalType, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = TblJFMetadata.PropertyNames.SignalType;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblJFMetadata.ColumnNames.RowStartLetter, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = TblJFMetadata.PropertyNames.RowStartLetter;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblJFMetadata.ColumnNames.ColStartNo, 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblJFMetadata.PropertyNames.ColStartNo;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);

			// FrontConn and RearConn allow 8 characters, unlike the 50 of most text columns.
			c = new esColumnMetadata(TblJFMetadata.ColumnNames.FrontConn, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = TblJFMetadata.PropertyNames.FrontConn;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblJFMetadata.ColumnNames.RearConn, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = TblJFMetadata.PropertyNames.RearConn;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblJFMetadata.ColumnNames.Sheet, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = TblJFMetadata.PropertyNames.Sheet;
			c.CharacterMaxLength = 32;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The byte-array columns s_ColLineage and s_Lineage have no length limit set, only
			// nullability.
			c = new esColumnMetadata(TblJFMetadata.ColumnNames.SColLineage, 15, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblJFMetadata.PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblJFMetadata.ColumnNames.SGeneration, 16, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblJFMetadata.PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			// s_GUID is flagged auto-increment although it is a Guid, with default GenGUID(), so
			// its value comes from the database on insert rather than from the entity.
			c = new esColumnMetadata(TblJFMetadata.ColumnNames.SGUID, 17, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblJFMetadata.PropertyNames.SGUID;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblJFMetadata.ColumnNames.SLineage, 18, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblJFMetadata.PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}

        /// <summary>
        /// Returns the instance built during static initialization, which has run before any static
        /// member of the class is used.
        /// </summary>
        public static TblJFMetadata Meta()
        {
            return meta;
        }
        
        /// <summary>
        /// Read straight from the esMetadata base field _dataID.
        /// </summary>
        public Guid DataID
		{
			get { return base._dataID; }
		}

		/// <summary>
		/// Always false, reported through IMetadata.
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
        /// Looks up the builder for mapName and runs it; because each builder caches its result,
        /// repeated calls return the same object. mapName must be a registered key ("esDefault" or
        /// "ACCESS"): the Dictionary indexer throws KeyNotFoundException for any other, so the null
        /// branch is reached only if a null delegate was stored.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			if(mapMethod != null) return mapMethod(mapName);
			return null;
		}

		/// <summary>
		/// Static field initializers run in textual order, so this runs while meta and mapDelegates
		/// are still null and before _ACCESS. The call is made for its side effects; the returned 0
		/// only gives the initializer something to store.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		
        /// <summary>
        /// Under a lock on the type, creates the dictionary and the singleton if absent, registers
        /// the esDefault builder bound to that singleton, and calls it once so the map is cached.
        /// Dictionary.Add throws ArgumentException if "esDefault" is already present, so this must
        /// run only once.
        /// </summary>
        private static int RegisterDelegateesDefault()
		{
			lock(typeof(TblJFMetadata))
			{
				if(TblJFMetadata.mapDelegates == null)
				{
					TblJFMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(TblJFMetadata.meta == null)
				{
					TblJFMetadata.meta = new TblJFMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	

		/// <summary>
		/// Builds the default provider map on first call and caches it in the base's
		/// _providerMetadataMaps; later calls skip the block. The type names (Long, Text, OLE
		/// Object, Replication ID) are Microsoft Access data types, each paired with the CLR type
		/// name the column holds.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
		
			// Keys are column names as in ColumnNames, not property names.
			meta.AddTypeMap("JFID", new esTypeMap("Long", typeof(System.Int32).FullName));
			meta.AddTypeMap("JackFieldID", new esTypeMap("Long", typeof(System.Int32).FullName));
			meta.AddTypeMap("JFSysName", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("JFSysID", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("JFRows", new esTypeMap("Long", typeof(System.Int32).FullName));
			meta.AddTypeMap("JFCols", new esTypeMap("Long", typeof(System.Int32).FullName));
			meta.AddTypeMap("JFLoc", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("JFEl", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("JFConn", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("SignalType", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("RowStartLetter", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("ColStartNo", new esTypeMap("Long", typeof(System.Int32).FullName));
			meta.AddTypeMap("FrontConn", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("RearConn", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("SHEET", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", typeof(System.Byte[]).FullName));
			meta.AddTypeMap("s_Generation", new esTypeMap("Long", typeof(System.Int32).FullName));
			meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", typeof(System.Guid).FullName));
			meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", typeof(System.Byte[]).FullName));
				
			
			// Reads and writes both target tblJF.
			meta.Source = "tblJF";
			meta.Destination = "tblJF";
			
			// Stored procedure names the framework can call for each operation, all built from the
			// table name.
			meta.spInsert = "proc_tblJFInsert";
			meta.spUpdate = "proc_tblJFUpdate";
			meta.spDelete = "proc_tblJFDelete";
			meta.spLoadAll = "proc_tblJFLoadAll";
			meta.spLoadByPrimaryKey = "proc_tblJFLoadByPrimaryKey";
						
				// Stored under the literal "esDefault" key, which the return below reads.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Runs after _esDefault, so meta and mapDelegates already exist and only the ACCESS
		/// builder is added.
		/// </summary>
		static int _ACCESS = RegisterDelegateACCESS();
        private static int RegisterDelegateACCESS()
		{
			lock(typeof(TblJFMetadata))
			{
				if(TblJFMetadata.mapDelegates == null)
				{
					TblJFMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(TblJFMetadata.meta == null)
				{
					TblJFMetadata.meta = new TblJFMetadata();
				}
				
				// This is ACCESS Specific
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			 }
			 return 0;
		}	

		/// <summary>
		/// Same contents as esDefault, cached under "ACCESS"; a change to the type maps, table
		/// names or procedures has to be made in both builders.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
		 	if(!_providerMetadataMaps.ContainsKey(mapName))
			{
		 		esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
		 
		 		
		
			meta.AddTypeMap("JFID", new esTypeMap("Long", typeof(System.Int32).FullName));
			meta.AddTypeMap("JackFieldID", new esTypeMap("Long", typeof(System.Int32).FullName));
			meta.AddTypeMap("JFSysName", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("JFSysID", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("JFRows", new esTypeMap("Long", typeof(System.Int32).FullName));
			meta.AddTypeMap("JFCols", new esTypeMap("Long", typeof(System.Int32).FullName));
			meta.AddTypeMap("JFLoc", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("JFEl", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("JFConn", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("SignalType", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("RowStartLetter", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("ColStartNo", new esTypeMap("Long", typeof(System.Int32).FullName));
			meta.AddTypeMap("FrontConn", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("RearConn", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("SHEET", new esTypeMap("Text", typeof(System.String).FullName));
			meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", typeof(System.Byte[]).FullName));
			meta.AddTypeMap("s_Generation", new esTypeMap("Long", typeof(System.Int32).FullName));
			meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", typeof(System.Guid).FullName));
			meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", typeof(System.Byte[]).FullName));
				
			
			meta.Source = "tblJF";
			meta.Destination = "tblJF";
			
			meta.spInsert = "proc_tblJFInsert";
			meta.spUpdate = "proc_tblJFUpdate";
			meta.spDelete = "proc_tblJFDelete";
			meta.spLoadAll = "proc_tblJFLoadAll";
			meta.spLoadByPrimaryKey = "proc_tblJFLoadByPrimaryKey";
						
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		
	}
}
