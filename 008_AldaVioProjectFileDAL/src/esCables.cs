/*
 * Defines an abstract EntitySpaces entity holding one row of cable data. Each column is exposed as
 * a typed property that reads and writes through the esEntity helpers and raises PropertyChanged
 * when the base setter reports true. Loading by the CableGUID key goes either through a dynamic
 * query from the overridable GetDynamicQuery or through the stored procedure named in
 * es.spLoadByPrimaryKey, chosen by the SQL access type. A nested esStrings view, reached through
 * str, converts every column to and from text. SetProperty sends null or string input through that
 * view and sends other values to the typed properties. Query results come back through
 * OnQueryLoaded, which fills the entity and rejects more than one row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// The class is serializable, but the handler list and the cached string view are both
	/// NonSerialized. A deserialized instance therefore starts with no PropertyChanged subscribers
	/// and builds a new esStrings view the first time str is read.
	/// </summary>
	[Serializable]
	abstract public class esCables : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Backing delegate for PropertyChanged. OnPropertyChanged and every column setter read it
		/// directly and raise nothing while it is null, which is its state until the first handler
		/// is added.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler propertyChanged;

		/// <summary>
		/// This base version returns null, so a subclass has to override it with a real query
		/// before the dynamic-SQL load path can run. With the null returned here,
		/// LoadByPrimaryKeyDynamic throws NullReferenceException at its first use of the query.
		/// </summary>
		virtual protected esCablesQuery GetDynamicQuery()
		{
			return null;
		}

		/// <summary>
		/// Creates an entity with no row yet. SetProperty adds one through AddNew when Row is still
		/// null.
		/// </summary>
		public esCables()
		{
		}
		
		/// <summary>
		/// Wraps an existing DataRow by passing it to esEntity, so the typed getters read that
		/// row's columns by name.
		/// </summary>
		public esCables(DataRow row) : base(row)
		{
		}

		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the access type set on this entity's connection. DynamicSQL
		/// builds a WHERE query, and any other value calls the stored procedure. The bool from
		/// whichever path runs is returned unchanged.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid cableGUID)
		{
			// es.Connection is read on every call, so changing the connection's SqlAccessType
			// between two calls switches the path the second call takes.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableGUID); 
			else
				return LoadByPrimaryKeyStoredProcedure(cableGUID);
		}
		
		/// <summary>
		/// Dispatches the same way as the overload above, but the caller's argument replaces the
		/// connection setting. Passing any value other than DynamicSQL forces the stored procedure
		/// even when the connection is set for DynamicSQL.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid cableGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableGUID); 
			else
				return LoadByPrimaryKeyStoredProcedure(cableGUID);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid cableGUID)
		{
			// The query comes from the overridable factory, so its concrete type and its wiring,
			// including whether InitQuery was applied to it, are decided by the subclass.
			esCablesQuery query = this.GetDynamicQuery();
			// Filters on equality with the one key value. If the query's load callback is
			// OnQueryLoaded, a result of two or more rows makes that callback throw.
			query.Where(query.CableGUID == cableGUID);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid cableGUID)
		{
			esParameters parms = new esParameters();
			// The key is passed by the name CableGUID, so this name has to match the stored
			// procedure's parameter name.
			parms.Add("CableGUID",cableGUID);
			// The procedure name is read from es.spLoadByPrimaryKey at call time, not fixed in
			// this class. The bool that base.Load returns is passed straight back.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		
		
		/// <summary>
		/// Custom accessors keep the handlers in the propertyChanged field, so the field can stay
		/// NonSerialized and the setters can read it directly.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized on an instance accessor locks on this instance, so concurrent add and
			// remove calls cannot overwrite each other's Combine or Remove result.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine returns a new multicast delegate. Adding the same handler twice
				// makes it run twice on every change.
				propertyChanged = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Combine(propertyChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
	  			// Delegate.Remove drops the last matching occurrence and returns null once the
	  			// list is empty, which stops raising again. Removing a handler that was never
	  			// added leaves the list unchanged.
	  			propertyChanged = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Remove(propertyChanged, value);
			}
		}

		/// <summary>
		/// Raises PropertyChanged for any name, not only column names. The CktID setter uses it to
		/// announce UpToCircuitsByCktID, which is not a column property in this class.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (propertyChanged != null)
			{
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}


		#region SetProperties
	
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. The
		/// foreach casts each key to string, so a non-string key throws InvalidCastException. Any
		/// exception stops the loop, and the entries already applied stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach(string propertyName in values.Keys)
			{
				SetProperty(propertyName, values[propertyName]);
			}
		} 		
			
		/// <summary>
		/// Sets a column by property name from an untyped value, using one of three routes. A name
		/// known to the metadata goes to the strongly typed setters, a name found only among the
		/// row table's columns is written raw, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// If the property is not set then the Row will be null, we should
			// probably create one. Typically this would be someone calling
			// employee.Name = "Joe"; for a newly created employee.
			if (this.Row == null) this.AddNew();
						
			// Looks the name up by property name in the entity metadata. A null result means the
			// name is not a mapped column property.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			// Once the metadata knows the name, the value either reaches a typed property or is
			// dropped. The raw-row branch further down is never used for a mapped column.
			if (col != null)
			{
				// Null and string values both take the string route. Null clears the column
				// through the esStrings setter, and text such as "42" for CableID is parsed there.
				// The test compares full type names, and since String is sealed only genuine
				// strings match.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{						
							// Each case hands the text to the esStrings property of the same name,
							// which performs the conversion. A metadata name that has no case in
							// this switch is ignored without an error.
							case "CableGUID": this.str.CableGUID = (string)value; break;							
							case "CableID": this.str.CableID = (string)value; break;							
							case "CableTypeManu": this.str.CableTypeManu = (string)value; break;							
							case "CableType": this.str.CableType = (string)value; break;							
							case "CableNoPrefix": this.str.CableNoPrefix = (string)value; break;							
							case "CableMask": this.str.CableMask = (string)value; break;							
							case "CableNo": this.str.CableNo = (string)value; break;							
							case "CableNoSuffix": this.str.CableNoSuffix = (string)value; break;							
							case "SRCSys": this.str.SRCSys = (string)value; break;							
							case "DestSys": this.str.DestSys = (string)value; break;							
							case "SRCPin": this.str.SRCPin = (string)value; break;							
							case "DestPin": this.str.DestPin = (string)value; break;							
							case "SRCLoc": this.str.SRCLoc = (string)value; break;							
							case "DestLoc": this.str.DestLoc = (string)value; break;							
							case "SRCConn": this.str.SRCConn = (string)value; break;							
							case "DestConn": this.str.DestConn = (string)value; break;							
							case "Integrator": this.str.Integrator = (string)value; break;							
							case "Sheet": this.str.Sheet = (string)value; break;							
							case "SRCAlias": this.str.SRCAlias = (string)value; break;							
							case "DSTAlias": this.str.DSTAlias = (string)value; break;							
							// Boolean columns accept text here, and they also accept a boxed bool
							// in the typed switch below. Both routes end in the same typed setter.
							case "Available": this.str.Available = (string)value; break;							
							case "SignalType": this.str.SignalType = (string)value; break;							
							case "Length": this.str.Length = (string)value; break;							
							case "ReplacedBY": this.str.ReplacedBY = (string)value; break;							
							case "MultiCore": this.str.MultiCore = (string)value; break;							
							case "AvailableCores": this.str.AvailableCores = (string)value; break;							
							case "DateOriginated": this.str.DateOriginated = (string)value; break;							
							case "DateModified": this.str.DateModified = (string)value; break;							
							case "ProjectRevision": this.str.ProjectRevision = (string)value; break;							
							case "CreatedBy": this.str.CreatedBy = (string)value; break;							
							case "User1": this.str.User1 = (string)value; break;							
							case "User2": this.str.User2 = (string)value; break;							
							case "User3": this.str.User3 = (string)value; break;							
							case "User4": this.str.User4 = (string)value; break;							
							case "NamedPath": this.str.NamedPath = (string)value; break;							
							case "CktNo": this.str.CktNo = (string)value; break;							
							case "CktSrc": this.str.CktSrc = (string)value; break;							
							case "CktDst": this.str.CktDst = (string)value; break;							
							case "CktID": this.str.CktID = (string)value; break;							
							case "CreatedOn": this.str.CreatedOn = (string)value; break;							
							case "ModifiedOn": this.str.ModifiedOn = (string)value; break;							
							case "RepGUID": this.str.RepGUID = (string)value; break;
							case "CablePair": this.str.CablePair = (string)value; break;							
							case "CableTypeDesc": this.str.CableTypeDesc = (string)value; break;							
							case "Description": this.str.Description = (string)value; break;							
							case "DestDescription": this.str.DestDescription = (string)value; break;							
							case "SRCDescription": this.str.SRCDescription = (string)value; break;							
							case "DrawingName": this.str.DrawingName = (string)value; break;							
							case "Fragment1": this.str.Fragment1 = (string)value; break;							
							case "Fragment2": this.str.Fragment2 = (string)value; break;							
							case "ProjectName": this.str.ProjectName = (string)value; break;							
							case "SRCType": this.str.SRCType = (string)value; break;							
							case "SignalClass": this.str.SignalClass = (string)value; break;							
							case "SignalCode": this.str.SignalCode = (string)value; break;							
							case "WireTypeManu": this.str.WireTypeManu = (string)value; break;							
							case "Application": this.str.Application = (string)value; break;							
							case "BrakedownElement": this.str.BrakedownElement = (string)value; break;							
							case "PortDescriptionRef": this.str.PortDescriptionRef = (string)value; break;							
							case "PortType": this.str.PortType = (string)value; break;							
							case "CableSegmentNo": this.str.CableSegmentNo = (string)value; break;							
							case "SegmentQty": this.str.SegmentQty = (string)value; break;							
							case "SegmentLenth": this.str.SegmentLenth = (string)value; break;							
							case "FullLenth": this.str.FullLenth = (string)value; break;							
							case "CableTypeAlias": this.str.CableTypeAlias = (string)value; break;							
							case "CableTypeCategory": this.str.CableTypeCategory = (string)value; break;							
							case "DestMachineName": this.str.DestMachineName = (string)value; break;							
							case "DestPath": this.str.DestPath = (string)value; break;							
							case "IsModified": this.str.IsModified = (string)value; break;							
							case "ModifiedBy": this.str.ModifiedBy = (string)value; break;							
							case "OverShoot": this.str.OverShoot = (string)value; break;							
							case "RowVersion": this.str.RowVersion = (string)value; break;							
							case "SRCMachineName": this.str.SRCMachineName = (string)value; break;							
							case "SRCPath": this.str.SRCPath = (string)value; break;							
							case "StdCatLenInMeter": this.str.StdCatLenInMeter = (string)value; break;							
							case "User5": this.str.User5 = (string)value; break;							
					}
				}
				else
				{
					// Only non-null, non-string values reach this switch. The thirteen columns
					// whose typed properties are not strings have cases here, and each assigns
					// only when the value's runtime type is exactly that column's type.
					switch (name)
					{
						
						case "CableGUID":
						
							// A boxed Guid passes this test. A value of any other type, such as a
							// byte array, leaves CableGUID unchanged with no error.
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.CableGUID = (System.Nullable<System.Guid>)value;
							break;
						
						case "CableID":
						
							// A long, short or decimal holding 5 fails the System.Int32 name test,
							// so CableID keeps its old value. The caller must box an int for the
							// assignment to happen.
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.CableID = (System.Nullable<System.Int32>)value;
							break;
						
						case "Available":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.Available = (System.Nullable<System.Boolean>)value;
							break;
						
						case "Length":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Length = (System.Nullable<System.Int32>)value;
							break;
						
						case "MultiCore":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.MultiCore = (System.Nullable<System.Boolean>)value;
							break;
						
						case "AvailableCores":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.AvailableCores = (System.Nullable<System.Boolean>)value;
							break;
						
						case "DateOriginated":
						
							// A DateTimeOffset is not a System.DateTime, so it is skipped here
							// rather than converted.
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DateOriginated = (System.Nullable<System.DateTime>)value;
							break;
						
						case "DateModified":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DateModified = (System.Nullable<System.DateTime>)value;
							break;
						
						case "CktID":
						
							// Assigning through the CktID property instead of writing the row
							// means the setter also clears the cached Circuits reference and
							// raises its extra notification.
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.CktID = (System.Nullable<System.Guid>)value;
							break;
						
						case "CreatedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.Nullable<System.DateTime>)value;
							break;
						
						case "ModifiedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;
							break;
						
						case "RepGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (System.Nullable<System.Guid>)value;
							break;
						case "IsModified":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.IsModified = (System.Nullable<System.Boolean>)value;
							break;
						// Non-string values aimed at string-typed columns, such as an int for
						// CableNo, end up here. They are dropped with no change and no exception.
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Handles a column that the row's table carries beyond the mapped properties. The
				// write bypasses the typed setters, so no PropertyChanged is raised and only
				// DataRow's own checks apply to the value.
				this.Row[name] = value;
			}
			else
			{
				// Reached only when the name is neither a metadata property nor a column of the
				// row's table. On a fresh entity, AddNew has already created a row by this point.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		} 		
		#endregion
		

		/// <summary>
		/// Key column, read and written as a nullable Guid through the esEntity helpers. Both
		/// LoadByPrimaryKey overloads query by this same column.
		/// </summary>
		virtual public System.Nullable<System.Guid> CableGUID
		{
			get
			{
				return base.GetSystemGuid("CableGUID");
			}
			
			set
			{
				// PropertyChanged fires only when the base setter returns true, and nothing is
				// raised when it returns false. Every column setter in this class follows this
				// pattern, raising the event inline from the field instead of through
				// OnPropertyChanged.
				if(base.SetSystemGuid("CableGUID", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CableGUID")); }
				}
			}
		}
		
		/// <summary>
		/// Typed as a nullable Int32. Through str it is parsed with Convert.ToInt32 and formatted
		/// with Convert.ToString.
		/// </summary>
		virtual public System.Nullable<System.Int32> CableID
		{
			get
			{
				return base.GetSystemInt32("CableID");
			}
			
			set
			{
				if(base.SetSystemInt32("CableID", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CableID")); }
				}
			}
		}
		
		/// <summary>
		/// String columns hold null for a missing value. The esStrings setter never passes an empty
		/// string down, so empty text written through str becomes null here.
		/// </summary>
		virtual public System.String CableTypeManu
		{
			get
			{
				return base.GetSystemString("CableTypeManu");
			}
			
			set
			{
				if(base.SetSystemString("CableTypeManu", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CableTypeManu")); }
				}
			}
		}
		
		virtual public System.String CableType
		{
			get
			{
				return base.GetSystemString("CableType");
			}
			
			set
			{
				if(base.SetSystemString("CableType", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CableType")); }
				}
			}
		}
		
		virtual public System.String CableNoPrefix
		{
			get
			{
				return base.GetSystemString("CableNoPrefix");
			}
			
			set
			{
				if(base.SetSystemString("CableNoPrefix", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CableNoPrefix")); }
				}
			}
		}
		
		virtual public System.String CableMask
		{
			get
			{
				return base.GetSystemString("CableMask");
			}
			
			set
			{
				if(base.SetSystemString("CableMask", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CableMask")); }
				}
			}
		}
		
		virtual public System.String CableNo
		{
			get
			{
				return base.GetSystemString("CableNo");
			}
			
			set
			{
				if(base.SetSystemString("CableNo", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CableNo")); }
				}
			}
		}
		
		virtual public System.String CableNoSuffix
		{
			get
			{
				return base.GetSystemString("CableNoSuffix");
			}
			
			set
			{
				if(base.SetSystemString("CableNoSuffix", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CableNoSuffix")); }
				}
			}
		}
		
		/// <summary>
		/// Source and destination columns come in SRC and Dest pairs. Each is an independent
		/// string, and this class does no cross-check between the two ends.
		/// </summary>
		virtual public System.String SRCSys
		{
			get
			{
				return base.GetSystemString("SRCSys");
			}
			
			set
			{
				if(base.SetSystemString("SRCSys", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SRCSys")); }
				}
			}
		}
		
		virtual public System.String DestSys
		{
			get
			{
				return base.GetSystemString("DestSys");
			}
			
			set
			{
				if(base.SetSystemString("DestSys", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("DestSys")); }
				}
			}
		}
		
		virtual public System.String SRCPin
		{
			get
			{
				return base.GetSystemString("SRCPin");
			}
			
			set
			{
				if(base.SetSystemString("SRCPin", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SRCPin")); }
				}
			}
		}
		
		virtual public System.String DestPin
		{
			get
			{
				return base.GetSystemString("DestPin");
			}
			
			set
			{
				if(base.SetSystemString("DestPin", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("DestPin")); }
				}
			}
		}
		
		virtual public System.String SRCLoc
		{
			get
			{
				return base.GetSystemString("SRCLoc");
			}
			
			set
			{
				if(base.SetSystemString("SRCLoc", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SRCLoc")); }
				}
			}
		}
		
		virtual public System.String DestLoc
		{
			get
			{
				return base.GetSystemString("DestLoc");
			}
			
			set
			{
				if(base.SetSystemString("DestLoc", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("DestLoc")); }
				}
			}
		}
		
		virtual public System.String SRCConn
		{
			get
			{
				return base.GetSystemString("SRCConn");
			}
			
			set
			{
				if(base.SetSystemString("SRCConn", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SRCConn")); }
				}
			}
		}
		
		virtual public System.String DestConn
		{
			get
			{
				return base.GetSystemString("DestConn");
			}
			
			set
			{
				if(base.SetSystemString("DestConn", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("DestConn")); }
				}
			}
		}
		
		virtual public System.String Integrator
		{
			get
			{
				return base.GetSystemString("Integrator");
			}
			
			set
			{
				if(base.SetSystemString("Integrator", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("Integrator")); }
				}
			}
		}
		
		virtual public System.String Sheet
		{
			get
			{
				return base.GetSystemString("Sheet");
			}
			
			set
			{
				if(base.SetSystemString("Sheet", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("Sheet")); }
				}
			}
		}
		
		virtual public System.String SRCAlias
		{
			get
			{
				return base.GetSystemString("SRCAlias");
			}
			
			set
			{
				if(base.SetSystemString("SRCAlias", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SRCAlias")); }
				}
			}
		}
		
		virtual public System.String DSTAlias
		{
			get
			{
				return base.GetSystemString("DSTAlias");
			}
			
			set
			{
				if(base.SetSystemString("DSTAlias", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("DSTAlias")); }
				}
			}
		}
		
		/// <summary>
		/// A nullable Boolean with three states: true, false or null. Through str, null reads as an
		/// empty string and true reads as "True".
		/// </summary>
		virtual public System.Nullable<System.Boolean> Available
		{
			get
			{
				return base.GetSystemBoolean("Available");
			}
			
			set
			{
				if(base.SetSystemBoolean("Available", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("Available")); }
				}
			}
		}
		
		virtual public System.String SignalType
		{
			get
			{
				return base.GetSystemString("SignalType");
			}
			
			set
			{
				if(base.SetSystemString("SignalType", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SignalType")); }
				}
			}
		}
		
		/// <summary>
		/// Stored as an Int32. The SegmentLenth and FullLenth columns further down are plain
		/// strings and get no numeric parsing.
		/// </summary>
		virtual public System.Nullable<System.Int32> Length
		{
			get
			{
				return base.GetSystemInt32("Length");
			}
			
			set
			{
				if(base.SetSystemInt32("Length", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("Length")); }
				}
			}
		}
		
		virtual public System.String ReplacedBY
		{
			get
			{
				return base.GetSystemString("ReplacedBY");
			}
			
			set
			{
				if(base.SetSystemString("ReplacedBY", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("ReplacedBY")); }
				}
			}
		}
		
		virtual public System.Nullable<System.Boolean> MultiCore
		{
			get
			{
				return base.GetSystemBoolean("MultiCore");
			}
			
			set
			{
				if(base.SetSystemBoolean("MultiCore", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("MultiCore")); }
				}
			}
		}
		
		virtual public System.Nullable<System.Boolean> AvailableCores
		{
			get
			{
				return base.GetSystemBoolean("AvailableCores");
			}
			
			set
			{
				if(base.SetSystemBoolean("AvailableCores", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("AvailableCores")); }
				}
			}
		}
		
		/// <summary>
		/// A nullable DateTime. Its text form through str comes from Convert.ToString, which
		/// formats with the current culture's date and time patterns.
		/// </summary>
		virtual public System.Nullable<System.DateTime> DateOriginated
		{
			get
			{
				return base.GetSystemDateTime("DateOriginated");
			}
			
			set
			{
				if(base.SetSystemDateTime("DateOriginated", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("DateOriginated")); }
				}
			}
		}
		
		virtual public System.Nullable<System.DateTime> DateModified
		{
			get
			{
				return base.GetSystemDateTime("DateModified");
			}
			
			set
			{
				if(base.SetSystemDateTime("DateModified", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("DateModified")); }
				}
			}
		}
		
		virtual public System.String ProjectRevision
		{
			get
			{
				return base.GetSystemString("ProjectRevision");
			}
			
			set
			{
				if(base.SetSystemString("ProjectRevision", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("ProjectRevision")); }
				}
			}
		}
		
		virtual public System.String CreatedBy
		{
			get
			{
				return base.GetSystemString("CreatedBy");
			}
			
			set
			{
				if(base.SetSystemString("CreatedBy", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CreatedBy")); }
				}
			}
		}
		
		/// <summary>
		/// The User1 to User5 columns are plain strings that this class neither converts nor
		/// validates.
		/// </summary>
		virtual public System.String User1
		{
			get
			{
				return base.GetSystemString("User1");
			}
			
			set
			{
				if(base.SetSystemString("User1", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("User1")); }
				}
			}
		}
		
		virtual public System.String User2
		{
			get
			{
				return base.GetSystemString("User2");
			}
			
			set
			{
				if(base.SetSystemString("User2", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("User2")); }
				}
			}
		}
		
		virtual public System.String User3
		{
			get
			{
				return base.GetSystemString("User3");
			}
			
			set
			{
				if(base.SetSystemString("User3", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("User3")); }
				}
			}
		}
		
		virtual public System.String User4
		{
			get
			{
				return base.GetSystemString("User4");
			}
			
			set
			{
				if(base.SetSystemString("User4", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("User4")); }
				}
			}
		}
		
		virtual public System.String NamedPath
		{
			get
			{
				return base.GetSystemString("NamedPath");
			}
			
			set
			{
				if(base.SetSystemString("NamedPath", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("NamedPath")); }
				}
			}
		}
		
		virtual public System.String CktNo
		{
			get
			{
				return base.GetSystemString("CktNo");
			}
			
			set
			{
				if(base.SetSystemString("CktNo", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CktNo")); }
				}
			}
		}
		
		virtual public System.String CktSrc
		{
			get
			{
				return base.GetSystemString("CktSrc");
			}
			
			set
			{
				if(base.SetSystemString("CktSrc", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CktSrc")); }
				}
			}
		}
		
		virtual public System.String CktDst
		{
			get
			{
				return base.GetSystemString("CktDst");
			}
			
			set
			{
				if(base.SetSystemString("CktDst", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CktDst")); }
				}
			}
		}
		
		/// <summary>
		/// Setting a different value also drops the cached _UpToCircuitsByCktID reference, so that
		/// reference does not stay paired with the old key.
		/// </summary>
		virtual public System.Nullable<System.Guid> CktID
		{
			get
			{
				return base.GetSystemGuid("CktID");
			}
			
			set
			{
				if(base.SetSystemGuid("CktID", value))
				{
					// Cleared before any notification goes out, so a handler that reads the
					// related Circuits field already finds it reset to null.
					this._UpToCircuitsByCktID=null;
					// Listeners bound to UpToCircuitsByCktID are notified first, and CktID itself
					// is announced on the next line.
					this.OnPropertyChanged("UpToCircuitsByCktID");
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CktID")); }
				}
			}
		}
		
		virtual public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CreatedOn")); }
				}
			}
		}
		
		virtual public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("ModifiedOn")); }
				}
			}
		}
		
		/// <summary>
		/// A nullable Guid like CableGUID but not part of the key. Unlike CktID, its setter clears
		/// no cached object.
		/// </summary>
		virtual public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("RepGUID")); }
				}
			}
		}

		
		virtual public System.String CablePair
		{
			get
			{
				return base.GetSystemString("CablePair");
			}
			
			set
			{
				if(base.SetSystemString("CablePair", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CablePair")); }
				}
			}
		}


		
		virtual public System.String CableTypeDesc
		{
			get
			{
				return base.GetSystemString("CableTypeDesc");
			}
			
			set
			{
				if(base.SetSystemString("CableTypeDesc", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CableTypeDesc")); }
				}
			}
		}

		
		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}
			
			set
			{
				if(base.SetSystemString("Description", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("Description")); }
				}
			}
		}

		
		virtual public System.String DestDescription
		{
			get
			{
				return base.GetSystemString("DestDescription");
			}
			
			set
			{
				if(base.SetSystemString("DestDescription", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("DestDescription")); }
				}
			}
		}

		
		virtual public System.String SRCDescription
		{
			get
			{
				return base.GetSystemString("SRCDescription");
			}
			
			set
			{
				if(base.SetSystemString("SRCDescription", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SRCDescription")); }
				}
			}
		}

		
		virtual public System.String DrawingName
		{
			get
			{
				return base.GetSystemString("DrawingName");
			}
			
			set
			{
				if(base.SetSystemString("DrawingName", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("DrawingName")); }
				}
			}
		}

		
		virtual public System.String Fragment1
		{
			get
			{
				return base.GetSystemString("Fragment1");
			}
			
			set
			{
				if(base.SetSystemString("Fragment1", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("Fragment1")); }
				}
			}
		}

		
		virtual public System.String Fragment2
		{
			get
			{
				return base.GetSystemString("Fragment2");
			}
			
			set
			{
				if(base.SetSystemString("Fragment2", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("Fragment2")); }
				}
			}
		}

		
		virtual public System.String ProjectName
		{
			get
			{
				return base.GetSystemString("ProjectName");
			}
			
			set
			{
				if(base.SetSystemString("ProjectName", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("ProjectName")); }
				}
			}
		}

		
		virtual public System.String SRCType
		{
			get
			{
				return base.GetSystemString("SRCType");
			}
			
			set
			{
				if(base.SetSystemString("SRCType", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SRCType")); }
				}
			}
		}

		
		virtual public System.String SignalClass
		{
			get
			{
				return base.GetSystemString("SignalClass");
			}
			
			set
			{
				if(base.SetSystemString("SignalClass", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SignalClass")); }
				}
			}
		}

		
		virtual public System.String SignalCode
		{
			get
			{
				return base.GetSystemString("SignalCode");
			}
			
			set
			{
				if(base.SetSystemString("SignalCode", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SignalCode")); }
				}
			}
		}

		
		virtual public System.String WireTypeManu
		{
			get
			{
				return base.GetSystemString("WireTypeManu");
			}
			
			set
			{
				if(base.SetSystemString("WireTypeManu", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("WireTypeManu")); }
				}
			}
		}

		
		virtual public System.String Application
		{
			get
			{
				return base.GetSystemString("Application");
			}
			
			set
			{
				if(base.SetSystemString("Application", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("Application")); }
				}
			}
		}

		
		virtual public System.String BrakedownElement
		{
			get
			{
				return base.GetSystemString("BrakedownElement");
			}
			
			set
			{
				if(base.SetSystemString("BrakedownElement", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("BrakedownElement")); }
				}
			}
		}

		
		virtual public System.String PortDescriptionRef
		{
			get
			{
				return base.GetSystemString("PortDescriptionRef");
			}
			
			set
			{
				if(base.SetSystemString("PortDescriptionRef", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("PortDescriptionRef")); }
				}
			}
		}

		
		virtual public System.String PortType
		{
			get
			{
				return base.GetSystemString("PortType");
			}
			
			set
			{
				if(base.SetSystemString("PortType", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("PortType")); }
				}
			}
		}

		
		virtual public System.String CableSegmentNo
		{
			get
			{
				return base.GetSystemString("CableSegmentNo");
			}
			
			set
			{
				if(base.SetSystemString("CableSegmentNo", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CableSegmentNo")); }
				}
			}
		}

		
		virtual public System.String SegmentQty
		{
			get
			{
				return base.GetSystemString("SegmentQty");
			}
			
			set
			{
				if(base.SetSystemString("SegmentQty", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SegmentQty")); }
				}
			}
		}

		
		virtual public System.String SegmentLenth
		{
			get
			{
				return base.GetSystemString("SegmentLenth");
			}
			
			set
			{
				if(base.SetSystemString("SegmentLenth", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SegmentLenth")); }
				}
			}
		}

		
		virtual public System.String FullLenth
		{
			get
			{
				return base.GetSystemString("FullLenth");
			}
			
			set
			{
				if(base.SetSystemString("FullLenth", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("FullLenth")); }
				}
			}
		}

		
		virtual public System.String CableTypeAlias
		{
			get
			{
				return base.GetSystemString("CableTypeAlias");
			}
			
			set
			{
				if(base.SetSystemString("CableTypeAlias", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CableTypeAlias")); }
				}
			}
		}

		
		virtual public System.String CableTypeCategory
		{
			get
			{
				return base.GetSystemString("CableTypeCategory");
			}
			
			set
			{
				if(base.SetSystemString("CableTypeCategory", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CableTypeCategory")); }
				}
			}
		}

		
		virtual public System.String DestMachineName
		{
			get
			{
				return base.GetSystemString("DestMachineName");
			}
			
			set
			{
				if(base.SetSystemString("DestMachineName", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("DestMachineName")); }
				}
			}
		}

		
		virtual public System.String DestPath
		{
			get
			{
				return base.GetSystemString("DestPath");
			}
			
			set
			{
				if(base.SetSystemString("DestPath", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("DestPath")); }
				}
			}
		}

		
		/// <summary>
		/// No code in this class assigns this column on its own. It changes only when a caller
		/// writes it, directly, through str or through SetProperty.
		/// </summary>
		virtual public System.Nullable<System.Boolean> IsModified
		{
			get
			{
				return base.GetSystemBoolean("IsModified");
			}
			
			set
			{
				if(base.SetSystemBoolean("IsModified", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("IsModified")); }
				}
			}
		}

		
		virtual public System.String ModifiedBy
		{
			get
			{
				return base.GetSystemString("ModifiedBy");
			}
			
			set
			{
				if(base.SetSystemString("ModifiedBy", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("ModifiedBy")); }
				}
			}
		}

		
		virtual public System.String OverShoot
		{
			get
			{
				return base.GetSystemString("OverShoot");
			}
			
			set
			{
				if(base.SetSystemString("OverShoot", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("OverShoot")); }
				}
			}
		}

		
		/// <summary>
		/// Read and written through GetSystemString and SetSystemString, so callers see this column
		/// only as a String and no binary conversion happens in this class.
		/// </summary>
		virtual public System.String RowVersion
		{
			get
			{
				return base.GetSystemString("RowVersion");
			}
			
			set
			{
				if(base.SetSystemString("RowVersion", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("RowVersion")); }
				}
			}
		}

		
		virtual public System.String SRCMachineName
		{
			get
			{
				return base.GetSystemString("SRCMachineName");
			}
			
			set
			{
				if(base.SetSystemString("SRCMachineName", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SRCMachineName")); }
				}
			}
		}

		
		virtual public System.String SRCPath
		{
			get
			{
				return base.GetSystemString("SRCPath");
			}
			
			set
			{
				if(base.SetSystemString("SRCPath", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SRCPath")); }
				}
			}
		}

		
		/// <summary>
		/// Stored and returned as text, with no numeric parsing or unit check.
		/// </summary>
		virtual public System.String StdCatLenInMeter
		{
			get
			{
				return base.GetSystemString("StdCatLenInMeter");
			}
			
			set
			{
				if(base.SetSystemString("StdCatLenInMeter", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("StdCatLenInMeter")); }
				}
			}
		}

		
		virtual public System.String User5
		{
			get
			{
				return base.GetSystemString("User5");
			}
			
			set
			{
				if(base.SetSystemString("User5", value))
				{
					if (propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("User5")); }
				}
			}
		}
		
		/// <summary>
		/// Creates the esStrings view on first access and returns that same instance afterwards.
		/// Browsable(false) keeps it out of property grids, and because its backing field is
		/// NonSerialized, a deserialized entity creates a new view on its next access.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		/// <summary>
		/// Cached related Circuits object for the current CktID. Being protected internal, it can
		/// be filled or read by subclasses and by types in the same assembly. The CktID setter
		/// resets it to null whenever the base setter reports true.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Circuits _UpToCircuitsByCktID;
	    
		#region String Properties
		
		/// <summary>
		/// Text view over one entity. Each getter reads the typed entity property and returns
		/// String.Empty for null. Each setter maps null or empty text to null and otherwise
		/// converts and assigns through the typed property, so change notification still comes from
		/// the entity's setters.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Keeps the entity reference for its whole life. The str getter passes this, so each
			/// entity has exactly one view.
			/// </summary>
			public esStrings(esCables entity)
			{
				this.entity = entity;
			}
			
			public System.String CableGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.CableGUID;
					
					// Convert.ToString on a boxed Guid gives the hyphenated form of 32 hexadecimal
					// digits in groups of 8, 4, 4, 4 and 12.
					return (data == null)? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null and empty text both clear the key. Any other text must be in a format
					// that new Guid accepts, or FormatException propagates to the caller,
					// including through SetProperty.
					if (value == null || value.Length == 0)
						entity.CableGUID = null;
					else
						entity.CableGUID = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
				
			public System.String CableID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.CableID;
					
					return (data == null)? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Text is parsed with Convert.ToInt32 in the current culture. " 7 " and "007"
					// both give 7, while whitespace-only text is not treated as empty and throws
					// FormatException.
					if (value == null || value.Length == 0)
						entity.CableID = null;
					else
						entity.CableID = new System.Nullable<System.Int32>(Convert.ToInt32(value));
				}
			}
				
			public System.String CableTypeManu
			{
				get
				{
					System.String data = entity.CableTypeManu;
					
					// The cast changes nothing on a String. The only adjustment made here is
					// turning null into String.Empty.
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					// Because empty text maps to null, an empty column reads as "" through this
					// view, and writing "" back stores null. This setter never writes an empty
					// string to the row.
					if ((value == null || value.Length == 0))
						entity.CableTypeManu = null;
					else
						entity.CableTypeManu = Convert.ToString(value);
				}
			}
				
			public System.String CableType
			{
				get
				{
					System.String data = entity.CableType;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.CableType = null;
					else
						entity.CableType = Convert.ToString(value);
				}
			}
				
			public System.String CableNoPrefix
			{
				get
				{
					System.String data = entity.CableNoPrefix;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.CableNoPrefix = null;
					else
						entity.CableNoPrefix = Convert.ToString(value);
				}
			}
				
			public System.String CableMask
			{
				get
				{
					System.String data = entity.CableMask;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.CableMask = null;
					else
						entity.CableMask = Convert.ToString(value);
				}
			}
				
			public System.String CableNo
			{
				get
				{
					System.String data = entity.CableNo;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.CableNo = null;
					else
						entity.CableNo = Convert.ToString(value);
				}
			}
				
			public System.String CableNoSuffix
			{
				get
				{
					System.String data = entity.CableNoSuffix;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.CableNoSuffix = null;
					else
						entity.CableNoSuffix = Convert.ToString(value);
				}
			}
				
			public System.String SRCSys
			{
				get
				{
					System.String data = entity.SRCSys;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.SRCSys = null;
					else
						entity.SRCSys = Convert.ToString(value);
				}
			}
				
			public System.String DestSys
			{
				get
				{
					System.String data = entity.DestSys;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.DestSys = null;
					else
						entity.DestSys = Convert.ToString(value);
				}
			}
				
			public System.String SRCPin
			{
				get
				{
					System.String data = entity.SRCPin;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.SRCPin = null;
					else
						entity.SRCPin = Convert.ToString(value);
				}
			}
				
			public System.String DestPin
			{
				get
				{
					System.String data = entity.DestPin;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.DestPin = null;
					else
						entity.DestPin = Convert.ToString(value);
				}
			}
				
			public System.String SRCLoc
			{
				get
				{
					System.String data = entity.SRCLoc;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.SRCLoc = null;
					else
						entity.SRCLoc = Convert.ToString(value);
				}
			}
				
			public System.String DestLoc
			{
				get
				{
					System.String data = entity.DestLoc;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.DestLoc = null;
					else
						entity.DestLoc = Convert.ToString(value);
				}
			}
				
			public System.String SRCConn
			{
				get
				{
					System.String data = entity.SRCConn;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.SRCConn = null;
					else
						entity.SRCConn = Convert.ToString(value);
				}
			}
				
			public System.String DestConn
			{
				get
				{
					System.String data = entity.DestConn;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.DestConn = null;
					else
						entity.DestConn = Convert.ToString(value);
				}
			}
				
			public System.String Integrator
			{
				get
				{
					System.String data = entity.Integrator;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.Integrator = null;
					else
						entity.Integrator = Convert.ToString(value);
				}
			}
				
			public System.String Sheet
			{
				get
				{
					System.String data = entity.Sheet;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.Sheet = null;
					else
						entity.Sheet = Convert.ToString(value);
				}
			}
				
			public System.String SRCAlias
			{
				get
				{
					System.String data = entity.SRCAlias;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.SRCAlias = null;
					else
						entity.SRCAlias = Convert.ToString(value);
				}
			}
				
			public System.String DSTAlias
			{
				get
				{
					System.String data = entity.DSTAlias;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.DSTAlias = null;
					else
						entity.DSTAlias = Convert.ToString(value);
				}
			}
				
			public System.String Available
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.Available;
					
					// True reads as "True" and false reads as "False", both forms that
					// Convert.ToBoolean accepts back in the setter.
					return (data == null)? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "true" or "false" in any letter case. Any other
					// text, such as "1" or "yes", throws FormatException.
					if (value == null || value.Length == 0)
						entity.Available = null;
					else
						entity.Available = new System.Nullable<System.Boolean>(Convert.ToBoolean(value));
				}
			}
				
			public System.String SignalType
			{
				get
				{
					System.String data = entity.SignalType;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.SignalType = null;
					else
						entity.SignalType = Convert.ToString(value);
				}
			}
				
			public System.String Length
			{
				get
				{
					System.Nullable<System.Int32> data = entity.Length;
					
					return (data == null)? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// A number past Int32.MaxValue, such as "3000000000", throws OverflowException
					// instead of being stored. "12.5" throws FormatException.
					if (value == null || value.Length == 0)
						entity.Length = null;
					else
						entity.Length = new System.Nullable<System.Int32>(Convert.ToInt32(value));
				}
			}
				
			public System.String ReplacedBY
			{
				get
				{
					System.String data = entity.ReplacedBY;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.ReplacedBY = null;
					else
						entity.ReplacedBY = Convert.ToString(value);
				}
			}
				
			public System.String MultiCore
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.MultiCore;
					
					return (data == null)? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.MultiCore = null;
					else
						entity.MultiCore = new System.Nullable<System.Boolean>(Convert.ToBoolean(value));
				}
			}
				
			public System.String AvailableCores
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.AvailableCores;
					
					return (data == null)? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.AvailableCores = null;
					else
						entity.AvailableCores = new System.Nullable<System.Boolean>(Convert.ToBoolean(value));
				}
			}
				
			public System.String DateOriginated
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DateOriginated;
					
					// Formatting follows the current culture, so text read here and written back
					// on a machine with different regional settings can parse to a different date
					// or fail to parse.
					return (data == null)? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with current-culture rules, so an ambiguous
					// day-month order is resolved by the machine's regional settings. Text it
					// cannot read throws FormatException.
					if (value == null || value.Length == 0)
						entity.DateOriginated = null;
					else
						entity.DateOriginated = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}
				
			public System.String DateModified
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DateModified;
					
					return (data == null)? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DateModified = null;
					else
						entity.DateModified = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}
				
			public System.String ProjectRevision
			{
				get
				{
					System.String data = entity.ProjectRevision;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.ProjectRevision = null;
					else
						entity.ProjectRevision = Convert.ToString(value);
				}
			}
				
			public System.String CreatedBy
			{
				get
				{
					System.String data = entity.CreatedBy;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.CreatedBy = null;
					else
						entity.CreatedBy = Convert.ToString(value);
				}
			}
				
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.User1 = null;
					else
						entity.User1 = Convert.ToString(value);
				}
			}
				
			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.User2 = null;
					else
						entity.User2 = Convert.ToString(value);
				}
			}
				
			public System.String User3
			{
				get
				{
					System.String data = entity.User3;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.User3 = null;
					else
						entity.User3 = Convert.ToString(value);
				}
			}
				
			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.User4 = null;
					else
						entity.User4 = Convert.ToString(value);
				}
			}
				
			public System.String NamedPath
			{
				get
				{
					System.String data = entity.NamedPath;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.NamedPath = null;
					else
						entity.NamedPath = Convert.ToString(value);
				}
			}
				
			public System.String CktNo
			{
				get
				{
					System.String data = entity.CktNo;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.CktNo = null;
					else
						entity.CktNo = Convert.ToString(value);
				}
			}
				
			public System.String CktSrc
			{
				get
				{
					System.String data = entity.CktSrc;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.CktSrc = null;
					else
						entity.CktSrc = Convert.ToString(value);
				}
			}
				
			public System.String CktDst
			{
				get
				{
					System.String data = entity.CktDst;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.CktDst = null;
					else
						entity.CktDst = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Writing through this view reaches the entity's CktID setter. It therefore also
			/// clears the cached Circuits object and raises both notifications when the base setter
			/// reports true.
			/// </summary>
			public System.String CktID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.CktID;
					
					return (data == null)? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CktID = null;
					else
						entity.CktID = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					
					return (data == null)? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					
					return (data == null)? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}
				
			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					
					return (data == null)? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}

				
			public System.String CablePair
			{
				get
				{
					System.String data = entity.CablePair;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.CablePair = null;
					else
						entity.CablePair = Convert.ToString(value);
				}
			}


				
			public System.String CableTypeDesc
			{
				get
				{
					System.String data = entity.CableTypeDesc;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.CableTypeDesc = null;
					else
						entity.CableTypeDesc = Convert.ToString(value);
				}
			}

				
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.Description = null;
					else
						entity.Description = Convert.ToString(value);
				}
			}

				
			public System.String DestDescription
			{
				get
				{
					System.String data = entity.DestDescription;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.DestDescription = null;
					else
						entity.DestDescription = Convert.ToString(value);
				}
			}

				
			public System.String SRCDescription
			{
				get
				{
					System.String data = entity.SRCDescription;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.SRCDescription = null;
					else
						entity.SRCDescription = Convert.ToString(value);
				}
			}

				
			public System.String DrawingName
			{
				get
				{
					System.String data = entity.DrawingName;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.DrawingName = null;
					else
						entity.DrawingName = Convert.ToString(value);
				}
			}

				
			public System.String Fragment1
			{
				get
				{
					System.String data = entity.Fragment1;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.Fragment1 = null;
					else
						entity.Fragment1 = Convert.ToString(value);
				}
			}

				
			public System.String Fragment2
			{
				get
				{
					System.String data = entity.Fragment2;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.Fragment2 = null;
					else
						entity.Fragment2 = Convert.ToString(value);
				}
			}

				
			public System.String ProjectName
			{
				get
				{
					System.String data = entity.ProjectName;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.ProjectName = null;
					else
						entity.ProjectName = Convert.ToString(value);
				}
			}

				
			public System.String SRCType
			{
				get
				{
					System.String data = entity.SRCType;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.SRCType = null;
					else
						entity.SRCType = Convert.ToString(value);
				}
			}

				
			public System.String SignalClass
			{
				get
				{
					System.String data = entity.SignalClass;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.SignalClass = null;
					else
						entity.SignalClass = Convert.ToString(value);
				}
			}

				
			public System.String SignalCode
			{
				get
				{
					System.String data = entity.SignalCode;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.SignalCode = null;
					else
						entity.SignalCode = Convert.ToString(value);
				}
			}

				
			public System.String WireTypeManu
			{
				get
				{
					System.String data = entity.WireTypeManu;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.WireTypeManu = null;
					else
						entity.WireTypeManu = Convert.ToString(value);
				}
			}

				
			public System.String Application
			{
				get
				{
					System.String data = entity.Application;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.Application = null;
					else
						entity.Application = Convert.ToString(value);
				}
			}

				
			public System.String BrakedownElement
			{
				get
				{
					System.String data = entity.BrakedownElement;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.BrakedownElement = null;
					else
						entity.BrakedownElement = Convert.ToString(value);
				}
			}

				
			public System.String PortDescriptionRef
			{
				get
				{
					System.String data = entity.PortDescriptionRef;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.PortDescriptionRef = null;
					else
						entity.PortDescriptionRef = Convert.ToString(value);
				}
			}

				
			public System.String PortType
			{
				get
				{
					System.String data = entity.PortType;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.PortType = null;
					else
						entity.PortType = Convert.ToString(value);
				}
			}

				
			public System.String CableSegmentNo
			{
				get
				{
					System.String data = entity.CableSegmentNo;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.CableSegmentNo = null;
					else
						entity.CableSegmentNo = Convert.ToString(value);
				}
			}

				
			public System.String SegmentQty
			{
				get
				{
					System.String data = entity.SegmentQty;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.SegmentQty = null;
					else
						entity.SegmentQty = Convert.ToString(value);
				}
			}

				
			public System.String SegmentLenth
			{
				get
				{
					System.String data = entity.SegmentLenth;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.SegmentLenth = null;
					else
						entity.SegmentLenth = Convert.ToString(value);
				}
			}

				
			public System.String FullLenth
			{
				get
				{
					System.String data = entity.FullLenth;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.FullLenth = null;
					else
						entity.FullLenth = Convert.ToString(value);
				}
			}

				
			public System.String CableTypeAlias
			{
				get
				{
					System.String data = entity.CableTypeAlias;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.CableTypeAlias = null;
					else
						entity.CableTypeAlias = Convert.ToString(value);
				}
			}

				
			public System.String CableTypeCategory
			{
				get
				{
					System.String data = entity.CableTypeCategory;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.CableTypeCategory = null;
					else
						entity.CableTypeCategory = Convert.ToString(value);
				}
			}

				
			public System.String DestMachineName
			{
				get
				{
					System.String data = entity.DestMachineName;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.DestMachineName = null;
					else
						entity.DestMachineName = Convert.ToString(value);
				}
			}

				
			public System.String DestPath
			{
				get
				{
					System.String data = entity.DestPath;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.DestPath = null;
					else
						entity.DestPath = Convert.ToString(value);
				}
			}

				
			public System.String IsModified
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.IsModified;
					
					return (data == null)? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.IsModified = null;
					else
						entity.IsModified = new System.Nullable<System.Boolean>(Convert.ToBoolean(value));
				}
			}

				
			public System.String ModifiedBy
			{
				get
				{
					System.String data = entity.ModifiedBy;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.ModifiedBy = null;
					else
						entity.ModifiedBy = Convert.ToString(value);
				}
			}

				
			public System.String OverShoot
			{
				get
				{
					System.String data = entity.OverShoot;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.OverShoot = null;
					else
						entity.OverShoot = Convert.ToString(value);
				}
			}

				
			public System.String RowVersion
			{
				get
				{
					System.String data = entity.RowVersion;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.RowVersion = null;
					else
						entity.RowVersion = Convert.ToString(value);
				}
			}

				
			public System.String SRCMachineName
			{
				get
				{
					System.String data = entity.SRCMachineName;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.SRCMachineName = null;
					else
						entity.SRCMachineName = Convert.ToString(value);
				}
			}

				
			public System.String SRCPath
			{
				get
				{
					System.String data = entity.SRCPath;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.SRCPath = null;
					else
						entity.SRCPath = Convert.ToString(value);
				}
			}

				
			public System.String StdCatLenInMeter
			{
				get
				{
					System.String data = entity.StdCatLenInMeter;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.StdCatLenInMeter = null;
					else
						entity.StdCatLenInMeter = Convert.ToString(value);
				}
			}

				
			public System.String User5
			{
				get
				{
					System.String data = entity.User5;
					
					return (data == null)? String.Empty : (System.String)data;
				}
				
				set
				{
					if ((value == null || value.Length == 0))
						entity.User5 = null;
					else
						entity.User5 = Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Assigned once in the constructor. Every property of the view reads and writes
			/// through it, so the view has no state of its own.
			/// </summary>
			private esCables entity;
		}
		#endregion
		
		/// <summary>
		/// Starts as null on every new instance, and only the str getter assigns it.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;

		#region Query Logic
		/// <summary>
		/// Prepares a query to load into this entity by setting the query's load callback to
		/// OnQueryLoaded and copying this entity's connection. It has to run on a query before Load
		/// for the row population and the single-row check to apply.
		/// </summary>
		protected void InitQuery(esCablesQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			// The connection is read through the IEntity interface, so the query uses the same
			// connection object as the entity.
			query.es.Connection = ((IEntity) this).Connection;
		}
		
		/// <summary>
		/// DebuggerNonUserCode makes the debugger step over this callback by default.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity fills the entity from the returned table. Its result becomes this
			// callback's result only if the row check below does not throw.
			bool retVal = this.PopulateEntity(table);
			// The row count is checked after population, so when two or more rows arrive the
			// entity already holds them at the moment the exception is thrown. Zero rows or one
			// row pass.
			if (this.RowCount > 1)
			{
				throw new Exception("esCables can only hold one record of data");
			}
		    
			return retVal;
		}
		#endregion			
		
	}
}
