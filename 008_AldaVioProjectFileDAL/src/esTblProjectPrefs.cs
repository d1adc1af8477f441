/*
 * Abstract base entity holding a single TblProjectPrefs row on EntitySpaces. LoadByPrimaryKey
 * picks either a dynamic query or the load-by-key stored procedure, from the connection's access
 * type or an explicit override; the dynamic path needs a subclass that overrides GetDynamicQuery,
 * and OnQueryLoaded fills the entity and rejects results with more than one row. Typed properties
 * read and write row values through the base class by metadata column name and raise
 * PropertyChanged only when the base setter reports a change. The nested esStrings wrapper shows
 * each column except SSMATimeStamp as text and parses text back, and SetProperty sends string and
 * null input through it and other values through the typed properties.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.ComponentModel;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esTblProjectPrefs : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null in this class, and LoadByPrimaryKeyDynamic calls Where on the result, so
		/// dynamic loading needs a subclass that overrides this to return a query.
		/// </summary>
		virtual protected esTblProjectPrefsQuery GetDynamicQuery() 
		{
			return null;
		}

		public esTblProjectPrefs()
		{
		}
		
		/// <summary>
		/// Wraps an existing DataRow, handed to the base class, instead of starting empty.
		/// </summary>
		public esTblProjectPrefs(DataRow row)
			: base(row) 
		{
			
		}		

		#region LoadByPrimaryKey
		
		///
		/// <summary>
		/// 	Loads an entity by primary key.
		/// </summary>
		/// 
		/// <returns>Returns true on success, false on failure.</returns>
		///
		virtual public bool LoadByPrimaryKey(System.Guid id)
		{
			// Any access type other than DynamicSQL takes the stored procedure path.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		///
		/// <summary>
		/// 	Loads an entity by primary key.
		/// </summary>
		/// 
		/// <param name="sqlAccessType">An override to the connection's default access method.</param>
		/// 
		/// <returns>Returns true on success, false on failure.</returns>
		///
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			// Same choice as above, but the caller's access type replaces the connection's setting
			// for this one load.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esTblProjectPrefsQuery query = this.GetDynamicQuery();

			query.Where(query.Id == id);
				    
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
            // The parameter is named "ID", and the procedure name comes from the provider map's
            // spLoadByPrimaryKey entry; the base Load result is returned unchanged.
            esParameters parms = new esParameters();
            parms.Add("ID", id);
	
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Properties
		
		/// <summary>
		/// The backing delegate is excluded from serialization, so subscribers do not travel with a
		/// serialized entity.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void OnPropertyChanged(string propertyName)
		{
			// With no subscribers nothing is raised.
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	
		/// <summary>
		/// Keys must be strings because the foreach casts each one; values are applied one by one
		/// in the dictionary's enumeration order, so an unknown name throws after the earlier names
		/// have already been set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
	
		/// <summary>
		/// A row is added first if the entity has none, so setting a property on a fresh entity
		/// starts a new record. Names known to the metadata go through the typed setters, names
		/// that are only columns of the underlying DataTable are written straight into the row, and
		/// any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings go through esStrings, which parses text into the column type:
				// SetProperty("UsePinouts", "true") sets UsePinouts to true, and null clears it.
				// SSMATimeStamp has no case here, so a string or null for it changes nothing.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the string wrapper property
					switch (name)
					{				
					
						case "Id": this.str.Id = (string)value; break;
							
						case "UsePinouts": this.str.UsePinouts = (string)value; break;
							
						case "PinoutConflictMode": this.str.PinoutConflictMode = (string)value; break;
							
						case "NetlistOnOpen": this.str.NetlistOnOpen = (string)value; break;
							
						case "NetlistOnSave": this.str.NetlistOnSave = (string)value; break;
							
						case "SysNameDelim": this.str.SysNameDelim = (string)value; break;
							
						case "SysLocationDelim": this.str.SysLocationDelim = (string)value; break;
							
						case "SysLocSlotDelim": this.str.SysLocSlotDelim = (string)value; break;
							
						case "SysPinDelim": this.str.SysPinDelim = (string)value; break;
							
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
							
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
							
						case "RepGUID": this.str.RepGUID = (string)value; break;
							
					}
				}
				else
				{
					// The runtime type name must match exactly; SetProperty("UsePinouts", 1) sees
					// "System.Int32", not "System.Boolean", so nothing is set and no error is
					// raised.
					switch (name)
					{
						
						case "Id":
							
								if (value == null || value.GetType().ToString() == "System.Guid")
									this.Id = (System.Nullable<System.Guid>)value;
								break;
								
						
						case "UsePinouts":
							
								if (value == null || value.GetType().ToString() == "System.Boolean")
									this.UsePinouts = (System.Nullable<System.Boolean>)value;
								break;
								
						
						case "NetlistOnOpen":
							
								if (value == null || value.GetType().ToString() == "System.Boolean")
									this.NetlistOnOpen = (System.Nullable<System.Boolean>)value;
								break;
								
						
						case "NetlistOnSave":
							
								if (value == null || value.GetType().ToString() == "System.Boolean")
									this.NetlistOnSave = (System.Nullable<System.Boolean>)value;
								break;
								
						
						case "SSMATimeStamp":
							
								if (value == null || value.GetType().ToString() == "System.Byte[]")
									this.SSMATimeStamp = (System.Byte[])value;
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
								
						
						// String columns such as SysPinDelim land here when given a non-string
						// value, and stay unchanged.
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Written without a type check and without raising PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		
		/// <summary>
		/// Maps to TblProjectPrefs.ID
		/// </summary>
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				// Reads by the database column name from TblProjectPrefsMetadata.ColumnNames, not
				// by the property name.
				return base.GetSystemGuid(TblProjectPrefsMetadata.ColumnNames.Id);
			}
			
			set
			{
				// PropertyChanged fires only when the base setter returns true; every property
				// below follows the same pattern.
				if (base.SetSystemGuid(TblProjectPrefsMetadata.ColumnNames.Id, value))
				{
					OnPropertyChanged("Id");
				}
			}
		}
		
		/// <summary>
		/// Maps to TblProjectPrefs.UsePinouts
		/// </summary>
		virtual public System.Nullable<System.Boolean> UsePinouts
		{
			get
			{
				return base.GetSystemBoolean(TblProjectPrefsMetadata.ColumnNames.UsePinouts);
			}
			
			set
			{
				if (base.SetSystemBoolean(TblProjectPrefsMetadata.ColumnNames.UsePinouts, value))
				{
					OnPropertyChanged("UsePinouts");
				}
			}
		}
		
		/// <summary>
		/// Maps to TblProjectPrefs.PinoutConflictMode
		/// </summary>
		virtual public System.String PinoutConflictMode
		{
			get
			{
				return base.GetSystemString(TblProjectPrefsMetadata.ColumnNames.PinoutConflictMode);
			}
			
			set
			{
				if (base.SetSystemString(TblProjectPrefsMetadata.ColumnNames.PinoutConflictMode, value))
				{
					OnPropertyChanged("PinoutConflictMode");
				}
			}
		}
		
		/// <summary>
		/// Maps to TblProjectPrefs.NetlistOnOpen
		/// </summary>
		virtual public System.Nullable<System.Boolean> NetlistOnOpen
		{
			get
			{
				return base.GetSystemBoolean(TblProjectPrefsMetadata.ColumnNames.NetlistOnOpen);
			}
			
			set
			{
				if (base.SetSystemBoolean(TblProjectPrefsMetadata.ColumnNames.NetlistOnOpen, value))
				{
					OnPropertyChanged("NetlistOnOpen");
				}
			}
		}
		
		/// <summary>
		/// Maps to TblProjectPrefs.NetlistOnSave
		/// </summary>
		virtual public System.Nullable<System.Boolean> NetlistOnSave
		{
			get
			{
				return base.GetSystemBoolean(TblProjectPrefsMetadata.ColumnNames.NetlistOnSave);
			}
			
			set
			{
				if (base.SetSystemBoolean(TblProjectPrefsMetadata.ColumnNames.NetlistOnSave, value))
				{
					OnPropertyChanged("NetlistOnSave");
				}
			}
		}
		
		/// <summary>
		/// Maps to TblProjectPrefs.SysNameDelim
		/// </summary>
		virtual public System.String SysNameDelim
		{
			get
			{
				return base.GetSystemString(TblProjectPrefsMetadata.ColumnNames.SysNameDelim);
			}
			
			set
			{
				if (base.SetSystemString(TblProjectPrefsMetadata.ColumnNames.SysNameDelim, value))
				{
					OnPropertyChanged("SysNameDelim");
				}
			}
		}
		
		/// <summary>
		/// Maps to TblProjectPrefs.SysLocationDelim
		/// </summary>
		virtual public System.String SysLocationDelim
		{
			get
			{
				return base.GetSystemString(TblProjectPrefsMetadata.ColumnNames.SysLocationDelim);
			}
			
			set
			{
				if (base.SetSystemString(TblProjectPrefsMetadata.ColumnNames.SysLocationDelim, value))
				{
					OnPropertyChanged("SysLocationDelim");
				}
			}
		}
		
		/// <summary>
		/// Maps to TblProjectPrefs.SysLocSlotDelim
		/// </summary>
		virtual public System.String SysLocSlotDelim
		{
			get
			{
				return base.GetSystemString(TblProjectPrefsMetadata.ColumnNames.SysLocSlotDelim);
			}
			
			set
			{
				if (base.SetSystemString(TblProjectPrefsMetadata.ColumnNames.SysLocSlotDelim, value))
				{
					OnPropertyChanged("SysLocSlotDelim");
				}
			}
		}
		
		/// <summary>
		/// Maps to TblProjectPrefs.SysPinDelim
		/// </summary>
		virtual public System.String SysPinDelim
		{
			get
			{
				return base.GetSystemString(TblProjectPrefsMetadata.ColumnNames.SysPinDelim);
			}
			
			set
			{
				if (base.SetSystemString(TblProjectPrefsMetadata.ColumnNames.SysPinDelim, value))
				{
					OnPropertyChanged("SysPinDelim");
				}
			}
		}
		
		/// <summary>
		/// Maps to TblProjectPrefs.SSMA_TimeStamp
		/// </summary>
		virtual public System.Byte[] SSMATimeStamp
		{
			// The only property with no esStrings counterpart, so SetProperty can change it only
			// when given a byte array.
			get
			{
				return base.GetSystemByteArray(TblProjectPrefsMetadata.ColumnNames.SSMATimeStamp);
			}
			
			set
			{
				if (base.SetSystemByteArray(TblProjectPrefsMetadata.ColumnNames.SSMATimeStamp, value))
				{
					OnPropertyChanged("SSMATimeStamp");
				}
			}
		}
		
		/// <summary>
		/// Maps to TblProjectPrefs.CreatedOn
		/// </summary>
		virtual public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(TblProjectPrefsMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if (base.SetSystemDateTime(TblProjectPrefsMetadata.ColumnNames.CreatedOn, value))
				{
					OnPropertyChanged("CreatedOn");
				}
			}
		}
		
		/// <summary>
		/// Maps to TblProjectPrefs.ModifiedOn
		/// </summary>
		virtual public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(TblProjectPrefsMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if (base.SetSystemDateTime(TblProjectPrefsMetadata.ColumnNames.ModifiedOn, value))
				{
					OnPropertyChanged("ModifiedOn");
				}
			}
		}
		
		/// <summary>
		/// Maps to TblProjectPrefs.RepGUID
		/// </summary>
		virtual public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				return base.GetSystemGuid(TblProjectPrefsMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if (base.SetSystemGuid(TblProjectPrefsMetadata.ColumnNames.RepGUID, value))
				{
					OnPropertyChanged("RepGUID");
				}
			}
		}
		

		/// <summary>
		/// Created on first use and then reused; its backing field is not serialized, so after
		/// deserialization a new wrapper is created here. Browsable(false) keeps it out of designer
		/// property grids.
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

		#endregion

		#region Query Logic

		protected void InitQuery(esTblProjectPrefsQuery query)
		{
			// The query hands its loaded table to OnQueryLoaded and runs on the entity's own
			// connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntity)this).Connection;
        }
        
        /// <summary>
        /// DebuggerNonUserCode makes the debugger treat this as non-user code, so Just My Code
        /// stepping passes over it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);

			// The check runs after population, so a query matching two rows fills the entity and
			// then throws.
			if (this.RowCount > 1)
			{
				throw new Exception("esTblProjectPrefs can only hold one record of data");
			}

			return val;
		}

		#endregion
		
		[NonSerialized]
		private esStrings esstrings;

		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Holds only a reference to the entity; every get and set goes through the entity's
			/// typed properties, so change notifications still fire.
			/// </summary>
			public esStrings(esTblProjectPrefs entity)
			{
				this.entity = entity;

			}
		
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// Null reads as an empty string; a value is formatted by Convert.ToString.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the value; other text goes to the Guid
					// constructor, which throws FormatException when it cannot parse it.
					if (string.IsNullOrEmpty(value))
						entity.Id = null;
					else
						entity.Id = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String UsePinouts
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UsePinouts;
					// Booleans read back as "True" or "False".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "true" or "false" in any letter case and throws
					// FormatException for other text, such as "1".
					if (string.IsNullOrEmpty(value))
						entity.UsePinouts = null;
					else
						entity.UsePinouts = new System.Nullable<System.Boolean>(Convert.ToBoolean(value));
				}
			}
			
			public System.String PinoutConflictMode
			{
				get
				{
					System.String data = entity.PinoutConflictMode;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty string is stored as null and reads back as an empty string, so the
					// wrapper cannot tell the two apart.
					if (string.IsNullOrEmpty(value))
						entity.PinoutConflictMode = null;
					else
						entity.PinoutConflictMode = Convert.ToString(value);
				}
			}
			
			public System.String NetlistOnOpen
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.NetlistOnOpen;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.NetlistOnOpen = null;
					else
						entity.NetlistOnOpen = new System.Nullable<System.Boolean>(Convert.ToBoolean(value));
				}
			}
			
			public System.String NetlistOnSave
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.NetlistOnSave;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.NetlistOnSave = null;
					else
						entity.NetlistOnSave = new System.Nullable<System.Boolean>(Convert.ToBoolean(value));
				}
			}
			
			public System.String SysNameDelim
			{
				get
				{
					System.String data = entity.SysNameDelim;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.SysNameDelim = null;
					else
						entity.SysNameDelim = Convert.ToString(value);
				}
			}
			
			public System.String SysLocationDelim
			{
				get
				{
					System.String data = entity.SysLocationDelim;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.SysLocationDelim = null;
					else
						entity.SysLocationDelim = Convert.ToString(value);
				}
			}
			
			public System.String SysLocSlotDelim
			{
				get
				{
					System.String data = entity.SysLocSlotDelim;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.SysLocSlotDelim = null;
					else
						entity.SysLocSlotDelim = Convert.ToString(value);
				}
			}
			
			public System.String SysPinDelim
			{
				get
				{
					System.String data = entity.SysPinDelim;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.SysPinDelim = null;
					else
						entity.SysPinDelim = Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					// Convert.ToString and Convert.ToDateTime use the current culture, so text
					// written under one culture may not parse the same way under another.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			

			/// <summary>
			/// Back reference set once in the constructor.
			/// </summary>
			private esTblProjectPrefs entity;
		}
	}
	
}
