/*
 * Describes one table's 64 columns to EntitySpaces, along with two provider maps that give each
 * column's native type, the table name and procedure names. Type initialization runs the two
 * static Register methods in declaration order. The first creates the shared delegate dictionary
 * and the single instance, whose protected constructor builds the column list. Each method then
 * registers a builder under its map name and calls it once, so the map is cached before anyone
 * asks. Callers reach the instance through Meta() and ask GetProviderMetadata for a map by name.
 * ColumnNames and PropertyNames hold the database-side and property-side spellings used as keys.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
    /// <summary>
    /// The attribute covers instance state only. The static singleton and the delegate dictionary
    /// are not serialized with an instance, so a deserialized copy does not replace what Meta()
    /// returns.
    /// </summary>
    [Serializable]
    public class TblPreferencesMetadata : esMetadata, IMetadata
    {
        #region Constructor

        /// <summary>
        /// The one shared instance. It stays null until whichever registration method runs first
        /// creates it under the lock. Meta() hands out this reference, and the delegates in
        /// mapDelegates are bound to it.
        /// </summary>
        private static TblPreferencesMetadata meta;
        /// <summary>
        /// Holds exactly two entries after type initialization, "esDefault" and "ACCESS", each
        /// bound to the singleton's builder method. Lookups use the default string comparer, so
        /// keys are case-sensitive.
        /// </summary>
        protected static Dictionary<string, MapToMeta> mapDelegates;

        /// <summary>
        /// Static field initializers run in textual order, so this call runs first and is the one
        /// that actually allocates mapDelegates and meta. The int result only gives the call a
        /// place in type initialization; the side effects are what matter.
        /// </summary>
        static int _esDefault = RegisterDelegateesDefault();
        /// <summary>
        /// Runs second. By now both shared objects exist, so this call only adds and primes the
        /// ACCESS entry. Swapping the two lines changes which call allocates, but the end state is
        /// the same because each name is still added once.
        /// </summary>
        static int _ACCESS = RegisterDelegateACCESS();

        /// <summary>
        /// Protected, so outside code cannot build a second instance. The registration methods
        /// create the single instance from inside the class. The second argument of each column is
        /// its ordinal; it runs 0 through 63 in the same order as the Add calls, so position and
        /// ordinal agree.
        /// </summary>
        protected TblPreferencesMetadata()
        {
            // A fresh collection per instance. The Columns getter returns this very object, so
            // every caller of Meta().Columns shares it, and a change made by one caller is seen by
            // all.
            _columns = new esColumnMetadataCollection();
            // One variable is reused for every column. Each Add stores the current object before c
            // is reassigned to a new one, so earlier entries are not disturbed by the reuse.
            esColumnMetadata c;
            
            // The first constructor argument is the database column name. It must match
            // ColumnNames.PrefsKey exactly, because the provider type maps are keyed by that
            // string. The property-side name is set separately on the next line.
            c = new esColumnMetadata("PrefsKey", 0, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = PropertyNames.PrefsKey;
            // The only column flagged as part of the primary key, so the key is this single Int32
            // column.
            c.IsInPrimaryKey = true;
            // Flagged auto-increment as well as defaulted. The metadata thus says the database
            // fills this value and an inserted row need not supply it.
            c.IsAutoIncrement = true;
            // Precision 10 matches the digits of the largest Int32: 2147483647 has ten digits.
            c.NumericPrecision = 10;
            c.HasDefault = true;
            // The default is kept as expression text exactly as written. Nothing in this class
            // evaluates it; HasDefault above only marks that one exists.
            c.Default = @"GenUniqueID()";
            _columns.Add(c);

            // UserID is an ordinary Int32 column, not part of the key, so several rows may share a
            // value as far as this metadata is concerned.
            c = new esColumnMetadata("UserID", 1, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = PropertyNames.UserID;
            c.NumericPrecision = 10;
            c.HasDefault = true;
            c.Default = @"0";
            // Nullable and defaulted at once: the metadata allows a row to rely on the "0" default
            // or to carry an explicit null.
            c.IsNullable = true;
            _columns.Add(c);

            // The first of the Boolean columns. Every Boolean column here gets CharacterMaxLength
            // 2 and precision 0 and leaves IsNullable unset, so, unlike the text and numeric
            // columns, none are marked nullable.
            c = new esColumnMetadata("BlockDisplayPrefs", 2, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.BlockDisplayPrefs;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            // The only column in the list with a Description. The text is metadata only and does
            // not affect how the value is stored or typed.
            c.Description = @"display the prefs before creating a block";
            _columns.Add(c);

            // Width is held as text of at most 6 characters, not as a number. Code that does
            // arithmetic with it must parse it, and code that writes it must keep it within 6
            // characters.
            c = new esColumnMetadata("BlockWidth", 3, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.BlockWidth;
            c.CharacterMaxLength = 6;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            // Int16 columns get precision 5 because the largest Int16, 32767, has five digits.
            c = new esColumnMetadata("BlockPinSpacing", 4, typeof(System.Int16), esSystemType.Int16);
            c.PropertyName = PropertyNames.BlockPinSpacing;
            c.NumericPrecision = 5;
            c.HasDefault = true;
            c.Default = @"0";
            c.IsNullable = true;
            _columns.Add(c);

            // Same shape as BlockPinSpacing: Int16, default "0", nullable. The type map later
            // pairs both with the native "Integer" type.
            c = new esColumnMetadata("BlockColor", 5, typeof(System.Int16), esSystemType.Int16);
            c.PropertyName = PropertyNames.BlockColor;
            c.NumericPrecision = 5;
            c.HasDefault = true;
            c.Default = @"0";
            c.IsNullable = true;
            _columns.Add(c);

            // Another text column, up to 10 characters. Like BlockWidth, its content is not typed
            // here, so format and parsing belong to whoever reads it.
            c = new esColumnMetadata("BlockBasePoint", 6, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.BlockBasePoint;
            c.CharacterMaxLength = 10;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("BlockUseDefaultNames", 7, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.BlockUseDefaultNames;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            c = new esColumnMetadata("BlockTearSettings", 8, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.BlockTearSettings;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            // Height is an Int32 with precision 10, while width above is text. The two size
            // columns do not share a type, so code that pairs them must convert one side.
            c = new esColumnMetadata("BlockHeight", 9, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = PropertyNames.BlockHeight;
            c.NumericPrecision = 10;
            c.HasDefault = true;
            c.Default = @"0";
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("BlockColoredPins", 10, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.BlockColoredPins;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            // Single columns get precision 7, the usual count of significant decimal digits a
            // single-precision float holds. Values with more digits are rounded when stored in
            // this type.
            c = new esColumnMetadata("BlockPinWidth", 11, typeof(System.Single), esSystemType.Single);
            c.PropertyName = PropertyNames.BlockPinWidth;
            c.NumericPrecision = 7;
            c.HasDefault = true;
            c.Default = @"0";
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("CablesAutoPoint", 12, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.CablesAutoPoint;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            c = new esColumnMetadata("CablesRepeat", 13, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.CablesRepeat;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            c = new esColumnMetadata("CablesAutoDraw", 14, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.CablesAutoDraw;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            c = new esColumnMetadata("CablesVerifySettings", 15, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.CablesVerifySettings;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            c = new esColumnMetadata("CablesAutoPlace", 16, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.CablesAutoPlace;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            // An Int16 distance, so values above 32767 cannot be stored. Defaults to "0" and is
            // nullable like the other Int16 columns.
            c = new esColumnMetadata("CablesAutoPlaceDist", 17, typeof(System.Int16), esSystemType.Int16);
            c.PropertyName = PropertyNames.CablesAutoPlaceDist;
            c.NumericPrecision = 5;
            c.HasDefault = true;
            c.Default = @"0";
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("CablesAssignUseDestType", 18, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.CablesAssignUseDestType;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            // Stored as text up to 50 characters even though the property name suggests a number.
            // Any incrementing has to parse and re-format it.
            c = new esColumnMetadata("CablesStartNO", 19, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.CablesStartNO;
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            // Text up to 50 characters, nullable. The type maps pair it with the native "Text"
            // type in both providers.
            c = new esColumnMetadata("CableTypeDefManu", 20, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.CableTypeDefManu;
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("CableTypeDefPN", 21, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.CableTypeDefPN;
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("CableSaveEveryTime", 22, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.CableSaveEveryTime;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            c = new esColumnMetadata("CableColorLine", 23, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.CableColorLine;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            c = new esColumnMetadata("CableColorText", 24, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.CableColorText;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            c = new esColumnMetadata("CableSignalLayer", 25, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.CableSignalLayer;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            c = new esColumnMetadata("CableWarnSig", 26, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.CableWarnSig;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            // The database name, the property name and both constants use this exact spelling.
            // Lookups are by exact string, so the spelling has to stay the same in all four
            // places.
            c = new esColumnMetadata("CableAllwaysDisplayOptionAssignment", 27, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.CableAllwaysDisplayOptionAssignment;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            c = new esColumnMetadata("CableWarnConnectorMismatch", 28, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.CableWarnConnectorMismatch;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            // Text up to 50 characters, nullable. Whatever values it takes are not constrained by
            // this metadata beyond length.
            c = new esColumnMetadata("PinoutMode", 29, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.PinoutMode;
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            // First column whose database name and property name differ. The column is
            // "scEquipLib" with a lowercase s, while PropertyNames.ScEquipLib is "ScEquipLib".
            // Code that reads rows by column name must use the ColumnNames spelling.
            c = new esColumnMetadata("scEquipLib", 30, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScEquipLib;
            // All sc-prefixed columns are capped at 8 characters and nullable. A longer value does
            // not fit the declared length.
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            // Same pattern as the column above: lowercase database name, capitalized property
            // name, length 8.
            c = new esColumnMetadata("scCables", 31, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScCables;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("scJFLib", 32, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScJFLib;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("scRTRLib", 33, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScRTRLib;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("scAssSys", 34, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScAssSys;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("scEditSys", 35, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScEditSys;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("scAssCable", 36, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScAssCable;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("scDelCable", 37, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScDelCable;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("scEditCable", 38, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScEditCable;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("scAssJack", 39, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScAssJack;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("scDelJack", 40, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScDelJack;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            // Same 8-character nullable text pattern as the other sc-prefixed columns. Its ordinal
            // 41 again matches its place in the Add order.
            c = new esColumnMetadata("scLinkP", 41, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScLinkP;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("scAddJack", 42, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScAddJack;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("scAddJB", 43, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScAddJB;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("scAddRTR", 44, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScAddRTR;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("scAddP", 45, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScAddP;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            // The last of the sc-prefixed columns at ordinal 46. Anything added between here and
            // the columns below must shift the later ordinals to keep ordinal and position equal.
            c = new esColumnMetadata("scLinkPCont", 46, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ScLinkPCont;
            c.CharacterMaxLength = 8;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            // Text up to 50 characters. The casing of this name is identical in both name classes,
            // so no mapping is needed between them.
            c = new esColumnMetadata("SysNameFMT", 47, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.SysNameFMT;
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            // UseDefaultJack and UseDefaultJB are Booleans, while DefaultJack and DefaultJB below
            // are nullable text. Each flag sits next to a value column of the same suffix.
            c = new esColumnMetadata("UseDefaultJack", 48, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.UseDefaultJack;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            c = new esColumnMetadata("UseDefaultJB", 49, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.UseDefaultJB;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            // Nullable, so a row may leave this empty even when the matching flag is set. The
            // metadata does not link the two columns.
            c = new esColumnMetadata("DefaultJack", 50, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.DefaultJack;
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("DefaultJB", 51, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.DefaultJB;
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("DisplayJackConn", 52, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.DisplayJackConn;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            // Int32 with default "0", the same shape as UserID and BlockHeight. The type map pairs
            // it with native "Long".
            c = new esColumnMetadata("JFSpacing", 53, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = PropertyNames.JFSpacing;
            c.NumericPrecision = 10;
            c.HasDefault = true;
            c.Default = @"0";
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("AutoAlias", 54, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.AutoAlias;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            c = new esColumnMetadata("GenPersistTBs", 55, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.GenPersistTBs;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            c = new esColumnMetadata("GenHideDeleteWarnings", 56, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.GenHideDeleteWarnings;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            c = new esColumnMetadata("PinoutAssignmentSettings", 57, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.PinoutAssignmentSettings;
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            // A duration held as text up to 50 characters, not as a number or time span. Readers
            // must parse it, and an empty or null value has no numeric meaning here.
            c = new esColumnMetadata("AutoSaveDuration", 58, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.AutoSaveDuration;
            c.CharacterMaxLength = 50;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            c = new esColumnMetadata("DisplayGettingStartedDialog", 59, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.DisplayGettingStartedDialog;
            c.CharacterMaxLength = 2;
            c.NumericPrecision = 0;
            _columns.Add(c);

            // Byte array with no CharacterMaxLength set, so this metadata puts no size limit on
            // it. The property name drops the underscore: "SColLineage" against the column
            // "s_ColLineage".
            c = new esColumnMetadata("s_ColLineage", 60, typeof(System.Byte[]), esSystemType.ByteArray);
            c.PropertyName = PropertyNames.SColLineage;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

            // Int32 with precision 10 but no default, unlike the other Int32 columns. When not
            // supplied it stays null, since it is nullable.
            c = new esColumnMetadata("s_Generation", 61, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = PropertyNames.SGeneration;
            c.NumericPrecision = 10;
            c.IsNullable = true;
            _columns.Add(c);

            // Besides PrefsKey, the only other column flagged auto-increment, though it is not in
            // the primary key. Its default is kept as expression text, like the key's.
            c = new esColumnMetadata("s_GUID", 62, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = PropertyNames.SGUID;
            c.IsAutoIncrement = true;
            c.NumericPrecision = 0;
            c.HasDefault = true;
            c.Default = @"GenGUID()";
            c.IsNullable = true;
            _columns.Add(c);

            // Ordinal 63 is the last, so the collection holds 64 columns in all. The type maps
            // below list the same 64 names.
            c = new esColumnMetadata("s_Lineage", 63, typeof(System.Byte[]), esSystemType.ByteArray);
            c.PropertyName = PropertyNames.SLineage;
            c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);

        }
        #endregion
    
        /// <summary>
        /// Reading the static field makes the runtime finish type initialization first, so both
        /// registrations have already run. The value returned is the non-null singleton unless
        /// initialization threw. Nothing here creates or locks.
        /// </summary>
        static public TblPreferencesMetadata Meta()
        {
            return meta;
        }	
    
        /// <summary>
        /// Returns the base class's _dataID. No value is assigned to it in this class.
        /// </summary>
        override public Guid DataID 
        { 
            get { return _dataID; } 
        }

        /// <summary>
        /// Fixed at false for this class regardless of how many maps are registered.
        /// </summary>
        override public bool MultiProviderMode 
        { 
            get { return false; } 
        }

        /// <summary>
        /// Returns the collection filled in the constructor, the same object on every call and for
        /// every caller.
        /// </summary>
        override public esColumnMetadataCollection Columns 
        { 
            get { return _columns; } 
        }

        #region MapToMeta Delegates

        /// <summary>
        /// Finds the builder for mapName and calls it. Only "esDefault" and "ACCESS" are
        /// registered, and the Dictionary indexer throws KeyNotFoundException for any other name,
        /// including a different case. Each builder is bound to the singleton, so calling this on
        /// another instance still returns the singleton's cached maps.
        /// </summary>
        override public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // For example, "ACCESS" yields the delegate created in RegisterDelegateACCESS.
            // Invoking it returns the map cached under "ACCESS" when that method primed it.
            MapToMeta mapMethod = mapDelegates[mapName];

            // A null entry gives a null result rather than an exception. The entries added by the
            // two registration methods are delegates created with new.
            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }

        #region esDefault
        
        /// <summary>
        /// Runs during type initialization through the _esDefault initializer. It makes sure the
        /// shared dictionary and singleton exist, registers the esDefault builder, and calls it
        /// once so its map is built and cached up front.
        /// </summary>
        static private int RegisterDelegateesDefault()
        {
            // Both registration methods lock the same Type object, so the null checks, the
            // allocation and the Add run one at a time across the two.
            lock (typeof(TblPreferencesMetadata))
            {
                // Allocated only if still null, so whichever registration runs first creates it
                // and the other reuses it. Only the first call's dictionary ever exists.
                if (TblPreferencesMetadata.mapDelegates == null)
                {
                    TblPreferencesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
            
                if (TblPreferencesMetadata.meta == null)
                {
                    // Runs the protected constructor, which fills the 64 column definitions before
                    // any delegate is bound to the instance.
                    TblPreferencesMetadata.meta = new TblPreferencesMetadata();
                }
                
                // In this static method, meta is the static singleton field, so the delegate
                // targets that instance's esDefault method.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws ArgumentException on a duplicate key. This works only
                // because type initialization runs this method once; a second call would fail
                // here.
                mapDelegates.Add("esDefault", mapMethod);
                // Priming call: the map is built and cached now, so later GetProviderMetadata
                // calls only read from the cache. The returned map is discarded here because the
                // builder stores it itself.
                mapMethod("esDefault");
                return 0;
            }
        }	
        
        /// <summary>
        /// Builds the provider map on first use and caches it in the inherited
        /// _providerMetadataMaps; every later call returns the cached object. The type maps are
        /// keyed by ColumnNames, the database spellings, and each pairs a native type name with the
        /// .NET type used in the constructor.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            // Only ever invoked with "esDefault", since that is the only key it is registered
            // under. The name checked here and the literal key stored below therefore agree.
            if(!_providerMetadataMaps.ContainsKey(mapName))
            {
                // This local shadows the static singleton field named meta. Inside this block,
                // meta is the provider map being built, not the metadata instance.
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                
                // esTypeMap takes the native type name first and the .NET type name second. "Long"
                // pairs with System.Int32, matching the Int32 declared for this column in the
                // constructor.
                meta.AddTypeMap(ColumnNames.PrefsKey, new esTypeMap("Long", "System.Int32"));
                meta.AddTypeMap(ColumnNames.UserID, new esTypeMap("Long", "System.Int32"));
                // "Yes/No" is the native name paired with System.Boolean for every Boolean column
                // in this map.
                meta.AddTypeMap(ColumnNames.BlockDisplayPrefs, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.BlockWidth, new esTypeMap("Text", "System.String"));
                // Here "Integer" is the 16-bit native type, paired with System.Int16, while "Long"
                // is the 32-bit one. Changing a column's type in the constructor means changing
                // its native name here too.
                meta.AddTypeMap(ColumnNames.BlockPinSpacing, new esTypeMap("Integer", "System.Int16"));
                meta.AddTypeMap(ColumnNames.BlockColor, new esTypeMap("Integer", "System.Int16"));
                meta.AddTypeMap(ColumnNames.BlockBasePoint, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.BlockUseDefaultNames, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.BlockTearSettings, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.BlockHeight, new esTypeMap("Long", "System.Int32"));
                meta.AddTypeMap(ColumnNames.BlockColoredPins, new esTypeMap("Yes/No", "System.Boolean"));
                // "Single" maps straight to System.Single, matching the precision-7 column above.
                meta.AddTypeMap(ColumnNames.BlockPinWidth, new esTypeMap("Single", "System.Single"));
                meta.AddTypeMap(ColumnNames.CablesAutoPoint, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CablesRepeat, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CablesAutoDraw, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CablesVerifySettings, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CablesAutoPlace, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CablesAutoPlaceDist, new esTypeMap("Integer", "System.Int16"));
                meta.AddTypeMap(ColumnNames.CablesAssignUseDestType, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CablesStartNO, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.CableTypeDefManu, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.CableTypeDefPN, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.CableSaveEveryTime, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CableColorLine, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CableColorText, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CableSignalLayer, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CableWarnSig, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CableAllwaysDisplayOptionAssignment, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CableWarnConnectorMismatch, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.PinoutMode, new esTypeMap("Text", "System.String"));
                // The key is ColumnNames.ScEquipLib, whose value is the lowercase database
                // spelling "scEquipLib", not the property spelling.
                meta.AddTypeMap(ColumnNames.ScEquipLib, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScCables, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScJFLib, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScRTRLib, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScAssSys, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScEditSys, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScAssCable, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScDelCable, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScEditCable, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScAssJack, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScDelJack, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScLinkP, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScAddJack, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScAddJB, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScAddRTR, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScAddP, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScLinkPCont, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.SysNameFMT, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.UseDefaultJack, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.UseDefaultJB, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.DefaultJack, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.DefaultJB, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.DisplayJackConn, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.JFSpacing, new esTypeMap("Long", "System.Int32"));
                meta.AddTypeMap(ColumnNames.AutoAlias, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.GenPersistTBs, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.GenHideDeleteWarnings, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.PinoutAssignmentSettings, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.AutoSaveDuration, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.DisplayGettingStartedDialog, new esTypeMap("Yes/No", "System.Boolean"));
                // Both byte-array columns map to the native "OLE Object" type, so binary content
                // goes through that type in this provider.
                meta.AddTypeMap(ColumnNames.SColLineage, new esTypeMap("OLE Object", "System.Byte[]"));
                meta.AddTypeMap(ColumnNames.SGeneration, new esTypeMap("Long", "System.Int32"));
                // The Guid column pairs with the native "Replication ID" type, the one native name
                // used by this column alone.
                meta.AddTypeMap(ColumnNames.SGUID, new esTypeMap("Replication ID", "System.Guid"));
                meta.AddTypeMap(ColumnNames.SLineage, new esTypeMap("OLE Object", "System.Byte[]"));			
                
				
				
				// Source and Destination name the same table, so loads and saves both target it.
				meta.Source = "tblPreferences";
				meta.Destination = "tblPreferences";
				
				// Names of the procedures for insert, update, delete, load-all and load-by-key.
				// They are plain text here; no procedure is created or checked by this class.
				meta.spInsert = "proc_tblPreferencesInsert";				
				meta.spUpdate = "proc_tblPreferencesUpdate";		
				meta.spDelete = "proc_tblPreferencesDelete";
				meta.spLoadAll = "proc_tblPreferencesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblPreferencesLoadByPrimaryKey";
				
			
                // Stored under the literal key, the same key the check above used for this
                // builder's only caller.
                this._providerMetadataMaps["esDefault"] = meta;
            }
            
            // Always returns the cached object, so every caller gets the same instance and sees
            // any change another caller makes to it.
            return this._providerMetadataMaps["esDefault"];
        }
        #endregion

        #region ACCESS
        
        /// <summary>
        /// Runs second, through the _ACCESS initializer. By then both shared objects normally
        /// exist, so the null branches are skipped and only the ACCESS delegate is added and
        /// primed.
        /// </summary>
        static private int RegisterDelegateACCESS()
        {
            lock (typeof(TblPreferencesMetadata))
            {
                if (TblPreferencesMetadata.mapDelegates == null)
                {
                    TblPreferencesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
            
                // Creates the singleton only if this method were the first to run; otherwise the
                // instance built by the esDefault registration is reused.
                if (TblPreferencesMetadata.meta == null)
                {
                    TblPreferencesMetadata.meta = new TblPreferencesMetadata();
                }
                
                // Bound to the same singleton as the esDefault delegate, so both maps end up
                // cached on one instance.
                MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
                // A different key from "esDefault", so this Add does not collide with the first
                // registration.
                mapDelegates.Add("ACCESS", mapMethod);
                // Builds and caches the ACCESS map during type initialization, like the priming
                // call in the esDefault registration.
                mapMethod("ACCESS");
                return 0;
            }
        }	
        
        /// <summary>
        /// Produces the same type maps, table and procedure names as esDefault, but as a separate
        /// object cached under its own key. Editing one map leaves the other unchanged, so both
        /// must be kept in step when columns change.
        /// </summary>
        private esProviderSpecificMetadata ACCESS(string mapName)
        {
            // Only called with "ACCESS", so the name checked and the key stored below match.
            if(!_providerMetadataMaps.ContainsKey(mapName))
            {
                // Shadows the static singleton field here too; meta in this block is the new
                // provider map.
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                
                // Same pairing as in esDefault: native "Long" with System.Int32 for the key
                // column.
                meta.AddTypeMap(ColumnNames.PrefsKey, new esTypeMap("Long", "System.Int32"));
                meta.AddTypeMap(ColumnNames.UserID, new esTypeMap("Long", "System.Int32"));
                meta.AddTypeMap(ColumnNames.BlockDisplayPrefs, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.BlockWidth, new esTypeMap("Text", "System.String"));
                // Native "Integer" again stands for the 16-bit type here, matching the Int16
                // columns.
                meta.AddTypeMap(ColumnNames.BlockPinSpacing, new esTypeMap("Integer", "System.Int16"));
                meta.AddTypeMap(ColumnNames.BlockColor, new esTypeMap("Integer", "System.Int16"));
                meta.AddTypeMap(ColumnNames.BlockBasePoint, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.BlockUseDefaultNames, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.BlockTearSettings, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.BlockHeight, new esTypeMap("Long", "System.Int32"));
                meta.AddTypeMap(ColumnNames.BlockColoredPins, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.BlockPinWidth, new esTypeMap("Single", "System.Single"));
                meta.AddTypeMap(ColumnNames.CablesAutoPoint, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CablesRepeat, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CablesAutoDraw, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CablesVerifySettings, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CablesAutoPlace, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CablesAutoPlaceDist, new esTypeMap("Integer", "System.Int16"));
                meta.AddTypeMap(ColumnNames.CablesAssignUseDestType, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CablesStartNO, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.CableTypeDefManu, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.CableTypeDefPN, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.CableSaveEveryTime, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CableColorLine, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CableColorText, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CableSignalLayer, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CableWarnSig, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CableAllwaysDisplayOptionAssignment, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.CableWarnConnectorMismatch, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.PinoutMode, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScEquipLib, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScCables, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScJFLib, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScRTRLib, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScAssSys, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScEditSys, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScAssCable, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScDelCable, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScEditCable, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScAssJack, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScDelJack, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScLinkP, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScAddJack, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScAddJB, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScAddRTR, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScAddP, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.ScLinkPCont, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.SysNameFMT, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.UseDefaultJack, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.UseDefaultJB, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.DefaultJack, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.DefaultJB, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.DisplayJackConn, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.JFSpacing, new esTypeMap("Long", "System.Int32"));
                meta.AddTypeMap(ColumnNames.AutoAlias, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.GenPersistTBs, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.GenHideDeleteWarnings, new esTypeMap("Yes/No", "System.Boolean"));
                meta.AddTypeMap(ColumnNames.PinoutAssignmentSettings, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.AutoSaveDuration, new esTypeMap("Text", "System.String"));
                meta.AddTypeMap(ColumnNames.DisplayGettingStartedDialog, new esTypeMap("Yes/No", "System.Boolean"));
                // Byte-array columns use "OLE Object" in this map as well.
                meta.AddTypeMap(ColumnNames.SColLineage, new esTypeMap("OLE Object", "System.Byte[]"));
                meta.AddTypeMap(ColumnNames.SGeneration, new esTypeMap("Long", "System.Int32"));
                // The Guid column maps to "Replication ID", the same as in the esDefault map.
                meta.AddTypeMap(ColumnNames.SGUID, new esTypeMap("Replication ID", "System.Guid"));
                meta.AddTypeMap(ColumnNames.SLineage, new esTypeMap("OLE Object", "System.Byte[]"));			
                
				
				// Same table for reading and writing as in the esDefault map.
				meta.Source = "tblPreferences";
				meta.Destination = "tblPreferences";
				
				// Procedure names identical to the esDefault map; a rename has to be made in both
				// places.
				meta.spInsert = "proc_tblPreferencesInsert";				
				meta.spUpdate = "proc_tblPreferencesUpdate";		
				meta.spDelete = "proc_tblPreferencesDelete";
				meta.spLoadAll = "proc_tblPreferencesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblPreferencesLoadByPrimaryKey";
				
			
                // Cached under "ACCESS", the key this builder is registered and primed with.
                this._providerMetadataMaps["ACCESS"] = meta;
            }
            
            // Returns the cached map; repeated calls do no rebuilding.
            return this._providerMetadataMaps["ACCESS"];
        }
        #endregion
        
        #endregion
        
        /// <summary>
        /// Database-side column names. They are used as keys in both provider maps and match the
        /// first argument of each column in the constructor. Being const, their values are compiled
        /// into any code that references them, so changing one needs that code rebuilt as well.
        /// </summary>
        public class ColumnNames
        {
            /// <summary>
            /// Same spelling as the property name. Lookups that take either form work for this
            /// column.
            /// </summary>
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
            /// Spelled exactly as the database column; this constant and the column name in the
            /// constructor must stay identical.
            /// </summary>
            public const string CableAllwaysDisplayOptionAssignment = "CableAllwaysDisplayOptionAssignment";
            public const string CableWarnConnectorMismatch = "CableWarnConnectorMismatch";
            public const string PinoutMode = "PinoutMode";
            /// <summary>
            /// Lowercase "sc" as in the database. The matching PropertyNames constant starts with a
            /// capital S, so the two classes are not interchangeable for this group.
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
            /// <summary>
            /// Same value in both name classes, so this column needs no mapping between them.
            /// </summary>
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
            /// <summary>
            /// Keeps the underscore of the database column "s_ColLineage". The property-side
            /// constant drops it.
            /// </summary>
            public const string SColLineage = "s_ColLineage";
            public const string SGeneration = "s_Generation";
            /// <summary>
            /// "s_GUID" as stored in the database; PropertyNames.SGUID is "SGUID".
            /// </summary>
            public const string SGUID = "s_GUID";
            public const string SLineage = "s_Lineage";
        }
        
        /// <summary>
        /// Property-side names, assigned to each column's PropertyName in the constructor. For most
        /// columns they equal ColumnNames, but the sc-prefixed and s_-prefixed columns differ in
        /// case or underscore.
        /// </summary>
        public class PropertyNames
        {
            /// <summary>
            /// Same value as ColumnNames.PrefsKey. Code using either class for this column gets the
            /// same string.
            /// </summary>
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
            /// Capital S here against lowercase s in ColumnNames.ScEquipLib. The constructor sets
            /// this value as the property name, and the type maps use the other.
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
            /// <summary>
            /// Same value as the ColumnNames constant, as for every column without an sc or s_
            /// prefix.
            /// </summary>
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
            /// <summary>
            /// No underscore, unlike ColumnNames.SColLineage. Row access by database column needs
            /// the other constant.
            /// </summary>
            public const string SColLineage = "SColLineage";
            public const string SGeneration = "SGeneration";
            public const string SGUID = "SGUID";
            /// <summary>
            /// The last property constant, matching the last column at ordinal 63; together they
            /// list the same 64 columns the constructor defines.
            /// </summary>
            public const string SLineage = "SLineage";
        }
    }
}
