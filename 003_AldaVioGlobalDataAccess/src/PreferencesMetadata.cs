/*
 * Describes a 64-column table named "Preferences" for the EntitySpaces framework: the database
 * column names, the entity property names, the .NET type, length, precision and nullability of
 * each column, and the SQL type names and stored procedures per provider map. When the type is
 * first used, its static initializers build one shared instance, whose protected constructor fills
 * the column collection. The same initializers register two map builders, "VISTADB" and
 * "esDefault", in a shared dictionary of delegates and run each one once. GetProviderMetadata then
 * finds a builder by map name, and the builder returns its cached entry from the instance's
 * _providerMetadataMaps.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Serializable metadata class whose column collection, data id and provider-map cache live in
	/// fields inherited from esMetadata (_columns, _dataID, _providerMetadataMaps). The code here
	/// only ever creates one instance, held in the static field meta, so every map lookup shares
	/// that instance's cache.
	/// </summary>
	[Serializable]
	public class PreferencesMetadata : esMetadata, IMetadata
	{

		#region ColumnNames
		/// <summary>
		/// Database column names, used as the first argument of each esColumnMetadata in the
		/// constructor. The type maps in VISTADB and esDefault are keyed by the same spellings, so
		/// renaming a column here means changing the matching AddTypeMap key in both builders.
		/// </summary>
		public class ColumnNames
		{ 
			public const string PrefsGUID = "PrefsGUID";
			public const string PrefsKey = "PrefsKey";
			public const string UserID = "UserID";
			public const string BlockDisplayPrefs = "BlockDisplayPrefs";
			public const string BlockWidth = "BlockWidth";
			public const string BlockPinSpacing = "BlockPinSpacing";
			public const string BlockColor = "BlockColor";
			public const string BlockBasePoint = "BlockBasePoint";
			public const string BlockUseDefaultNames = "BlockUseDefaultNames";
			public const string BlockTearSettings = "BlockTearSettings";
			public const string BlockHeight = "BlockHeight";
			public const string BlockColoredPins = "BlockColoredPins";
			public const string BlockPinWidth = "BlockPinWidth";
			public const string CablesAutoPoint = "CablesAutoPoint";
			public const string CablesRepeat = "CablesRepeat";
			public const string CablesAutoDraw = "CablesAutoDraw";
			public const string CablesVerifySettings = "CablesVerifySettings";
			public const string CablesAutoPlace = "CablesAutoPlace";
			public const string CablesAutoPlaceDist = "CablesAutoPlaceDist";
			public const string CablesAssignUseDestType = "CablesAssignUseDestType";
			public const string CablesStartNO = "CablesStartNO";
			public const string CableTypeDefManu = "CableTypeDefManu";
			public const string CableTypeDefPN = "CableTypeDefPN";
			public const string CableSaveEveryTime = "CableSaveEveryTime";
			public const string CableColorLine = "CableColorLine";
			public const string CableColorText = "CableColorText";
			public const string CableSignalLayer = "CableSignalLayer";
			public const string CableWarnSig = "CableWarnSig";
			public const string CableAllwaysDisplayOptionAssignment = "CableAllwaysDisplayOptionAssignment";
			public const string CableWarnConnectorMismatch = "CableWarnConnectorMismatch";
			public const string PinoutMode = "PinoutMode";
			/// <summary>
			/// The sc-group column names start with a lowercase "sc", while the matching
			/// PropertyNames entries start with "Sc". This group is the only place where a column
			/// name and its property name differ.
			/// </summary>
			public const string ScEquipLib = "scEquipLib";
			public const string ScCables = "scCables";
			public const string ScJFLib = "scJFLib";
			public const string ScRTRLib = "scRTRLib";
			public const string ScAssSys = "scAssSys";
			public const string ScEditSys = "scEditSys";
			public const string ScAssCable = "scAssCable";
			public const string ScDelCable = "scDelCable";
			public const string ScEditCable = "scEditCable";
			public const string ScAssJack = "scAssJack";
			public const string ScDelJack = "scDelJack";
			public const string ScLinkP = "scLinkP";
			public const string ScAddJack = "scAddJack";
			public const string ScAddJB = "scAddJB";
			public const string ScAddRTR = "scAddRTR";
			public const string ScAddP = "scAddP";
			public const string ScLinkPCont = "scLinkPCont";
			public const string SysNameFMT = "SysNameFMT";
			public const string UseDefaultJack = "UseDefaultJack";
			public const string UseDefaultJB = "UseDefaultJB";
			public const string DefaultJack = "DefaultJack";
			public const string DefaultJB = "DefaultJB";
			public const string DisplayJackConn = "DisplayJackConn";
			public const string JFSpacing = "JFSpacing";
			public const string AutoAlias = "AutoAlias";
			public const string GenPersistTBs = "GenPersistTBs";
			public const string GenHideDeleteWarnings = "GenHideDeleteWarnings";
			public const string PinoutAssignmentSettings = "PinoutAssignmentSettings";
			public const string AutoSaveDuration = "AutoSaveDuration";
			public const string DisplayGettingStartedDialog = "DisplayGettingStartedDialog";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
		}
		#endregion
	
		#region PropertyNames
		/// <summary>
		/// Entity property names, assigned to each column's PropertyName in the constructor. Each
		/// value equals its column name except the sc group, where only the first letter is
		/// capitalised, so the two classes cannot be used interchangeably for those seventeen
		/// entries.
		/// </summary>
		public class PropertyNames
		{ 
			public const string PrefsGUID = "PrefsGUID";
			public const string PrefsKey = "PrefsKey";
			public const string UserID = "UserID";
			public const string BlockDisplayPrefs = "BlockDisplayPrefs";
			public const string BlockWidth = "BlockWidth";
			public const string BlockPinSpacing = "BlockPinSpacing";
			public const string BlockColor = "BlockColor";
			public const string BlockBasePoint = "BlockBasePoint";
			public const string BlockUseDefaultNames = "BlockUseDefaultNames";
			public const string BlockTearSettings = "BlockTearSettings";
			public const string BlockHeight = "BlockHeight";
			public const string BlockColoredPins = "BlockColoredPins";
			public const string BlockPinWidth = "BlockPinWidth";
			public const string CablesAutoPoint = "CablesAutoPoint";
			public const string CablesRepeat = "CablesRepeat";
			public const string CablesAutoDraw = "CablesAutoDraw";
			public const string CablesVerifySettings = "CablesVerifySettings";
			public const string CablesAutoPlace = "CablesAutoPlace";
			public const string CablesAutoPlaceDist = "CablesAutoPlaceDist";
			public const string CablesAssignUseDestType = "CablesAssignUseDestType";
			public const string CablesStartNO = "CablesStartNO";
			public const string CableTypeDefManu = "CableTypeDefManu";
			public const string CableTypeDefPN = "CableTypeDefPN";
			public const string CableSaveEveryTime = "CableSaveEveryTime";
			public const string CableColorLine = "CableColorLine";
			public const string CableColorText = "CableColorText";
			public const string CableSignalLayer = "CableSignalLayer";
			public const string CableWarnSig = "CableWarnSig";
			public const string CableAllwaysDisplayOptionAssignment = "CableAllwaysDisplayOptionAssignment";
			public const string CableWarnConnectorMismatch = "CableWarnConnectorMismatch";
			public const string PinoutMode = "PinoutMode";
			/// <summary>
			/// Capital "Sc" here, against "scEquipLib" in ColumnNames; the same holds for every Sc
			/// entry down to ScLinkPCont.
			/// </summary>
			public const string ScEquipLib = "ScEquipLib";
			public const string ScCables = "ScCables";
			public const string ScJFLib = "ScJFLib";
			public const string ScRTRLib = "ScRTRLib";
			public const string ScAssSys = "ScAssSys";
			public const string ScEditSys = "ScEditSys";
			public const string ScAssCable = "ScAssCable";
			public const string ScDelCable = "ScDelCable";
			public const string ScEditCable = "ScEditCable";
			public const string ScAssJack = "ScAssJack";
			public const string ScDelJack = "ScDelJack";
			public const string ScLinkP = "ScLinkP";
			public const string ScAddJack = "ScAddJack";
			public const string ScAddJB = "ScAddJB";
			public const string ScAddRTR = "ScAddRTR";
			public const string ScAddP = "ScAddP";
			public const string ScLinkPCont = "ScLinkPCont";
			public const string SysNameFMT = "SysNameFMT";
			public const string UseDefaultJack = "UseDefaultJack";
			public const string UseDefaultJB = "UseDefaultJB";
			public const string DefaultJack = "DefaultJack";
			public const string DefaultJB = "DefaultJB";
			public const string DisplayJackConn = "DisplayJackConn";
			public const string JFSpacing = "JFSpacing";
			public const string AutoAlias = "AutoAlias";
			public const string GenPersistTBs = "GenPersistTBs";
			public const string GenHideDeleteWarnings = "GenHideDeleteWarnings";
			public const string PinoutAssignmentSettings = "PinoutAssignmentSettings";
			public const string AutoSaveDuration = "AutoSaveDuration";
			public const string DisplayGettingStartedDialog = "DisplayGettingStartedDialog";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
		}
		#endregion
		
		/// <summary>
		/// Returns the shared instance. RegisterDelegateVISTADB creates it during static
		/// initialization, and that runs before any static member of this class can be reached from
		/// outside, so callers get the same object every time.
		/// </summary>
		static public PreferencesMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Exposes the inherited _dataID unchanged; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base._dataID; }
		}

		/// <summary>
		/// Fixed at true, so the metadata is always resolved per provider map through
		/// GetProviderMetadata rather than from one fixed map.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
		
		/// <summary>
		/// The inherited collection that the constructor fills, one entry per column, in ordinal
		/// order from 0 to 63.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
		#region ColumnsWithDefaults

		/// <summary>
		/// Resolves provider-specific metadata by map name in two steps: it finds the registered
		/// builder delegate, then calls it with the same name so the builder can check its cache
		/// under that key. Only "VISTADB" and "esDefault" are registered here; for any other name
		/// the Dictionary indexer throws KeyNotFoundException before the null check is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// This Collection stores the Delegate for each of the ProviderMaps we support.
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			// The registration methods only ever add non-null delegates, so for a registered name
			// this branch always invokes the builder.
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#endregion

		#region .ctor

		/// <summary>
		/// Protected, so instances come only from the registration methods below (or from a
		/// subclass). It runs once, when RegisterDelegateVISTADB first finds meta null, and it sets
		/// up the column list that Columns exposes.
		/// </summary>
		protected PreferencesMetadata()
		{
			// Assigns the inherited _columns field. Columns returns this very collection, so the
			// columns added below are the ones callers see.
			_columns = new esColumnMetadataCollection();

			// One local reused for every column: each block creates a new esColumnMetadata, sets
			// its properties, and adds it before the next block reassigns the variable.
			esColumnMetadata c;
	
			// The only column marked as part of the primary key, at ordinal 0. It is not marked
			// IsNullable.
			c = new esColumnMetadata(ColumnNames.PrefsGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.PrefsGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			// The default is kept as the raw SQL expression newid(), which a SQL Server style
			// database evaluates to generate a fresh GUID for the row. HasDefault above flags that
			// this column has such a database default.
			c.Default = @"(newid())";
			_columns.Add(c);

			// Ordinals are passed explicitly and run 0, 1, 2 … in the same order as the Add calls.
			// The NumericPrecision of 10 on Int32 columns matches the ten digits of int.MaxValue
			// (2147483647).
			c = new esColumnMetadata(ColumnNames.PrefsKey, 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.PrefsKey;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.UserID, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.UserID;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.BlockDisplayPrefs, 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.BlockDisplayPrefs;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Text columns carry a CharacterMaxLength; this one is limited to 6 characters, the
			// shortest limit in the table. NumericPrecision is 0 for non-numeric types.
			c = new esColumnMetadata(ColumnNames.BlockWidth, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.BlockWidth;
			c.CharacterMaxLength = 6;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Int16 columns get a precision of 5, matching the five digits of short.MaxValue
			// (32767).
			c = new esColumnMetadata(ColumnNames.BlockPinSpacing, 5, typeof(System.Int16), esSystemType.Int16);
			c.PropertyName = PropertyNames.BlockPinSpacing;
			c.NumericPrecision = 5;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.BlockColor, 6, typeof(System.Int16), esSystemType.Int16);
			c.PropertyName = PropertyNames.BlockColor;
			c.NumericPrecision = 5;
			c.IsNullable = true;
			_columns.Add(c);

			// Limited to 10 characters, unlike the 50 used by most other text columns.
			c = new esColumnMetadata(ColumnNames.BlockBasePoint, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.BlockBasePoint;
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.BlockUseDefaultNames, 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.BlockUseDefaultNames;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.BlockTearSettings, 9, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.BlockTearSettings;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Int32 with precision 10, like PrefsKey and UserID, even though the neighbouring
			// BlockWidth is stored as text.
			c = new esColumnMetadata(ColumnNames.BlockHeight, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.BlockHeight;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.BlockColoredPins, 11, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.BlockColoredPins;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The only Single column. A precision of 7 matches the roughly seven significant
			// decimal digits a float holds, and both provider maps give it the SQL type "real".
			c = new esColumnMetadata(ColumnNames.BlockPinWidth, 12, typeof(System.Single), esSystemType.Single);
			c.PropertyName = PropertyNames.BlockPinWidth;
			c.NumericPrecision = 7;
			c.IsNullable = true;
			_columns.Add(c);

			// Unlike most columns, ordinals 13 to 17 and 19 do not set IsNullable. Apart from the
			// key, these six boolean cable columns are the only ones not marked nullable.
			c = new esColumnMetadata(ColumnNames.CablesAutoPoint, 13, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.CablesAutoPoint;
			c.NumericPrecision = 0;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.CablesRepeat, 14, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.CablesRepeat;
			c.NumericPrecision = 0;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.CablesAutoDraw, 15, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.CablesAutoDraw;
			c.NumericPrecision = 0;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.CablesVerifySettings, 16, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.CablesVerifySettings;
			c.NumericPrecision = 0;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.CablesAutoPlace, 17, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.CablesAutoPlace;
			c.NumericPrecision = 0;
			_columns.Add(c);

			// Sits between non-nullable boolean columns but is itself marked nullable, so a row
			// may leave this distance empty.
			c = new esColumnMetadata(ColumnNames.CablesAutoPlaceDist, 18, typeof(System.Int16), esSystemType.Int16);
			c.PropertyName = PropertyNames.CablesAutoPlaceDist;
			c.NumericPrecision = 5;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.CablesAssignUseDestType, 19, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.CablesAssignUseDestType;
			c.NumericPrecision = 0;
			_columns.Add(c);

			// From here on, most text columns are limited to 50 characters.
			c = new esColumnMetadata(ColumnNames.CablesStartNO, 20, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.CablesStartNO;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.CableTypeDefManu, 21, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.CableTypeDefManu;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.CableTypeDefPN, 22, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.CableTypeDefPN;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// From ordinal 23 to the end, every column is marked IsNullable again.
			c = new esColumnMetadata(ColumnNames.CableSaveEveryTime, 23, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.CableSaveEveryTime;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.CableColorLine, 24, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.CableColorLine;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.CableColorText, 25, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.CableColorText;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.CableSignalLayer, 26, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.CableSignalLayer;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.CableWarnSig, 27, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.CableWarnSig;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.CableAllwaysDisplayOptionAssignment, 28, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.CableAllwaysDisplayOptionAssignment;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.CableWarnConnectorMismatch, 29, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.CableWarnConnectorMismatch;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// A string of up to 50 characters, followed by the sc group that starts at ordinal 31.
			c = new esColumnMetadata(ColumnNames.PinoutMode, 30, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.PinoutMode;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Ordinals 31 to 47 form the sc group: each is a nullable string of at most 8
			// characters, created with the lowercase ColumnNames value and given the capitalised
			// PropertyNames value.
			c = new esColumnMetadata(ColumnNames.ScEquipLib, 31, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScEquipLib;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScCables, 32, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScCables;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScJFLib, 33, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScJFLib;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScRTRLib, 34, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScRTRLib;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScAssSys, 35, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScAssSys;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScEditSys, 36, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScEditSys;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScAssCable, 37, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScAssCable;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScDelCable, 38, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScDelCable;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScEditCable, 39, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScEditCable;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScAssJack, 40, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScAssJack;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScDelJack, 41, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScDelJack;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScLinkP, 42, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScLinkP;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScAddJack, 43, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScAddJack;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScAddJB, 44, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScAddJB;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScAddRTR, 45, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScAddRTR;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScAddP, 46, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScAddP;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ScLinkPCont, 47, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScLinkPCont;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Returns to the 50-character limit after the sc group ends at ordinal 47.
			c = new esColumnMetadata(ColumnNames.SysNameFMT, 48, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.SysNameFMT;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.UseDefaultJack, 49, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UseDefaultJack;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.UseDefaultJB, 50, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UseDefaultJB;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DefaultJack, 51, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.DefaultJack;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DefaultJB, 52, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.DefaultJB;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DisplayJackConn, 53, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DisplayJackConn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// An Int32 with precision 10, mapped to "Int"/"int" in the two provider maps.
			c = new esColumnMetadata(ColumnNames.JFSpacing, 54, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.JFSpacing;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.AutoAlias, 55, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.AutoAlias;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.GenPersistTBs, 56, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.GenPersistTBs;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.GenHideDeleteWarnings, 57, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.GenHideDeleteWarnings;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PinoutAssignmentSettings, 58, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.PinoutAssignmentSettings;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Stored as a string of up to 50 characters, not as a number, so any parsing into a
			// duration happens outside this metadata.
			c = new esColumnMetadata(ColumnNames.AutoSaveDuration, 59, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.AutoSaveDuration;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DisplayGettingStartedDialog, 60, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DisplayGettingStartedDialog;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// An Int32 like UserID. The last three columns (61 to 63) are nullable audit fields.
			c = new esColumnMetadata(ColumnNames.ModifiedBy, 61, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.ModifiedBy;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			// DateTime columns use precision 0 like the other non-numeric types, and map to
			// "DateTime"/"datetime" in the provider maps.
			c = new esColumnMetadata(ColumnNames.ModifiedOn, 62, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The final column, at ordinal 63, which makes 64 columns in total. A new column
			// should take ordinal 64 and also get a type map entry in both VISTADB and esDefault.
			c = new esColumnMetadata(ColumnNames.CreatedOn, 63, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

		}
		#endregion
	
		#region Private Methods
		/// <summary>
		/// Builds the "VISTADB" provider metadata on the first call and returns the cached object
		/// afterwards. Registration calls it once eagerly, and GetProviderMetadata calls it again
		/// through the delegate, each time with the name "VISTADB".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			// The cache check uses the mapName argument, but the store and the return below use
			// the literal key "VISTADB". The two agree because every call shown passes "VISTADB".
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta shadows the static singleton field meta; within this
				// block, meta is the provider metadata being built, not the PreferencesMetadata
				// instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each entry maps a column name to a pair: the provider's SQL type name and the
				// .NET type name. The keys must match the ColumnNames spellings, and the .NET
				// types must agree with the typeof values given in the constructor.
				meta.AddTypeMap("PrefsGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("PrefsKey", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("BlockDisplayPrefs", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("BlockWidth", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("BlockPinSpacing", new esTypeMap("SmallInt", "System.Int16"));
				meta.AddTypeMap("BlockColor", new esTypeMap("SmallInt", "System.Int16"));
				meta.AddTypeMap("BlockBasePoint", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("BlockUseDefaultNames", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("BlockTearSettings", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("BlockHeight", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("BlockColoredPins", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("BlockPinWidth", new esTypeMap("Real", "System.Single"));
				meta.AddTypeMap("CablesAutoPoint", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CablesRepeat", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CablesAutoDraw", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CablesVerifySettings", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CablesAutoPlace", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CablesAutoPlaceDist", new esTypeMap("SmallInt", "System.Int16"));
				meta.AddTypeMap("CablesAssignUseDestType", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CablesStartNO", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableTypeDefManu", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableTypeDefPN", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableSaveEveryTime", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CableColorLine", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CableColorText", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CableSignalLayer", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CableWarnSig", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CableAllwaysDisplayOptionAssignment", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CableWarnConnectorMismatch", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("PinoutMode", new esTypeMap("NVarChar", "System.String"));
				// The lowercase "sc" keys follow ColumnNames, not PropertyNames, so the type maps
				// are keyed by column name.
				meta.AddTypeMap("scEquipLib", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scCables", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scJFLib", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scRTRLib", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scAssSys", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scEditSys", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scAssCable", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scDelCable", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scEditCable", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scAssJack", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scDelJack", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scLinkP", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scAddJack", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scAddJB", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scAddRTR", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scAddP", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("scLinkPCont", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SysNameFMT", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("UseDefaultJack", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UseDefaultJB", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("DefaultJack", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DefaultJB", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DisplayJackConn", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("JFSpacing", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("AutoAlias", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("GenPersistTBs", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("GenHideDeleteWarnings", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("PinoutAssignmentSettings", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AutoSaveDuration", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DisplayGettingStartedDialog", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));



				// Reads and writes both target the same table, "Preferences".
				meta.Source = "Preferences";
				meta.Destination = "Preferences";
				
				// The five stored procedure names for insert, update, delete, load-all and
				// load-by-key. esDefault uses the same names, so both maps point at one set of
				// procedures.
				meta.spInsert = "proc_PreferencesInsert";				
				meta.spUpdate = "proc_PreferencesUpdate";		
				meta.spDelete = "proc_PreferencesDelete";
				meta.spLoadAll = "proc_PreferencesLoadAll";
				meta.spLoadByPrimaryKey = "proc_PreferencesLoadByPrimaryKey";
				
				// Cached in the inherited dictionary of the instance this delegate is bound to,
				// which is the singleton. As a result, the type maps above are built once per
				// application run.
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			// Reads back from the cache, so the first call and every later call return the same
			// object.
			return this._providerMetadataMaps["VISTADB"];
		}
		 
		/// <summary>
		/// Runs once, from the static initializer of _VISTADB. It makes sure the shared delegate
		/// dictionary and the singleton both exist, registers VISTADB under its name, and builds
		/// that map straight away. The int return value exists only so the method can initialise a
		/// static field.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock(typeof(PreferencesMetadata))
			{
				// The two registration methods may run in either order, so each one creates the
				// dictionary only if it is still missing; the second caller reuses the first one's
				// dictionary.
				if(PreferencesMetadata.mapDelegates == null)
				{
					PreferencesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// The constructor runs here, inside static initialization, which makes this the
				// point where the singleton's columns are built.
				if(PreferencesMetadata.meta == null)
				{
					PreferencesMetadata.meta = new PreferencesMetadata();
				}
				
				// The delegate is bound to the singleton's VISTADB method, so every later lookup
				// uses that one instance's cache.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// Dictionary.Add throws ArgumentException if "VISTADB" is already registered. The
				// method is private and only runs from its static initializer, so within one type
				// initialization this Add happens once.
				mapDelegates.Add("VISTADB", mapMethod);
				// The return value is discarded; the call exists only to fill the cache, so the
				// map is ready before GetProviderMetadata is first used.
				mapMethod("VISTADB");
			}
			// The value stored in _VISTADB is always 0 and is never read in this class.
			return 0;
		}		

		#endregion
		
		/// <summary>
		/// The singleton that Meta returns. It has no initializer, so the earlier registration is
		/// not overwritten by a later default assignment; giving it an initializer after _VISTADB
		/// would replace the instance registration created.
		/// </summary>
		static private PreferencesMetadata meta;

		/// <summary>
		/// Shared map-name-to-builder table. Like meta, it has no initializer: one placed after
		/// _VISTADB would discard the "VISTADB" registration.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static field initializers run in textual order, so this one runs first and creates meta
		/// and mapDelegates. Moving it or _esDefault is safe only because each registration method
		/// checks both fields for null.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();

		#region mapDelegates
		/// <summary>
		/// Counterpart of RegisterDelegateVISTADB for the "esDefault" map. Because it runs second,
		/// the null checks below find the dictionary and singleton already created and only add the
		/// new delegate.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock(typeof(PreferencesMetadata))
			{
				// Already non-null when _VISTADB initializes first; the check keeps the method
				// correct in either order.
				if(PreferencesMetadata.mapDelegates == null)
				{
					PreferencesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// Likewise already set by the first registration, so the constructor does not run
				// a second time.
				if(PreferencesMetadata.meta == null)
				{
					PreferencesMetadata.meta = new PreferencesMetadata();
				}
				
				// Bound to the same singleton as the VISTADB delegate, so both maps are cached
				// side by side in one _providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Would throw on a duplicate "esDefault" key; this is the only place that adds it.
				mapDelegates.Add("esDefault", mapMethod);
				// Fills the esDefault cache right away; the returned object is ignored here.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Same layout as VISTADB, with the same columns, table and procedures. It differs only in
		/// that its SQL type names are lowercase and it caches under "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// As in VISTADB, the check uses mapName and the store uses the fixed key; both are
			// "esDefault" on every call shown.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local also shadows the static meta field.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Lowercase SQL type names (uniqueidentifier, int, bit, nvarchar, smallint, real,
				// datetime) replace the capitalised names in the VISTADB map; the .NET types are
				// identical.
				meta.AddTypeMap("PrefsGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("PrefsKey", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("BlockDisplayPrefs", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("BlockWidth", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("BlockPinSpacing", new esTypeMap("smallint", "System.Int16"));
				meta.AddTypeMap("BlockColor", new esTypeMap("smallint", "System.Int16"));
				meta.AddTypeMap("BlockBasePoint", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("BlockUseDefaultNames", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("BlockTearSettings", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("BlockHeight", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("BlockColoredPins", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("BlockPinWidth", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("CablesAutoPoint", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CablesRepeat", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CablesAutoDraw", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CablesVerifySettings", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CablesAutoPlace", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CablesAutoPlaceDist", new esTypeMap("smallint", "System.Int16"));
				meta.AddTypeMap("CablesAssignUseDestType", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CablesStartNO", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableTypeDefManu", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableTypeDefPN", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableSaveEveryTime", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CableColorLine", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CableColorText", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CableSignalLayer", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CableWarnSig", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CableAllwaysDisplayOptionAssignment", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CableWarnConnectorMismatch", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PinoutMode", new esTypeMap("nvarchar", "System.String"));
				// Keyed by the lowercase column names, as in the VISTADB map.
				meta.AddTypeMap("scEquipLib", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scCables", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scJFLib", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scRTRLib", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scAssSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scEditSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scAssCable", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scDelCable", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scEditCable", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scAssJack", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scDelJack", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scLinkP", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scAddJack", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scAddJB", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scAddRTR", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scAddP", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("scLinkPCont", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysNameFMT", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("UseDefaultJack", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UseDefaultJB", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("DefaultJack", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DefaultJB", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DisplayJackConn", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("JFSpacing", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("AutoAlias", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("GenPersistTBs", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("GenHideDeleteWarnings", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PinoutAssignmentSettings", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AutoSaveDuration", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DisplayGettingStartedDialog", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));

				
				
				// Same table name for reading and writing as in the VISTADB map.
				meta.Source = "Preferences";
				meta.Destination = "Preferences";
				
				// Identical stored procedure names to VISTADB, so both maps call the same
				// procedures.
				meta.spInsert = "proc_PreferencesInsert";				
				meta.spUpdate = "proc_PreferencesUpdate";		
				meta.spDelete = "proc_PreferencesDelete";
				meta.spLoadAll = "proc_PreferencesLoadAll";
				meta.spLoadByPrimaryKey = "proc_PreferencesLoadByPrimaryKey";
				
				// Stored under "esDefault" in the singleton's cache, next to the "VISTADB" entry.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			// Every call returns the one cached object built on the first call.
			return this._providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Runs after _VISTADB because it comes later in the file, which completes registration:
		/// once static initialization ends, mapDelegates holds exactly the "VISTADB" and
		/// "esDefault" entries.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		#endregion

	}
}
