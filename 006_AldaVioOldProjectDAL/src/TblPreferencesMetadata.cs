/*
 * Describes the tblPreferences table to EntitySpaces. The constructor lists 57 columns with their
 * CLR types, key flags, defaults, lengths and nullability. Two provider maps, "esDefault" and
 * "ACCESS", add native type names, the table name and stored-procedure names. Type initialization
 * drives everything: the two static fields at the end call the registration routines in textual
 * order. The first routine creates the shared dictionary and the single metadata instance, and
 * each routine adds its delegate and calls it once so its map is cached. After that, Meta() hands
 * out the instance and GetProviderMetadata returns the cached map for a given name.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Holds the column list in the inherited _columns and the per-provider maps in the inherited
	/// _providerMetadataMaps. A single instance, reached through Meta() and the delegates in
	/// mapDelegates, carries all of it.
	/// </summary>
	[Serializable]
	public class TblPreferencesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance. It stays null until the first registration routine at the end of
		/// the class creates it. Meta() returns it, and every delegate in mapDelegates is bound to
		/// it, so all maps land in this one object's cache.
		/// </summary>
		static private TblPreferencesMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds or returns that map. It is filled
		/// with "esDefault" and then "ACCESS" during type initialization and read by
		/// GetProviderMetadata. Being static, it is shared by every instance.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
	
		/// <summary>
		/// Protected. In this class it runs only from a registration routine when meta is still
		/// null, so only one instance is built. Each column is created with its database name,
		/// ordinal and CLR type. It is then tagged with its property name, key and identity flags,
		/// default, precision, length and nullability, and appended. The ordinals run 0 to 56 in
		/// the same order as the Add calls.
		/// </summary>
		protected TblPreferencesMetadata()
		{
			// _columns comes from the esMetadata base and is replaced here with a new collection.
			// The Columns property later returns that same collection.
			_columns = new esColumnMetadataCollection();			
			// One variable serves every column. Each Add stores the current object before c is
			// pointed at the next new one, so the order of Add calls is the order of the
			// collection.
			esColumnMetadata c;
			
			
			// PrefsKey is the only primary-key column. It is flagged auto-increment with the
			// database-side default GenUniqueID() and is not marked nullable. Throughout this
			// list, Int32 columns carry NumericPrecision 10, Int16 columns 5, and the one Single
			// column 7.
			c = new esColumnMetadata("PrefsKey", 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.PrefsKey;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);
				
			// Every Default set in this constructor is "0", except GenUniqueID() on PrefsKey and
			// GenGUID() on s_GUID. Each column with a "0" default is also marked nullable.
			c = new esColumnMetadata("UserID", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.UserID;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			// Boolean columns all follow one pattern: CharacterMaxLength 2, precision 0, no
			// default and no IsNullable flag. BlockDisplayPrefs is the only column given a
			// Description.
			c = new esColumnMetadata("BlockDisplayPrefs", 2, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.BlockDisplayPrefs;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			c.Description = "display the prefs before creating a block";
			_columns.Add(c);
				
			c = new esColumnMetadata("BlockWidth", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.BlockWidth;
			c.CharacterMaxLength = 6;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// An Int16 with precision 5 and default "0". BlockColor and CablesAutoPlaceDist are
			// set up the same way.
			c = new esColumnMetadata("BlockPinSpacing", 4, typeof(System.Int16), esSystemType.Int16);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.BlockPinSpacing;
			c.NumericPrecision = 5;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("BlockColor", 5, typeof(System.Int16), esSystemType.Int16);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.BlockColor;
			c.NumericPrecision = 5;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("BlockBasePoint", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.BlockBasePoint;
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("BlockUseDefaultNames", 7, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.BlockUseDefaultNames;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata("BlockTearSettings", 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.BlockTearSettings;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			// BlockHeight uses Int32 rather than the Int16 of the neighbouring block sizes, so the
			// esDefault and ACCESS maps give it "Long" instead of "Integer".
			c = new esColumnMetadata("BlockHeight", 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.BlockHeight;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("BlockColoredPins", 10, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.BlockColoredPins;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			// BlockPinWidth is the only System.Single column, and both provider maps name its
			// native type "Single".
			c = new esColumnMetadata("BlockPinWidth", 11, typeof(System.Single), esSystemType.Single);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.BlockPinWidth;
			c.NumericPrecision = 7;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CablesAutoPoint", 12, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CablesAutoPoint;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata("CablesRepeat", 13, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CablesRepeat;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata("CablesAutoDraw", 14, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CablesAutoDraw;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata("CablesVerifySettings", 15, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CablesVerifySettings;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata("CablesAutoPlace", 16, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CablesAutoPlace;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata("CablesAutoPlaceDist", 17, typeof(System.Int16), esSystemType.Int16);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CablesAutoPlaceDist;
			c.NumericPrecision = 5;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CablesAssignUseDestType", 18, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CablesAssignUseDestType;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			// A text column of at most 50 characters, not a number. Values are held as strings and
			// carry no default.
			c = new esColumnMetadata("CablesStartNO", 19, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CablesStartNO;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableTypeDefManu", 20, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CableTypeDefManu;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableTypeDefPN", 21, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CableTypeDefPN;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableSaveEveryTime", 22, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CableSaveEveryTime;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableColorLine", 23, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CableColorLine;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableColorText", 24, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CableColorText;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableSignalLayer", 25, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CableSignalLayer;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableWarnSig", 26, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.CableWarnSig;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			// From here to scLinkPCont, the database names start with a lowercase "sc", while
			// PropertyNames capitalises them. For example, the column "scEquipLib" gets the
			// property name "ScEquipLib". Earlier columns use the same string for both.
			c = new esColumnMetadata("scEquipLib", 27, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScEquipLib;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scCables", 28, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScCables;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scJFLib", 29, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScJFLib;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scRTRLib", 30, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScRTRLib;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scAssSys", 31, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScAssSys;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scEditSys", 32, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScEditSys;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scAssCable", 33, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScAssCable;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scDelCable", 34, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScDelCable;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scEditCable", 35, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScEditCable;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scAssJack", 36, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScAssJack;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scDelJack", 37, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScDelJack;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scLinkP", 38, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScLinkP;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scAddJack", 39, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScAddJack;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scAddJB", 40, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScAddJB;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scAddRTR", 41, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScAddRTR;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scAddP", 42, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScAddP;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("scLinkPCont", 43, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.ScLinkPCont;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// SysNameFMT is an Int32 with default "0". Its column name and property name are
			// spelled the same.
			c = new esColumnMetadata("SysNameFMT", 44, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.SysNameFMT;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("UseDefaultJack", 45, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.UseDefaultJack;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata("UseDefaultJB", 46, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.UseDefaultJB;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			// DefaultJack and DefaultJB are nullable 50-character strings sitting beside the
			// Boolean UseDefaultJack and UseDefaultJB flags. The metadata does not link each flag
			// to its string.
			c = new esColumnMetadata("DefaultJack", 47, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.DefaultJack;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("DefaultJB", 48, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.DefaultJB;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("DisplayJackConn", 49, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.DisplayJackConn;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			// JFSpacing is an Int32 with default "0", so both maps call it "Long".
			c = new esColumnMetadata("JFSpacing", 50, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.JFSpacing;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("AutoAlias", 51, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.AutoAlias;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata("UsePinouts", 52, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.UsePinouts;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			// s_GUID is flagged auto-increment with default GenGUID() and is nullable. It is the
			// second auto-increment column but is not part of the primary key. Its property name
			// drops the underscore and becomes SGUID.
			c = new esColumnMetadata("s_GUID", 53, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.SGUID;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);
				
			// Both lineage columns are byte arrays with no length or default, and the provider
			// maps name their native type "OLE Object".
			c = new esColumnMetadata("s_ColLineage", 54, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// s_Generation is a nullable Int32 with precision 10. Unlike the other Int32 columns,
			// it has no default.
			c = new esColumnMetadata("s_Generation", 55, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("s_Lineage", 56, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblPreferencesMetadata.PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
		}
		
		/// <summary>
		/// Returns the instance built during type initialization. The static field initializers at
		/// the end of the class run before a static member first reads meta, so callers get the
		/// populated instance rather than null.
		/// </summary>
		static public TblPreferencesMetadata Meta()
		{
			return meta;
		}	
		

		/// <summary>
		/// Exposes the inherited _dataID as is. Nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
		/// <summary>
		/// Always returns false, however many provider maps have been registered in mapDelegates.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		/// <summary>
		/// Returns the collection the constructor filled, in ordinal order from 0 (PrefsKey) to 56
		/// (s_Lineage).
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
	
		#region ColumnNames
		/// <summary>
		/// Database column names, spelled exactly as passed to esColumnMetadata and as the keys of
		/// AddTypeMap. That includes the lowercase "sc" prefix and the "s_" underscore.
		/// </summary>
		public class ColumnNames
		{ 
			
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
			/// <summary>
			/// The constant names are capitalised, but the values keep the database spelling, so
			/// ColumnNames.ScEquipLib is "scEquipLib".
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
			public const string UsePinouts = "UsePinouts";
			/// <summary>
			/// SGUID holds "s_GUID". The three constants after it likewise keep the underscore in
			/// their values.
			/// </summary>
			public const string SGUID = "s_GUID";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SLineage = "s_Lineage";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Names assigned to each column's PropertyName in the constructor. They equal the
		/// ColumnNames values except for the sc* and s_* columns, which are capitalised and drop
		/// the underscore.
		/// </summary>
		public class PropertyNames
		{ 
			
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
			/// <summary>
			/// From here through ScLinkPCont, each value differs from its ColumnNames counterpart
			/// only in its first letter: "ScEquipLib" against "scEquipLib".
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
			public const string UsePinouts = "UsePinouts";
			/// <summary>
			/// The value matches the constant name "SGUID", while the column itself is "s_GUID".
			/// SColLineage, SGeneration and SLineage follow the same rule.
			/// </summary>
			public const string SGUID = "SGUID";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SLineage = "SLineage";
		}
		#endregion
		
		/// <summary>
		/// Resolves a provider map by name. The dictionary yields the delegate registered under
		/// that name, which is bound to the shared instance and returns its cached map. For
		/// "ACCESS", mapDelegates["ACCESS"] calls ACCESS("ACCESS"), which finds the map built at
		/// registration and returns it unchanged. In this class only "esDefault" and "ACCESS" are
		/// registered.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never added
			// and ArgumentNullException for a null name. Neither case reaches the null check
			// below.
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			// null comes back only for a key that is present but holds a null delegate. The
			// registration routines in this class store a newly created delegate each time, never
			// null.
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region esDefault
	
		/// <summary>
		/// Runs once, from the initializer of _esDefault during type initialization. Because that
		/// initializer comes first, this routine finds mapDelegates and meta null and creates both.
		/// It then binds a delegate to meta.esDefault, stores it under "esDefault", and calls it so
		/// the map is built and cached before any caller asks. The 0 it returns is only kept in
		/// _esDefault.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application				
			lock (typeof(TblPreferencesMetadata))
			{
                // Both registration routines test for null before creating anything. Whichever
                // runs first creates the dictionary, and the other reuses it instead of replacing
                // entries already added.
                if(TblPreferencesMetadata.mapDelegates == null)
                {
                    TblPreferencesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                // Creating the instance runs the constructor, so the column list exists before any
                // provider map is built on it.
                if (TblPreferencesMetadata.meta == null)
                {
                    TblPreferencesMetadata.meta = new TblPreferencesMetadata();
                }

                // The delegate is bound to the shared instance. Later calls through mapDelegates
                // therefore read and fill meta's _providerMetadataMaps, not some other object's.
                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException if "esDefault" is already a key, so this
				// routine can run only once. Type initialization calls it exactly once.
				mapDelegates.Add("esDefault", mapDelegate);
				// Calling the delegate here builds and caches the map now, so GetProviderMetadata
				// later only reads the stored object.
				mapDelegate("esDefault");
			}
			return 0;		
		}
	
		/// <summary>
		/// Builds the default map on the first call and returns the cached copy after that. The
		/// presence test uses the mapName argument, while the store and the return use the literal
		/// "esDefault". Both callers in this class pass "esDefault", so the two agree. The content
		/// equals the ACCESS map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{			
			// A repeat call with the same name skips construction, so each caller receives the
			// same map object.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta shadows the static field inside the block. It refers to the new
				// provider map, not to the TblPreferencesMetadata instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				// Each database column name is paired with a native type name and the CLR type
				// used in the constructor: "Long" with Int32, "Integer" with Int16, "Yes/No" with
				// Boolean and "Text" with String. The keys are the ColumnNames values, not the
				// property names.
				meta.AddTypeMap("PrefsKey", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("UserID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("BlockDisplayPrefs", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("BlockWidth", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("BlockPinSpacing", new esTypeMap("Integer", "System.Int16"));
				meta.AddTypeMap("BlockColor", new esTypeMap("Integer", "System.Int16"));
				meta.AddTypeMap("BlockBasePoint", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("BlockUseDefaultNames", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("BlockTearSettings", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("BlockHeight", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("BlockColoredPins", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("BlockPinWidth", new esTypeMap("Single", "System.Single"));
				meta.AddTypeMap("CablesAutoPoint", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CablesRepeat", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CablesAutoDraw", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CablesVerifySettings", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CablesAutoPlace", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CablesAutoPlaceDist", new esTypeMap("Integer", "System.Int16"));
				meta.AddTypeMap("CablesAssignUseDestType", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CablesStartNO", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CableTypeDefManu", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CableTypeDefPN", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CableSaveEveryTime", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CableColorLine", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CableColorText", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CableSignalLayer", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CableWarnSig", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("scEquipLib", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scCables", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scJFLib", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scRTRLib", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scAssSys", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scEditSys", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scAssCable", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scDelCable", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scEditCable", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scAssJack", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scDelJack", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scLinkP", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scAddJack", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scAddJB", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scAddRTR", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scAddP", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scLinkPCont", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SysNameFMT", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("UseDefaultJack", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("UseDefaultJB", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("DefaultJack", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DefaultJB", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DisplayJackConn", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("JFSpacing", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("AutoAlias", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("UsePinouts", new esTypeMap("Yes/No", "System.Boolean"));
				// s_GUID maps to "Replication ID" with Guid. The two lineage columns map to "OLE
				// Object" with byte arrays, matching their esSystemType.ByteArray in the
				// constructor.
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				

				// Reads and writes both target tblPreferences.
				meta.Source = "tblPreferences";
				meta.Destination = "tblPreferences";
				
				// The insert, update, delete, load-all and load-by-key procedure names all take
				// the form proc_tblPreferences plus the operation.
				meta.spInsert = "proc_tblPreferencesInsert";				
				meta.spUpdate = "proc_tblPreferencesUpdate";		
				meta.spDelete = "proc_tblPreferencesDelete";
				meta.spLoadAll = "proc_tblPreferencesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblPreferencesLoadByPrimaryKey";
				

				// Stored under the fixed key, which is the key the return below reads.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			// Returns the map stored under "esDefault", whether it was built just now or on an
			// earlier call.
			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region ACCESS
	
		/// <summary>
		/// Takes the same steps as RegisterDelegateesDefault, for the "ACCESS" key. It runs second,
		/// from the initializer of _ACCESS, so it finds the dictionary and instance already created
		/// and only adds and primes its own delegate.
		/// </summary>
		static private int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application				
			lock (typeof(TblPreferencesMetadata))
			{
                if(TblPreferencesMetadata.mapDelegates == null)
                {
                    TblPreferencesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (TblPreferencesMetadata.meta == null)
                {
                    TblPreferencesMetadata.meta = new TblPreferencesMetadata();
                }

                // Bound to the same shared instance as the esDefault entry. Both maps therefore
                // live in one _providerMetadataMaps under different keys.
                MapToMeta mapDelegate = new MapToMeta(meta.ACCESS);
				// Add throws ArgumentException on a duplicate "ACCESS" key. A single call during
				// type initialization keeps that from happening.
				mapDelegates.Add("ACCESS", mapDelegate);
				// Builds and caches the ACCESS map before type initialization finishes.
				mapDelegate("ACCESS");
			}
			return 0;		
		}
	
		/// <summary>
		/// Builds the same type maps, table name and procedure names as esDefault but caches them
		/// under "ACCESS". The two maps are separate objects with equal content. As in esDefault,
		/// the presence test uses mapName while the store and the return use the literal key.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{			
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				// The native names used in this map ("Long", "Integer", "Yes/No", "Text",
				// "Single", "OLE Object", "Replication ID") are Microsoft Access column types,
				// matching the map's name.
				meta.AddTypeMap("PrefsKey", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("UserID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("BlockDisplayPrefs", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("BlockWidth", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("BlockPinSpacing", new esTypeMap("Integer", "System.Int16"));
				meta.AddTypeMap("BlockColor", new esTypeMap("Integer", "System.Int16"));
				meta.AddTypeMap("BlockBasePoint", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("BlockUseDefaultNames", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("BlockTearSettings", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("BlockHeight", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("BlockColoredPins", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("BlockPinWidth", new esTypeMap("Single", "System.Single"));
				meta.AddTypeMap("CablesAutoPoint", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CablesRepeat", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CablesAutoDraw", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CablesVerifySettings", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CablesAutoPlace", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CablesAutoPlaceDist", new esTypeMap("Integer", "System.Int16"));
				meta.AddTypeMap("CablesAssignUseDestType", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CablesStartNO", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CableTypeDefManu", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CableTypeDefPN", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CableSaveEveryTime", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CableColorLine", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CableColorText", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CableSignalLayer", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CableWarnSig", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("scEquipLib", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scCables", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scJFLib", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scRTRLib", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scAssSys", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scEditSys", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scAssCable", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scDelCable", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scEditCable", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scAssJack", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scDelJack", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scLinkP", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scAddJack", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scAddJB", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scAddRTR", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scAddP", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("scLinkPCont", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SysNameFMT", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("UseDefaultJack", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("UseDefaultJB", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("DefaultJack", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DefaultJB", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DisplayJackConn", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("JFSpacing", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("AutoAlias", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("UsePinouts", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				

				// The same table for reads and writes as the esDefault map.
				meta.Source = "tblPreferences";
				meta.Destination = "tblPreferences";
				
				// The procedure names are identical to those in esDefault, so either map issues
				// the same procedure calls.
				meta.spInsert = "proc_tblPreferencesInsert";				
				meta.spUpdate = "proc_tblPreferencesUpdate";		
				meta.spDelete = "proc_tblPreferencesDelete";
				meta.spLoadAll = "proc_tblPreferencesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblPreferencesLoadByPrimaryKey";
				

				// Cached under "ACCESS", separate from the "esDefault" entry in the same
				// dictionary.
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			// Returns the map stored under "ACCESS", whether it was built just now or on an
			// earlier call.
			return this._providerMetadataMaps["ACCESS"];
		}
		
		#endregion
		
		/// <summary>
		/// Static field initializers run in textual order, so this line registers "esDefault" first
		/// and creates mapDelegates and meta. Swapping the two lines would only change which
		/// routine creates them. The stored 0 is not read anywhere in this class.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Registers "ACCESS" second. Once both initializers finish, mapDelegates holds exactly
		/// these two keys and both maps are already cached.
		/// </summary>
		static private int _ACCESS = RegisterDelegateACCESS();
	}
}
