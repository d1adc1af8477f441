/*
 * Describes the Systems table to the EntitySpaces framework: the names of its 87 properties and
 * columns, each column's ordinal, .NET type, length, nullability and default, and two provider
 * maps that pair columns with database type names and name the table and stored procedures. One
 * shared instance is built during type initialization, when two registration methods each store a
 * delegate under a map name in a static dictionary and call it at once, so the map is cached on
 * that instance. GetProviderMetadata later finds the delegate by name and returns the cached map.
 * Meta, Columns and DataID expose the shared instance and its column list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable metadata class that implements the framework's IMetadata contract. Its
	/// constructor is protected, so outside code reaches the one shared instance through Meta().
	/// The provider maps are held on that instance, and the column list is built by the
	/// constructor.
	/// </summary>
	[Serializable]
	public class SystemsMetadata : esMetadata, IMetadata
	{	
		#region esQuery Properties
		
		/// <summary>
		/// Property-name constants for building queries and lookups without string literals. Every
		/// value is identical to its identifier, and the order follows the column ordinals, with
		/// Column1 to Column6 placed after User9.
		/// </summary>
		public class PropertyNames
		{
	
	public const string SysNameGUID = "SysNameGUID";
			
	public const string Sysname = "Sysname";
			
	public const string SysNameMask = "SysNameMask";
			
	public const string Available = "Available";
			
	public const string EquipID = "EquipID";
			
	public const string Location = "Location";
			
	public const string Elevation = "Elevation";
			
	public const string Alias = "Alias";
			
	/// <summary>
	/// The property is spelled "Ag" with a capital letter, while ColumnNames.Ag and the database
	/// column are "ag". The constructor links the two through PropertyName, so code must use this
	/// constant for the property and the other for the column.
	/// </summary>
	public const string Ag = "Ag";
			
	public const string Manufacturer = "Manufacturer";
			
	public const string EquipmentName = "EquipmentName";
			
	public const string Flags = "Flags";
			
	public const string IsSequencial = "IsSequencial";
			
	public const string Conflict = "Conflict";
			
	public const string DateAdded = "DateAdded";
			
	public const string DateModified = "DateModified";
			
	public const string CurrentProjectRevision = "CurrentProjectRevision";
			
	public const string User1 = "User1";
			
	public const string User2 = "User2";
			
	public const string User3 = "User3";
			
	public const string User4 = "User4";
			
	public const string CreatedOn = "CreatedOn";
			
	public const string ModifiedOn = "ModifiedOn";
			
	public const string RepGUID = "RepGUID";
			
	public const string IPAddress = "IPAddress";
			
	public const string SubnetMask = "SubnetMask";
			
	public const string PowerConsumption = "PowerConsumption";
			
	public const string PowerConsumptionUnit = "PowerConsumptionUnit";
			
	public const string Weight = "Weight";
			
	public const string WeightUnit = "WeightUnit";
	/// <summary>
	/// These constants continue the same list in the same order as the column definitions in the
	/// constructor. Adding a column means adding a matching constant here, one in ColumnNames,
	/// entries in both provider maps, and a column definition.
	/// </summary>
	public const string Category = "Category";
	public const string DeviceDes = "DeviceDes";
	public const string Discipline = "Discipline";
	public const string FieldNumber = "FieldNumber";
	public const string Layer = "Layer";
	public const string LookUp = "LookUp";
	public const string MACAddress = "MACAddress";
	public const string Model = "Model";
	public const string Part = "Part";
	public const string Rack = "Rack";
	public const string RackLetter = "RackLetter";
	public const string RackSysname = "RackSysname";
	public const string Room = "Room";
	public const string SlotLocation = "SlotLocation";
	public const string SubLocation = "SubLocation";
	public const string SubSystemName = "SubSystemName";
	public const string SysExternalID = "SysExternalID";
	public const string Sysnotes = "Sysnotes";
	public const string Title = "Title";
	public const string WireType = "WireType";
	public const string idPrefix = "idPrefix";
	public const string Group = "Group";
	public const string Spoolgrouping = "Spoolgrouping";
	public const string Standard = "Standard";
	public const string Status = "Status";
	public const string Tag = "Tag";
	public const string User5 = "User5";
	public const string User6 = "User6";
	public const string User7 = "User7";
	public const string User8 = "User8";
	public const string User9 = "User9";
	public const string Column1 = "Column1";
	public const string Column2 = "Column2";
	public const string Column3 = "Column3";
	public const string Column4 = "Column4";
	public const string Column5 = "Column5";
	public const string Column6 = "Column6";
	public const string RackSysNameGUID = "RackSysNameGUID";
	public const string SysNameDrawingGUID = "SysNameDrawingGUID";
	public const string ProjectID = "ProjectID";
	public const string FKSysNameFormat = "FKSysNameFormat";
	public const string SysIndex = "SysIndex";
	public const string Comments = "Comments";
	public const string CreatedBy = "CreatedBy";
	public const string CreatedPWD = "CreatedPWD";
	public const string DXFFilename = "DXFFilename";
	public const string DXFStream = "DXFStream";
	public const string EquipmentRef = "EquipmentRef";
	public const string LogicalSheetsRef = "LogicalSheetsRef";
	public const string ProductBG = "ProductBG";
	public const string SuitableFor = "SuitableFor";
	public const string SystemImage = "SystemImage";
	public const string SystemRef = "SystemRef";
	public const string SystemRefGUID = "SystemRefGUID";
	public const string SystemRefRev = "SystemRefRev";
	public const string SystemsRef = "SystemsRef";
	public const string UserRef = "UserRef";
		}
		#endregion		
	
		#region esQueryItems
		
		/// <summary>
		/// Database column-name constants, kept apart from PropertyNames because the two can
		/// differ. In this class they differ only for Ag, whose column is lowercase "ag"; every
		/// other value equals its identifier.
		/// </summary>
		public class ColumnNames
		{ 
            public const string SysNameGUID = "SysNameGUID";
            public const string Sysname = "Sysname";
            public const string SysNameMask = "SysNameMask";
            public const string Available = "Available";
            public const string EquipID = "EquipID";
            public const string Location = "Location";
            public const string Elevation = "Elevation";
            public const string Alias = "Alias";
            /// <summary>
            /// Lowercase to match the physical column and the "ag" keys used in both type maps.
            /// Changing the case here without changing the maps and the column definition would
            /// break the link between them.
            /// </summary>
            public const string Ag = "ag";
            public const string Manufacturer = "Manufacturer";
            public const string EquipmentName = "EquipmentName";
            public const string Flags = "Flags";
            public const string IsSequencial = "IsSequencial";
            public const string Conflict = "Conflict";
            public const string DateAdded = "DateAdded";
            public const string DateModified = "DateModified";
            public const string CurrentProjectRevision = "CurrentProjectRevision";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
            public const string IPAddress = "IPAddress";
            public const string SubnetMask = "SubnetMask";
            public const string PowerConsumption = "PowerConsumption";
            public const string PowerConsumptionUnit = "PowerConsumptionUnit";
            public const string Weight = "Weight";
            public const string WeightUnit = "WeightUnit";
            public const string Category = "Category";
            public const string DeviceDes = "DeviceDes";
            public const string Discipline = "Discipline";
            public const string FieldNumber = "FieldNumber";
            public const string Layer = "Layer";
            public const string LookUp = "LookUp";
            public const string MACAddress = "MACAddress";
            public const string Model = "Model";
            public const string Part = "Part";
            public const string Rack = "Rack";
            public const string RackLetter = "RackLetter";
            public const string RackSysname = "RackSysname";
            public const string Room = "Room";
            public const string SlotLocation = "SlotLocation";
            public const string SubLocation = "SubLocation";
            public const string SubSystemName = "SubSystemName";
            public const string SysExternalID = "SysExternalID";
            public const string Sysnotes = "Sysnotes";
            public const string Title = "Title";
            public const string WireType = "WireType";
            public const string idPrefix = "idPrefix";
            public const string Group = "Group";
            public const string Spoolgrouping = "Spoolgrouping";
            public const string Standard = "Standard";
            public const string Status = "Status";
            public const string Tag = "Tag";
            public const string User5 = "User5";
            public const string User6 = "User6";
            public const string User7 = "User7";
            public const string User8 = "User8";
            public const string User9 = "User9";
            public const string Column1 = "Column1";
            public const string Column2 = "Column2";
            public const string Column3 = "Column3";
            public const string Column4 = "Column4";
            public const string Column5 = "Column5";
            public const string Column6 = "Column6";
            public const string RackSysNameGUID = "RackSysNameGUID";
            public const string SysNameDrawingGUID = "SysNameDrawingGUID";
            public const string ProjectID = "ProjectID";
            public const string FKSysNameFormat = "FKSysNameFormat";
            public const string SysIndex = "SysIndex";
            public const string Comments = "Comments";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedPWD = "CreatedPWD";
            public const string DXFFilename = "DXFFilename";
            public const string DXFStream = "DXFStream";
            public const string EquipmentRef = "EquipmentRef";
            public const string LogicalSheetsRef = "LogicalSheetsRef";
            public const string ProductBG = "ProductBG";
            public const string SuitableFor = "SuitableFor";
            public const string SystemImage = "SystemImage";
            public const string SystemRef = "SystemRef";
            public const string SystemRefGUID = "SystemRefGUID";
            public const string SystemRefRev = "SystemRefRev";
            public const string SystemsRef = "SystemsRef";
            public const string UserRef = "UserRef";
		}
		#endregion
		
		/// <summary>
		/// Registers the "esDefault" provider map and builds it at once. It runs only as the
		/// initializer of the static field _esDefault, so it executes once during type
		/// initialization, before any static member is read. The int return value exists only so it
		/// can serve as a field initializer.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Locks on the Type object, the same lock RegisterDelegateVISTADB takes, so the two
			// registrations never interleave their updates of the shared static fields.
			lock (typeof(SystemsMetadata))
			{
				// The dictionary is created lazily by whichever registration runs first. With the
				// fields in their current order that is this method, and RegisterDelegateVISTADB
				// then finds it already set.
				if (SystemsMetadata.mapDelegates == null)
				{
					SystemsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				// Creates the shared instance if no registration has done so yet. The constructor
				// builds the full column list, so Columns is filled before any map is built.
				if (SystemsMetadata.meta == null)
				{
					SystemsMetadata.meta = new SystemsMetadata();
				}
				
				// The delegate is bound to the shared instance, not to any instance a caller may
				// hold. As a result, GetProviderMetadata always returns maps cached on that one
				// instance.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so running this
				// registration a second time would fail rather than replace the entry.
				SystemsMetadata.mapDelegates.Add("esDefault", mapDelegate);
				// Calls the delegate right away, so the map is built and cached during
				// registration and later lookups only read the cache.
				mapDelegate("esDefault");
			}
			// The value itself is never used; only the side effects of registration matter.
			return 0;
		}	
		
		/// <summary>
		/// Builds or returns the default provider map. The map pairs each column name with a
		/// lowercase SQL Server type name and a .NET type name, and records the table name and
		/// stored procedure names.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Cache check on the base class's map dictionary. Registration passes "esDefault" as
			// mapName, so this key matches the literal key used below to store and fetch the map.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// The new map is filled completely before it is stored in the cache, so callers
				// never see a half-built map.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each esTypeMap pairs a database type name with a .NET type name. For example,
				// uniqueidentifier goes with System.Guid, matching the Guid type given to this
				// column in the constructor.
				meta.AddTypeMap("SysNameGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Sysname", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysNameMask", new esTypeMap("nvarchar", "System.String"));
				// bit is paired with System.Boolean; the constructor gives this column a default
				// of "((0))".
				meta.AddTypeMap("Available", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("EquipID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("Location", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Elevation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Alias", new esTypeMap("nvarchar", "System.String"));
				// The key is the lowercase column name "ag", not the property name "Ag".
				meta.AddTypeMap("ag", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentName", new esTypeMap("nvarchar", "System.String"));
				// Flags is stored as text (nvarchar to System.String), not as a number or bit set.
				meta.AddTypeMap("Flags", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DeviceDes", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Discipline", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FieldNumber", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Layer", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LookUp", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("MACAddress", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Model", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Part", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Rack", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RackLetter", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RackSysname", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Room", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SlotLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SubLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SubSystemName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysExternalID", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Sysnotes", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Title", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("WireType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("idPrefix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Group", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Spoolgrouping", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Standard", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Tag", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User5", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User6", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User7", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User8", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User9", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column5", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column6", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RackSysNameGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysNameDrawingGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKSysNameFormat", new esTypeMap("uniqueidentifier", "System.Guid"));
				// SysIndex and EquipID are the only int columns, paired with System.Int32.
				meta.AddTypeMap("SysIndex", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("Comments", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedPWD", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DXFFilename", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DXFStream", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentRef", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LogicalSheetsRef", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProductBG", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SuitableFor", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SystemImage", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SystemRef", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SystemRefGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SystemRefRev", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SystemsRef", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("UserRef", new esTypeMap("nvarchar", "System.String"));
				// Despite its name, IsSequencial is typed nvarchar and System.String here and in
				// the constructor, so its values are read and written as text.
				meta.AddTypeMap("IsSequencial", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Conflict", new esTypeMap("nvarchar", "System.String"));
				// The four date columns (DateAdded, DateModified, CreatedOn and ModifiedOn) pair
				// datetime with System.DateTime.
				meta.AddTypeMap("DateAdded", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("IPAddress", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SubnetMask", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DeviceDes", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Discipline", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FieldNumber", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Layer", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LookUp", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("MACAddress", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Model", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Part", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Rack", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RackLetter", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RackSysname", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Room", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SlotLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SubLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SubSystemName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysExternalID", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Sysnotes", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Title", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("WireType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("idPrefix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Group", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Spoolgrouping", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Standard", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Tag", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User5", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User6", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User7", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User8", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User9", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column5", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column6", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RackSysNameGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysNameDrawingGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKSysNameFormat", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysIndex", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("Comments", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedPWD", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DXFFilename", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DXFStream", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentRef", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LogicalSheetsRef", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProductBG", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SuitableFor", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SystemImage", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SystemRef", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SystemRefGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SystemRefRev", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SystemsRef", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("UserRef", new esTypeMap("nvarchar", "System.String"));
				// PowerConsumption, Weight and their unit columns are all typed as strings. Any
				// numeric use of them has to parse the text first.
				meta.AddTypeMap("PowerConsumption", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PowerConsumptionUnit", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Weight", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("WeightUnit", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("Category", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DeviceDes", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Discipline", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FieldNumber", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Layer", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LookUp", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("MACAddress", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Model", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Part", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Rack", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RackLetter", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RackSysname", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Room", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SlotLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SubLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SubSystemName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysExternalID", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Sysnotes", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Title", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("WireType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("idPrefix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Group", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Spoolgrouping", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Standard", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Tag", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User5", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User6", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User7", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User8", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User9", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column5", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Column6", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RackSysNameGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysNameDrawingGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKSysNameFormat", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysIndex", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("Comments", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedPWD", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DXFFilename", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DXFStream", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentRef", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LogicalSheetsRef", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProductBG", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SuitableFor", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SystemImage", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SystemRef", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SystemRefGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SystemRefRev", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SystemsRef", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("UserRef", new esTypeMap("nvarchar", "System.String"));
				
				
				
				
				// Source and Destination both name the Systems table, so reads and writes go to
				// the same table.
				meta.Source = "Systems";
				meta.Destination = "Systems";
				
				// Names of the stored procedures for insert, update, delete, load-all and
				// load-by-primary-key. The primary key is SysNameGUID, as marked in the
				// constructor.
				meta.spInsert = "proc_SystemsInsert";				
				meta.spUpdate = "proc_SystemsUpdate";		
				meta.spDelete = "proc_SystemsDelete";
				meta.spLoadAll = "proc_SystemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_SystemsLoadByPrimaryKey";
				
								
				// Stored under the literal "esDefault", the same key the cache check and the
				// return below use.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			// Returns the cached map whether it was just built or already present.
			return this._providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Registers the "VISTADB" provider map in the same way as RegisterDelegateesDefault. It
		/// runs as the initializer of _VISTADB, which is declared after _esDefault, so it runs
		/// second and finds the dictionary and the shared instance already created.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(SystemsMetadata))
			{
				if (SystemsMetadata.mapDelegates == null)
				{
					SystemsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (SystemsMetadata.meta == null)
				{
					SystemsMetadata.meta = new SystemsMetadata();
				}
				
				// Bound to the shared instance, like the default map's delegate, so both maps are
				// cached on the same object.
				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				SystemsMetadata.mapDelegates.Add("VISTADB", mapDelegate);
				// Builds and caches the VISTADB map during type initialization. Afterwards both
				// map names are in mapDelegates and both maps are in the cache.
				mapDelegate("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds or returns the "VISTADB" map. It has the same column-to-.NET pairs as the default
		/// map, but the database type names use mixed case, such as UniqueIdentifier and NVarChar.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// This map lists each of the 87 columns exactly once, in the same order the
				// constructor adds them.
				meta.AddTypeMap("SysNameGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Sysname", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SysNameMask", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Available", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("EquipID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("Location", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Elevation", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Alias", new esTypeMap("NVarChar", "System.String"));
				// Uses the lowercase column name "ag", matching ColumnNames.Ag and the
				// constructor.
				meta.AddTypeMap("ag", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EquipmentName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Flags", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("IsSequencial", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Conflict", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DateAdded", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("IPAddress", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SubnetMask", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("PowerConsumption", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("PowerConsumptionUnit", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Weight", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("WeightUnit", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("Category", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DeviceDes", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Discipline", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("FieldNumber", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Layer", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("LookUp", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("MACAddress", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Model", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Part", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Rack", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("RackLetter", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("RackSysname", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Room", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SlotLocation", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SubLocation", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SubSystemName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SysExternalID", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Sysnotes", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Title", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("WireType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("idPrefix", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Group", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Spoolgrouping", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Standard", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Tag", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User5", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User6", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User7", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User8", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User9", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Column1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Column2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Column3", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Column4", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Column5", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Column6", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("RackSysNameGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SysNameDrawingGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("ProjectID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKSysNameFormat", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SysIndex", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("Comments", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedPWD", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DXFFilename", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DXFStream", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EquipmentRef", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("LogicalSheetsRef", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ProductBG", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SuitableFor", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SystemImage", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SystemRef", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SystemRefGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SystemRefRev", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SystemsRef", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("UserRef", new esTypeMap("NVarChar", "System.String"));
				
				
				
				
				// Same table name for reading and writing as in the default map.
				meta.Source = "Systems";
				meta.Destination = "Systems";
				
				// The stored procedure names are identical to the default map's, so both providers
				// call procedures with the same names.
				meta.spInsert = "proc_SystemsInsert";				
				meta.spUpdate = "proc_SystemsUpdate";		
				meta.spDelete = "proc_SystemsDelete";
				meta.spLoadAll = "proc_SystemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_SystemsLoadByPrimaryKey";
				
								
				// Cached under the literal "VISTADB", the name used at registration and read back
				// below.
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			// Returns the cached VISTADB map.
			return this._providerMetadataMaps["VISTADB"];
		}
		
		/// <summary>
		/// Returns the shared instance. Reading the static field meta makes the runtime run the
		/// static field initializers first, so the registrations have already set this field by the
		/// time it is returned.
		/// </summary>
		static public SystemsMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Read-only pass-through to the base class's data identifier.
		/// </summary>
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
		/// <summary>
		/// Always reports true, and this class registers two provider maps that callers can choose
		/// between by name through GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

        /// <summary>
        /// The column list built in the constructor: 87 entries, with ordinals 0 to 86 each used
        /// once.
        /// </summary>
        public esColumnMetadataCollection Columns
        {
            get	{ return base._columns; }
        }		
		
		#region Private Loader Methods
		
		/// <summary>
		/// Looks up the delegate registered for mapName and calls it, which returns the map cached
		/// on the shared instance. This is public despite the region name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for any name other than
			// "esDefault" or "VISTADB", so an unknown name never reaches the null check.
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			// Returns null only if the stored delegate is null. The registration methods always
			// store a non-null delegate.
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}			
		#endregion
		
		/// <summary>
		/// The one shared instance. It has no initializer, so it stays null until the first
		/// registration method creates it.
		/// </summary>
		static private SystemsMetadata meta;
		/// <summary>
		/// Map name to delegate, shared by all instances. It has no initializer and is created by
		/// the first registration to run.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static field initializers run in textual order, so this registration runs before
		/// _VISTADB and after meta and mapDelegates are declared. Those two have no initializers of
		/// their own, so nothing resets them after registration.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Runs the second registration. After both have run, mapDelegates holds exactly two
		/// entries.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		
		/// <summary>
		/// Builds the column metadata in a fixed order. Each esColumnMetadata takes the column
		/// name, an ordinal, the .NET type and the framework's system type, and is then given its
		/// property name, length, precision, nullability and default.
		/// </summary>
		protected SystemsMetadata()
		{
			
			// A fresh collection for each instance. In practice the shared instance is the only
			// one created here.
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			
			// Ordinal 0 and the only primary-key column. It is also the only column not marked
			// nullable.
			c = new esColumnMetadata("SysNameGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SysNameGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			// The database default calls SQL Server's newid(), so a row inserted without a value
			// gets a new GUID.
			c.Default = "(newid())";
			_columns.Add(c);
			
						
			// Most string columns are capped at 50 characters; SysNameMask (255) and Conflict
			// (100) are the exceptions.
			c = new esColumnMetadata("Sysname", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "Sysname";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			// SysNameMask allows 255 characters, the largest length in this table.
			c = new esColumnMetadata("SysNameMask", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "SysNameMask";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			// The default "((0))" makes a missing value false at insert, but the column is still
			// nullable.
			c = new esColumnMetadata("Available", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "Available";
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "((0))";
			c.IsNullable = true;
			_columns.Add(c);
			
						
			// NumericPrecision 10 holds every Int32 value up to 2147483647, which has ten digits.
			// Non-numeric columns use precision 0.
			c = new esColumnMetadata("EquipID", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "EquipID";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "((0))";
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("Location", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "Location";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("Elevation", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "Elevation";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("Alias", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "Alias";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			// Links the lowercase column "ag" to the property "Ag". This is the only column whose
			// property name differs from its column name.
			c = new esColumnMetadata("ag", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "Ag";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("Manufacturer", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "Manufacturer";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("EquipmentName", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentName";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("Flags", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "Flags";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("IsSequencial", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "IsSequencial";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			// Conflict is capped at 100 characters, twice the common 50.
			c = new esColumnMetadata("Conflict", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "Conflict";
			c.CharacterMaxLength = 100;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			// No CharacterMaxLength is set for the datetime, Guid, Boolean or int columns; that
			// length is set only for string columns.
			c = new esColumnMetadata("DateAdded", 14, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DateAdded";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("DateModified", 15, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DateModified";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("CurrentProjectRevision", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = "CurrentProjectRevision";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("User1", 17, typeof(System.String), esSystemType.String);
			c.PropertyName = "User1";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("User2", 18, typeof(System.String), esSystemType.String);
			c.PropertyName = "User2";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("User3", 19, typeof(System.String), esSystemType.String);
			c.PropertyName = "User3";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("User4", 20, typeof(System.String), esSystemType.String);
			c.PropertyName = "User4";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("CreatedOn", 21, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("ModifiedOn", 22, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			// RepGUID has no default, unlike SysNameGUID, so it stays null unless it is set.
			c = new esColumnMetadata("RepGUID", 23, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("IPAddress", 24, typeof(System.String), esSystemType.String);
			c.PropertyName = "IPAddress";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("SubnetMask", 25, typeof(System.String), esSystemType.String);
			c.PropertyName = "SubnetMask";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			// PowerConsumption is a 50-character string, consistent with the nvarchar entries in
			// both type maps.
			c = new esColumnMetadata("PowerConsumption", 26, typeof(System.String), esSystemType.String);
			c.PropertyName = "PowerConsumption";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("PowerConsumptionUnit", 27, typeof(System.String), esSystemType.String);
			c.PropertyName = "PowerConsumptionUnit";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("Weight", 28, typeof(System.String), esSystemType.String);
			c.PropertyName = "Weight";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
						
			c = new esColumnMetadata("WeightUnit", 29, typeof(System.String), esSystemType.String);
			c.PropertyName = "WeightUnit";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Category", 30, typeof(System.String), esSystemType.String);
			c.PropertyName = "Category";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("DeviceDes", 31, typeof(System.String), esSystemType.String);
			c.PropertyName = "DeviceDes";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Discipline", 32, typeof(System.String), esSystemType.String);
			c.PropertyName = "Discipline";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("FieldNumber", 33, typeof(System.String), esSystemType.String);
			c.PropertyName = "FieldNumber";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Layer", 34, typeof(System.String), esSystemType.String);
			c.PropertyName = "Layer";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("LookUp", 35, typeof(System.String), esSystemType.String);
			c.PropertyName = "LookUp";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("MACAddress", 36, typeof(System.String), esSystemType.String);
			c.PropertyName = "MACAddress";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Model", 37, typeof(System.String), esSystemType.String);
			c.PropertyName = "Model";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Part", 38, typeof(System.String), esSystemType.String);
			c.PropertyName = "Part";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Rack", 39, typeof(System.String), esSystemType.String);
			c.PropertyName = "Rack";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("RackLetter", 40, typeof(System.String), esSystemType.String);
			c.PropertyName = "RackLetter";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("RackSysname", 41, typeof(System.String), esSystemType.String);
			c.PropertyName = "RackSysname";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Room", 42, typeof(System.String), esSystemType.String);
			c.PropertyName = "Room";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SlotLocation", 43, typeof(System.String), esSystemType.String);
			c.PropertyName = "SlotLocation";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SubLocation", 44, typeof(System.String), esSystemType.String);
			c.PropertyName = "SubLocation";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SubSystemName", 45, typeof(System.String), esSystemType.String);
			c.PropertyName = "SubSystemName";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SysExternalID", 46, typeof(System.String), esSystemType.String);
			c.PropertyName = "SysExternalID";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Sysnotes", 47, typeof(System.String), esSystemType.String);
			c.PropertyName = "Sysnotes";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Title", 48, typeof(System.String), esSystemType.String);
			c.PropertyName = "Title";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("WireType", 49, typeof(System.String), esSystemType.String);
			c.PropertyName = "WireType";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("idPrefix", 50, typeof(System.String), esSystemType.String);
			c.PropertyName = "idPrefix";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Group", 51, typeof(System.String), esSystemType.String);
			c.PropertyName = "Group";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Spoolgrouping", 52, typeof(System.String), esSystemType.String);
			c.PropertyName = "Spoolgrouping";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Standard", 53, typeof(System.String), esSystemType.String);
			c.PropertyName = "Standard";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Status", 54, typeof(System.String), esSystemType.String);
			c.PropertyName = "Status";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Tag", 55, typeof(System.String), esSystemType.String);
			c.PropertyName = "Tag";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("User5", 56, typeof(System.String), esSystemType.String);
			c.PropertyName = "User5";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("User6", 57, typeof(System.String), esSystemType.String);
			c.PropertyName = "User6";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("User7", 58, typeof(System.String), esSystemType.String);
			c.PropertyName = "User7";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("User8", 59, typeof(System.String), esSystemType.String);
			c.PropertyName = "User8";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("User9", 60, typeof(System.String), esSystemType.String);
			c.PropertyName = "User9";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Column1 to Column6 take ordinals 81 to 86 but are added right after User9 (ordinal
			// 60). So position in the collection does not equal the ordinal from here on. For
			// example, Column1 is the 62nd entry added but carries ordinal 81.
			c = new esColumnMetadata("Column1", 81, typeof(System.String), esSystemType.String);
			c.PropertyName = "Column1";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Column2", 82, typeof(System.String), esSystemType.String);
			c.PropertyName = "Column2";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Column3", 83, typeof(System.String), esSystemType.String);
			c.PropertyName = "Column3";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Column4", 84, typeof(System.String), esSystemType.String);
			c.PropertyName = "Column4";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Column5", 85, typeof(System.String), esSystemType.String);
			c.PropertyName = "Column5";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Column6", 86, typeof(System.String), esSystemType.String);
			c.PropertyName = "Column6";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The ordinals resume at 61 here and run to 80 at UserRef, closing the gap left before
			// Column1 to Column6.
			c = new esColumnMetadata("RackSysNameGUID", 61, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RackSysNameGUID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SysNameDrawingGUID", 62, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SysNameDrawingGUID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("ProjectID", 63, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "ProjectID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("FKSysNameFormat", 64, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FKSysNameFormat";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// SysIndex is an int with precision 10 and, unlike EquipID, has no database default.
			c = new esColumnMetadata("SysIndex", 65, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "SysIndex";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Comments", 66, typeof(System.String), esSystemType.String);
			c.PropertyName = "Comments";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CreatedBy", 67, typeof(System.String), esSystemType.String);
			c.PropertyName = "CreatedBy";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CreatedPWD", 68, typeof(System.String), esSystemType.String);
			c.PropertyName = "CreatedPWD";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("DXFFilename", 69, typeof(System.String), esSystemType.String);
			c.PropertyName = "DXFFilename";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("DXFStream", 70, typeof(System.String), esSystemType.String);
			c.PropertyName = "DXFStream";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("EquipmentRef", 71, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentRef";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("LogicalSheetsRef", 72, typeof(System.String), esSystemType.String);
			c.PropertyName = "LogicalSheetsRef";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("ProductBG", 73, typeof(System.String), esSystemType.String);
			c.PropertyName = "ProductBG";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SuitableFor", 74, typeof(System.String), esSystemType.String);
			c.PropertyName = "SuitableFor";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SystemImage", 75, typeof(System.String), esSystemType.String);
			c.PropertyName = "SystemImage";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SystemRef", 76, typeof(System.String), esSystemType.String);
			c.PropertyName = "SystemRef";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// SystemRefGUID is the last Guid column; like the other non-key Guid columns, it is
			// nullable and has no default.
			c = new esColumnMetadata("SystemRefGUID", 77, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SystemRefGUID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SystemRefRev", 78, typeof(System.String), esSystemType.String);
			c.PropertyName = "SystemRefRev";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("SystemsRef", 79, typeof(System.String), esSystemType.String);
			c.PropertyName = "SystemsRef";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// UserRef is the last column added, with ordinal 80, so the highest ordinal (86,
			// Column6) belongs to an earlier entry.
			c = new esColumnMetadata("UserRef", 80, typeof(System.String), esSystemType.String);
			c.PropertyName = "UserRef";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
		}		
	}
}
