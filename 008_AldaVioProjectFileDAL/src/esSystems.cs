using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract base for one system record. A concrete subclass supplies the dynamic query, and the
	/// loaders fill at most one row.
	/// </summary>
	[Serializable]
	abstract public class esSystems : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here, so the dynamic load path needs a derived class that overrides this
		/// with a real query. Otherwise LoadByPrimaryKeyDynamic fails on its first use of the
		/// query.
		/// </summary>
		virtual protected esSystemsQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esSystems()
		{

		}
				
		public esSystems(System.Data.DataRow row)
			: base(row)
		{

		}

		#region LoadByPrimaryKey

		public virtual bool LoadByPrimaryKey(System.Guid sysNameGUID)
		{
			// The access type comes from the configured connection: dynamic SQL builds a WHERE on
			// the key, and any other setting calls the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(sysNameGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(sysNameGUID);
		}

		/// <summary>
		/// Same as above, but the caller picks the access path for this one call, ignoring the
		/// connection setting.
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
		/// Loads through a generated query filtered on the key column. OnQueryLoaded enforces the
		/// single-row rule.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid sysNameGUID)
		{
			esSystemsQuery query = this.GetDynamicQuery();
			query.Where(query.SysNameGUID == sysNameGUID);
			return query.Load();
		}
		#endregion
		
		#region LoadByPrimaryKey - StoreProcedure
		/// <summary>
		/// The parameter name must match the stored procedure's parameter exactly.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid sysNameGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("SysNameGUID",sysNameGUID);
			// The procedure name comes from the entity's configured settings, not from this class.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region INotifyPropertyChanged Members

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised only from property setters, and only when the base setter reports that the stored
		/// value changed, so assigning an equal value raises nothing.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region SetProperties - Bulk Insert, Update helpers
		/// <summary>
		/// Keys are applied one at a time in dictionary order, and the first failing key throws,
		/// leaving earlier keys already set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// A row must exist before any column can be written, so setting a property on an empty
			// entity starts a new record.
			if (this.Row == null) this.AddNew();
			
			// Names are matched to entity property names first. Only names not in the metadata
			// fall back to raw columns of the row's table, so extra columns from a custom query
			// can still be set.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);			
			if (col != null)
			{
				// Null and string values both take this branch, so a null clears any column
				// through its text accessor. A string for a typed column is parsed there, so bad
				// text throws a format exception from the parse.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{ 
						case "SysNameGUID": this.str.SysNameGUID = (string)value; break; 						
						case "Sysname": this.str.Sysname = (string)value; break; 						
						case "SysNameMask": this.str.SysNameMask = (string)value; break; 						
						case "Available": this.str.Available = (string)value; break; 						
						case "EquipID": this.str.EquipID = (string)value; break; 						
						case "Location": this.str.Location = (string)value; break; 						
						case "Elevation": this.str.Elevation = (string)value; break; 						
						case "Alias": this.str.Alias = (string)value; break; 						
						case "Ag": this.str.Ag = (string)value; break; 						
						case "Manufacturer": this.str.Manufacturer = (string)value; break; 						
						case "EquipmentName": this.str.EquipmentName = (string)value; break; 						
						case "Flags": this.str.Flags = (string)value; break; 						
						case "IsSequencial": this.str.IsSequencial = (string)value; break; 						
						case "Conflict": this.str.Conflict = (string)value; break; 						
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
					}
				}
				else
				{
					// Here only exact runtime types are applied: a boxed Int64 for EquipID or a
					// Guid for Available matches no case and is dropped without error. Non-string
					// values for text columns are dropped the same way.
					switch (name)
					{
						case "SysNameGUID":
												if (value == null || value.GetType().ToString() == "System.Guid")
													this.SysNameGUID = (System.Nullable<System.Guid>)value;
												break;
						case "Available":
												if (value == null || value.GetType().ToString() == "System.Boolean")
													this.Available = (System.Nullable<System.Boolean>)value;
												break;
						case "EquipID":
												if (value == null || value.GetType().ToString() == "System.Int32")
													this.EquipID = (System.Nullable<System.Int32>)value;
												break;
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
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// The value goes into the row as given, with no type check and no change
				// notification.
				this.Row[name] = value;
			}
			else
			{
				// An unknown name fails loudly rather than being ignored, so a misspelled key in a
				// bulk dictionary stops the whole call.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		

		#endregion
		
		#region MyRegion
		/// <summary>
		/// The record's primary key, also used by LoadByPrimaryKey.
		/// </summary>
		public virtual System.Nullable<System.Guid> SysNameGUID
		{
			get
			{
				return base.GetSystemGuid("SysNameGUID");
			}

			// Like every typed setter here, notification fires only if the base setter reports a
			// real change.
			set
			{
				if (base.SetSystemGuid("SysNameGUID", value))
					OnPropertyChanged("SysNameGUID");
			}
		}	
		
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
		/// This property reads and writes the column named "ag", while notifications use the
		/// property name "Ag".
		/// </summary>
		public virtual System.String Ag
		{
			get
			{
				return base.GetSystemString("ag");
			}

			set
			{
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
		
		/// <summary>
		/// Power and weight are stored as free text with a separate unit column. They are not
		/// parsed or checked here.
		/// </summary>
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
	#endregion		

		#region String Properties

		/// <summary>
		/// Hidden from designers so grids bind to the typed properties and not to this text view.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created on first use and reused after that. The backing field is not serialized,
				// so a deserialized entity builds a new one on demand.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);					
				}
				return esstrings;
			}
		}
		

		/// <summary>
		/// Text view of every column: each getter gives an empty string for null, and each setter
		/// turns null or empty text back into null. Round trip example: a null EquipID reads as ""
		/// and writing "" stores null again.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esSystems entity)
			{
				this.entity = entity;			
			}
			
			
			public System.String SysNameGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SysNameGUID;
					// Guid text uses the default format, for example 32 hex digits with hyphens.
					// The setter accepts any form the Guid constructor parses and throws on
					// anything else.
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Guid>)data).ToString();
				}
				
				set
				{
					// Empty text clears the key instead of producing Guid.Empty.
					entity.SysNameGUID = (value == null || value.Length == 0) ? (System.Nullable<System.Guid>)null : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String Sysname
			{
				get
				{
					System.String data = entity.Sysname;
					return (data == null) ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					// Empty text is stored as null, so a column can never hold an empty string
					// through this accessor.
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
			
			public System.String Available
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.Available;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Boolean>)data).ToString();
				}
				
				set
				{
					// Only text that Boolean.Parse accepts is valid here, such as "True" or
					// "false". Text like "1" or "yes" throws.
					entity.Available = (value == null || value.Length == 0) ? (System.Nullable<System.Boolean>)null : new System.Nullable<System.Boolean>(System.Boolean.Parse(value));
				}
			}
			
			public System.String EquipID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.EquipID;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Int32>)data).ToString();
				}
				
				set
				{
					// Int32.Parse throws on non-numeric text or values outside the Int32 range,
					// for example "3000000000".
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
			
			public System.String DateAdded
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DateAdded;
					// The date is formatted with the current culture, so text read on one machine
					// may not parse on a machine with a different culture.
					return (data == null) ? System.String.Empty : ((System.Nullable<System.DateTime>)data).ToString();
				}
				
				set
				{
					// Parsed with the current culture. Text that is not a date throws a format
					// exception.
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
			

			/// <summary>
			/// Back reference to the owning entity; every read and write goes through its typed
			/// properties so change notification still applies.
			/// </summary>
			private esSystems entity;
		}
		#endregion
		
		/// <summary>
		/// Excluded from serialization; the str accessor recreates it lazily.
		/// </summary>
		[System.NonSerialized]
		private esStrings esstrings = null;

		#region Query Logic
		/// <summary>
		/// Must run on any query this entity builds, so results flow back into this entity and use
		/// the same connection.
		/// </summary>
		protected void InitQuery(esSystemsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Callback handed to a query by InitQuery. It receives the fetched table and copies it
		/// into this entity.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			// The table is loaded before the row count is checked, so on failure the entity
			// already holds the extra rows.
			bool dataFound = this.PopulateEntity(table);
			// This entity models exactly one record. A query that returns two or more rows is an
			// error, not a silent first-row pick.
			if (this.RowCount > 1)
			{
				throw new Exception("esSystems can only hold one record of data");
			}
			// False means the query matched no row, which is how LoadByPrimaryKey reports a
			// missing key.
			return dataFound;
		}
		
		#endregion
				
			
	}
}
