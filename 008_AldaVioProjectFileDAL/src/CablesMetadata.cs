/*
 * Describes the Cables table to the EntitySpaces framework: the physical columns, the .NET type
 * each maps to per data provider, and the table and stored procedure names used for loading and
 * saving rows. Type initialization drives everything. The two static int initializers run in
 * textual order, and the first one creates the single shared instance, whose constructor builds
 * the 75 column descriptions. Each initializer then registers a builder delegate under its
 * provider name ("VISTADB", then "esDefault") and calls it once, so the provider map is built and
 * cached before any caller asks. GetProviderMetadata later finds the delegate by name and returns
 * the cached map held in the inherited _providerMetadataMaps.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Marked serializable so the metadata instance, with its column collection and cached provider
	/// maps, can travel with serialized entity data. Any field added here must itself be
	/// serializable.
	/// </summary>
	[Serializable]
	public class CablesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance. It has no initializer, so it starts null and is assigned inside the
		/// first registration method during type initialization. Adding "= null" or another
		/// initializer below the registration fields would overwrite the instance the registrations
		/// created.
		/// </summary>
		private static CablesMetadata meta;
		/// <summary>
		/// Returns the shared instance. Any access to a static member first completes type
		/// initialization, which runs both registration methods, so this returns the instance built
		/// there unless its constructor threw.
		/// </summary>
		public static CablesMetadata Meta()
		{
			return meta;	
		}
		
		/// <summary>
		/// The int value is never read. The initializer exists only to force
		/// RegisterDelegateVISTADB to run during type initialization, before the next field. It
		/// must stay above _esDefault because whichever registration runs first creates the shared
		/// instance.
		/// </summary>
		static int _VISTADB = RegisterDelegateVISTADB();
		/// <summary>
		/// Runs second. By this point the shared instance and mapDelegates already exist, so this
		/// registration only adds and primes the "esDefault" map.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();

	    /// <summary>
	    /// Exposes the identifier held by the base metadata class unchanged, so every caller sees
	    /// the same value for this table.
	    /// </summary>
	    public Guid DataID 
		{ 
			get { return base._dataID; } 
		}

		/// <summary>
		/// Always true. This tells the framework to choose a provider map by name through
		/// GetProviderMetadata rather than assume a single provider, which is why both VISTADB and
		/// esDefault maps are registered.
		/// </summary>
		public bool MultiProviderMode 
		{
			get { return true; } 
		}

        /// <summary>
        /// Returns the collection filled once by the constructor. Because the instance is shared,
        /// the same collection is seen by every caller, so callers should treat it as read-only.
        /// </summary>
        public esColumnMetadataCollection Columns 
		{
			get	{ return base._columns; }
		}
 
		#region ColumnNames
		/// <summary>
		/// Physical column names as the database knows them. The string values must match the
		/// table's column names character for character, because the constructor and both type maps
		/// pass the same literals to the framework.
		/// </summary>
		public class ColumnNames
		{ 
            public const string CableGUID = "CableGUID";
            public const string CableID = "CableID";
            public const string CableTypeManu = "CableTypeManu";
            public const string CableType = "CableType";
            public const string CableNoPrefix = "CableNoPrefix";
            public const string CableMask = "CableMask";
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
            public const string Integrator = "Integrator";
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
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
            public const string NamedPath = "NamedPath";
            public const string CktNo = "CktNo";
            public const string CktSrc = "CktSrc";
            public const string CktDst = "CktDst";
            public const string CktID = "CktID";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
            public const string CablePair = "CablePair";
            public const string CableTypeDesc = "CableTypeDesc";
            public const string Description = "Description";
            public const string DestDescription = "DestDescription";
            public const string SRCDescription = "SRCDescription";
            public const string DrawingName = "DrawingName";
            public const string Fragment1 = "Fragment1";
            public const string Fragment2 = "Fragment2";
            public const string ProjectName = "ProjectName";
            public const string SRCType = "SRCType";
            public const string SignalClass = "SignalClass";
            public const string SignalCode = "SignalCode";
            public const string WireTypeManu = "WireTypeManu";
            public const string Application = "Application";
            public const string BrakedownElement = "BrakedownElement";
            public const string PortDescriptionRef = "PortDescriptionRef";
            public const string PortType = "PortType";
            public const string CableSegmentNo = "CableSegmentNo";
            public const string SegmentQty = "SegmentQty";
            public const string SegmentLenth = "SegmentLenth";
            public const string FullLenth = "FullLenth";
            public const string CableTypeAlias = "CableTypeAlias";
            public const string CableTypeCategory = "CableTypeCategory";
            public const string DestMachineName = "DestMachineName";
            public const string DestPath = "DestPath";
            public const string IsModified = "IsModified";
            public const string ModifiedBy = "ModifiedBy";
            public const string OverShoot = "OverShoot";
            public const string RowVersion = "RowVersion";
            public const string SRCMachineName = "SRCMachineName";
            public const string SRCPath = "SRCPath";
            public const string StdCatLenInMeter = "StdCatLenInMeter";
            public const string User5 = "User5";
		}
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// Entity property names. Each value is assigned to a column's PropertyName in the
		/// constructor, which ties a property to its column. The values currently equal the column
		/// names, so renaming one here without the other splits that link.
		/// </summary>
		public class PropertyNames
		{
            public const string CableGUID = "CableGUID";
            public const string CableID = "CableID";
            public const string CableTypeManu = "CableTypeManu";
            public const string CableType = "CableType";
            public const string CableNoPrefix = "CableNoPrefix";
            public const string CableMask = "CableMask";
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
            public const string Integrator = "Integrator";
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
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
            public const string NamedPath = "NamedPath";
            public const string CktNo = "CktNo";
            public const string CktSrc = "CktSrc";
            public const string CktDst = "CktDst";
            public const string CktID = "CktID";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
            public const string CablePair = "CablePair";
            public const string CableTypeDesc = "CableTypeDesc";
            public const string Description = "Description";
            public const string DestDescription = "DestDescription";
            public const string SRCDescription = "SRCDescription";
            public const string DrawingName = "DrawingName";
            public const string Fragment1 = "Fragment1";
            public const string Fragment2 = "Fragment2";
            public const string ProjectName = "ProjectName";
            public const string SRCType = "SRCType";
            public const string SignalClass = "SignalClass";
            public const string SignalCode = "SignalCode";
            public const string WireTypeManu = "WireTypeManu";
            public const string Application = "Application";
            public const string BrakedownElement = "BrakedownElement";
            public const string PortDescriptionRef = "PortDescriptionRef";
            public const string PortType = "PortType";
            public const string CableSegmentNo = "CableSegmentNo";
            public const string SegmentQty = "SegmentQty";
            public const string SegmentLenth = "SegmentLenth";
            public const string FullLenth = "FullLenth";
            public const string CableTypeAlias = "CableTypeAlias";
            public const string CableTypeCategory = "CableTypeCategory";
            public const string DestMachineName = "DestMachineName";
            public const string DestPath = "DestPath";
            public const string IsModified = "IsModified";
            public const string ModifiedBy = "ModifiedBy";
            public const string OverShoot = "OverShoot";
            public const string RowVersion = "RowVersion";
            public const string SRCMachineName = "SRCMachineName";
            public const string SRCPath = "SRCPath";
            public const string StdCatLenInMeter = "StdCatLenInMeter";
            public const string User5 = "User5";
		}
		#endregion	

        /// <summary>
        /// Picks the type map for a provider. The name is looked up in the static delegate table
        /// filled during type initialization, and the delegate is invoked with the same name. For
        /// "VISTADB" this reaches VISTADB("VISTADB"), which finds the map already cached and
        /// returns it without rebuilding.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
			// Uses the dictionary indexer rather than TryGetValue, so the lookup expects mapName
			// to be one of the two names registered during type initialization.
			MapToMeta mapDelegate = mapDelegates[mapName];

			// Returns null only when the stored delegate is null. Neither registration method
			// stores a null delegate.
			if (mapDelegate != null)
			{
				return mapDelegate(mapName);
			}
			else
			{
				return null;
			}
        }

		#region MAP VISTADB
		/// <summary>
		/// Called only from the _VISTADB field initializer. It returns 0 so it can serve as that
		/// initializer. It creates the shared containers if they do not exist yet, registers the
		/// VISTADB builder, and builds the map at once.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			// The lock keeps the check-then-create of the delegate table and the shared instance
			// from interleaving with the other registration method.
			lock (typeof(CablesMetadata))
			{
				// Created lazily here instead of at the declaration. The declaration of
				// mapDelegates sits textually after both registration fields, so an initializer
				// there would run later and replace the table holding both registrations.
				if(CablesMetadata.mapDelegates == null)
				{
					CablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// Only the first registration to run sees null, and it builds the instance and its
				// 75 columns. The second one reuses that instance, so both provider maps end up
				// cached in the same object.
				if(meta == null)
				{
					meta = new CablesMetadata();
				}
		
				// The delegate binds to the shared instance, so the map it builds is cached in
				// that instance's _providerMetadataMaps and not in some other object.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// Dictionary.Add throws ArgumentException if "VISTADB" is already present. Type
				// initialization runs this method once, so it is added exactly once.
				mapDelegates.Add("VISTADB", mapMethod);
				// Invoked right away so the VISTADB map is built and cached during type
				// initialization. Later calls through GetProviderMetadata then only hit the cache.
				mapMethod("VISTADB");
			}	
			// The return value is a placeholder required by the field initializer pattern; callers
			// never read it.
			return 0;
		}	
	
		/// <summary>
		/// Builds the VISTADB provider map on first call and caches it, then returns the cached map
		/// on every call. The cache check uses mapName, but the store and the return use the
		/// literal "VISTADB". They agree because the delegate is registered and invoked only under
		/// that name.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			// Cache check. It is true only on the priming call from RegisterDelegateVISTADB. Every
			// later call skips the whole build and goes straight to the return.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta shadows the static field of the same name. Inside the block it
				// refers to the new provider map, not the shared metadata instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each entry pairs a column name with a provider type name and the .NET type the
				// framework converts values to. These provider names use mixed case, such as
				// "UniqueIdentifier" and "NVarChar", while the esDefault map uses lower case for
				// the same columns.
				meta.AddTypeMap("CableGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CableID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("CableTypeManu", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CablePair", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableTypeDesc", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DrawingName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Fragment1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Fragment2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ProjectName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SignalClass", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SignalCode", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("WireTypeManu", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Application", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("BrakedownElement", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("PortDescriptionRef", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("PortType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableSegmentNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SegmentQty", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SegmentLenth", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("FullLenth", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableTypeAlias", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableTypeCategory", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestMachineName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestPath", new esTypeMap("NVarChar", "System.String"));
				// Bit columns map to System.Boolean. The constructor marks these columns nullable,
				// so entity code must allow for a missing value as well as true and false.
				meta.AddTypeMap("IsModified", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("OverShoot", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("RowVersion", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCMachineName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCPath", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("StdCatLenInMeter", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User5", new esTypeMap("NVarChar", "System.String"));
				// CableMask is the only column mapped to VarChar rather than NVarChar. It agrees
				// with its 255-character limit in the constructor and with "varchar" in the
				// esDefault map.
				meta.AddTypeMap("CableMask", new esTypeMap("VarChar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableNoSuffix", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCSys", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCPin", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCLoc", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestLoc", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCConn", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestConn", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Integrator", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Sheet", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCAlias", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DSTAlias", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Available", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("SignalType", new esTypeMap("NVarChar", "System.String"));
				// Length is an Int mapped to System.Int32, unlike the length-like columns such as
				// SegmentLenth and FullLenth, which are mapped as strings here and in the
				// constructor.
				meta.AddTypeMap("Length", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("ReplacedBY", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("MultiCore", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("AvailableCores", new esTypeMap("Bit", "System.Boolean"));
				// DateTime columns map to System.DateTime. The constructor declares no default for
				// them, so they stay empty unless the caller sets them.
				meta.AddTypeMap("DateOriginated", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ProjectRevision", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("NamedPath", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktSrc", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktDst", new esTypeMap("NVarChar", "System.String"));
				// CktID and RepGUID are Guid columns like CableGUID. Unlike CableGUID they are
				// nullable and have no server default, so inserts leave them empty unless set.
				meta.AddTypeMap("CktID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("CablePair", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableTypeDesc", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DrawingName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Fragment1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Fragment2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ProjectName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SignalClass", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SignalCode", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("WireTypeManu", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Application", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("BrakedownElement", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("PortDescriptionRef", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("PortType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableSegmentNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SegmentQty", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SegmentLenth", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("FullLenth", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableTypeAlias", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableTypeCategory", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestMachineName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestPath", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("IsModified", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("OverShoot", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("RowVersion", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCMachineName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCPath", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("StdCatLenInMeter", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User5", new esTypeMap("NVarChar", "System.String"));


				
				// Source is the table read from and Destination the table written to. Both name
				// the same table.
				meta.Source = "Cables";
				meta.Destination = "Cables";
				
				// Names of the stored procedures for insert, update, delete, load-all and
				// load-by-key. They must exist in the database under exactly these names.
				meta.spInsert = "proc_CablesInsert";
				meta.spUpdate = "proc_CablesUpdate";
				meta.spDelete = "proc_CablesDelete";
				meta.spLoadAll = "proc_CablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CablesLoadByPrimaryKey";
				
				// Stores the finished map under the literal key "VISTADB", which is the key the
				// return below reads.
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			// Reads the map through the indexer. The entry always exists at this point, because
			// the branch above either found it or just stored it.
			return this._providerMetadataMaps["VISTADB"]; 
		}
		#endregion	
		
		#region MAP esDefault
		/// <summary>
		/// Mirror of the VISTADB registration, called only from the _esDefault initializer. It runs
		/// second, so both null checks normally find existing objects. They are kept so that this
		/// method still works if the field order changes.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(CablesMetadata))
			{
				if(CablesMetadata.mapDelegates == null)
				{
					CablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(meta == null)
				{
					meta = new CablesMetadata();
				}
		
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws if "esDefault" is already registered. It is added once because type
				// initialization runs once.
				mapDelegates.Add("esDefault", mapMethod);
				// Primes the esDefault map during type initialization so lookups never pay the
				// build cost.
				mapMethod("esDefault");
			}	
			return 0;
		}	
	
		/// <summary>
		/// Builds and caches the esDefault map, keyed by the literal "esDefault", and returns it.
		/// The column set, .NET types, table names and stored procedure names match the VISTADB
		/// map. Only the spelling of the provider type names differs, since these are lower case.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// False only on the priming call. After that, every call returns the map cached by the
			// store below.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Lower-case provider type names such as "uniqueidentifier", "int" and "nvarchar".
				// Each column still maps to the same .NET type as in the VISTADB map.
				meta.AddTypeMap("CableGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CableID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CableTypeManu", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("nvarchar", "System.String"));
				// In this map too, CableMask is the only varchar column.
				meta.AddTypeMap("CableMask", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNoSuffix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCLoc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestLoc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCConn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestConn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Integrator", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Sheet", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCAlias", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DSTAlias", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Available", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SignalType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Length", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ReplacedBY", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("MultiCore", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AvailableCores", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("DateOriginated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ProjectRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("NamedPath", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktSrc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDst", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("CablePair", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableTypeDesc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Fragment1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Fragment2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SignalClass", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SignalCode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("WireTypeManu", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Application", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("BrakedownElement", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PortDescriptionRef", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PortType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableSegmentNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SegmentQty", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SegmentLenth", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FullLenth", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableTypeAlias", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableTypeCategory", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestMachineName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestPath", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IsModified", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("OverShoot", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RowVersion", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCMachineName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCPath", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("StdCatLenInMeter", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User5", new esTypeMap("nvarchar", "System.String"));


				
				// Same table for reading and writing as in the VISTADB map.
				meta.Source = "Cables";
				meta.Destination = "Cables";
				
				// Same stored procedure names as the VISTADB map, so both providers reach the same
				// database procedures.
				meta.spInsert = "proc_CablesInsert";
				meta.spUpdate = "proc_CablesUpdate";
				meta.spDelete = "proc_CablesDelete";
				meta.spLoadAll = "proc_CablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CablesLoadByPrimaryKey";
				
				// The key matches the name used at registration, so
				// GetProviderMetadata("esDefault") returns this entry.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			// Always present here, because the branch above either found the entry or created it.
			return this._providerMetadataMaps["esDefault"];
		}
		#endregion

        /// <summary>
        /// Name-to-builder table shared by every caller. It deliberately has no initializer: field
        /// initializers run in textual order, and this one would run after both registration
        /// fields, replacing the table they filled with a new empty one.
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#region ctor
		/// <summary>
		/// Protected so that outside code gets the shared instance through Meta() rather than
		/// constructing its own. It runs once, inside the first registration method. It builds the
		/// columns in ordinal order 0 to 74, and each ordinal must equal that column's position in
		/// the table.
		/// </summary>
		protected CablesMetadata()
		{
            // Creates the collection exposed by Columns. Each esColumnMetadata added below is a
            // new object, so reusing the variable c does not make the entries alias one another.
            _columns = new esColumnMetadataCollection();
            esColumnMetadata c;
		
			// Column 0 is the only primary key column. It is a Guid and, with IsNullable left
			// unset, it is the only column not marked nullable.
			c = new esColumnMetadata("CableGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesMetadata.PropertyNames.CableGUID;
			c.IsInPrimaryKey = true;			
			c.NumericPrecision = 0;
            // The default is a database expression, not a .NET value. The server runs newid() when
            // an insert omits the key, so the framework must not send an empty Guid in its place.
            c.HasDefault = true;
            c.Default = @"(newid())";
			_columns.Add(c);
				
			// NumericPrecision 10 is the digit count of the largest Int32: 2,147,483,647 has 10
			// digits. CableID is nullable and is not the key, so it can be empty.
			c = new esColumnMetadata("CableID", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.CableID;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			// The usual string column: 50 characters, nullable, with NumericPrecision 0 because
			// precision does not apply to text. Most string columns below follow this pattern, so
			// only the exceptions are noted.
			c = new esColumnMetadata("CableTypeManu", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableTypeManu;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableType", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableType;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableNoPrefix", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableNoPrefix;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// CableMask allows 255 characters instead of 50, which matches its varchar mapping in
			// both provider maps.
			c = new esColumnMetadata("CableMask", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableMask;
			c.CharacterMaxLength = 255;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableNo", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableNo;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableNoSuffix", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableNoSuffix;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("SRCSys", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCSys;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("DestSys", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DestSys;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("SRCPin", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCPin;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("DestPin", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DestPin;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("SRCLoc", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCLoc;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("DestLoc", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DestLoc;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("SRCConn", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCConn;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("DestConn", 15, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DestConn;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Integrator", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.Integrator;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// Sheet allows 100 characters, the only string column with that limit.
			c = new esColumnMetadata("Sheet", 17, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.Sheet;
			c.CharacterMaxLength = 100;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("SRCAlias", 18, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCAlias;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("DSTAlias", 19, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DSTAlias;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// This Boolean column defaults to the database expression ((0)), so a row inserted
			// without a value stores false (bit 0) and not null, even though the column is
			// nullable.
			c = new esColumnMetadata("Available", 20, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.Available;
			c.NumericPrecision = 0;
            c.HasDefault = true;
            c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("SignalType", 21, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SignalType;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// Integer column with precision 10 and a database default of ((0)). A row inserted
			// without a length stores 0.
			c = new esColumnMetadata("Length", 22, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.Length;
			c.NumericPrecision = 10;
            c.HasDefault = true;
            c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ReplacedBY", 23, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.ReplacedBY;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// Same default pattern as Available: the database expression ((0)) gives false when
			// the insert leaves the value out.
			c = new esColumnMetadata("MultiCore", 24, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.MultiCore;
			c.NumericPrecision = 0;
            c.HasDefault = true;
            c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);
				
			// Also defaults to false through the database expression ((0)).
			c = new esColumnMetadata("AvailableCores", 25, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.AvailableCores;
			c.NumericPrecision = 0;
            c.HasDefault = true;
            c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);
				
			// The date columns have no default and precision 0. They stay empty unless the
			// application fills them.
			c = new esColumnMetadata("DateOriginated", 26, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CablesMetadata.PropertyNames.DateOriginated;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("DateModified", 27, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CablesMetadata.PropertyNames.DateModified;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ProjectRevision", 28, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.ProjectRevision;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CreatedBy", 29, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CreatedBy;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// User1 to User4 each allow 255 characters, while User5 at ordinal 74 allows only 50.
			c = new esColumnMetadata("User1", 30, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User1;
			c.CharacterMaxLength = 255;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("User2", 31, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User2;
			c.CharacterMaxLength = 255;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("User3", 32, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User3;
			c.CharacterMaxLength = 255;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("User4", 33, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User4;
			c.CharacterMaxLength = 255;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("NamedPath", 34, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.NamedPath;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CktNo", 35, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CktNo;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CktSrc", 36, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CktSrc;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CktDst", 37, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CktDst;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// Nullable Guid without a default, unlike CableGUID at ordinal 0, so inserts do not
			// fill it automatically.
			c = new esColumnMetadata("CktID", 38, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesMetadata.PropertyNames.CktID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CreatedOn", 39, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CablesMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 40, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CablesMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// Ordinal 41 ends the first run of columns. The columns from CablePair onward continue
			// the numbering without gaps through 74.
			c = new esColumnMetadata("RepGUID", 41, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Ordinal 42 must stay directly after RepGUID. Inserting a column here requires
			// renumbering every later ordinal.
			c = new esColumnMetadata("CablePair", 42, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CablePair;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableTypeDesc", 43, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableTypeDesc;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Description", 44, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.Description;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("DestDescription", 45, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DestDescription;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SRCDescription", 46, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCDescription;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("DrawingName", 47, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DrawingName;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Fragment1", 48, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.Fragment1;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Fragment2", 49, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.Fragment2;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("ProjectName", 50, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.ProjectName;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SRCType", 51, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCType;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SignalClass", 52, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SignalClass;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SignalCode", 53, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SignalCode;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("WireTypeManu", 54, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.WireTypeManu;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Application", 55, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.Application;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("BrakedownElement", 56, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.BrakedownElement;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("PortDescriptionRef", 57, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.PortDescriptionRef;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("PortType", 58, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.PortType;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableSegmentNo", 59, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableSegmentNo;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SegmentQty", 60, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SegmentQty;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SegmentLenth", 61, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SegmentLenth;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("FullLenth", 62, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.FullLenth;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableTypeAlias", 63, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableTypeAlias;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CableTypeCategory", 64, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableTypeCategory;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("DestMachineName", 65, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DestMachineName;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("DestPath", 66, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DestPath;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// IsModified is a Boolean like Available but has no declared default. An insert
			// without a value leaves it null instead of false.
			c = new esColumnMetadata("IsModified", 67, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.IsModified;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("ModifiedBy", 68, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.ModifiedBy;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("OverShoot", 69, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.OverShoot;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// RowVersion is described here as a 50-character nullable string, matching its
			// nvarchar mapping in both provider maps. No concurrency setting is made on this
			// column.
			c = new esColumnMetadata("RowVersion", 70, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.RowVersion;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SRCMachineName", 71, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCMachineName;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SRCPath", 72, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCPath;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// StdCatLenInMeter is stored as text with a 50-character limit, so any numeric use has
			// to parse it.
			c = new esColumnMetadata("StdCatLenInMeter", 73, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.StdCatLenInMeter;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Last column, ordinal 74, giving 75 columns in total: the same count as the
			// ColumnNames and PropertyNames constants and the entries in each provider map's
			// column set.
			c = new esColumnMetadata("User5", 74, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User5;
			c.CharacterMaxLength = 50;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
		}
		#endregion
	}
}
