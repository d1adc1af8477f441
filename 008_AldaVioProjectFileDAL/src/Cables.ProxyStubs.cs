/*
 * Wraps Cables entities in serializable stubs so a cable row and its row state can be serialized
 * and rebuilt afterwards. CablesProxyStub exposes each Cables column as a public property that
 * reads from and writes to one wrapped entity. Its getters return null for any column that the
 * base stub's IncludeColumn check excludes, and CableGUID is read from the original row version
 * once the entity is deleted. CablesCollectionProxyStub walks an entity collection, widening its
 * row-state filter for a while so deleted rows are included, and wraps each entity in its own
 * stub. GetCollection attaches the wrapped entities to a new CablesCollection, built once and then
 * cached.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// XML-serialized under the type name CablesProxyStub. A serializer sees the public properties
	/// below, while the attributes on the wrapped entity field keep the entity itself out.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CablesProxyStub")]
	public class CablesProxyStub : esEntityProxyStub
	{
		#region Constructors
		
		/// <summary>
		/// Starts with a new, blank Cables, so the property setters always have an entity to write
		/// to when the stub is created empty.
		/// </summary>
		public CablesProxyStub()
		{
			// The base class's untyped theEntity and this class's typed entity must point at the
			// same object, so every assignment in this class sets both together.
			theEntity = this.entity = new Cables();
		}

		/// <summary>
		/// Keeps a reference to obj rather than a copy, so writes through the stub's properties
		/// change obj itself.
		/// </summary>
		public CablesProxyStub(Cables obj)
		{
			theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// dirtyColumnsOnly is kept in a base stub field, and nothing else in this class reads it.
		/// </summary>
		public CablesProxyStub(Cables obj, bool dirtyColumnsOnly)
		{
			theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		/// <summary>
		/// Reports Cables as the concrete entity type, the same type the collection stub reports.
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(Cables);
		}
		
		#endregion
		
		
		#region Data Binding
		
		#region Data Binding Properties
		
		/// <summary>
		/// CableGUID is the one getter here that skips the IncludeColumn check, so it is emitted
		/// whatever columns are filtered out.
		/// </summary>
		public System.Nullable<System.Guid> CableGUID
		{
			get
			{
				// ADO.NET does not allow reading the current version of a deleted row, so a
				// deleted entity's CableGUID comes from GetOriginalColumnValue. This keeps the
				// value readable for stubs built from deleted rows, which the collection stub
				// includes.
				if(Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue(CablesMetadata.ColumnNames.CableGUID);
				else
					return (System.Nullable<System.Guid>)Entity.CableGUID;
			}
			// Setters write straight to the entity with no IncludeColumn check, so any value
			// assigned to the stub reaches the entity.
			set { Entity.CableGUID = (System.Nullable<System.Guid>)value; }
		}
		
		/// <summary>
		/// Value-typed columns return default(int?), which is null, when excluded. An excluded
		/// column and a null database value therefore both read as null, while a stored 0 still
		/// reads as 0.
		/// </summary>
		public System.Nullable<int> CableID
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CableID) == false))
					return default(System.Nullable<int>);
				return (System.Nullable<int>)Entity.CableID;
			}
			set { Entity.CableID = (System.Nullable<int>)value; }
		}
		
		/// <summary>
		/// String columns follow the same pattern with null as the excluded value. An empty string
		/// from the entity is passed through unchanged.
		/// </summary>
		public System.String CableTypeManu
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CableTypeManu) == false))
					return null;
				return (System.String)Entity.CableTypeManu;
			}
			set { Entity.CableTypeManu = value; }
		}
		
		public System.String CableType
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CableType) == false))
					return null;
				return (System.String)Entity.CableType;
			}
			set { Entity.CableType = value; }
		}
		
		public System.String CableNoPrefix
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CableNoPrefix) == false))
					return null;
				return (System.String)Entity.CableNoPrefix;
			}
			set { Entity.CableNoPrefix = value; }
		}
		
		public System.String CableMask
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CableMask) == false))
					return null;
				return (System.String)Entity.CableMask;
			}
			set { Entity.CableMask = value; }
		}
		
		public System.String CableNo
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CableNo) == false))
					return null;
				return (System.String)Entity.CableNo;
			}
			set { Entity.CableNo = value; }
		}
		
		public System.String CableNoSuffix
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CableNoSuffix) == false))
					return null;
				return (System.String)Entity.CableNoSuffix;
			}
			set { Entity.CableNoSuffix = value; }
		}
		
		/// <summary>
		/// Each SRC and Dest property, such as SRCSys and DestSys or SRCPin and DestPin, is an
		/// independent string column. Nothing here checks one end against the other.
		/// </summary>
		public System.String SRCSys
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.SRCSys) == false))
					return null;
				return (System.String)Entity.SRCSys;
			}
			set { Entity.SRCSys = value; }
		}
		
		public System.String DestSys
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.DestSys) == false))
					return null;
				return (System.String)Entity.DestSys;
			}
			set { Entity.DestSys = value; }
		}
		
		public System.String SRCPin
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.SRCPin) == false))
					return null;
				return (System.String)Entity.SRCPin;
			}
			set { Entity.SRCPin = value; }
		}
		
		public System.String DestPin
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.DestPin) == false))
					return null;
				return (System.String)Entity.DestPin;
			}
			set { Entity.DestPin = value; }
		}
		
		public System.String SRCLoc
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.SRCLoc) == false))
					return null;
				return (System.String)Entity.SRCLoc;
			}
			set { Entity.SRCLoc = value; }
		}
		
		public System.String DestLoc
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.DestLoc) == false))
					return null;
				return (System.String)Entity.DestLoc;
			}
			set { Entity.DestLoc = value; }
		}
		
		public System.String SRCConn
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.SRCConn) == false))
					return null;
				return (System.String)Entity.SRCConn;
			}
			set { Entity.SRCConn = value; }
		}
		
		public System.String DestConn
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.DestConn) == false))
					return null;
				return (System.String)Entity.DestConn;
			}
			set { Entity.DestConn = value; }
		}
		
		public System.String Integrator
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.Integrator) == false))
					return null;
				return (System.String)Entity.Integrator;
			}
			set { Entity.Integrator = value; }
		}
		
		public System.String Sheet
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.Sheet) == false))
					return null;
				return (System.String)Entity.Sheet;
			}
			set { Entity.Sheet = value; }
		}
		
		public System.String SRCAlias
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.SRCAlias) == false))
					return null;
				return (System.String)Entity.SRCAlias;
			}
			set { Entity.SRCAlias = value; }
		}
		
		public System.String DSTAlias
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.DSTAlias) == false))
					return null;
				return (System.String)Entity.DSTAlias;
			}
			set { Entity.DSTAlias = value; }
		}
		
		/// <summary>
		/// Nullable bool columns (Available, MultiCore, AvailableCores, IsModified) read as null
		/// both when excluded and when the stored value is null. Treating null as false loses that
		/// difference.
		/// </summary>
		public System.Nullable<bool> Available
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.Available) == false))
					return default(System.Nullable<bool>);
				return (System.Nullable<bool>)Entity.Available;
			}
			set { Entity.Available = (System.Nullable<bool>)value; }
		}
		
		public System.String SignalType
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.SignalType) == false))
					return null;
				return (System.String)Entity.SignalType;
			}
			set { Entity.SignalType = value; }
		}
		
		/// <summary>
		/// Length is carried as int?, while SegmentLenth, FullLenth and StdCatLenInMeter further
		/// down are strings. No conversion between them happens in the stub.
		/// </summary>
		public System.Nullable<int> Length
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.Length) == false))
					return default(System.Nullable<int>);
				return (System.Nullable<int>)Entity.Length;
			}
			set { Entity.Length = (System.Nullable<int>)value; }
		}
		
		public System.String ReplacedBY
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.ReplacedBY) == false))
					return null;
				return (System.String)Entity.ReplacedBY;
			}
			set { Entity.ReplacedBY = value; }
		}
		
		public System.Nullable<bool> MultiCore
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.MultiCore) == false))
					return default(System.Nullable<bool>);
				return (System.Nullable<bool>)Entity.MultiCore;
			}
			set { Entity.MultiCore = (System.Nullable<bool>)value; }
		}
		
		public System.Nullable<bool> AvailableCores
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.AvailableCores) == false))
					return default(System.Nullable<bool>);
				return (System.Nullable<bool>)Entity.AvailableCores;
			}
			set { Entity.AvailableCores = (System.Nullable<bool>)value; }
		}
		
		/// <summary>
		/// DateTime columns pass the entity's value through as it is, with no kind or time-zone
		/// handling in the stub.
		/// </summary>
		public System.Nullable<System.DateTime> DateOriginated
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.DateOriginated) == false))
					return default(System.Nullable<System.DateTime>);
				return (System.Nullable<System.DateTime>)Entity.DateOriginated;
			}
			set { Entity.DateOriginated = (System.Nullable<System.DateTime>)value; }
		}
		
		public System.Nullable<System.DateTime> DateModified
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.DateModified) == false))
					return default(System.Nullable<System.DateTime>);
				return (System.Nullable<System.DateTime>)Entity.DateModified;
			}
			set { Entity.DateModified = (System.Nullable<System.DateTime>)value; }
		}
		
		public System.String ProjectRevision
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.ProjectRevision) == false))
					return null;
				return (System.String)Entity.ProjectRevision;
			}
			set { Entity.ProjectRevision = value; }
		}
		
		public System.String CreatedBy
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CreatedBy) == false))
					return null;
				return (System.String)Entity.CreatedBy;
			}
			set { Entity.CreatedBy = value; }
		}
		
		public System.String User1
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.User1) == false))
					return null;
				return (System.String)Entity.User1;
			}
			set { Entity.User1 = value; }
		}
		
		public System.String User2
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.User2) == false))
					return null;
				return (System.String)Entity.User2;
			}
			set { Entity.User2 = value; }
		}
		
		public System.String User3
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.User3) == false))
					return null;
				return (System.String)Entity.User3;
			}
			set { Entity.User3 = value; }
		}
		
		public System.String User4
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.User4) == false))
					return null;
				return (System.String)Entity.User4;
			}
			set { Entity.User4 = value; }
		}
		
		public System.String NamedPath
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.NamedPath) == false))
					return null;
				return (System.String)Entity.NamedPath;
			}
			set { Entity.NamedPath = value; }
		}
		
		public System.String CktNo
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CktNo) == false))
					return null;
				return (System.String)Entity.CktNo;
			}
			set { Entity.CktNo = value; }
		}
		
		public System.String CktSrc
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CktSrc) == false))
					return null;
				return (System.String)Entity.CktSrc;
			}
			set { Entity.CktSrc = value; }
		}
		
		public System.String CktDst
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CktDst) == false))
					return null;
				return (System.String)Entity.CktDst;
			}
			set { Entity.CktDst = value; }
		}
		
		/// <summary>
		/// CktID is a Guid column like CableGUID, but it goes through IncludeColumn and has no
		/// deleted-row branch.
		/// </summary>
		public System.Nullable<System.Guid> CktID
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CktID) == false))
					return default(System.Nullable<System.Guid>);
				return (System.Nullable<System.Guid>)Entity.CktID;
			}
			set { Entity.CktID = (System.Nullable<System.Guid>)value; }
		}
		
		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CreatedOn) == false))
					return default(System.Nullable<System.DateTime>);
				return (System.Nullable<System.DateTime>)Entity.CreatedOn;
			}
			set { Entity.CreatedOn = (System.Nullable<System.DateTime>)value; }
		}
		
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.ModifiedOn) == false))
					return default(System.Nullable<System.DateTime>);
				return (System.Nullable<System.DateTime>)Entity.ModifiedOn;
			}
			set { Entity.ModifiedOn = (System.Nullable<System.DateTime>)value; }
		}
		
		public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.RepGUID) == false))
					return default(System.Nullable<System.Guid>);
				return (System.Nullable<System.Guid>)Entity.RepGUID;
			}
			set { Entity.RepGUID = (System.Nullable<System.Guid>)value; }
		}
		
		public System.String CablePair
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CablePair) == false))
					return null;
				return (System.String)Entity.CablePair;
			}
			set { Entity.CablePair = value; }
		}

		
		public System.String CableTypeDesc
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CableTypeDesc) == false))
					return null;
				return (System.String)Entity.CableTypeDesc;
			}
			set { Entity.CableTypeDesc = value; }
		}


		
		public System.String Description
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.Description) == false))
					return null;
				return (System.String)Entity.Description;
			}
			set { Entity.Description = value; }
		}
		
		public System.String DestDescription
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.DestDescription) == false))
					return null;
				return (System.String)Entity.DestDescription;
			}
			set { Entity.DestDescription = value; }
		}
		
		public System.String SRCDescription
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.SRCDescription) == false))
					return null;
				return (System.String)Entity.SRCDescription;
			}
			set { Entity.SRCDescription = value; }
		}
		
		public System.String DrawingName
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.DrawingName) == false))
					return null;
				return (System.String)Entity.DrawingName;
			}
			set { Entity.DrawingName = value; }
		}
		
		public System.String Fragment1
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.Fragment1) == false))
					return null;
				return (System.String)Entity.Fragment1;
			}
			set { Entity.Fragment1 = value; }
		}
		
		public System.String Fragment2
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.Fragment2) == false))
					return null;
				return (System.String)Entity.Fragment2;
			}
			set { Entity.Fragment2 = value; }
		}
		
		public System.String ProjectName
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.ProjectName) == false))
					return null;
				return (System.String)Entity.ProjectName;
			}
			set { Entity.ProjectName = value; }
		}
		
		public System.String SRCType
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.SRCType) == false))
					return null;
				return (System.String)Entity.SRCType;
			}
			set { Entity.SRCType = value; }
		}
		
		public System.String SignalClass
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.SignalClass) == false))
					return null;
				return (System.String)Entity.SignalClass;
			}
			set { Entity.SignalClass = value; }
		}
		
		public System.String SignalCode
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.SignalCode) == false))
					return null;
				return (System.String)Entity.SignalCode;
			}
			set { Entity.SignalCode = value; }
		}
		
		public System.String WireTypeManu
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.WireTypeManu) == false))
					return null;
				return (System.String)Entity.WireTypeManu;
			}
			set { Entity.WireTypeManu = value; }
		}
		
		public System.String Application
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.Application) == false))
					return null;
				return (System.String)Entity.Application;
			}
			set { Entity.Application = value; }
		}
		
		public System.String BrakedownElement
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.BrakedownElement) == false))
					return null;
				return (System.String)Entity.BrakedownElement;
			}
			set { Entity.BrakedownElement = value; }
		}
		
		public System.String PortDescriptionRef
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.PortDescriptionRef) == false))
					return null;
				return (System.String)Entity.PortDescriptionRef;
			}
			set { Entity.PortDescriptionRef = value; }
		}
		
		public System.String PortType
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.PortType) == false))
					return null;
				return (System.String)Entity.PortType;
			}
			set { Entity.PortType = value; }
		}
		
		public System.String CableSegmentNo
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CableSegmentNo) == false))
					return null;
				return (System.String)Entity.CableSegmentNo;
			}
			set { Entity.CableSegmentNo = value; }
		}
		
		public System.String SegmentQty
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.SegmentQty) == false))
					return null;
				return (System.String)Entity.SegmentQty;
			}
			set { Entity.SegmentQty = value; }
		}
		
		public System.String SegmentLenth
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.SegmentLenth) == false))
					return null;
				return (System.String)Entity.SegmentLenth;
			}
			set { Entity.SegmentLenth = value; }
		}
		
		public System.String FullLenth
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.FullLenth) == false))
					return null;
				return (System.String)Entity.FullLenth;
			}
			set { Entity.FullLenth = value; }
		}
		
		public System.String CableTypeAlias
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CableTypeAlias) == false))
					return null;
				return (System.String)Entity.CableTypeAlias;
			}
			set { Entity.CableTypeAlias = value; }
		}
		
		public System.String CableTypeCategory
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.CableTypeCategory) == false))
					return null;
				return (System.String)Entity.CableTypeCategory;
			}
			set { Entity.CableTypeCategory = value; }
		}
		
		public System.String DestMachineName
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.DestMachineName) == false))
					return null;
				return (System.String)Entity.DestMachineName;
			}
			set { Entity.DestMachineName = value; }
		}
		
		public System.String DestPath
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.DestPath) == false))
					return null;
				return (System.String)Entity.DestPath;
			}
			set { Entity.DestPath = value; }
		}
		
		/// <summary>
		/// IsModified is an ordinary data column read from the entity. It is separate from the row
		/// state that esRowState carries.
		/// </summary>
		public System.Nullable<bool> IsModified
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.IsModified) == false))
					return default(System.Nullable<bool>);
				return (System.Nullable<bool>)Entity.IsModified;
			}
			set { Entity.IsModified = (System.Nullable<bool>)value; }
		}
		
		public System.String ModifiedBy
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.ModifiedBy) == false))
					return null;
				return (System.String)Entity.ModifiedBy;
			}
			set { Entity.ModifiedBy = value; }
		}
		
		public System.String OverShoot
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.OverShoot) == false))
					return null;
				return (System.String)Entity.OverShoot;
			}
			set { Entity.OverShoot = value; }
		}
		
		/// <summary>
		/// RowVersion is typed as a string here and is passed through like any other string column.
		/// The stub applies no check of its own with it.
		/// </summary>
		public System.String RowVersion
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.RowVersion) == false))
					return null;
				return (System.String)Entity.RowVersion;
			}
			set { Entity.RowVersion = value; }
		}
		
		public System.String SRCMachineName
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.SRCMachineName) == false))
					return null;
				return (System.String)Entity.SRCMachineName;
			}
			set { Entity.SRCMachineName = value; }
		}
		
		public System.String SRCPath
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.SRCPath) == false))
					return null;
				return (System.String)Entity.SRCPath;
			}
			set { Entity.SRCPath = value; }
		}
		
		public System.String StdCatLenInMeter
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.StdCatLenInMeter) == false))
					return null;
				return (System.String)Entity.StdCatLenInMeter;
			}
			set { Entity.StdCatLenInMeter = value; }
		}
		
		public System.String User5
		{
			get
			{
				if((IncludeColumn(CablesMetadata.ColumnNames.User5) == false))
					return null;
				return (System.String)Entity.User5;
			}
			set { Entity.User5 = value; }
		}
		
		
		/// <summary>
		/// Exposes the base stub's row state as a public read/write string, so the state travels
		/// with the column values and can be assigned back through the setter.
		/// </summary>
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}
		#endregion		

		#region Data Binding Methods
		
		/// <summary>
		/// Hidden from XML here and from binary serialization through the NonSerialized field.
		/// Binary deserialization runs no constructor, so the field can come back null, and the
		/// getter then creates a blank Cables on first access.
		/// </summary>
		[XmlIgnore]
		public Cables Entity
		{
			get
			{
				if (this.entity == null)
					theEntity = this.entity = new Cables();

				return this.entity;
    		}
			set { this.theEntity = this.entity = value; }
		}
		#endregion
				
		// This entity serves as a proxy
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
		public Cables entity;
		#endregion
	}



	/// <summary>
	/// Collection holds one CablesProxyStub per source entity and is the list that gets serialized.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="CablesCollectionProxyStub")]
	public class CablesCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Constructors
		
		/// <summary>
		/// Leaves Collection as an empty list, with no source collection to wrap.
		/// </summary>
		protected CablesCollectionProxyStub()
		{
		}

		/// <summary>
		/// Wraps every visible row, deleted ones included, with both dirty flags false.
		/// </summary>
		public CablesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		public CablesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override Type GetEntityType()
		{
			return typeof(Cables);
		}

		/// <summary>
		/// The caller's RowStateFilter is changed for the duration of the loop and then toggled
		/// back. If the enumeration throws, the restoring lines do not run and the filter stays
		/// widened.
		/// </summary>
		public CablesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// OR-ing in Deleted makes deleted entities visible to the foreach, so their stubs are
			// included. Example starting from CurrentRows, where Unchanged 2 + Added 4 +
			// ModifiedCurrent 16 = 22: 22 | 8 gives 30.
			coll.RowStateFilter = coll.RowStateFilter | System.Data.DataViewRowState.Deleted;	
			if (dirtyRowsOnly)
			{
				// XOR removes Unchanged when it is set, leaving only changed and deleted rows: 30
				// ^ 2 gives 28. Because XOR toggles, Unchanged would be added instead if it was
				// absent.
				coll.RowStateFilter = coll.RowStateFilter ^ System.Data.DataViewRowState.Unchanged;
			}
			
			// Each stub wraps the collection's own entity object, not a copy, and every stub gets
			// the same dirtyColumnsOnly flag.
			foreach(Cables entity in coll)
			{
				this.Collection.Add(new CablesProxyStub(entity, dirtyColumnsOnly));
			}
			
			// Toggles the same bits back: 28 ^ 8 gives 20, then 20 | 2 gives 22, the starting
			// CurrentRows. The round trip lands on the start value only when Deleted was absent
			// and Unchanged present beforehand; a Deleted bit already set is cleared here.
			coll.RowStateFilter = coll.RowStateFilter ^ System.Data.DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter = coll.RowStateFilter | System.Data.DataViewRowState.Unchanged;
			}
		}
		#endregion
		
		/// <summary>
		/// Builds a CablesCollection from the stubs on the first call and returns that same
		/// instance afterwards, so stubs added to Collection later are not attached. It reads each
		/// stub's Entity getter, so a stub whose entity field came back null contributes a blank
		/// Cables.
		/// </summary>
		public CablesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new CablesCollection();
					
				foreach (CablesProxyStub entity in this.Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}
			return this._coll;
		}
		
		/// <summary>
		/// Not serialized, so a deserialized collection stub starts with no cached collection and
		/// GetCollection builds one from Collection.
		/// </summary>
		[NonSerialized]
		private CablesCollection _coll;
		
		/// <summary>
		/// A public field, which serializers include. Of this class's own fields it is the one that
		/// crosses serialization, since _coll is excluded.
		/// </summary>
		public List<CablesProxyStub> Collection = new List<CablesProxyStub>();
	}
}
