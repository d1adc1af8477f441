/*
 * Wraps one Systems entity so it can be serialized. It exposes each column as a public read-write
 * property that forwards to the entity. Reads are filtered by the base class's IncludeColumn and
 * return null for excluded columns, while writes always reach the entity. The entity itself is
 * excluded from serialization. On the receiving side the parameterless constructor or the Entity
 * getter supplies a fresh Systems, and the setters fill it.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Every constructor and the Entity setter assign both entity and the base field theEntity, so
	/// the two always refer to the same Systems.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "SystemsProxyStub")]
	public class SystemsProxyStub : esEntityProxyStub
	{
		#region Constructors
		
		/// <summary>
		/// Left out of both binary and XML serialization. The column values travel through the
		/// properties below instead.
		/// </summary>
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		public Systems entity;
		
		/// <summary>
		/// Used when a serializer creates the stub. It starts with an empty Systems that the
		/// property setters then fill.
		/// </summary>
		public SystemsProxyStub()
		{
			this.theEntity = entity = new Systems();
		}
		
		/// <summary>
		/// Wraps the given entity itself. Property reads and writes go straight to that object.
		/// </summary>
		public SystemsProxyStub(Systems obj)
		{
			this.theEntity = entity = obj;
		}
		
		public SystemsProxyStub(Systems obj, bool dirtyColumnsOnly)
		{
			this.theEntity = entity = obj;
			// Stores the flag in the base class's dirtyColumnsOnly field.
			// SystemsCollectionProxyStub passes it through for every entity it wraps.
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion
		
		#region Overridden Methods
		
		public override Type GetEntityType()
		{
			return typeof(Systems);
		}
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// The key is not filtered by IncludeColumn, so it is always present even when other
		/// columns are left out.
		/// </summary>
		public Nullable<System.Guid> SysNameGUID
		{ 
			get
			{
				// In ADO.NET a deleted row exposes only its original values, so the key of a
				// deleted entity is read from the original column value. A serialized deletion
				// therefore still carries the key of the row it removes.
				if (this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(SystemsMetadata.ColumnNames.SysNameGUID);
				else
					return this.Entity.SysNameGUID;
			}
			set
			{
				// Writes the key into the entity directly, whatever the row state.
				this.Entity.SysNameGUID = value;
			}
		}
		
		/// <summary>
		/// Returns the entity's value when IncludeColumn accepts the column, and null otherwise. A
		/// null read can therefore mean an excluded column as well as a stored null. Most of the
		/// properties below follow this same pattern.
		/// </summary>
		public System.String Sysname
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Sysname))
					return this.Entity.Sysname;
				else
					return null;
			}
			
			// The setter ignores IncludeColumn. A value read in as null is written to the entity
			// as null.
			set
			{
				this.Entity.Sysname = value;
			}
        }
	
		public System.String SysNameMask
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.SysNameMask))
					return this.Entity.SysNameMask;
				else
					return null;
			}
			
			set
			{
				this.Entity.SysNameMask = value;
			}
        }
	
		/// <summary>
		/// For a nullable bool, an excluded column and a stored null both read as null. Only a
		/// value of true or false shows the column was included.
		/// </summary>
		public Nullable<System.Boolean> Available
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Available))
					return this.Entity.Available;
				else
					return null;
			}
			
			set
			{
				this.Entity.Available = value;
			}
        }
	
		/// <summary>
		/// A Nullable&lt;int&gt;. Zero is a real value here, and only an excluded or empty column
		/// reads as null.
		/// </summary>
		public Nullable<System.Int32> EquipID
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.EquipID))
					return this.Entity.EquipID;
				else
					return null;
			}
			
			set
			{
				this.Entity.EquipID = value;
			}
        }
	
		/// <summary>
		/// Systems.QualifiedLocation and Systems.ToString read the entity's Location directly, so
		/// they do not go through this filter.
		/// </summary>
		public System.String Location
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Location))
					return this.Entity.Location;
				else
					return null;
			}
			
			set
			{
				this.Entity.Location = value;
			}
        }
	
		/// <summary>
		/// Elevation is the second part of Systems.QualifiedLocation. Its null or empty value makes
		/// that string fall back to its placeholder wording.
		/// </summary>
		public System.String Elevation
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Elevation))
					return this.Entity.Elevation;
				else
					return null;
			}
			
			set
			{
				this.Entity.Elevation = value;
			}
        }
	
		public System.String Alias
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Alias))
					return this.Entity.Alias;
				else
					return null;
			}
			
			set
			{
				this.Entity.Alias = value;
			}
        }
	
		/// <summary>
		/// This is the one column checked through the literal "ag" rather than a
		/// SystemsMetadata.ColumnNames constant, so the check depends on that exact string.
		/// </summary>
		public System.String Ag
        { 
			get
			{
				if(this.IncludeColumn("ag"))
					return this.Entity.Ag;
				else
					return null;
			}
			
			set
			{
				this.Entity.Ag = value;
			}
        }
	
		/// <summary>
		/// Manufacturer and EquipmentName, the next property, fill the bracketed part of
		/// Systems.ToString. That method reads the entity's own values, not this filtered view.
		/// </summary>
		public System.String Manufacturer
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Manufacturer))
					return this.Entity.Manufacturer;
				else
					return null;
			}
			
			set
			{
				this.Entity.Manufacturer = value;
			}
        }
	
		public System.String EquipmentName
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.EquipmentName))
					return this.Entity.EquipmentName;
				else
					return null;
			}
			
			set
			{
				this.Entity.EquipmentName = value;
			}
        }
	
		public System.String Flags
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Flags))
					return this.Entity.Flags;
				else
					return null;
			}
			
			set
			{
				this.Entity.Flags = value;
			}
        }
	
		public System.String IsSequencial
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.IsSequencial))
					return this.Entity.IsSequencial;
				else
					return null;
			}
			
			set
			{
				this.Entity.IsSequencial = value;
			}
        }
	
		public System.String Conflict
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Conflict))
					return this.Entity.Conflict;
				else
					return null;
			}
			
			set
			{
				this.Entity.Conflict = value;
			}
        }
	
		/// <summary>
		/// A Nullable&lt;DateTime&gt; passed through as is. It carries whatever the entity holds,
		/// with no time-zone conversion in this class.
		/// </summary>
		public Nullable<System.DateTime> DateAdded
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.DateAdded))
					return this.Entity.DateAdded;
				else
					return null;
			}
			
			set
			{
				this.Entity.DateAdded = value;
			}
        }
	
		public Nullable<System.DateTime> DateModified
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.DateModified))
					return this.Entity.DateModified;
				else
					return null;
			}
			
			set
			{
				this.Entity.DateModified = value;
			}
        }
	
		public System.String CurrentProjectRevision
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.CurrentProjectRevision))
					return this.Entity.CurrentProjectRevision;
				else
					return null;
			}
			
			set
			{
				this.Entity.CurrentProjectRevision = value;
			}
        }
	
		/// <summary>
		/// User1 to User4 sit here, and User5 to User9 come further down. All nine follow the same
		/// forward-and-filter pattern and differ only in the column they name.
		/// </summary>
		public System.String User1
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.User1))
					return this.Entity.User1;
				else
					return null;
			}
			
			set
			{
				this.Entity.User1 = value;
			}
        }
	
		public System.String User2
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.User2))
					return this.Entity.User2;
				else
					return null;
			}
			
			set
			{
				this.Entity.User2 = value;
			}
        }
	
		public System.String User3
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.User3))
					return this.Entity.User3;
				else
					return null;
			}
			
			set
			{
				this.Entity.User3 = value;
			}
        }
	
		public System.String User4
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.User4))
					return this.Entity.User4;
				else
					return null;
			}
			
			set
			{
				this.Entity.User4 = value;
			}
        }
	
		public Nullable<System.DateTime> CreatedOn
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.CreatedOn))
					return this.Entity.CreatedOn;
				else
					return null;
			}
			
			set
			{
				this.Entity.CreatedOn = value;
			}
        }
	
		public Nullable<System.DateTime> ModifiedOn
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.ModifiedOn))
					return this.Entity.ModifiedOn;
				else
					return null;
			}
			
			set
			{
				this.Entity.ModifiedOn = value;
			}
        }
	
		/// <summary>
		/// Guid columns other than SysNameGUID are filtered like any other column. Only the key is
		/// exempt from IncludeColumn.
		/// </summary>
		public Nullable<System.Guid> RepGUID
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.RepGUID))
					return this.Entity.RepGUID;
				else
					return null;
			}
			
			set
			{
				this.Entity.RepGUID = value;
			}
        }
	
		public System.String IPAddress
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.IPAddress))
					return this.Entity.IPAddress;
				else
					return null;
			}
			
			set
			{
				this.Entity.IPAddress = value;
			}
        }
	
		public System.String SubnetMask
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.SubnetMask))
					return this.Entity.SubnetMask;
				else
					return null;
			}
			
			set
			{
				this.Entity.SubnetMask = value;
			}
        }
	
		public System.String PowerConsumption
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.PowerConsumption))
					return this.Entity.PowerConsumption;
				else
					return null;
			}
			
			set
			{
				this.Entity.PowerConsumption = value;
			}
        }
	
		public System.String PowerConsumptionUnit
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.PowerConsumptionUnit))
					return this.Entity.PowerConsumptionUnit;
				else
					return null;
			}
			
			set
			{
				this.Entity.PowerConsumptionUnit = value;
			}
        }
	
		public System.String Weight
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Weight))
					return this.Entity.Weight;
				else
					return null;
			}
			
			set
			{
				this.Entity.Weight = value;
			}
        }
	
		public System.String WeightUnit
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.WeightUnit))
					return this.Entity.WeightUnit;
				else
					return null;
			}
			
			set
			{
				this.Entity.WeightUnit = value;
			}
        }
	
		public System.String Category
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Category))
					return this.Entity.Category;
				else
					return null;
			}
			
			set
			{
				this.Entity.Category = value;
			}
        }
	
		public System.String DeviceDes
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.DeviceDes))
					return this.Entity.DeviceDes;
				else
					return null;
			}
			
			set
			{
				this.Entity.DeviceDes = value;
			}
        }
	
		public System.String Discipline
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Discipline))
					return this.Entity.Discipline;
				else
					return null;
			}
			
			set
			{
				this.Entity.Discipline = value;
			}
        }
	
		public System.String FieldNumber
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.FieldNumber))
					return this.Entity.FieldNumber;
				else
					return null;
			}
			
			set
			{
				this.Entity.FieldNumber = value;
			}
        }
	
		public System.String Layer
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Layer))
					return this.Entity.Layer;
				else
					return null;
			}
			
			set
			{
				this.Entity.Layer = value;
			}
        }
	
		public System.String LookUp
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.LookUp))
					return this.Entity.LookUp;
				else
					return null;
			}
			
			set
			{
				this.Entity.LookUp = value;
			}
        }
	
		public System.String MACAddress
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.MACAddress))
					return this.Entity.MACAddress;
				else
					return null;
			}
			
			set
			{
				this.Entity.MACAddress = value;
			}
        }
	
		public System.String Model
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Model))
					return this.Entity.Model;
				else
					return null;
			}
			
			set
			{
				this.Entity.Model = value;
			}
        }
	
		public System.String Part
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Part))
					return this.Entity.Part;
				else
					return null;
			}
			
			set
			{
				this.Entity.Part = value;
			}
        }
	
		public System.String Rack
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Rack))
					return this.Entity.Rack;
				else
					return null;
			}
			
			set
			{
				this.Entity.Rack = value;
			}
        }
	
		public System.String RackLetter
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.RackLetter))
					return this.Entity.RackLetter;
				else
					return null;
			}
			
			set
			{
				this.Entity.RackLetter = value;
			}
        }
	
		public System.String RackSysname
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.RackSysname))
					return this.Entity.RackSysname;
				else
					return null;
			}
			
			set
			{
				this.Entity.RackSysname = value;
			}
        }
	
		public System.String Room
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Room))
					return this.Entity.Room;
				else
					return null;
			}
			
			set
			{
				this.Entity.Room = value;
			}
        }
	
		public System.String SlotLocation
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.SlotLocation))
					return this.Entity.SlotLocation;
				else
					return null;
			}
			
			set
			{
				this.Entity.SlotLocation = value;
			}
        }
	
		public System.String SubLocation
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.SubLocation))
					return this.Entity.SubLocation;
				else
					return null;
			}
			
			set
			{
				this.Entity.SubLocation = value;
			}
        }
	
		public System.String SubSystemName
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.SubSystemName))
					return this.Entity.SubSystemName;
				else
					return null;
			}
			
			set
			{
				this.Entity.SubSystemName = value;
			}
        }
	
		public System.String SysExternalID
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.SysExternalID))
					return this.Entity.SysExternalID;
				else
					return null;
			}
			
			set
			{
				this.Entity.SysExternalID = value;
			}
        }
	
		public System.String Sysnotes
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Sysnotes))
					return this.Entity.Sysnotes;
				else
					return null;
			}
			
			set
			{
				this.Entity.Sysnotes = value;
			}
        }
	
		public System.String Title
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Title))
					return this.Entity.Title;
				else
					return null;
			}
			
			set
			{
				this.Entity.Title = value;
			}
        }
	
		public System.String WireType
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.WireType))
					return this.Entity.WireType;
				else
					return null;
			}
			
			set
			{
				this.Entity.WireType = value;
			}
        }
	
		/// <summary>
		/// The property and metadata constant both keep the lower-case name idPrefix, so it must be
		/// written that way wherever the column is referenced.
		/// </summary>
		public System.String idPrefix
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.idPrefix))
					return this.Entity.idPrefix;
				else
					return null;
			}
			
			set
			{
				this.Entity.idPrefix = value;
			}
        }
	
		/// <summary>
		/// Group is an ordinary column property here. Nothing in this class treats it as grouping
		/// logic.
		/// </summary>
		public System.String Group
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Group))
					return this.Entity.Group;
				else
					return null;
			}
			
			set
			{
				this.Entity.Group = value;
			}
        }
	
		public System.String Spoolgrouping
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Spoolgrouping))
					return this.Entity.Spoolgrouping;
				else
					return null;
			}
			
			set
			{
				this.Entity.Spoolgrouping = value;
			}
        }
	
		public System.String Standard
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Standard))
					return this.Entity.Standard;
				else
					return null;
			}
			
			set
			{
				this.Entity.Standard = value;
			}
        }
	
		public System.String Status
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Status))
					return this.Entity.Status;
				else
					return null;
			}
			
			set
			{
				this.Entity.Status = value;
			}
        }
	
		public System.String Tag
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Tag))
					return this.Entity.Tag;
				else
					return null;
			}
			
			set
			{
				this.Entity.Tag = value;
			}
        }
	
		public System.String User5
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.User5))
					return this.Entity.User5;
				else
					return null;
			}
			
			set
			{
				this.Entity.User5 = value;
			}
        }
	
		public System.String User6
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.User6))
					return this.Entity.User6;
				else
					return null;
			}
			
			set
			{
				this.Entity.User6 = value;
			}
        }
	
		public System.String User7
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.User7))
					return this.Entity.User7;
				else
					return null;
			}
			
			set
			{
				this.Entity.User7 = value;
			}
        }
	
		public System.String User8
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.User8))
					return this.Entity.User8;
				else
					return null;
			}
			
			set
			{
				this.Entity.User8 = value;
			}
        }
	
		public System.String User9
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.User9))
					return this.Entity.User9;
				else
					return null;
			}
			
			set
			{
				this.Entity.User9 = value;
			}
        }
	
		/// <summary>
		/// Stored as a Guid, separately from the RackSysname text above. Both are forwarded
		/// independently, and nothing here keeps them consistent.
		/// </summary>
		public Nullable<System.Guid> RackSysNameGUID
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.RackSysNameGUID))
					return this.Entity.RackSysNameGUID;
				else
					return null;
			}
			
			set
			{
				this.Entity.RackSysNameGUID = value;
			}
        }
	
		public Nullable<System.Guid> SysNameDrawingGUID
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.SysNameDrawingGUID))
					return this.Entity.SysNameDrawingGUID;
				else
					return null;
			}
			
			set
			{
				this.Entity.SysNameDrawingGUID = value;
			}
        }
	
		public Nullable<System.Guid> ProjectID
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.ProjectID))
					return this.Entity.ProjectID;
				else
					return null;
			}
			
			set
			{
				this.Entity.ProjectID = value;
			}
        }
	
		public Nullable<System.Guid> FKSysNameFormat
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.FKSysNameFormat))
					return this.Entity.FKSysNameFormat;
				else
					return null;
			}
			
			set
			{
				this.Entity.FKSysNameFormat = value;
			}
        }
	
		/// <summary>
		/// A Nullable&lt;int&gt;, like EquipID. Zero passes through as a value, and only an
		/// excluded column or a stored null reads as null.
		/// </summary>
		public Nullable<System.Int32> SysIndex
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.SysIndex))
					return this.Entity.SysIndex;
				else
					return null;
			}
			
			set
			{
				this.Entity.SysIndex = value;
			}
        }
	
		public System.String Comments
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Comments))
					return this.Entity.Comments;
				else
					return null;
			}
			
			set
			{
				this.Entity.Comments = value;
			}
        }
	
		public System.String CreatedBy
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.CreatedBy))
					return this.Entity.CreatedBy;
				else
					return null;
			}
			
			set
			{
				this.Entity.CreatedBy = value;
			}
        }
	
		public System.String CreatedPWD
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.CreatedPWD))
					return this.Entity.CreatedPWD;
				else
					return null;
			}
			
			set
			{
				this.Entity.CreatedPWD = value;
			}
        }
	
		public System.String DXFFilename
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.DXFFilename))
					return this.Entity.DXFFilename;
				else
					return null;
			}
			
			set
			{
				this.Entity.DXFFilename = value;
			}
        }
	
		/// <summary>
		/// Typed as a string like the other text columns. The stub forwards it without any encoding
		/// or conversion.
		/// </summary>
		public System.String DXFStream
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.DXFStream))
					return this.Entity.DXFStream;
				else
					return null;
			}
			
			set
			{
				this.Entity.DXFStream = value;
			}
        }
	
		public System.String EquipmentRef
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.EquipmentRef))
					return this.Entity.EquipmentRef;
				else
					return null;
			}
			
			set
			{
				this.Entity.EquipmentRef = value;
			}
        }
	
		public System.String LogicalSheetsRef
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.LogicalSheetsRef))
					return this.Entity.LogicalSheetsRef;
				else
					return null;
			}
			
			set
			{
				this.Entity.LogicalSheetsRef = value;
			}
        }
	
		public System.String ProductBG
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.ProductBG))
					return this.Entity.ProductBG;
				else
					return null;
			}
			
			set
			{
				this.Entity.ProductBG = value;
			}
        }
	
		public System.String SuitableFor
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.SuitableFor))
					return this.Entity.SuitableFor;
				else
					return null;
			}
			
			set
			{
				this.Entity.SuitableFor = value;
			}
        }
	
		public System.String SystemImage
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.SystemImage))
					return this.Entity.SystemImage;
				else
					return null;
			}
			
			set
			{
				this.Entity.SystemImage = value;
			}
        }
	
		public System.String SystemRef
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.SystemRef))
					return this.Entity.SystemRef;
				else
					return null;
			}
			
			set
			{
				this.Entity.SystemRef = value;
			}
        }
	
		/// <summary>
		/// SystemRefGUID, SystemRef and SystemRefRev are three separate columns, each forwarded and
		/// filtered on its own.
		/// </summary>
		public Nullable<System.Guid> SystemRefGUID
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.SystemRefGUID))
					return this.Entity.SystemRefGUID;
				else
					return null;
			}
			
			set
			{
				this.Entity.SystemRefGUID = value;
			}
        }
	
		public System.String SystemRefRev
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.SystemRefRev))
					return this.Entity.SystemRefRev;
				else
					return null;
			}
			
			set
			{
				this.Entity.SystemRefRev = value;
			}
        }
	
		public System.String SystemsRef
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.SystemsRef))
					return this.Entity.SystemsRef;
				else
					return null;
			}
			
			set
			{
				this.Entity.SystemsRef = value;
			}
        }
	
		/// <summary>
		/// UserRef is the last column property. Any column added to the metadata needs its own
		/// property here to be serialized.
		/// </summary>
		public System.String UserRef
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.UserRef))
					return this.Entity.UserRef;
				else
					return null;
			}
			
			set
			{
				this.Entity.UserRef = value;
			}
        }
	
		///<summary>
		/// Used internally by EntitySpaces. Do not use.
		///</summary>
		public string esRowState
		{
			// Exposes the base class's TheRowState as a public string, so the row state is
			// serialized alongside the column values and restored on the receiving side.
			get {return base.TheRowState;}
			set {base.TheRowState = value;}
		}
		#endregion 
		
		#region Private Methods
		
		/// <summary>
		/// Marked XmlIgnore so that XML serialization does not emit the entity itself, which would
		/// duplicate the column properties.
		/// </summary>
		[XmlIgnore]
		public Systems Entity
		{
			get
			{
				// The field can be null when a binary deserializer skips the constructors and
				// leaves the NonSerialized field unset. The first access then creates an empty
				// Systems for the setters to fill.
				if(this.entity == null)
				{
					this.theEntity = entity = new Systems();
				}
				
				return this.entity;
			}
			
			// Assigns both fields together, so that theEntity and entity never diverge.
			set {this.theEntity = this.entity = value;}
		}
		
		#endregion
	}
}
