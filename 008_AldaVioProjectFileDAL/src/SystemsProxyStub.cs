using System;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable wrapper around one Systems entity. It lets a single record be moved as XML or
	/// as binary.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "SystemsProxyStub")]
	public class SystemsProxyStub : esEntityProxyStub
	{
		#region Constructors
		
		/// <summary>
		/// The wrapped entity is not serialized itself. Only the stub's own properties carry the
		/// data.
		/// </summary>
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		public Systems entity;
		
		public SystemsProxyStub()
		{
			// theEntity and entity must always point to the same object. The base class uses one,
			// and this class uses the other.
			this.theEntity = entity = new Systems();
		}
		
		public SystemsProxyStub(Systems obj)
		{
			this.theEntity = entity = obj;
		}
		
		public SystemsProxyStub(Systems obj, bool dirtyColumnsOnly)
		{
			this.theEntity = entity = obj;
			// When this is true, IncludeColumn limits the getters to changed columns. Columns that
			// are left out come back as null.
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
		
		public Nullable<System.Guid> SysNameGUID
		{ 
			get
			{
				// A deleted row only has its original values, so the key is read from those. The
				// key is also always sent, so the receiver can find the row to delete.
				if (this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(SystemsMetadata.ColumnNames.SysNameGUID);
				else
					return this.Entity.SysNameGUID;
			}
			set
			{
				// Setters always write to the entity, even when the getter would hide that column.
				this.Entity.SysNameGUID = value;
			}
		}
		
		public System.String Sysname
        { 
			get
			{
				if(this.IncludeColumn(SystemsMetadata.ColumnNames.Sysname))
					return this.Entity.Sysname;
				else
					return null;
			}
			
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
	
		public System.String Ag
        { 
			get
			{
				// This one checks its column with a literal name instead of SystemsMetadata, so it
				// only matches if the column is really named "ag".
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
	
		///<summary>
		/// Used internally by EntitySpaces. Do not use.
		///</summary>
		public string esRowState
		{
			// Carries the row state through serialization, so the receiver knows whether to add,
			// change or delete the row.
			get {return base.TheRowState;}
			set {base.TheRowState = value;}
		}
		#endregion 
		
		#region Private Methods
		
		[XmlIgnore]
		public Systems Entity
		{
			get
			{
				// A deserialized stub has no entity, because the field is not serialized. A new
				// one is made on first use so that property setters have a target.
				if(this.entity == null)
				{
					this.theEntity = entity = new Systems();
				}
				
				return this.entity;
			}
			
			set {this.entity = value;}
		}
		
		#endregion
	}
}
