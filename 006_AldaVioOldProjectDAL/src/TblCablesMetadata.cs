/*
 * Describes the tblCables table to the EntitySpaces runtime: its column layout, the .NET and
 * Access-style type of each column, and the table and stored procedure names used for loading and
 * saving. The static field initializers at the end of the class run both registration methods when
 * the type is first initialized. The first of them creates the shared singleton and the delegate
 * dictionary, and each one adds its own map name. Each registration immediately invokes its map
 * method, which builds the provider metadata and caches it under that name. Callers get the
 * singleton through Meta() and then ask GetProviderMetadata for a map name to receive the cached
 * mapping.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Only instance state is covered by serialization; the static singleton and the delegate
	/// dictionary are static fields and are never serialized with an instance.
	/// </summary>
	[Serializable]
	public class TblCablesMetadata : esMetadata, IMetadata
	{
		#region Class Variables
		/// <summary>
		/// Single shared instance, created inside the registration methods under the type lock. The
		/// static initializers at the end of the class run before Meta() can read this field, so it
		/// is already set when Meta() reads it.
		/// </summary>
		static private TblCablesMetadata meta;
		#endregion	

		/// <summary>
		/// Maps a map name to its builder delegate. It ends up with exactly two keys, "esDefault"
		/// and "ACCESS", one added by each registration method. It has no initializer, so the first
		/// registration method to run creates it.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
	
		#region Protected Constructor
		/// <summary>
		/// Protected, so within this class only the registration methods create an instance.
		/// Columns are added in a fixed order, and the second constructor argument is the ordinal:
		/// it runs from 0 to 40 in the same order as the Add calls.
		/// </summary>
		protected TblCablesMetadata()
		{
			// _columns is inherited from esMetadata and is the collection that the Columns
			// property returns.
			_columns = new esColumnMetadataCollection();
			// One variable is reused for every column. Each block assigns a new object before
			// setting any properties, so no setting carries over from one column to the next.
			esColumnMetadata c;

			#region CableTypeManu
			// String columns declare a CharacterMaxLength and a NumericPrecision of 0, and most
			// set IsNullable explicitly.
			c = new esColumnMetadata("CableTypeManu", 0, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableTypeManu";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region CableType
			c = new esColumnMetadata("CableType", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableType";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "Cable signal type- not used in this rev";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region CableID
			// This is the only column flagged as primary key. It is also auto-increment with a
			// default expression, and unlike most columns it is not marked nullable.
			c = new esColumnMetadata("CableID", 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "CableID";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
		    // The default is kept as expression text for the runtime; nothing in this class
		    // evaluates it.
		    c.Default = @"GenUniqueID()";
			c.Description = "Cable id";
			_columns.Add(c);
			#endregion
			
			#region CableNoPrefix
			// Prefix, number and suffix are three separate nullable text columns of up to 50
			// characters each, and nothing in this class joins them.
			c = new esColumnMetadata("CableNoPrefix", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableNoPrefix";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "Cable Number Prefix";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region CableNo
			c = new esColumnMetadata("CableNo", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableNo";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "cable number";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region CableNoSuffix
			c = new esColumnMetadata("CableNoSuffix", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableNoSuffix";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "Cable Number Suffix";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region SRCSys
			// From here through the aliases, source and destination attributes come in pairs
			// (system, pin, location, connector, alias), each a nullable string of up to 50
			// characters.
			c = new esColumnMetadata("SRCSys", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "SRCSys";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "source sysname";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region DestSys
			c = new esColumnMetadata("DestSys", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "DestSys";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "Dest sysname";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region SRCPin
			c = new esColumnMetadata("SRCPin", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "SRCPin";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "sourceOut name";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region DestPin
			c = new esColumnMetadata("DestPin", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "DestPin";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "dest In name";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region SRCLoc
			c = new esColumnMetadata("SRCLoc", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = "SRCLoc";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "source equipment location";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region DestLoc
			c = new esColumnMetadata("DestLoc", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "DestLoc";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "dest equipment location";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region SRCConn
			c = new esColumnMetadata("SRCConn", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "SRCConn";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "Connector type";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region DestConn
			c = new esColumnMetadata("DestConn", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "DestConn";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "Connector Type";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region INTEGRATOR
			// The database column name uses this exact mixed casing while the property is all
			// capitals. ColumnNames and both type maps repeat "iNTEGRATOR" with the same spelling.
			c = new esColumnMetadata("iNTEGRATOR", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = "INTEGRATOR";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "COMPANY RESPONSIBLE FOR THIS CABLE";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region Sheet
			// Column SHEET maps to property Sheet and allows 100 characters, twice the length of
			// most text columns here.
			c = new esColumnMetadata("SHEET", 15, typeof(System.String), esSystemType.String);
			c.PropertyName = "Sheet";
			c.CharacterMaxLength = 100;
			c.NumericPrecision = 0;
			c.Description = "SHEET THAT THIS CABLES SOURCE IS LOCATED ON";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region SRCAlias
			c = new esColumnMetadata("SRCAlias", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = "SRCAlias";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "System alias";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region DSTAlias
			c = new esColumnMetadata("DSTAlias", 17, typeof(System.String), esSystemType.String);
			c.PropertyName = "DSTAlias";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "System alias";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region Available
			// The three Boolean columns (Available, MultiCore, AvailableCores) set a
			// CharacterMaxLength of 2. Unlike the columns around them, they do not set IsNullable.
			c = new esColumnMetadata("Available", 18, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "Available";
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			c.Description = "is the cable number available";
			_columns.Add(c);
			#endregion
			
			#region SignalType
			c = new esColumnMetadata("SignalType", 19, typeof(System.String), esSystemType.String);
			c.PropertyName = "SignalType";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region Length
			// This Int32 column carries both a default of "0" and IsNullable = true.
			c = new esColumnMetadata("Length", 20, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "Length";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region ReplacedBY
			c = new esColumnMetadata("ReplacedBY", 21, typeof(System.String), esSystemType.String);
			c.PropertyName = "ReplacedBY";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region MultiCore
			c = new esColumnMetadata("MultiCore", 22, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "MultiCore";
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			c.Description = "is this a parent cable";
			_columns.Add(c);
			#endregion
			
			#region AvailableCores
			c = new esColumnMetadata("AvailableCores", 23, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "AvailableCores";
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			c.Description = "Are there available cores on the parent cable";
			_columns.Add(c);
			#endregion
			
			#region DateOriginated
			// The DateTime columns set no character length, only a precision of 0.
			c = new esColumnMetadata("DateOriginated", 24, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DateOriginated";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region DateModified
			c = new esColumnMetadata("DateModified", 25, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DateModified";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region ProjectRevision
			c = new esColumnMetadata("ProjectRevision", 26, typeof(System.String), esSystemType.String);
			c.PropertyName = "ProjectRevision";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region CreatedBy
			c = new esColumnMetadata("CreatedBy", 27, typeof(System.String), esSystemType.String);
			c.PropertyName = "CreatedBy";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region s_ColLineage
			// Each s_ column maps to a property without the underscore and with a capital S; for
			// example, s_ColLineage becomes SColLineage. ColumnNames and PropertyNames keep the
			// same pairing.
			c = new esColumnMetadata("s_ColLineage", 28, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SColLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region User1
			// The four User columns allow 255 characters, the widest text columns in the table.
			c = new esColumnMetadata("User1", 29, typeof(System.String), esSystemType.String);
			c.PropertyName = "User1";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region s_Generation
			c = new esColumnMetadata("s_Generation", 30, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "SGeneration";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region User2
			c = new esColumnMetadata("User2", 31, typeof(System.String), esSystemType.String);
			c.PropertyName = "User2";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region s_GUID
			// This Guid column is flagged auto-increment with a default expression yet is also
			// nullable. It and CableID are the only two auto-increment columns.
			c = new esColumnMetadata("s_GUID", 32, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SGUID";
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region User3
			c = new esColumnMetadata("User3", 33, typeof(System.String), esSystemType.String);
			c.PropertyName = "User3";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region s_Lineage
			c = new esColumnMetadata("s_Lineage", 34, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region User4
			c = new esColumnMetadata("User4", 35, typeof(System.String), esSystemType.String);
			c.PropertyName = "User4";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region NamedPath
			c = new esColumnMetadata("NamedPath", 36, typeof(System.String), esSystemType.String);
			c.PropertyName = "NamedPath";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region CktNo
			// The four Ckt columns are plain nullable strings of up to 50 characters.
			c = new esColumnMetadata("CktNo", 37, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktNo";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region CktSrc
			c = new esColumnMetadata("CktSrc", 38, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktSrc";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region CktDst
			c = new esColumnMetadata("CktDst", 39, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktDst";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
			#region CktID
			// This is the last column, ordinal 40, for 41 columns in all. ColumnNames,
			// PropertyNames and both type maps list the same 41 names in the same order.
			c = new esColumnMetadata("CktID", 40, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktID";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			#endregion
			
		}
		#endregion
		
		/// <summary>
		/// Returns the singleton built during type initialization. Type initialization finishes
		/// before this static method can read the field, so it takes no lock.
		/// </summary>
		static public TblCablesMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Passes through the identifier held by the esMetadata base; this class never assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
		/// <summary>
		/// This property returns false for every instance of the class.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		/// <summary>
		/// Returns the same collection the constructor filled, as a reference, so every caller
		/// shares one collection.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names, spelled exactly as in the constructor and the type maps. Six of
		/// them differ from the matching PropertyNames entry: INTEGRATOR, Sheet and the four s_
		/// columns.
		/// </summary>
		public class ColumnNames
        {
            public const string CableTypeManu = "CableTypeManu";
            public const string CableType = "CableType";
            public const string CableID = "CableID";
            public const string CableNoPrefix = "CableNoPrefix";
            public const string CableNo = "CableNo";
            public const string CableNoSuffix = "CableNoSuffix";
            public const string SRCSys = "SRCSys";
            public const string DestSys = "DestSys";
            public const string SRCPin = "SRCPin";
            public const string DestPin = "DestPin";
            public const string SRCLoc = "SRCLoc";
            public const string DestLoc = "DestLoc";
            public const string SRCConn = "SRCConn";
            public const string DestConn = "DestConn";
            /// <summary>
            /// Holds the database spelling "iNTEGRATOR", not the property name.
            /// </summary>
            public const string INTEGRATOR = "iNTEGRATOR";
            public const string Sheet = "SHEET";
            public const string SRCAlias = "SRCAlias";
            public const string DSTAlias = "DSTAlias";
            public const string Available = "Available";
            public const string SignalType = "SignalType";
            public const string Length = "Length";
            public const string ReplacedBY = "ReplacedBY";
            public const string MultiCore = "MultiCore";
            public const string AvailableCores = "AvailableCores";
            public const string DateOriginated = "DateOriginated";
            public const string DateModified = "DateModified";
            public const string ProjectRevision = "ProjectRevision";
            public const string CreatedBy = "CreatedBy";
            /// <summary>
            /// The s_ entries here hold the underscored database names, whereas PropertyNames holds
            /// SColLineage, SGeneration, SGUID and SLineage.
            /// </summary>
            public const string SColLineage = "s_ColLineage";
            public const string User1 = "User1";
            public const string SGeneration = "s_Generation";
            public const string User2 = "User2";
            public const string SGUID = "s_GUID";
            public const string User3 = "User3";
            public const string SLineage = "s_Lineage";
            public const string User4 = "User4";
            public const string NamedPath = "NamedPath";
            public const string CktNo = "CktNo";
            public const string CktSrc = "CktSrc";
            public const string CktDst = "CktDst";
            public const string CktID = "CktID";
		}
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// Entity property names, equal to the PropertyName values set in the constructor rather
		/// than to the column names.
		/// </summary>
		public class PropertyNames
        {
            public const string CableTypeManu = "CableTypeManu";
            public const string CableType = "CableType";
            public const string CableID = "CableID";
            public const string CableNoPrefix = "CableNoPrefix";
            public const string CableNo = "CableNo";
            public const string CableNoSuffix = "CableNoSuffix";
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
            public const string MultiCore = "MultiCore";
            public const string AvailableCores = "AvailableCores";
            public const string DateOriginated = "DateOriginated";
            public const string DateModified = "DateModified";
            public const string ProjectRevision = "ProjectRevision";
            public const string CreatedBy = "CreatedBy";
            public const string SColLineage = "SColLineage";
            public const string User1 = "User1";
            public const string SGeneration = "SGeneration";
            public const string User2 = "User2";
            public const string SGUID = "SGUID";
            public const string User3 = "User3";
            public const string SLineage = "SLineage";
            public const string User4 = "User4";
            public const string NamedPath = "NamedPath";
            public const string CktNo = "CktNo";
            public const string CktSrc = "CktSrc";
            public const string CktDst = "CktDst";
            public const string CktID = "CktID";
		}
		#endregion	

        /// <summary>
        /// Looks up the builder delegate for a map name and runs it. Only "esDefault" and "ACCESS"
        /// are registered. Any other name makes the Dictionary indexer throw KeyNotFoundException,
        /// and a null name makes it throw ArgumentNullException, so the null check only covers a
        /// null delegate stored under a known name.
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
		/// Maps to tblCables
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblCablesMetadata))
			{
                // Both registration methods carry the same null checks, so whichever runs first
                // creates the dictionary and the singleton, and the other reuses them.
                if (TblCablesMetadata.mapDelegates == null)
                {
                    TblCablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (TblCablesMetadata.meta == null)
				{
					TblCablesMetadata.meta = new TblCablesMetadata();
				}
				
				// The delegate is bound to the singleton instance, so every later call builds into
				// and reads from that instance's _providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws on a duplicate key. This line runs only once because the method is
				// called from a static field initializer.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate immediately builds and caches the esDefault map during type
				// initialization, so later lookups through GetProviderMetadata only read the
				// cache.
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the esDefault provider metadata on the first call and returns the cached object
		/// afterwards. The presence check uses mapName, but the store and the read use the literal
		/// "esDefault", so they agree only when this is called with "esDefault", as both the
		/// registration and GetProviderMetadata do.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{	
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta shadows the static singleton field of the same name; inside this
				// block, meta is the provider map being built.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();



				// The keys are database column names (iNTEGRATOR, SHEET, the s_ columns), not
				// property names. Each entry pairs a database type name with the .NET type
				// declared for that column in the constructor.
				meta.AddTypeMap("CableTypeManu", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CableType", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CableID", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CableNo", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CableNoSuffix", new esTypeMap("Text", "System.String"));			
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
				// Boolean columns map to the Yes/No type, and Int32 columns map to Long.
				meta.AddTypeMap("Available", new esTypeMap("Yes/No", "System.Boolean"));			
				meta.AddTypeMap("SignalType", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("Length", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("ReplacedBY", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("MultiCore", new esTypeMap("Yes/No", "System.Boolean"));			
				meta.AddTypeMap("AvailableCores", new esTypeMap("Yes/No", "System.Boolean"));			
				meta.AddTypeMap("DateOriginated", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("DateModified", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("ProjectRevision", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CreatedBy", new esTypeMap("Text", "System.String"));			
				// Byte-array columns map to OLE Object, and the single Guid column maps to
				// Replication ID.
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));			
				meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("NamedPath", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CktNo", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CktSrc", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CktDst", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CktID", new esTypeMap("Text", "System.String"));			
				

				
				// Reading and writing both target the same table.
				meta.Source = "tblCables";
				meta.Destination = "tblCables";
				
				// Names of the stored procedures for insert, update, delete, load-all and
				// load-by-key; this class only records the names.
				meta.spInsert = "proc_tblCablesInsert";				
				meta.spUpdate = "proc_tblCablesUpdate";		
				meta.spDelete = "proc_tblCablesDelete";
				meta.spLoadAll = "proc_tblCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblCablesLoadByPrimaryKey";
				
    

                // Cached under the fixed key, so for a given instance the body above runs at most
                // once for this map.
                _providerMetadataMaps["esDefault"] = meta;
			}

			return _providerMetadataMaps["esDefault"];
		}
		
		#endregion
		

		#region MAP ACCESS

		/// <summary>
		/// Maps to tblCables
		/// </summary>
		private static int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblCablesMetadata))
			{
                // When this runs from its initializer, the esDefault registration has already
                // created the dictionary and the singleton, so these checks find both set.
                if (TblCablesMetadata.mapDelegates == null)
                {
                    TblCablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (TblCablesMetadata.meta == null)
				{
					TblCablesMetadata.meta = new TblCablesMetadata();
				}
				
				// Registers a second name whose delegate points at the ACCESS builder on the same
				// singleton.
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				// Builds and caches the ACCESS map during type initialization, just as the
				// esDefault registration does for its map.
				mapMethod("ACCESS");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds a map with the same content as esDefault (same type names, table and procedure
		/// names) but caches it under "ACCESS". A change made to one map is not reflected in the
		/// other.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{	
			// As in esDefault, the presence check uses mapName while the store and the read use
			// the literal "ACCESS".
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta again shadows the static singleton field.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();



				meta.AddTypeMap("CableTypeManu", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CableType", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CableID", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CableNo", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CableNoSuffix", new esTypeMap("Text", "System.String"));			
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
				meta.AddTypeMap("Length", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("ReplacedBY", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("MultiCore", new esTypeMap("Yes/No", "System.Boolean"));			
				meta.AddTypeMap("AvailableCores", new esTypeMap("Yes/No", "System.Boolean"));			
				meta.AddTypeMap("DateOriginated", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("DateModified", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("ProjectRevision", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CreatedBy", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));			
				meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("NamedPath", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CktNo", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CktSrc", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CktDst", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CktID", new esTypeMap("Text", "System.String"));			
				

				
				meta.Source = "tblCables";
				meta.Destination = "tblCables";
				
				meta.spInsert = "proc_tblCablesInsert";				
				meta.spUpdate = "proc_tblCablesUpdate";		
				meta.spDelete = "proc_tblCablesDelete";
				meta.spLoadAll = "proc_tblCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblCablesLoadByPrimaryKey";
				
    

                // After this store, later calls skip the build and return the cached object.
                _providerMetadataMaps["ACCESS"] = meta;
			}

			return _providerMetadataMaps["ACCESS"];
		}
		
		#endregion
        /// <summary>
        /// Static initializers run in textual order when the type initializes. This one runs first,
        /// creating the dictionary and the singleton and registering esDefault; the stored 0 is
        /// never read in this class.
        /// </summary>
        private static int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Runs second and adds ACCESS to the dictionary created by the line above.
		/// </summary>
		private static int _ACCESS = RegisterDelegateACCESS();
	}
}
