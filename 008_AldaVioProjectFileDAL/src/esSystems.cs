/*
 * Defines an abstract EntitySpaces entity that holds one row of a systems table. Its typed
 * properties read and write named columns through the base GetSystemX and SetSystemX helpers, and
 * raise PropertyChanged whenever the base setter returns true. The nested esStrings view, reached
 * through str, shows every column as text: null reads as an empty string, and text written to it
 * is parsed back into Guid, Boolean, Int32 or DateTime. SetProperty and SetProperties send loosely
 * typed values either into that string view or into the typed properties. Loading by primary key
 * runs either a dynamic query or a stored procedure, and OnQueryLoaded refuses any result that
 * holds more than one row.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// The entity is marked serializable, but the PropertyChanged event and the cached esStrings
	/// view are both excluded with NonSerialized. A deserialized instance therefore has no
	/// subscribers and builds a new string view the first time str is read.
	/// </summary>
	[Serializable]
	abstract public class esSystems : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Supplies the query object that LoadByPrimaryKeyDynamic filters and runs. The base
		/// version returns null, so the dynamic loading path needs an override that returns a real
		/// esSystemsQuery, normally one passed through InitQuery.
		/// </summary>
		virtual protected esSystemsQuery GetDynamicQuery()
		{
			// No query object exists at this level. A caller that takes the dynamic path gets
			// whatever an override returns.
			return null;
		}
		
		/// <summary>
		/// Creates the entity with no row. A later load fills it, or the first SetProperty call
		/// adds a new row through AddNew.
		/// </summary>
		public esSystems()
		{

		}
				
		/// <summary>
		/// Wraps an existing DataRow. The base constructor receives the row, so the properties read
		/// and write that row's columns directly.
		/// </summary>
		public esSystems(System.Data.DataRow row)
			: base(row)
		{

		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Chooses the load strategy from the access type configured on the entity's own
		/// connection. Only DynamicSQL selects the query path; every other esSqlAccessType value
		/// falls through to the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid sysNameGUID)
		{
			// The check compares against DynamicSQL alone, so adding a new access type to the
			// connection sends it to the stored procedure branch without any change here.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(sysNameGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(sysNameGUID);
		}

		/// <summary>
		/// Same dispatch as the overload above, except the caller names the access type and the
		/// connection setting is ignored. Use this overload to force one strategy for a single
		/// call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType,  System.Guid sysNameGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(sysNameGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(sysNameGUID);
		}

		#endregion

		#region LoadByPrimaryKey - Dynamic
		/// <summary>
		/// Builds a WHERE clause on SysNameGUID and runs it. The bool result is whatever query.Load
		/// reports, so false means no row was loaded for that key.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid sysNameGUID)
		{
			// The query comes from the virtual GetDynamicQuery, so its connection and load
			// delegate are whatever the override set up. InitQuery is the helper that wires both.
			esSystemsQuery query = this.GetDynamicQuery();
			// Equality on the key column: the query selects only rows whose SysNameGUID equals the
			// argument.
			query.Where(query.SysNameGUID == sysNameGUID);
			// Loading the query passes its table back to this entity through the load delegate.
			// When that delegate is OnQueryLoaded, a result with more than one row throws.
			return query.Load();
		}
		#endregion
		
		#region LoadByPrimaryKey - StoreProcedure
		/// <summary>
		/// Loads through the stored procedure named by es.spLoadByPrimaryKey, passing the key as
		/// one parameter.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid sysNameGUID)
		{
			// A fresh parameter set is built on every call, so no parameters carry over between
			// loads.
			esParameters parms = new esParameters();
			// The parameter name must match what the stored procedure declares. Renaming either
			// one alone breaks the call.
			parms.Add("SysNameGUID",sysNameGUID);
			// Returns the base loader's result unchanged, so false again means no data was found
			// for that key.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region INotifyPropertyChanged Members

		/// <summary>
		/// The event's backing field is excluded from serialization, so subscribers, often UI
		/// objects, are not pulled into the serialized graph.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanged for one property name. The property setters call it only after
		/// the base SetSystemX helper returns true.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			// With no subscribers the event field is null, and invoking it would throw. This test
			// skips the call instead.
			if (PropertyChanged != null)
			{
				// The sender is this entity, and the name passed is the public property name,
				// which is not always the column name (Ag is one example).
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region SetProperties - Bulk Insert, Update helpers
		/// <summary>
		/// Applies each key/value pair of the dictionary through SetProperty, in the dictionary's
		/// enumeration order. If one entry throws, the entries before it stay applied and the rest
		/// are skipped.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Each key is cast to string by the foreach, so a key of any other type raises
			// InvalidCastException at that point in the loop.
			foreach (string propertyName in values.Keys)
			{
				// Every rule of SetProperty applies per entry, including the silent skip of values
				// whose type does not match their column.
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Routes one loosely typed value to the right setter. Null or string values go through the
		/// esStrings view so that text gets parsed. Other values reach the typed property only when
		/// their runtime type exactly matches the column's type. Names without metadata fall back
		/// to a raw DataRow write, and unknown names throw.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Adds a row first when none exists, so an entity built with the default constructor
			// can be filled field by field. This runs before the name is checked, so even a call
			// that throws below leaves the new row in place.
			if (this.Row == null) this.AddNew();
			
			// Looks the name up among the metadata columns by property name, not by database
			// column name. A match means a typed property exists for it.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);			
			// A null result means the name is not a mapped property. The raw column fallback and
			// the exception below handle that case.
			if (col != null)
			{
				// Null also takes the string path. Each str setter turns null into a null column
				// value, so SetProperty(name, null) clears a column of any type.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Each case forwards the text to the matching esStrings setter. An empty
					// string becomes null, and typed columns parse the text; for example, "42" for
					// EquipID stores 42.
					switch (name)
					{ 
						// The text is parsed by new Guid(value), so a string that is not a valid
						// GUID throws FormatException from inside SetProperty.
						case "SysNameGUID": this.str.SysNameGUID = (string)value; break; 						
						case "Sysname": this.str.Sysname = (string)value; break; 						
						case "SysNameMask": this.str.SysNameMask = (string)value; break; 						
						// The text is parsed with Boolean.Parse. "true" or "FALSE" work in any
						// letter case, but "1" or "yes" throw FormatException.
						case "Available": this.str.Available = (string)value; break; 						
						// The text is parsed with Int32.Parse. "42" stores 42, "3000000000" throws
						// OverflowException, and "4.5" throws FormatException.
						case "EquipID": this.str.EquipID = (string)value; break; 						
						case "Location": this.str.Location = (string)value; break; 						
						case "Elevation": this.str.Elevation = (string)value; break; 						
						case "Alias": this.str.Alias = (string)value; break; 						
						// This case goes through str.Ag into the Ag property, which stores into
						// the column named "ag".
						case "Ag": this.str.Ag = (string)value; break; 						
						case "Manufacturer": this.str.Manufacturer = (string)value; break; 						
						case "EquipmentName": this.str.EquipmentName = (string)value; break; 						
						case "Flags": this.str.Flags = (string)value; break; 						
						case "IsSequencial": this.str.IsSequencial = (string)value; break; 						
						case "Conflict": this.str.Conflict = (string)value; break; 						
						// The date text is parsed with DateTime.Parse under the current culture,
						// so the same string can mean different dates on machines with different
						// regional settings.
						case "DateAdded": this.str.DateAdded = (string)value; break; 						
						case "DateModified": this.str.DateModified = (string)value; break; 						
						case "CurrentProjectRevision": this.str.CurrentProjectRevision = (string)value; break; 						
						case "User1": this.str.User1 = (string)value; break; 						
						case "User2": this.str.User2 = (string)value; break; 						
						case "User3": this.str.User3 = (string)value; break; 						
						case "User4": this.str.User4 = (string)value; break; 						
						case "CreatedOn": this.str.CreatedOn = (string)value; break; 						
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break; 						
						case "RepGUID": this.str.RepGUID = (string)value; break; 						
						case "IPAddress": this.str.IPAddress = (string)value; break; 						
						case "SubnetMask": this.str.SubnetMask = (string)value; break; 						
						case "PowerConsumption": this.str.PowerConsumption = (string)value; break; 						
						case "PowerConsumptionUnit": this.str.PowerConsumptionUnit = (string)value; break; 						
						case "Weight": this.str.Weight = (string)value; break; 						
						case "WeightUnit": this.str.WeightUnit = (string)value; break; 
						case "Category": this.str.Category = (string)value; break; 
						case "DeviceDes": this.str.DeviceDes = (string)value; break; 
						case "Discipline": this.str.Discipline = (string)value; break; 
						case "FieldNumber": this.str.FieldNumber = (string)value; break; 
						case "Layer": this.str.Layer = (string)value; break; 
						case "LookUp": this.str.LookUp = (string)value; break; 
						case "MACAddress": this.str.MACAddress = (string)value; break; 
						case "Model": this.str.Model = (string)value; break; 
						case "Part": this.str.Part = (string)value; break; 
						case "Rack": this.str.Rack = (string)value; break; 
						case "RackLetter": this.str.RackLetter = (string)value; break; 
						case "RackSysname": this.str.RackSysname = (string)value; break; 
						case "Room": this.str.Room = (string)value; break; 
						case "SlotLocation": this.str.SlotLocation = (string)value; break; 
						case "SubLocation": this.str.SubLocation = (string)value; break; 
						case "SubSystemName": this.str.SubSystemName = (string)value; break; 
						case "SysExternalID": this.str.SysExternalID = (string)value; break; 
						case "Sysnotes": this.str.Sysnotes = (string)value; break; 
						case "Title": this.str.Title = (string)value; break; 
						case "WireType": this.str.WireType = (string)value; break; 
						case "idPrefix": this.str.idPrefix = (string)value; break; 
						case "Group": this.str.Group = (string)value; break; 
						case "Spoolgrouping": this.str.Spoolgrouping = (string)value; break; 
						case "Standard": this.str.Standard = (string)value; break; 
						case "Status": this.str.Status = (string)value; break; 
						case "Tag": this.str.Tag = (string)value; break; 
						case "User5": this.str.User5 = (string)value; break; 
						case "User6": this.str.User6 = (string)value; break; 
						case "User7": this.str.User7 = (string)value; break; 
						case "User8": this.str.User8 = (string)value; break; 
						case "User9": this.str.User9 = (string)value; break; 
						case "Column1": this.str.Column1 = (string)value; break; 
						case "Column2": this.str.Column2 = (string)value; break; 
						case "Column3": this.str.Column3 = (string)value; break; 
						case "Column4": this.str.Column4 = (string)value; break; 
						case "Column5": this.str.Column5 = (string)value; break; 
						case "Column6": this.str.Column6 = (string)value; break; 
						// Another GUID column; the same FormatException rule as SysNameGUID
						// applies to malformed text.
						case "RackSysNameGUID": this.str.RackSysNameGUID = (string)value; break; 						
						case "SysNameDrawingGUID": this.str.SysNameDrawingGUID = (string)value; break; 						
						case "ProjectID": this.str.ProjectID = (string)value; break; 						
						case "FKSysNameFormat": this.str.FKSysNameFormat = (string)value; break; 						
						// Parsed as Int32, with the same overflow and format exceptions as
						// EquipID.
						case "SysIndex": this.str.SysIndex = (string)value; break; 						
						case "Comments": this.str.Comments = (string)value; break; 
						case "CreatedBy": this.str.CreatedBy = (string)value; break; 
						case "CreatedPWD": this.str.CreatedPWD = (string)value; break; 
						case "DXFFilename": this.str.DXFFilename = (string)value; break; 
						case "DXFStream": this.str.DXFStream = (string)value; break; 
						case "EquipmentRef": this.str.EquipmentRef = (string)value; break; 
						case "LogicalSheetsRef": this.str.LogicalSheetsRef = (string)value; break; 
						case "ProductBG": this.str.ProductBG = (string)value; break; 
						case "SuitableFor": this.str.SuitableFor = (string)value; break; 
						case "SystemImage": this.str.SystemImage = (string)value; break; 
						case "SystemRef": this.str.SystemRef = (string)value; break; 
						case "SystemRefGUID": this.str.SystemRefGUID = (string)value; break; 						
						case "SystemRefRev": this.str.SystemRefRev = (string)value; break; 
						case "SystemsRef": this.str.SystemsRef = (string)value; break; 
						// A name that has metadata but no case in this switch is ignored without
						// error, so a newly added column needs its own case here to be settable as
						// text.
						case "UserRef": this.str.UserRef = (string)value; break; 
					}
				}
				else
				{
					// Reached only for non-null values that are not strings. Only the non-string
					// columns have cases, so a non-string value sent to a string column, such as 5
					// for Location, falls through and is ignored.
					switch (name)
					{
						// Each case checks the value's exact runtime type by its full name before
						// casting. A mismatched type is dropped without error instead of raising
						// InvalidCastException.
						case "SysNameGUID":
												// A boxed Nullable<Guid> arrives boxed as a plain
												// Guid, so its type name is "System.Guid" and it
												// passes. The null half of the test can never be
												// true here, because null values took the string
												// path.
												if (value == null || value.GetType().ToString() == "System.Guid")
													this.SysNameGUID = (System.Nullable<System.Guid>)value;
												break;
						// Only a real Boolean passes. DBNull.Value, whose type name is
						// "System.DBNull", is ignored rather than clearing the column.
						case "Available":
												if (value == null || value.GetType().ToString() == "System.Boolean")
													this.Available = (System.Nullable<System.Boolean>)value;
												break;
						// The match is exact, with no widening: a long 42 (System.Int64) or a
						// short 42 (System.Int16) is ignored, and only an int reaches EquipID.
						case "EquipID":
												if (value == null || value.GetType().ToString() == "System.Int32")
													this.EquipID = (System.Nullable<System.Int32>)value;
												break;
						// Only System.DateTime passes. A DateTimeOffset or a date string formatted
						// elsewhere does not reach this branch typed as a DateTime.
						case "DateAdded":
												if (value == null || value.GetType().ToString() == "System.DateTime")
													this.DateAdded = (System.Nullable<System.DateTime>)value;
												break;
						case "DateModified":
												if (value == null || value.GetType().ToString() == "System.DateTime")
													this.DateModified = (System.Nullable<System.DateTime>)value;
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
						case "RackSysNameGUID":
												if (value == null || value.GetType().ToString() == "System.Guid")
													this.RackSysNameGUID = (System.Nullable<System.Guid>)value;
												break;
						case "SysNameDrawingGUID":
												if (value == null || value.GetType().ToString() == "System.Guid")
													this.SysNameDrawingGUID = (System.Nullable<System.Guid>)value;
												break;
						case "ProjectID":
												if (value == null || value.GetType().ToString() == "System.Guid")
													this.ProjectID = (System.Nullable<System.Guid>)value;
												break;
						case "FKSysNameFormat":
												if (value == null || value.GetType().ToString() == "System.Guid")
													this.FKSysNameFormat = (System.Nullable<System.Guid>)value;
												break;
						// Like EquipID, only a boxed Int32 is accepted.
						case "SysIndex":
												if (value == null || value.GetType().ToString() == "System.Int32")
													this.SysIndex = (System.Nullable<System.Int32>)value;
												break;
						// The last typed case. Each non-string entity property has a case in this
						// switch, so a new non-string column needs one here as well.
						case "SystemRefGUID":
												if (value == null || value.GetType().ToString() == "System.Guid")
													this.SystemRefGUID = (System.Nullable<System.Guid>)value;
												break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A column that exists in the row's table but has no mapped property gets the raw
				// value written straight into the DataRow. That write skips the type checks, the
				// str parsing and PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				// Neither a mapped property nor a table column matched, so the call fails with a
				// plain Exception whose message quotes the name. Because AddNew ran first, the new
				// row remains.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		

		#endregion
		
		#region MyRegion
		/// <summary>
		/// Each typed property below reads its column through a base GetSystemX helper and writes
		/// through SetSystemX. PropertyChanged is raised only when that setter returns true. All of
		/// them are virtual, so a subclass can intercept reads or writes.
		/// </summary>
		public virtual System.Nullable<System.Guid> SysNameGUID
		{
			get
			{
				// Returns null when the column holds no value. esStrings then shows that null as
				// an empty string.
				return base.GetSystemGuid("SysNameGUID");
			}

			set
			{
				// The notification depends on the bool returned by the base setter, so a write
				// that returns false raises no event.
				if (base.SetSystemGuid("SysNameGUID", value))
					OnPropertyChanged("SysNameGUID");
			}
		}	
		
		/// <summary>
		/// A string column. The esStrings view maps its null to "" on read and maps "" back to null
		/// on write.
		/// </summary>
		public virtual System.String Sysname
		{
			get
			{
				return base.GetSystemString("Sysname");
			}

			set
			{
				if (base.SetSystemString("Sysname", value))
					OnPropertyChanged("Sysname");
			}
		}	
		
		public virtual System.String SysNameMask
		{
			get
			{
				return base.GetSystemString("SysNameMask");
			}

			set
			{
				if (base.SetSystemString("SysNameMask", value))
					OnPropertyChanged("SysNameMask");
			}
		}	
		
		/// <summary>
		/// Nullable Boolean. The text view renders it as "True" or "False" through
		/// Boolean.ToString, which Boolean.Parse reads back.
		/// </summary>
		public virtual System.Nullable<System.Boolean> Available
		{
			get
			{
				return base.GetSystemBoolean("Available");
			}

			set
			{
				if (base.SetSystemBoolean("Available", value))
					OnPropertyChanged("Available");
			}
		}	
		
		/// <summary>
		/// Nullable Int32. SetProperty accepts either an int or numeric text for it.
		/// </summary>
		public virtual System.Nullable<System.Int32> EquipID
		{
			get
			{
				return base.GetSystemInt32("EquipID");
			}

			set
			{
				if (base.SetSystemInt32("EquipID", value))
					OnPropertyChanged("EquipID");
			}
		}	
		
		public virtual System.String Location
		{
			get
			{
				return base.GetSystemString("Location");
			}

			set
			{
				if (base.SetSystemString("Location", value))
					OnPropertyChanged("Location");
			}
		}	
		
		public virtual System.String Elevation
		{
			get
			{
				return base.GetSystemString("Elevation");
			}

			set
			{
				if (base.SetSystemString("Elevation", value))
					OnPropertyChanged("Elevation");
			}
		}	
		
		public virtual System.String Alias
		{
			get
			{
				return base.GetSystemString("Alias");
			}

			set
			{
				if (base.SetSystemString("Alias", value))
					OnPropertyChanged("Alias");
			}
		}	
		
		/// <summary>
		/// The property is named Ag but stores the column "ag". Column lookups elsewhere that go by
		/// database name must use the lower-case spelling.
		/// </summary>
		public virtual System.String Ag
		{
			get
			{
				// The column name passed here is lower case, unlike the property name.
				return base.GetSystemString("ag");
			}

			set
			{
				// Writes the "ag" column but notifies with "Ag", so bindings see the property
				// name, not the column name.
				if (base.SetSystemString("ag", value))
					OnPropertyChanged("Ag");
			}
		}	
		
		public virtual System.String Manufacturer
		{
			get
			{
				return base.GetSystemString("Manufacturer");
			}

			set
			{
				if (base.SetSystemString("Manufacturer", value))
					OnPropertyChanged("Manufacturer");
			}
		}	
		
		public virtual System.String EquipmentName
		{
			get
			{
				return base.GetSystemString("EquipmentName");
			}

			set
			{
				if (base.SetSystemString("EquipmentName", value))
					OnPropertyChanged("EquipmentName");
			}
		}	
		
		public virtual System.String Flags
		{
			get
			{
				return base.GetSystemString("Flags");
			}

			set
			{
				if (base.SetSystemString("Flags", value))
					OnPropertyChanged("Flags");
			}
		}	
		
		public virtual System.String IsSequencial
		{
			get
			{
				return base.GetSystemString("IsSequencial");
			}

			set
			{
				if (base.SetSystemString("IsSequencial", value))
					OnPropertyChanged("IsSequencial");
			}
		}	
		
		public virtual System.String Conflict
		{
			get
			{
				return base.GetSystemString("Conflict");
			}

			set
			{
				if (base.SetSystemString("Conflict", value))
					OnPropertyChanged("Conflict");
			}
		}	
		
		/// <summary>
		/// Nullable DateTime. Through esStrings it is formatted and parsed with the current
		/// culture.
		/// </summary>
		public virtual System.Nullable<System.DateTime> DateAdded
		{
			get
			{
				return base.GetSystemDateTime("DateAdded");
			}

			set
			{
				if (base.SetSystemDateTime("DateAdded", value))
					OnPropertyChanged("DateAdded");
			}
		}	
		
		public virtual System.Nullable<System.DateTime> DateModified
		{
			get
			{
				return base.GetSystemDateTime("DateModified");
			}

			set
			{
				if (base.SetSystemDateTime("DateModified", value))
					OnPropertyChanged("DateModified");
			}
		}	
		
		public virtual System.String CurrentProjectRevision
		{
			get
			{
				return base.GetSystemString("CurrentProjectRevision");
			}

			set
			{
				if (base.SetSystemString("CurrentProjectRevision", value))
					OnPropertyChanged("CurrentProjectRevision");
			}
		}	
		
		public virtual System.String User1
		{
			get
			{
				return base.GetSystemString("User1");
			}

			set
			{
				if (base.SetSystemString("User1", value))
					OnPropertyChanged("User1");
			}
		}	
		
		public virtual System.String User2
		{
			get
			{
				return base.GetSystemString("User2");
			}

			set
			{
				if (base.SetSystemString("User2", value))
					OnPropertyChanged("User2");
			}
		}	
		
		public virtual System.String User3
		{
			get
			{
				return base.GetSystemString("User3");
			}

			set
			{
				if (base.SetSystemString("User3", value))
					OnPropertyChanged("User3");
			}
		}	
		
		public virtual System.String User4
		{
			get
			{
				return base.GetSystemString("User4");
			}

			set
			{
				if (base.SetSystemString("User4", value))
					OnPropertyChanged("User4");
			}
		}	
		
		public virtual System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}

			set
			{
				if (base.SetSystemDateTime("CreatedOn", value))
					OnPropertyChanged("CreatedOn");
			}
		}	
		
		public virtual System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}

			set
			{
				if (base.SetSystemDateTime("ModifiedOn", value))
					OnPropertyChanged("ModifiedOn");
			}
		}	
		
		/// <summary>
		/// Nullable Guid. The text view writes it in the hyphenated 36-character form produced by
		/// Guid.ToString.
		/// </summary>
		public virtual System.Nullable<System.Guid> RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}

			set
			{
				if (base.SetSystemGuid("RepGUID", value))
					OnPropertyChanged("RepGUID");
			}
		}	
		
		public virtual System.String IPAddress
		{
			get
			{
				return base.GetSystemString("IPAddress");
			}

			set
			{
				if (base.SetSystemString("IPAddress", value))
					OnPropertyChanged("IPAddress");
			}
		}	
		
		public virtual System.String SubnetMask
		{
			get
			{
				return base.GetSystemString("SubnetMask");
			}

			set
			{
				if (base.SetSystemString("SubnetMask", value))
					OnPropertyChanged("SubnetMask");
			}
		}	
		
		public virtual System.String PowerConsumption
		{
			get
			{
				return base.GetSystemString("PowerConsumption");
			}

			set
			{
				if (base.SetSystemString("PowerConsumption", value))
					OnPropertyChanged("PowerConsumption");
			}
		}	
		
		public virtual System.String PowerConsumptionUnit
		{
			get
			{
				return base.GetSystemString("PowerConsumptionUnit");
			}

			set
			{
				if (base.SetSystemString("PowerConsumptionUnit", value))
					OnPropertyChanged("PowerConsumptionUnit");
			}
		}	
		
		public virtual System.String Weight
		{
			get
			{
				return base.GetSystemString("Weight");
			}

			set
			{
				if (base.SetSystemString("Weight", value))
					OnPropertyChanged("Weight");
			}
		}	
		
		public virtual System.String WeightUnit
		{
			get
			{
				return base.GetSystemString("WeightUnit");
			}

			set
			{
				if (base.SetSystemString("WeightUnit", value))
					OnPropertyChanged("WeightUnit");
			}
		}	
		
		public virtual System.String Category
		{
			get
			{
				return base.GetSystemString("Category");
			}

			set
			{
				if (base.SetSystemString("Category", value))
					OnPropertyChanged("Category");
			}
		}	
		
		public virtual System.String DeviceDes
		{
			get
			{
				return base.GetSystemString("DeviceDes");
			}

			set
			{
				if (base.SetSystemString("DeviceDes", value))
					OnPropertyChanged("DeviceDes");
			}
		}	
		
		public virtual System.String Discipline
		{
			get
			{
				return base.GetSystemString("Discipline");
			}

			set
			{
				if (base.SetSystemString("Discipline", value))
					OnPropertyChanged("Discipline");
			}
		}	
		
		public virtual System.String FieldNumber
		{
			get
			{
				return base.GetSystemString("FieldNumber");
			}

			set
			{
				if (base.SetSystemString("FieldNumber", value))
					OnPropertyChanged("FieldNumber");
			}
		}	
		
		public virtual System.String Layer
		{
			get
			{
				return base.GetSystemString("Layer");
			}

			set
			{
				if (base.SetSystemString("Layer", value))
					OnPropertyChanged("Layer");
			}
		}	
		
		public virtual System.String LookUp
		{
			get
			{
				return base.GetSystemString("LookUp");
			}

			set
			{
				if (base.SetSystemString("LookUp", value))
					OnPropertyChanged("LookUp");
			}
		}	
		
		public virtual System.String MACAddress
		{
			get
			{
				return base.GetSystemString("MACAddress");
			}

			set
			{
				if (base.SetSystemString("MACAddress", value))
					OnPropertyChanged("MACAddress");
			}
		}	
		
		public virtual System.String Model
		{
			get
			{
				return base.GetSystemString("Model");
			}

			set
			{
				if (base.SetSystemString("Model", value))
					OnPropertyChanged("Model");
			}
		}	
		
		public virtual System.String Part
		{
			get
			{
				return base.GetSystemString("Part");
			}

			set
			{
				if (base.SetSystemString("Part", value))
					OnPropertyChanged("Part");
			}
		}	
		
		public virtual System.String Rack
		{
			get
			{
				return base.GetSystemString("Rack");
			}

			set
			{
				if (base.SetSystemString("Rack", value))
					OnPropertyChanged("Rack");
			}
		}	
		
		public virtual System.String RackLetter
		{
			get
			{
				return base.GetSystemString("RackLetter");
			}

			set
			{
				if (base.SetSystemString("RackLetter", value))
					OnPropertyChanged("RackLetter");
			}
		}	
		
		public virtual System.String RackSysname
		{
			get
			{
				return base.GetSystemString("RackSysname");
			}

			set
			{
				if (base.SetSystemString("RackSysname", value))
					OnPropertyChanged("RackSysname");
			}
		}	
		
		public virtual System.String Room
		{
			get
			{
				return base.GetSystemString("Room");
			}

			set
			{
				if (base.SetSystemString("Room", value))
					OnPropertyChanged("Room");
			}
		}	
		
		public virtual System.String SlotLocation
		{
			get
			{
				return base.GetSystemString("SlotLocation");
			}

			set
			{
				if (base.SetSystemString("SlotLocation", value))
					OnPropertyChanged("SlotLocation");
			}
		}	
		
		public virtual System.String SubLocation
		{
			get
			{
				return base.GetSystemString("SubLocation");
			}

			set
			{
				if (base.SetSystemString("SubLocation", value))
					OnPropertyChanged("SubLocation");
			}
		}	
		
		public virtual System.String SubSystemName
		{
			get
			{
				return base.GetSystemString("SubSystemName");
			}

			set
			{
				if (base.SetSystemString("SubSystemName", value))
					OnPropertyChanged("SubSystemName");
			}
		}	
		
		public virtual System.String SysExternalID
		{
			get
			{
				return base.GetSystemString("SysExternalID");
			}

			set
			{
				if (base.SetSystemString("SysExternalID", value))
					OnPropertyChanged("SysExternalID");
			}
		}	
		
		public virtual System.String Sysnotes
		{
			get
			{
				return base.GetSystemString("Sysnotes");
			}

			set
			{
				if (base.SetSystemString("Sysnotes", value))
					OnPropertyChanged("Sysnotes");
			}
		}	
		
		public virtual System.String Title
		{
			get
			{
				return base.GetSystemString("Title");
			}

			set
			{
				if (base.SetSystemString("Title", value))
					OnPropertyChanged("Title");
			}
		}	
		
		public virtual System.String WireType
		{
			get
			{
				return base.GetSystemString("WireType");
			}

			set
			{
				if (base.SetSystemString("WireType", value))
					OnPropertyChanged("WireType");
			}
		}	
		
		public virtual System.String idPrefix
		{
			get
			{
				return base.GetSystemString("idPrefix");
			}

			set
			{
				if (base.SetSystemString("idPrefix", value))
					OnPropertyChanged("idPrefix");
			}
		}	
		
		public virtual System.String Group
		{
			get
			{
				return base.GetSystemString("Group");
			}

			set
			{
				if (base.SetSystemString("Group", value))
					OnPropertyChanged("Group");
			}
		}	
		
		public virtual System.String Spoolgrouping
		{
			get
			{
				return base.GetSystemString("Spoolgrouping");
			}

			set
			{
				if (base.SetSystemString("Spoolgrouping", value))
					OnPropertyChanged("Spoolgrouping");
			}
		}	
		
		public virtual System.String Standard
		{
			get
			{
				return base.GetSystemString("Standard");
			}

			set
			{
				if (base.SetSystemString("Standard", value))
					OnPropertyChanged("Standard");
			}
		}	
		
		public virtual System.String Status
		{
			get
			{
				return base.GetSystemString("Status");
			}

			set
			{
				if (base.SetSystemString("Status", value))
					OnPropertyChanged("Status");
			}
		}	
		
		public virtual System.String Tag
		{
			get
			{
				return base.GetSystemString("Tag");
			}

			set
			{
				if (base.SetSystemString("Tag", value))
					OnPropertyChanged("Tag");
			}
		}	
		
		public virtual System.String User5
		{
			get
			{
				return base.GetSystemString("User5");
			}

			set
			{
				if (base.SetSystemString("User5", value))
					OnPropertyChanged("User5");
			}
		}	
		
		public virtual System.String User6
		{
			get
			{
				return base.GetSystemString("User6");
			}

			set
			{
				if (base.SetSystemString("User6", value))
					OnPropertyChanged("User6");
			}
		}	
		
		public virtual System.String User7
		{
			get
			{
				return base.GetSystemString("User7");
			}

			set
			{
				if (base.SetSystemString("User7", value))
					OnPropertyChanged("User7");
			}
		}	
		
		public virtual System.String User8
		{
			get
			{
				return base.GetSystemString("User8");
			}

			set
			{
				if (base.SetSystemString("User8", value))
					OnPropertyChanged("User8");
			}
		}	
		
		public virtual System.String User9
		{
			get
			{
				return base.GetSystemString("User9");
			}

			set
			{
				if (base.SetSystemString("User9", value))
					OnPropertyChanged("User9");
			}
		}	
		
		public virtual System.String Column1
		{
			get
			{
				return base.GetSystemString("Column1");
			}

			set
			{
				if (base.SetSystemString("Column1", value))
					OnPropertyChanged("Column1");
			}
		}	
		
		public virtual System.String Column2
		{
			get
			{
				return base.GetSystemString("Column2");
			}

			set
			{
				if (base.SetSystemString("Column2", value))
					OnPropertyChanged("Column2");
			}
		}	
		
		public virtual System.String Column3
		{
			get
			{
				return base.GetSystemString("Column3");
			}

			set
			{
				if (base.SetSystemString("Column3", value))
					OnPropertyChanged("Column3");
			}
		}	
		
		public virtual System.String Column4
		{
			get
			{
				return base.GetSystemString("Column4");
			}

			set
			{
				if (base.SetSystemString("Column4", value))
					OnPropertyChanged("Column4");
			}
		}	
		
		public virtual System.String Column5
		{
			get
			{
				return base.GetSystemString("Column5");
			}

			set
			{
				if (base.SetSystemString("Column5", value))
					OnPropertyChanged("Column5");
			}
		}	
		
		public virtual System.String Column6
		{
			get
			{
				return base.GetSystemString("Column6");
			}

			set
			{
				if (base.SetSystemString("Column6", value))
					OnPropertyChanged("Column6");
			}
		}	
		
		/// <summary>
		/// A Guid column that follows the same null and text rules as SysNameGUID.
		/// </summary>
		public virtual System.Nullable<System.Guid> RackSysNameGUID
		{
			get
			{
				return base.GetSystemGuid("RackSysNameGUID");
			}

			set
			{
				if (base.SetSystemGuid("RackSysNameGUID", value))
					OnPropertyChanged("RackSysNameGUID");
			}
		}	
		
		public virtual System.Nullable<System.Guid> SysNameDrawingGUID
		{
			get
			{
				return base.GetSystemGuid("SysNameDrawingGUID");
			}

			set
			{
				if (base.SetSystemGuid("SysNameDrawingGUID", value))
					OnPropertyChanged("SysNameDrawingGUID");
			}
		}	
		
		public virtual System.Nullable<System.Guid> ProjectID
		{
			get
			{
				return base.GetSystemGuid("ProjectID");
			}

			set
			{
				if (base.SetSystemGuid("ProjectID", value))
					OnPropertyChanged("ProjectID");
			}
		}	
		
		public virtual System.Nullable<System.Guid> FKSysNameFormat
		{
			get
			{
				return base.GetSystemGuid("FKSysNameFormat");
			}

			set
			{
				if (base.SetSystemGuid("FKSysNameFormat", value))
					OnPropertyChanged("FKSysNameFormat");
			}
		}	
		
		/// <summary>
		/// Nullable Int32 with the same typed and text rules as EquipID.
		/// </summary>
		public virtual System.Nullable<System.Int32> SysIndex
		{
			get
			{
				return base.GetSystemInt32("SysIndex");
			}

			set
			{
				if (base.SetSystemInt32("SysIndex", value))
					OnPropertyChanged("SysIndex");
			}
		}	
		
		public virtual System.String Comments
		{
			get
			{
				return base.GetSystemString("Comments");
			}

			set
			{
				if (base.SetSystemString("Comments", value))
					OnPropertyChanged("Comments");
			}
		}	
		
		public virtual System.String CreatedBy
		{
			get
			{
				return base.GetSystemString("CreatedBy");
			}

			set
			{
				if (base.SetSystemString("CreatedBy", value))
					OnPropertyChanged("CreatedBy");
			}
		}	
		
		public virtual System.String CreatedPWD
		{
			get
			{
				return base.GetSystemString("CreatedPWD");
			}

			set
			{
				if (base.SetSystemString("CreatedPWD", value))
					OnPropertyChanged("CreatedPWD");
			}
		}	
		
		public virtual System.String DXFFilename
		{
			get
			{
				return base.GetSystemString("DXFFilename");
			}

			set
			{
				if (base.SetSystemString("DXFFilename", value))
					OnPropertyChanged("DXFFilename");
			}
		}	
		
		/// <summary>
		/// Although the name suggests binary content, this column is read and written as a plain
		/// string, with no encoding applied here.
		/// </summary>
		public virtual System.String DXFStream
		{
			get
			{
				return base.GetSystemString("DXFStream");
			}

			set
			{
				if (base.SetSystemString("DXFStream", value))
					OnPropertyChanged("DXFStream");
			}
		}	
		
		public virtual System.String EquipmentRef
		{
			get
			{
				return base.GetSystemString("EquipmentRef");
			}

			set
			{
				if (base.SetSystemString("EquipmentRef", value))
					OnPropertyChanged("EquipmentRef");
			}
		}	
		
		public virtual System.String LogicalSheetsRef
		{
			get
			{
				return base.GetSystemString("LogicalSheetsRef");
			}

			set
			{
				if (base.SetSystemString("LogicalSheetsRef", value))
					OnPropertyChanged("LogicalSheetsRef");
			}
		}	
		
		public virtual System.String ProductBG
		{
			get
			{
				return base.GetSystemString("ProductBG");
			}

			set
			{
				if (base.SetSystemString("ProductBG", value))
					OnPropertyChanged("ProductBG");
			}
		}	
		
		public virtual System.String SuitableFor
		{
			get
			{
				return base.GetSystemString("SuitableFor");
			}

			set
			{
				if (base.SetSystemString("SuitableFor", value))
					OnPropertyChanged("SuitableFor");
			}
		}	
		
		public virtual System.String SystemImage
		{
			get
			{
				return base.GetSystemString("SystemImage");
			}

			set
			{
				if (base.SetSystemString("SystemImage", value))
					OnPropertyChanged("SystemImage");
			}
		}	
		
		public virtual System.String SystemRef
		{
			get
			{
				return base.GetSystemString("SystemRef");
			}

			set
			{
				if (base.SetSystemString("SystemRef", value))
					OnPropertyChanged("SystemRef");
			}
		}	
		
		/// <summary>
		/// Nullable Guid, written as text by esStrings.SystemRefGUID and matched by the
		/// "System.Guid" type test in SetProperty.
		/// </summary>
		public virtual System.Nullable<System.Guid> SystemRefGUID
		{
			get
			{
				return base.GetSystemGuid("SystemRefGUID");
			}

			set
			{
				if (base.SetSystemGuid("SystemRefGUID", value))
					OnPropertyChanged("SystemRefGUID");
			}
		}	
		
		public virtual System.String SystemRefRev
		{
			get
			{
				return base.GetSystemString("SystemRefRev");
			}

			set
			{
				if (base.SetSystemString("SystemRefRev", value))
					OnPropertyChanged("SystemRefRev");
			}
		}	
		
		public virtual System.String SystemsRef
		{
			get
			{
				return base.GetSystemString("SystemsRef");
			}

			set
			{
				if (base.SetSystemString("SystemsRef", value))
					OnPropertyChanged("SystemsRef");
			}
		}	
		
		public virtual System.String UserRef
		{
			get
			{
				return base.GetSystemString("UserRef");
			}

			set
			{
				if (base.SetSystemString("UserRef", value))
					OnPropertyChanged("UserRef");
			}
		}	
	#endregion		

		#region String Properties

		/// <summary>
		/// Hidden from property grids so the text view does not show up as a nested editable object
		/// beside the typed properties.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// The view is created lazily and cached. Because the field is not serialized, it
				// is null again after deserialization and gets rebuilt here.
				if (esstrings == null)
				{
					// The view holds a reference back to this entity and keeps no column values of
					// its own, so reads and writes through it always go to the entity's current
					// row.
					esstrings = new esStrings(this);					
				}
				return esstrings;
			}
		}
		

		/// <summary>
		/// A text facade over the entity. Nullable values are turned into strings for display and
		/// binding, and strings are parsed back into typed columns. Each property delegates to the
		/// same-named entity property, so PropertyChanged still fires through the entity.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// The entity reference is fixed at construction, and every property reads and writes
			/// through it.
			/// </summary>
			public esStrings(esSystems entity)
			{
				this.entity = entity;			
			}
			
			
			/// <summary>
			/// Text form of the SysNameGUID key.
			/// </summary>
			public System.String SysNameGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SysNameGUID;
					// A null key reads as "", and any other key is formatted by Guid.ToString, for
					// example "3f2504e0-4f89-11d3-9a0c-0305e82c3301".
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Guid>)data).ToString();
				}
				
				set
				{
					// Null or "" clears the column. Any other text goes to new Guid, which accepts
					// braces and hyphen variants but throws FormatException on anything else.
					// Whitespace-only text is not treated as empty, so it reaches the parser.
					entity.SysNameGUID = (value == null || value.Length == 0) ? (System.Nullable<System.Guid>)null : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			/// <summary>
			/// Text properties such as this pass values through unchanged apart from the null and
			/// empty mapping.
			/// </summary>
			public System.String Sysname
			{
				get
				{
					System.String data = entity.Sysname;
					// Null is shown as "", so a consumer cannot tell a null column from an empty
					// one through this view.
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					// "" is stored as null, so writing back what the getter returned for a null
					// column keeps it null. Whitespace such as " " is stored as given.
					entity.Sysname = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String SysNameMask
			{
				get
				{
					System.String data = entity.SysNameMask;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.SysNameMask = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			/// <summary>
			/// Text form of the nullable Boolean.
			/// </summary>
			public System.String Available
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.Available;
					// Gives "True", "False" or "" for null.
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Boolean>)data).ToString();
				}
				
				set
				{
					// Boolean.Parse ignores letter case and surrounding whitespace, so " true " is
					// stored as true. "1", "yes" or "on" throw FormatException.
					entity.Available = (value == null || value.Length == 0) ? (System.Nullable<System.Boolean>)null : new System.Nullable<System.Boolean>(System.Boolean.Parse(value));
				}
			}
			
			/// <summary>
			/// Text form of the nullable Int32 EquipID.
			/// </summary>
			public System.String EquipID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.EquipID;
					// Formatted with the current culture, though plain Int32 formatting carries no
					// group separators, so 1234 reads as "1234".
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Int32>)data).ToString();
				}
				
				set
				{
					// Int32.Parse allows a leading sign and surrounding whitespace. "-7" stores
					// -7, "2147483648" throws OverflowException, and "1,000" throws
					// FormatException.
					entity.EquipID = (value == null || value.Length == 0) ? (System.Nullable<System.Int32>)null : new System.Nullable<System.Int32>(System.Int32.Parse(value));
				}
			}
			
			public System.String Location
			{
				get
				{
					System.String data = entity.Location;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Location = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Elevation
			{
				get
				{
					System.String data = entity.Elevation;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Elevation = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Alias
			{
				get
				{
					System.String data = entity.Alias;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Alias = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			/// <summary>
			/// Delegates to entity.Ag, so the value lands in the "ag" column.
			/// </summary>
			public System.String Ag
			{
				get
				{
					System.String data = entity.Ag;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Ag = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Manufacturer
			{
				get
				{
					System.String data = entity.Manufacturer;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Manufacturer = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String EquipmentName
			{
				get
				{
					System.String data = entity.EquipmentName;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.EquipmentName = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Flags
			{
				get
				{
					System.String data = entity.Flags;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Flags = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String IsSequencial
			{
				get
				{
					System.String data = entity.IsSequencial;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.IsSequencial = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Conflict
			{
				get
				{
					System.String data = entity.Conflict;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Conflict = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			/// <summary>
			/// Text form of DateAdded.
			/// </summary>
			public System.String DateAdded
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DateAdded;
					// DateTime.ToString uses the current culture's short date and long time
					// pattern, so the text differs between regional settings.
					return (data == null) ? System.String.Empty : ((System.Nullable<System.DateTime>)data).ToString();
				}
				
				set
				{
					// DateTime.Parse uses the current culture. A string written under one culture
					// may be read as a different date, or throw, under another; for example,
					// "03/04/2020" is 4 March in one culture and 3 April in another.
					entity.DateAdded = (value == null || value.Length == 0) ? (System.Nullable<System.DateTime>)null : new System.Nullable<System.DateTime>(System.DateTime.Parse(value));
				}
			}
			
			public System.String DateModified
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DateModified;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.DateTime>)data).ToString();
				}
				
				set
				{
					entity.DateModified = (value == null || value.Length == 0) ? (System.Nullable<System.DateTime>)null : new System.Nullable<System.DateTime>(System.DateTime.Parse(value));
				}
			}
			
			public System.String CurrentProjectRevision
			{
				get
				{
					System.String data = entity.CurrentProjectRevision;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CurrentProjectRevision = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.User1 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.User2 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String User3
			{
				get
				{
					System.String data = entity.User3;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.User3 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.User4 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.DateTime>)data).ToString();
				}
				
				set
				{
					entity.CreatedOn = (value == null || value.Length == 0) ? (System.Nullable<System.DateTime>)null : new System.Nullable<System.DateTime>(System.DateTime.Parse(value));
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.DateTime>)data).ToString();
				}
				
				set
				{
					entity.ModifiedOn = (value == null || value.Length == 0) ? (System.Nullable<System.DateTime>)null : new System.Nullable<System.DateTime>(System.DateTime.Parse(value));
				}
			}
			
			/// <summary>
			/// Same Guid text rules as SysNameGUID: "" clears the column, and malformed text
			/// throws.
			/// </summary>
			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Guid>)data).ToString();
				}
				
				set
				{
					entity.RepGUID = (value == null || value.Length == 0) ? (System.Nullable<System.Guid>)null : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String IPAddress
			{
				get
				{
					System.String data = entity.IPAddress;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.IPAddress = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String SubnetMask
			{
				get
				{
					System.String data = entity.SubnetMask;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.SubnetMask = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String PowerConsumption
			{
				get
				{
					System.String data = entity.PowerConsumption;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.PowerConsumption = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String PowerConsumptionUnit
			{
				get
				{
					System.String data = entity.PowerConsumptionUnit;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.PowerConsumptionUnit = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Weight
			{
				get
				{
					System.String data = entity.Weight;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Weight = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String WeightUnit
			{
				get
				{
					System.String data = entity.WeightUnit;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.WeightUnit = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Category
			{
				get
				{
					System.String data = entity.Category;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Category = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String DeviceDes
			{
				get
				{
					System.String data = entity.DeviceDes;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.DeviceDes = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Discipline
			{
				get
				{
					System.String data = entity.Discipline;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Discipline = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String FieldNumber
			{
				get
				{
					System.String data = entity.FieldNumber;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.FieldNumber = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Layer
			{
				get
				{
					System.String data = entity.Layer;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Layer = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String LookUp
			{
				get
				{
					System.String data = entity.LookUp;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.LookUp = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String MACAddress
			{
				get
				{
					System.String data = entity.MACAddress;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.MACAddress = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Model
			{
				get
				{
					System.String data = entity.Model;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Model = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Part
			{
				get
				{
					System.String data = entity.Part;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Part = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Rack
			{
				get
				{
					System.String data = entity.Rack;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Rack = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String RackLetter
			{
				get
				{
					System.String data = entity.RackLetter;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.RackLetter = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String RackSysname
			{
				get
				{
					System.String data = entity.RackSysname;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.RackSysname = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Room
			{
				get
				{
					System.String data = entity.Room;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Room = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String SlotLocation
			{
				get
				{
					System.String data = entity.SlotLocation;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.SlotLocation = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String SubLocation
			{
				get
				{
					System.String data = entity.SubLocation;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.SubLocation = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String SubSystemName
			{
				get
				{
					System.String data = entity.SubSystemName;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.SubSystemName = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String SysExternalID
			{
				get
				{
					System.String data = entity.SysExternalID;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.SysExternalID = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Sysnotes
			{
				get
				{
					System.String data = entity.Sysnotes;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Sysnotes = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Title
			{
				get
				{
					System.String data = entity.Title;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Title = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String WireType
			{
				get
				{
					System.String data = entity.WireType;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.WireType = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String idPrefix
			{
				get
				{
					System.String data = entity.idPrefix;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.idPrefix = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Group
			{
				get
				{
					System.String data = entity.Group;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Group = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Spoolgrouping
			{
				get
				{
					System.String data = entity.Spoolgrouping;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Spoolgrouping = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Standard
			{
				get
				{
					System.String data = entity.Standard;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Standard = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Status
			{
				get
				{
					System.String data = entity.Status;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Status = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Tag
			{
				get
				{
					System.String data = entity.Tag;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Tag = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String User5
			{
				get
				{
					System.String data = entity.User5;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.User5 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String User6
			{
				get
				{
					System.String data = entity.User6;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.User6 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String User7
			{
				get
				{
					System.String data = entity.User7;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.User7 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String User8
			{
				get
				{
					System.String data = entity.User8;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.User8 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String User9
			{
				get
				{
					System.String data = entity.User9;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.User9 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Column1
			{
				get
				{
					System.String data = entity.Column1;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Column1 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Column2
			{
				get
				{
					System.String data = entity.Column2;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Column2 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Column3
			{
				get
				{
					System.String data = entity.Column3;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Column3 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Column4
			{
				get
				{
					System.String data = entity.Column4;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Column4 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Column5
			{
				get
				{
					System.String data = entity.Column5;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Column5 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String Column6
			{
				get
				{
					System.String data = entity.Column6;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Column6 = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			/// <summary>
			/// Guid text property. The write path throws FormatException for text that is not a
			/// GUID, leaving the column unchanged.
			/// </summary>
			public System.String RackSysNameGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RackSysNameGUID;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Guid>)data).ToString();
				}
				
				set
				{
					entity.RackSysNameGUID = (value == null || value.Length == 0) ? (System.Nullable<System.Guid>)null : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String SysNameDrawingGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SysNameDrawingGUID;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Guid>)data).ToString();
				}
				
				set
				{
					entity.SysNameDrawingGUID = (value == null || value.Length == 0) ? (System.Nullable<System.Guid>)null : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String ProjectID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.ProjectID;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Guid>)data).ToString();
				}
				
				set
				{
					entity.ProjectID = (value == null || value.Length == 0) ? (System.Nullable<System.Guid>)null : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String FKSysNameFormat
			{
				get
				{
					System.Nullable<System.Guid> data = entity.FKSysNameFormat;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Guid>)data).ToString();
				}
				
				set
				{
					entity.FKSysNameFormat = (value == null || value.Length == 0) ? (System.Nullable<System.Guid>)null : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			/// <summary>
			/// Int32 text property with the same parse rules as EquipID.
			/// </summary>
			public System.String SysIndex
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SysIndex;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Int32>)data).ToString();
				}
				
				set
				{
					// The length check runs before Int32.Parse, so "" becomes null instead of
					// throwing. " " still reaches the parser and throws FormatException.
					entity.SysIndex = (value == null || value.Length == 0) ? (System.Nullable<System.Int32>)null : new System.Nullable<System.Int32>(System.Int32.Parse(value));
				}
			}
			
			public System.String Comments
			{
				get
				{
					System.String data = entity.Comments;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.Comments = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String CreatedBy
			{
				get
				{
					System.String data = entity.CreatedBy;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CreatedBy = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String CreatedPWD
			{
				get
				{
					System.String data = entity.CreatedPWD;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CreatedPWD = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String DXFFilename
			{
				get
				{
					System.String data = entity.DXFFilename;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.DXFFilename = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String DXFStream
			{
				get
				{
					System.String data = entity.DXFStream;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.DXFStream = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String EquipmentRef
			{
				get
				{
					System.String data = entity.EquipmentRef;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.EquipmentRef = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String LogicalSheetsRef
			{
				get
				{
					System.String data = entity.LogicalSheetsRef;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.LogicalSheetsRef = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String ProductBG
			{
				get
				{
					System.String data = entity.ProductBG;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.ProductBG = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String SuitableFor
			{
				get
				{
					System.String data = entity.SuitableFor;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.SuitableFor = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String SystemImage
			{
				get
				{
					System.String data = entity.SystemImage;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.SystemImage = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String SystemRef
			{
				get
				{
					System.String data = entity.SystemRef;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.SystemRef = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			/// <summary>
			/// Guid text property for SystemRefGUID; it follows the same rules as the other GUID
			/// columns.
			/// </summary>
			public System.String SystemRefGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SystemRefGUID;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Guid>)data).ToString();
				}
				
				set
				{
					entity.SystemRefGUID = (value == null || value.Length == 0) ? (System.Nullable<System.Guid>)null : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String SystemRefRev
			{
				get
				{
					System.String data = entity.SystemRefRev;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.SystemRefRev = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String SystemsRef
			{
				get
				{
					System.String data = entity.SystemsRef;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.SystemsRef = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			
			public System.String UserRef
			{
				get
				{
					System.String data = entity.UserRef;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.UserRef = (value == null || value == System.String.Empty) ? (System.String)null : (System.String)value;
				}
			}
			

			/// <summary>
			/// The owning entity; all reads and writes in this view go through it.
			/// </summary>
			private esSystems entity;
		}
		#endregion
		
		/// <summary>
		/// Not serialized, so the cached view never travels with the entity; str builds a new one
		/// on demand.
		/// </summary>
		[System.NonSerialized]
		private esStrings esstrings = null;

		#region Query Logic
		/// <summary>
		/// Prepares a query to load into this entity. It registers OnQueryLoaded as the query's
		/// load delegate and gives the query this entity's connection, so the query uses the same
		/// connection settings as the entity.
		/// </summary>
		protected void InitQuery(esSystemsQuery query)
		{
			// Through this delegate, the table a query loads is handed to OnQueryLoaded, which
			// enforces the one-row limit.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// Copies the connection through the IEntity interface, so the query sees the same
			// connection object the entity was configured with.
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Marked so the debugger steps over this method instead of into it.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			// Fills the entity from the loaded table first. The bool returned by PopulateEntity
			// becomes this method's result.
			bool dataFound = this.PopulateEntity(table);
			// Checked after population, so when this throws the entity already holds the rows. A
			// zero-row or one-row table passes.
			if (this.RowCount > 1)
			{
				// A two-row result, for example from a non-unique filter, raises a plain
				// Exception; a collection type is the place for multi-row results.
				throw new Exception("esSystems can only hold one record of data");
			}
			// For zero or one row, the caller receives PopulateEntity's result unchanged.
			return dataFound;
		}
		
		#endregion
				
			
	}
}
