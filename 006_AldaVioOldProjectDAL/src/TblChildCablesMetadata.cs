/*
 * Describes the child cable table for the data framework: its 25 columns with types, nullability,
 * lengths and keys; the column and property name constants; and per-provider type maps with table
 * and procedure names. A single instance is built during static initialization, when the two
 * registration fields run in textual order. Each registration makes sure the shared delegate
 * dictionary and the instance exist, registers its map builder under a name, and calls it once, so
 * the provider metadata is cached before first use. Meta hands out that instance, and
 * GetProviderMetadata finds a builder by name and returns its cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblChildCablesMetadata : esMetadata, IMetadata
	{

		#region TblChildCablesMetadata

		/// <summary>
		/// Protected, so instances come only from the static registration, which stores one in
		/// meta. The column list filled here is what Columns returns for the whole application.
		/// </summary>
		protected TblChildCablesMetadata()
		{
			// Columns are added in ordinal order. The second argument of each esColumnMetadata is
			// that position, running 0 through 24 here.
			_columns = new esColumnMetadataCollection();
			esColumnMetadata col;

			#region CableTypeManu
			// String columns record CharacterMaxLength, 50 for most of them, and a
			// NumericPrecision of zero. IsNullable is set on every column except CableID and
			// Available.
			col = new esColumnMetadata("CableTypeManu", 0, typeof(System.String), esSystemType.String);
			col.PropertyName = "CableTypeManu";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region CableType
			col = new esColumnMetadata("CableType", 1, typeof(System.String), esSystemType.String);
			col.PropertyName = "CableType";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.Description = @"Cable signal type- not used in this rev";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region CableID
			// CableID is the only column with IsInPrimaryKey set, which matches the single int
			// parameter of the collection's FindByPrimaryKey. It also carries IsAutoIncrement and
			// a HasDefault expression, and unlike most columns it is left non-nullable.
			col = new esColumnMetadata("CableID", 2, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = "CableID";
			col.IsInPrimaryKey = true;
			col.IsAutoIncrement = true;
			col.NumericPrecision = 10;
			col.HasDefault = true;
			col.Default = @"GenUniqueID()";
			col.Description = @"Cable id";
			_columns.Add(col);
			#endregion

			#region ParentNO
			// ParentNO is a nullable int with a default of 0. NumericPrecision 10 is used for
			// every Int32 column in this class, as on CableID and s_Generation.
			col = new esColumnMetadata("ParentNO", 3, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = "ParentNO";
			col.NumericPrecision = 10;
			col.HasDefault = true;
			col.Default = @"0";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region CableNo
			col = new esColumnMetadata("CableNo", 4, typeof(System.String), esSystemType.String);
			col.PropertyName = "CableNo";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.Description = @"cable number";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region SRCSys
			col = new esColumnMetadata("SRCSys", 5, typeof(System.String), esSystemType.String);
			col.PropertyName = "SRCSys";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.Description = @"source sysname";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region DestSys
			col = new esColumnMetadata("DestSys", 6, typeof(System.String), esSystemType.String);
			col.PropertyName = "DestSys";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.Description = @"Dest sysname";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region SRCPin
			col = new esColumnMetadata("SRCPin", 7, typeof(System.String), esSystemType.String);
			col.PropertyName = "SRCPin";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.Description = @"sourceOut name";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region DestPin
			col = new esColumnMetadata("DestPin", 8, typeof(System.String), esSystemType.String);
			col.PropertyName = "DestPin";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.Description = @"dest In name";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region SRCLoc
			col = new esColumnMetadata("SRCLoc", 9, typeof(System.String), esSystemType.String);
			col.PropertyName = "SRCLoc";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.Description = @"source equipment location";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region DestLoc
			col = new esColumnMetadata("DestLoc", 10, typeof(System.String), esSystemType.String);
			col.PropertyName = "DestLoc";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.Description = @"dest equipment location";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region SRCConn
			col = new esColumnMetadata("SRCConn", 11, typeof(System.String), esSystemType.String);
			col.PropertyName = "SRCConn";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.Description = @"Connector type";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region DestConn
			col = new esColumnMetadata("DestConn", 12, typeof(System.String), esSystemType.String);
			col.PropertyName = "DestConn";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.Description = @"Connector Type";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region iNTEGRATOR
			// The column name is spelled iNTEGRATOR while PropertyName is INTEGRATOR. ColumnNames
			// and PropertyNames below keep the two spellings apart, so lookups by column use the
			// first and lookups by property use the second.
			col = new esColumnMetadata("iNTEGRATOR", 13, typeof(System.String), esSystemType.String);
			col.PropertyName = "INTEGRATOR";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.Description = @"COMPANY RESPONSIBLE FOR THIS CABLE";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region SHEET
			// SHEET maps to the property Sheet and allows 32 characters rather than 50. SRCAlias
			// below allows 16.
			col = new esColumnMetadata("SHEET", 14, typeof(System.String), esSystemType.String);
			col.PropertyName = "Sheet";
			col.CharacterMaxLength = 32;
			col.NumericPrecision = 0;
			col.Description = @"SHEET THAT THIS CABLES SOURCE IS LOCATED ON";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region SRCAlias
			col = new esColumnMetadata("SRCAlias", 15, typeof(System.String), esSystemType.String);
			col.PropertyName = "SRCAlias";
			col.CharacterMaxLength = 16;
			col.NumericPrecision = 0;
			col.Description = @"System alias";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region DSTAlias
			col = new esColumnMetadata("DSTAlias", 16, typeof(System.String), esSystemType.String);
			col.PropertyName = "DSTAlias";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.Description = @"System alias";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region Available
			// Available is the only Boolean column, and the only one with neither IsNullable nor a
			// default. Its provider type is Yes/No in both maps below.
			col = new esColumnMetadata("Available", 17, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = "Available";
			col.CharacterMaxLength = 2;
			col.NumericPrecision = 0;
			col.Description = @"is the cable number available";
			_columns.Add(col);
			#endregion

			#region SignalType
			col = new esColumnMetadata("SignalType", 18, typeof(System.String), esSystemType.String);
			col.PropertyName = "SignalType";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region Length
			col = new esColumnMetadata("Length", 19, typeof(System.String), esSystemType.String);
			col.PropertyName = "Length";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region ReplacedBY
			col = new esColumnMetadata("ReplacedBY", 20, typeof(System.String), esSystemType.String);
			col.PropertyName = "ReplacedBY";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region s_ColLineage
			// Columns with the s_ prefix drop the underscore in their property names, so
			// s_ColLineage becomes SColLineage. This column and s_Lineage are byte arrays.
			col = new esColumnMetadata("s_ColLineage", 21, typeof(System.Byte[]), esSystemType.ByteArray);
			col.PropertyName = "SColLineage";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region s_Generation
			col = new esColumnMetadata("s_Generation", 22, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = "SGeneration";
			col.NumericPrecision = 10;
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region s_GUID
			// s_GUID is a nullable Guid flagged auto-increment with a database default. Both maps
			// below give it the Replication ID provider type.
			col = new esColumnMetadata("s_GUID", 23, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = "SGUID";
			col.IsAutoIncrement = true;
			col.NumericPrecision = 0;
			col.HasDefault = true;
			col.Default = @"GenGUID()";
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

			#region s_Lineage
			col = new esColumnMetadata("s_Lineage", 24, typeof(System.Byte[]), esSystemType.ByteArray);
			col.PropertyName = "SLineage";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
			#endregion

		}

		#endregion

		/// <summary>
		/// Returns the instance created by the static registration. Static field initializers run
		/// before the first access to a static field, so meta is already set when this reads it.
		/// </summary>
		public static TblChildCablesMetadata Meta()
		{
			return meta;
		}

		/// <summary>
		/// DataID and Columns forward to fields held by the base esMetadata, and MultiProviderMode
		/// is fixed at false.
		/// </summary>
		public Guid DataID { get { return base._dataID; } }
		public bool MultiProviderMode { get { return false; } }

		public esColumnMetadataCollection Columns { get { return base._columns; } }

		#region ColumnNames
		/// <summary>
		/// Database column names, for use wherever the physical column is meant. They differ from
		/// PropertyNames for iNTEGRATOR, SHEET and the four s_ columns.
		/// </summary>
		public class ColumnNames
		{
			public const string CableTypeManu = "CableTypeManu";
			public const string CableType = "CableType";
			public const string CableID = "CableID";
			public const string ParentNO = "ParentNO";
			public const string CableNo = "CableNo";
			public const string SRCSys = "SRCSys";
			public const string DestSys = "DestSys";
			public const string SRCPin = "SRCPin";
			public const string DestPin = "DestPin";
			public const string SRCLoc = "SRCLoc";
			public const string DestLoc = "DestLoc";
			public const string SRCConn = "SRCConn";
			public const string DestConn = "DestConn";
			public const string INTEGRATOR = "iNTEGRATOR";
			public const string Sheet = "SHEET";
			public const string SRCAlias = "SRCAlias";
			public const string DSTAlias = "DSTAlias";
			public const string Available = "Available";
			public const string SignalType = "SignalType";
			public const string Length = "Length";
			public const string ReplacedBY = "ReplacedBY";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}
		#endregion

		#region PropertyNames
		/// <summary>
		/// Entity property names. For example, PropertyNames.SGUID is SGUID, while
		/// ColumnNames.SGUID is s_GUID.
		/// </summary>
		public class PropertyNames
		{
			public const string CableTypeManu = "CableTypeManu";
			public const string CableType = "CableType";
			public const string CableID = "CableID";
			public const string ParentNO = "ParentNO";
			public const string CableNo = "CableNo";
			public const string SRCSys = "SRCSys";
			public const string DestSys = "DestSys";
			public const string SRCPin = "SRCPin";
			public const string DestPin = "DestPin";
			public const string SRCLoc = "SRCLoc";
			public const string DestLoc = "DestLoc";
			public const string SRCConn = "SRCConn";
			public const string DestConn = "DestConn";
			public const string INTEGRATOR = "INTEGRATOR";
			public const string Sheet = "Sheet";
			public const string SRCAlias = "SRCAlias";
			public const string DSTAlias = "DSTAlias";
			public const string Available = "Available";
			public const string SignalType = "SignalType";
			public const string Length = "Length";
			public const string ReplacedBY = "ReplacedBY";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}
		#endregion

		/// <summary>
		/// Looks up the builder registered under mapName and invokes it with that same name, which
		/// returns the metadata cached at registration. Only esDefault and ACCESS are registered,
		/// and any other name makes the Dictionary indexer throw KeyNotFoundException.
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
		/// Static field initializers run in textual order, so this registration runs before the one
		/// for _ACCESS. The returned 0 only gives the field a value; the call is made for its side
		/// effects of creating the delegate dictionary and the instance and building the esDefault
		/// map.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblChildCablesMetadata))
			{
				// Whichever registration runs first creates the dictionary and the instance. These
				// checks let the second registration reuse them instead of replacing them and
				// losing the first entry.
				if (TblChildCablesMetadata.mapDelegates == null)
				{
					TblChildCablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (TblChildCablesMetadata.meta == null)
				{
					TblChildCablesMetadata.meta = new TblChildCablesMetadata();
				}

				// The delegate is bound to the single instance, so the map it builds lands in that
				// instance's _providerMetadataMaps. Dictionary.Add throws on a duplicate key, so
				// each map name can be registered only once. Calling the delegate here builds and
				// caches the map now rather than on the first lookup.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider metadata only when no entry for mapName exists, then returns the
		/// entry stored under the fixed esDefault key. The check and the store agree because this
		/// builder is invoked only with esDefault, both at registration and through
		/// GetProviderMetadata.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Keys here are database column names as in ColumnNames, such as iNTEGRATOR and
				// s_GUID, not property names. Each key is paired with its native type name and its
				// .NET type.
				meta.AddTypeMap("CableTypeManu", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CableID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("ParentNO", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("CableNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SRCSys", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SRCPin", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SRCLoc", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DestLoc", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SRCConn", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DestConn", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("iNTEGRATOR", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SHEET", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SRCAlias", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DSTAlias", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Available", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("SignalType", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Length", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ReplacedBY", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));


				// Both Source and Destination name the same table, tblChildCables.
				meta.Source = "tblChildCables";
				meta.Destination = "tblChildCables";

				// Stored procedure names for insert, update, delete, load-all and load-by-key are
				// kept only as strings, and nothing here checks that they exist.
				meta.spInsert = "proc_tblChildCablesInsert";
				meta.spUpdate = "proc_tblChildCablesUpdate";
				meta.spDelete = "proc_tblChildCablesDelete";
				meta.spLoadAll = "proc_tblChildCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblChildCablesLoadByPrimaryKey";

				// Stored under the map name, so later calls skip the build and return this same
				// object.
				_providerMetadataMaps["esDefault"] = meta;
			}

			return _providerMetadataMaps["esDefault"];
		}

		#endregion

		#region MAP ACCESS

		/// <summary>
		/// Runs after _esDefault, when the dictionary and the instance already exist, so it only
		/// adds the ACCESS builder and builds its map.
		/// </summary>
		private static int _ACCESS = RegisterDelegateACCESS();
		static private int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblChildCablesMetadata))
			{
				if (TblChildCablesMetadata.mapDelegates == null)
				{
					TblChildCablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (TblChildCablesMetadata.meta == null)
				{
					TblChildCablesMetadata.meta = new TblChildCablesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}

		/// <summary>
		/// Entries match esDefault one for one, including the table and procedure names, but are
		/// cached under ACCESS. A column change made in one builder and not the other would leave
		/// the two names describing different schemas.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("CableTypeManu", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CableID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("ParentNO", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("CableNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SRCSys", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SRCPin", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SRCLoc", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DestLoc", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SRCConn", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DestConn", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("iNTEGRATOR", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SHEET", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SRCAlias", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DSTAlias", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Available", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("SignalType", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Length", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ReplacedBY", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));


				meta.Source = "tblChildCables";
				meta.Destination = "tblChildCables";

				meta.spInsert = "proc_tblChildCablesInsert";
				meta.spUpdate = "proc_tblChildCablesUpdate";
				meta.spDelete = "proc_tblChildCablesDelete";
				meta.spLoadAll = "proc_tblChildCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblChildCablesLoadByPrimaryKey";

				_providerMetadataMaps["ACCESS"] = meta;
			}

			return _providerMetadataMaps["ACCESS"];
		}

		#endregion

		/// <summary>
		/// Holds the single instance. It has no initializer, so the value set by the registration
		/// initializers earlier in the text is not overwritten; adding = null here would reset it
		/// after registration.
		/// </summary>
		static private TblChildCablesMetadata meta;

		/// <summary>
		/// Shared by both registrations and read by GetProviderMetadata. Like meta, it has no
		/// initializer, so the entries added by the registrations above are not discarded.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
	}
}
