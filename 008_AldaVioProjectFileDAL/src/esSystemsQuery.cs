/*
 * Exposes the columns of the Systems table as query items, so callers can build filters, sorts and
 * selections on an EntitySpaces dynamic query. Each property getter builds a new esQueryItem tied
 * to this query, carrying a column name string and an esSystemType. No item is cached, so each
 * access yields a separate object. Meta supplies SystemsMetadata to the base query, and
 * SystemsQuery derives from this class and can set a join alias.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;

	/// <summary>
	/// Abstract, so it is only instantiated through a derived class such as SystemsQuery.
	/// </summary>
	[Serializable]
	public abstract class esSystemsQuery : esDynamicQuery
	{	
		#region Languages

		#region SysNameGUID
		public esQueryItem SysNameGUID
		{
			get
			{
				// One of seven Guid columns, with RepGUID, RackSysNameGUID, SysNameDrawingGUID,
				// ProjectID, FKSysNameFormat and SystemRefGUID. The rest are String apart from
				// EquipID, SysIndex, Available and the four date columns. The column name string,
				// not the property name, decides which column is targeted.
				return new esQueryItem(this, "SysNameGUID", esSystemType.Guid);
			}
		}
		#endregion

		#region Sysname
		public esQueryItem Sysname
		{
			get
			{
				return new esQueryItem(this, "Sysname", esSystemType.String);
			}
		}
		#endregion

		#region SysNameMask
		public esQueryItem SysNameMask
		{
			get
			{
				return new esQueryItem(this, "SysNameMask", esSystemType.String);
			}
		}
		#endregion

		#region Available
		public esQueryItem Available
		{
			get
			{
				// The only Boolean column, so comparisons on it take true or false.
				return new esQueryItem(this, "Available", esSystemType.Boolean);
			}
		}
		#endregion

		#region EquipID
		public esQueryItem EquipID
		{
			get
			{
				// Int32, so comparisons are numeric: a greater-than-9 filter keeps 10, whereas on
				// a String column the text "10" sorts before "9".
				return new esQueryItem(this, "EquipID", esSystemType.Int32);
			}
		}
		#endregion
		
		#region Location
		public esQueryItem Location
		{
			get
			{
				// Location and most other descriptive columns are String, so an equality filter
				// needs the exact stored text.
				return new esQueryItem(this, "Location", esSystemType.String);
			}
		}
		#endregion
		
		#region Elevation
		public esQueryItem Elevation
		{
			get
			{
				return new esQueryItem(this, "Elevation", esSystemType.String);
			}
		}
		#endregion
		
		#region Alias
		public esQueryItem Alias
		{
			get
			{
				return new esQueryItem(this, "Alias", esSystemType.String);
			}
		}
		#endregion
		
		#region Ag
		public esQueryItem Ag
		{
			get
			{
				// The column name is lowercase "ag" while the property is Ag; the query uses the
				// string.
				return new esQueryItem(this, "ag", esSystemType.String);
			}
		}
		#endregion
		
		#region Manufacturer
		public esQueryItem Manufacturer
		{
			get
			{
				return new esQueryItem(this, "Manufacturer", esSystemType.String);
			}
		}
		#endregion
		
		#region EquipmentName
		public esQueryItem EquipmentName
		{
			get
			{
				return new esQueryItem(this, "EquipmentName", esSystemType.String);
			}
		}
		#endregion
		
		#region Flags
		public esQueryItem Flags
		{
			get
			{
				return new esQueryItem(this, "Flags", esSystemType.String);
			}
		}
		#endregion
		
		#region IsSequencial
		public esQueryItem IsSequencial
		{
			get
			{
				// IsSequencial is typed String, not Boolean, so a filter on it compares against
				// text values.
				return new esQueryItem(this, "IsSequencial", esSystemType.String);
			}
		}
		#endregion
		
		#region Conflict
		public esQueryItem Conflict
		{
			get
			{
				return new esQueryItem(this, "Conflict", esSystemType.String);
			}
		}
		#endregion
		
		#region DateAdded
		public esQueryItem DateAdded
		{
			get
			{
				// DateTime, so ordering and range filters follow date order rather than text
				// order.
				return new esQueryItem(this, "DateAdded", esSystemType.DateTime);
			}
		}
		#endregion
		
		#region DateModified
		public esQueryItem DateModified
		{
			get
			{
				return new esQueryItem(this, "DateModified", esSystemType.DateTime);
			}
		}
		#endregion

		#region CurrentProjectRevision
		public esQueryItem CurrentProjectRevision
		{
			get
			{
				return new esQueryItem(this, "CurrentProjectRevision", esSystemType.String);
			}
		}
		#endregion

		#region User1
		public esQueryItem User1
		{
			get
			{
				return new esQueryItem(this, "User1", esSystemType.String);
			}
		}
		#endregion

		#region User2
		public esQueryItem User2
		{
			get
			{
				return new esQueryItem(this, "User2", esSystemType.String);
			}
		}
		#endregion
		
		#region User3
		public esQueryItem User3
		{
			get
			{
				return new esQueryItem(this, "User3", esSystemType.String);
			}
		}
		#endregion
		
		#region User4
		public esQueryItem User4
		{
			get
			{
				return new esQueryItem(this, "User4", esSystemType.String);
			}
		}
		#endregion

		#region CreatedOn
		public esQueryItem CreatedOn
		{
			get
			{
				// CreatedOn and ModifiedOn are separate DateTime columns from DateAdded and
				// DateModified above; a filter on one pair does not involve the other.
				return new esQueryItem(this, "CreatedOn", esSystemType.DateTime);
			}
		}
		#endregion
		
		#region ModifiedOn
		public esQueryItem ModifiedOn
		{
			get
			{
				return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime);
			}
		}
		#endregion

		#region RepGUID
		public esQueryItem RepGUID
		{
			get
			{
				// Guid-typed, so a comparison value should be a Guid.
				return new esQueryItem(this, "RepGUID", esSystemType.Guid);
			}
		}
		#endregion

		#region IPAddress
		public esQueryItem IPAddress
		{
			get
			{
				return new esQueryItem(this, "IPAddress", esSystemType.String);
			}
		}
		#endregion

		#region SubnetMask
		public esQueryItem SubnetMask
		{
			get
			{
				return new esQueryItem(this, "SubnetMask", esSystemType.String);
			}
		}
		#endregion

		#region PowerConsumption
		public esQueryItem PowerConsumption
		{
			get
			{
				// PowerConsumption and Weight are String, with their units in separate String
				// columns, so ordering on them is text ordering: "100" sorts before "20".
				return new esQueryItem(this, "PowerConsumption", esSystemType.String);
			}
		}
		#endregion
		
		#region PowerConsumptionUnit
		public esQueryItem PowerConsumptionUnit
		{
			get
			{
				return new esQueryItem(this, "PowerConsumptionUnit", esSystemType.String);
			}
		}
		#endregion
		
		#region Weight
		public esQueryItem Weight
		{
			get
			{
				return new esQueryItem(this, "Weight", esSystemType.String);
			}
		}
		#endregion
		
		#region WeightUnit
		public esQueryItem WeightUnit
		{
			get
			{
				return new esQueryItem(this, "WeightUnit", esSystemType.String);
			}
		}
		#endregion

		#region Category
		public esQueryItem Category
		{
			get
			{
				return new esQueryItem(this, "Category", esSystemType.String);
			}
		}
		#endregion

		#region DeviceDes
		public esQueryItem DeviceDes
		{
			get
			{
				return new esQueryItem(this, "DeviceDes", esSystemType.String);
			}
		}
		#endregion

		#region Discipline
		public esQueryItem Discipline
		{
			get
			{
				return new esQueryItem(this, "Discipline", esSystemType.String);
			}
		}
		#endregion

		#region FieldNumber
		public esQueryItem FieldNumber
		{
			get
			{
				return new esQueryItem(this, "FieldNumber", esSystemType.String);
			}
		}
		#endregion

		#region Layer
		public esQueryItem Layer
		{
			get
			{
				return new esQueryItem(this, "Layer", esSystemType.String);
			}
		}
		#endregion

		#region LookUp
		public esQueryItem LookUp
		{
			get
			{
				return new esQueryItem(this, "LookUp", esSystemType.String);
			}
		}
		#endregion

		#region MACAddress
		public esQueryItem MACAddress
		{
			get
			{
				return new esQueryItem(this, "MACAddress", esSystemType.String);
			}
		}
		#endregion

		#region Model
		public esQueryItem Model
		{
			get
			{
				return new esQueryItem(this, "Model", esSystemType.String);
			}
		}
		#endregion

		#region Part
		public esQueryItem Part
		{
			get
			{
				return new esQueryItem(this, "Part", esSystemType.String);
			}
		}
		#endregion

		#region Rack
		public esQueryItem Rack
		{
			get
			{
				return new esQueryItem(this, "Rack", esSystemType.String);
			}
		}
		#endregion

		#region RackLetter
		public esQueryItem RackLetter
		{
			get
			{
				return new esQueryItem(this, "RackLetter", esSystemType.String);
			}
		}
		#endregion

		#region RackSysname
		public esQueryItem RackSysname
		{
			get
			{
				return new esQueryItem(this, "RackSysname", esSystemType.String);
			}
		}
		#endregion

		#region Room
		public esQueryItem Room
		{
			get
			{
				return new esQueryItem(this, "Room", esSystemType.String);
			}
		}
		#endregion

		#region SlotLocation
		public esQueryItem SlotLocation
		{
			get
			{
				return new esQueryItem(this, "SlotLocation", esSystemType.String);
			}
		}
		#endregion

		#region SubLocation
		public esQueryItem SubLocation
		{
			get
			{
				return new esQueryItem(this, "SubLocation", esSystemType.String);
			}
		}
		#endregion

		#region SubSystemName
		public esQueryItem SubSystemName
		{
			get
			{
				return new esQueryItem(this, "SubSystemName", esSystemType.String);
			}
		}
		#endregion

		#region SysExternalID
		public esQueryItem SysExternalID
		{
			get
			{
				return new esQueryItem(this, "SysExternalID", esSystemType.String);
			}
		}
		#endregion

		#region Sysnotes
		public esQueryItem Sysnotes
		{
			get
			{
				return new esQueryItem(this, "Sysnotes", esSystemType.String);
			}
		}
		#endregion

		#region Title
		public esQueryItem Title
		{
			get
			{
				return new esQueryItem(this, "Title", esSystemType.String);
			}
		}
		#endregion

		#region WireType
		public esQueryItem WireType
		{
			get
			{
				return new esQueryItem(this, "WireType", esSystemType.String);
			}
		}
		#endregion

		#region idPrefix
		public esQueryItem idPrefix
		{
			get
			{
				// The property name idPrefix starts in lowercase, exactly as its column name
				// string does.
				return new esQueryItem(this, "idPrefix", esSystemType.String);
			}
		}
		#endregion

		#region Group
		public esQueryItem Group
		{
			get
			{
				// Group is usable as a property name because group is only a contextual keyword in
				// C#.
				return new esQueryItem(this, "Group", esSystemType.String);
			}
		}
		#endregion

		#region Spoolgrouping
		public esQueryItem Spoolgrouping
		{
			get
			{
				return new esQueryItem(this, "Spoolgrouping", esSystemType.String);
			}
		}
		#endregion

		#region Standard
		public esQueryItem Standard
		{
			get
			{
				return new esQueryItem(this, "Standard", esSystemType.String);
			}
		}
		#endregion

		#region Status
		public esQueryItem Status
		{
			get
			{
				return new esQueryItem(this, "Status", esSystemType.String);
			}
		}
		#endregion

		#region Tag
		public esQueryItem Tag
		{
			get
			{
				return new esQueryItem(this, "Tag", esSystemType.String);
			}
		}
		#endregion

		#region User5
		public esQueryItem User5
		{
			get
			{
				return new esQueryItem(this, "User5", esSystemType.String);
			}
		}
		#endregion

		#region User6
		public esQueryItem User6
		{
			get
			{
				return new esQueryItem(this, "User6", esSystemType.String);
			}
		}
		#endregion

		#region User7
		public esQueryItem User7
		{
			get
			{
				return new esQueryItem(this, "User7", esSystemType.String);
			}
		}
		#endregion

		#region User8
		public esQueryItem User8
		{
			get
			{
				return new esQueryItem(this, "User8", esSystemType.String);
			}
		}
		#endregion

		#region User9
		public esQueryItem User9
		{
			get
			{
				return new esQueryItem(this, "User9", esSystemType.String);
			}
		}
		#endregion

		#region Column1
		public esQueryItem Column1
		{
			get
			{
				return new esQueryItem(this, "Column1", esSystemType.String);
			}
		}
		#endregion

		#region Column2
		public esQueryItem Column2
		{
			get
			{
				return new esQueryItem(this, "Column2", esSystemType.String);
			}
		}
		#endregion

		#region Column3
		public esQueryItem Column3
		{
			get
			{
				return new esQueryItem(this, "Column3", esSystemType.String);
			}
		}
		#endregion

		#region Column4
		public esQueryItem Column4
		{
			get
			{
				return new esQueryItem(this, "Column4", esSystemType.String);
			}
		}
		#endregion

		#region Column5
		public esQueryItem Column5
		{
			get
			{
				return new esQueryItem(this, "Column5", esSystemType.String);
			}
		}
		#endregion

		#region Column6
		public esQueryItem Column6
		{
			get
			{
				return new esQueryItem(this, "Column6", esSystemType.String);
			}
		}
		#endregion

		#region RackSysNameGUID
		public esQueryItem RackSysNameGUID
		{
			get
			{
				// RackSysNameGUID is a Guid while RackSysname above is a String; the item whose
				// type matches the value being compared should be chosen.
				return new esQueryItem(this, "RackSysNameGUID", esSystemType.Guid);
			}
		}
		#endregion

		#region SysNameDrawingGUID
		public esQueryItem SysNameDrawingGUID
		{
			get
			{
				return new esQueryItem(this, "SysNameDrawingGUID", esSystemType.Guid);
			}
		}
		#endregion

		#region ProjectID
		public esQueryItem ProjectID
		{
			get
			{
				// ProjectID is Guid-typed, unlike EquipID, which is Int32.
				return new esQueryItem(this, "ProjectID", esSystemType.Guid);
			}
		}
		#endregion

		#region FKSysNameFormat
		public esQueryItem FKSysNameFormat
		{
			get
			{
				return new esQueryItem(this, "FKSysNameFormat", esSystemType.Guid);
			}
		}
		#endregion

		#region SysIndex
		public esQueryItem SysIndex
		{
			get
			{
				// SysIndex and EquipID are the only Int32 columns, so they are the only ones that
				// sort numerically.
				return new esQueryItem(this, "SysIndex", esSystemType.Int32);
			}
		}
		#endregion

		#region Comments
		public esQueryItem Comments
		{
			get
			{
				return new esQueryItem(this, "Comments", esSystemType.String);
			}
		}
		#endregion

		#region CreatedBy
		public esQueryItem CreatedBy
		{
			get
			{
				return new esQueryItem(this, "CreatedBy", esSystemType.String);
			}
		}
		#endregion

		#region CreatedPWD
		public esQueryItem CreatedPWD
		{
			get
			{
				return new esQueryItem(this, "CreatedPWD", esSystemType.String);
			}
		}
		#endregion

		#region DXFFilename
		public esQueryItem DXFFilename
		{
			get
			{
				return new esQueryItem(this, "DXFFilename", esSystemType.String);
			}
		}
		#endregion

		#region DXFStream
		public esQueryItem DXFStream
		{
			get
			{
				// DXFStream is String like DXFFilename, so query comparisons on it are text
				// comparisons.
				return new esQueryItem(this, "DXFStream", esSystemType.String);
			}
		}
		#endregion

		#region EquipmentRef
		public esQueryItem EquipmentRef
		{
			get
			{
				return new esQueryItem(this, "EquipmentRef", esSystemType.String);
			}
		}
		#endregion

		#region LogicalSheetsRef
		public esQueryItem LogicalSheetsRef
		{
			get
			{
				return new esQueryItem(this, "LogicalSheetsRef", esSystemType.String);
			}
		}
		#endregion

		#region ProductBG
		public esQueryItem ProductBG
		{
			get
			{
				return new esQueryItem(this, "ProductBG", esSystemType.String);
			}
		}
		#endregion

		#region SuitableFor
		public esQueryItem SuitableFor
		{
			get
			{
				return new esQueryItem(this, "SuitableFor", esSystemType.String);
			}
		}
		#endregion

		#region SystemImage
		public esQueryItem SystemImage
		{
			get
			{
				return new esQueryItem(this, "SystemImage", esSystemType.String);
			}
		}
		#endregion

		#region SystemRef
		public esQueryItem SystemRef
		{
			get
			{
				return new esQueryItem(this, "SystemRef", esSystemType.String);
			}
		}
		#endregion

		#region SystemRefGUID
		public esQueryItem SystemRefGUID
		{
			get
			{
				// SystemRefGUID is a Guid, while SystemRef and SystemRefRev are String.
				return new esQueryItem(this, "SystemRefGUID", esSystemType.Guid);
			}
		}
		#endregion

		#region SystemRefRev
		public esQueryItem SystemRefRev
		{
			get
			{
				return new esQueryItem(this, "SystemRefRev", esSystemType.String);
			}
		}
		#endregion

		#region SystemsRef
		public esQueryItem SystemsRef
		{
			get
			{
				return new esQueryItem(this, "SystemsRef", esSystemType.String);
			}
		}
		#endregion

		#region UserRef
		public esQueryItem UserRef
		{
			get
			{
				return new esQueryItem(this, "UserRef", esSystemType.String);
			}
		}
		#endregion
		
		#endregion
		
		#region Reflection Metadata
		protected override IMetadata Meta
		{
			get
			{
				// Returns the metadata from SystemsMetadata.Meta() to the base query on each
				// access.
				return SystemsMetadata.Meta();
			}
		}			
		#endregion
	}
}
