/*
 * Maps one row of a name-format detail table to nullable typed properties. Each property reads and
 * writes a named column and raises PropertyChanged only when the stored value really changes. Some
 * property names differ from their columns: Id uses ID, SSMATimeStamp uses SSMA_TimeStamp and
 * FKSysNameFormatDetail uses FK_SysNameFormatDetail. The nested esStrings class gives a string
 * view of the same columns, which SetProperty uses to parse string input. Loading by primary key
 * goes through either a dynamic query from GetDynamicQuery or a stored procedure, and
 * OnQueryLoaded rejects any result with more than one row.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esSysNameFormatDetail : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		public esSysNameFormatDetail()
		{

		}
	
		public esSysNameFormatDetail(DataRow row)
			: base(row)
		{
	
		}

		/// <summary>
		/// Holds the cached parent master for the derived class's navigation property; the
		/// FKSysNameFormatDetail setter clears it whenever the key changes.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal SysNameFormatMaster _UpToSysNameFormatMasterByFKSysNameFormatDetail;

		#region LoadByPrimaryKey

		/// <summary>
		/// Picks the load path from the connection's SqlAccessType: DynamicSQL builds a query, and
		/// any other value calls the load-by-key stored procedure. Returns whether a row was
		/// loaded.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid sysFmtDetGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(sysFmtDetGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(sysFmtDetGUID);
		}

		/// <summary>
		/// Works like the one-argument overload, except that the caller's access type is used
		/// instead of the connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid sysFmtDetGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(sysFmtDetGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(sysFmtDetGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid sysFmtDetGUID)
		{
			// A derived class has to override GetDynamicQuery, because the version in this class
			// returns null.
			esSysNameFormatDetailQuery query = this.GetDynamicQuery();
			query.Where(query.SysFmtDetGUID == sysFmtDetGUID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid sysFmtDetGUID)
		{
			esParameters parms = new esParameters();
			// Passes the key under the name SysFmtDetGUID to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("SysFmtDetGUID", sysFmtDetGUID);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Subscribers are left out of serialization because the backing field is marked
		/// NonSerialized.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the event only when a handler is attached; the property setters call it only
		/// after a real value change.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}	
		}

		#endregion		

		#region SetProperties

		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. Keys must
		/// be strings or the foreach cast throws, and an unknown name throws after earlier entries
		/// were already applied.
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
			// A blank entity gets a new row first, so the column writes below have a row to land
			// in.
			if (this.Row == null) this.AddNew();

			// The lookup is by property name, for example SSMATimeStamp, not by the column name
			// SSMA_TimeStamp.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the esStrings setters, which parse the text.
				// For example, SetProperty("Order", "5") ends with Order = 5, and null or ""
				// clears the column. SSMATimeStamp has no string case, so a null or string for it
				// changes nothing.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						        case "SysFmtDetGUID": this.str.SysFmtDetGUID = (string)value; break; 							
						case "Id": this.str.Id = (string)value; break; 							
						case "FormatName": this.str.FormatName = (string)value; break; 							
						case "Field": this.str.Field = (string)value; break; 							
						case "Sequential": this.str.Sequential = (string)value; break; 							
						case "SeqOn": this.str.SeqOn = (string)value; break; 							
						case "Format": this.str.Format = (string)value; break; 							
						case "AllowNull": this.str.AllowNull = (string)value; break; 							
						case "UserEdit": this.str.UserEdit = (string)value; break; 							
						case "AlwaysDisplay": this.str.AlwaysDisplay = (string)value; break; 							
						case "Order": this.str.Order = (string)value; break; 							
						case "CreatedOn": this.str.CreatedOn = (string)value; break; 							
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break; 							
						case "RepGUID": this.str.RepGUID = (string)value; break; 							
						case "FKSysNameFormatDetail": this.str.FKSysNameFormatDetail = (string)value; break; 						
						case "Delimiter": this.str.Delimiter = (string)value; break; 							
					}
				}
				else
				{
					// Other values are assigned only when their runtime type is exactly the
					// property's type, compared by full type name. For example, a long for Order
					// or an int for a Guid column is silently ignored, and so is any non-string
					// value for the string columns, which have no case here.
					switch (name)
					{
						        case "SysFmtDetGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SysFmtDetGUID = (System.Nullable<System.Guid>)value;
							break; 
						case "Id":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Id = (System.Nullable<System.Int32>)value;
							break; 
												
						case "Sequential":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.Sequential = (System.Nullable<System.Boolean>)value;
							break; 
												
						case "AllowNull":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.AllowNull = (System.Nullable<System.Boolean>)value;
							break; 
												
						case "UserEdit":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.UserEdit = (System.Nullable<System.Boolean>)value;
							break; 
												
						case "AlwaysDisplay":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.AlwaysDisplay = (System.Nullable<System.Boolean>)value;
							break; 
												
						case "Order":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Order = (System.Nullable<System.Int32>)value;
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
						case "FKSysNameFormatDetail":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FKSysNameFormatDetail = (System.Nullable<System.Guid>)value;
							break; 
											}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Columns that exist in the row's table but not in the metadata are written raw,
				// with no conversion and no change notification.
				this.Row[name] = value;
			}
			else
			{
				// Reached only when the name matches neither a metadata property nor a table
				// column.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion
		
		public virtual System.Nullable<System.Guid> SysFmtDetGUID
		{
			get
			{
				return this.GetSystemGuid("SysFmtDetGUID");
			}
			
			// SetSystemGuid returns true only when the stored value changes, so assigning the same
			// value raises no event; every setter below follows this pattern.
			set
			{
				if(this.SetSystemGuid("SysFmtDetGUID", value))
					this.OnPropertyChanged("SysFmtDetGUID");
			}
		}		
		
		/// <summary>
		/// Reads and writes the ID column, while the notification uses the property name Id.
		/// </summary>
		public virtual System.Nullable<System.Int32> Id
		{
			get
			{
				return this.GetSystemInt32("ID");
			}
			
			set
			{
				if(this.SetSystemInt32("ID", value))
					this.OnPropertyChanged("Id");
			}
		}		
		
		public virtual System.String FormatName
		{
			get
			{
				return this.GetSystemString("FormatName");
			}
			
			set
			{
				if(this.SetSystemString("FormatName", value))
					this.OnPropertyChanged("FormatName");
			}
		}		
		
		public virtual System.String Field
		{
			get
			{
				return this.GetSystemString("Field");
			}
			
			set
			{
				if(this.SetSystemString("Field", value))
					this.OnPropertyChanged("Field");
			}
		}		
		
		public virtual System.Nullable<System.Boolean> Sequential
		{
			get
			{
				return this.GetSystemBoolean("Sequential");
			}
			
			set
			{
				if(this.SetSystemBoolean("Sequential", value))
					this.OnPropertyChanged("Sequential");
			}
		}		
		
		public virtual System.String SeqOn
		{
			get
			{
				return this.GetSystemString("SeqOn");
			}
			
			set
			{
				if(this.SetSystemString("SeqOn", value))
					this.OnPropertyChanged("SeqOn");
			}
		}		
		
		public virtual System.String Format
		{
			get
			{
				return this.GetSystemString("Format");
			}
			
			set
			{
				if(this.SetSystemString("Format", value))
					this.OnPropertyChanged("Format");
			}
		}		
		
		public virtual System.Nullable<System.Boolean> AllowNull
		{
			get
			{
				return this.GetSystemBoolean("AllowNull");
			}
			
			set
			{
				if(this.SetSystemBoolean("AllowNull", value))
					this.OnPropertyChanged("AllowNull");
			}
		}		
		
		public virtual System.Nullable<System.Boolean> UserEdit
		{
			get
			{
				return this.GetSystemBoolean("UserEdit");
			}
			
			set
			{
				if(this.SetSystemBoolean("UserEdit", value))
					this.OnPropertyChanged("UserEdit");
			}
		}		
		
		public virtual System.Nullable<System.Boolean> AlwaysDisplay
		{
			get
			{
				return this.GetSystemBoolean("AlwaysDisplay");
			}
			
			set
			{
				if(this.SetSystemBoolean("AlwaysDisplay", value))
					this.OnPropertyChanged("AlwaysDisplay");
			}
		}		
		
		public virtual System.Nullable<System.Int32> Order
		{
			get
			{
				return this.GetSystemInt32("Order");
			}
			
			set
			{
				if(this.SetSystemInt32("Order", value))
					this.OnPropertyChanged("Order");
			}
		}		
		
		/// <summary>
		/// Backed by the SSMA_TimeStamp column; esStrings has no string view for it.
		/// </summary>
		public virtual System.Byte[] SSMATimeStamp
		{
			get
			{
				return this.GetSystemByteArray("SSMA_TimeStamp");
			}
			
			set
			{
				if(this.SetSystemByteArray("SSMA_TimeStamp", value))
					this.OnPropertyChanged("SSMATimeStamp");
			}
		}		
		
		public virtual System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return this.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(this.SetSystemDateTime("CreatedOn", value))
					this.OnPropertyChanged("CreatedOn");
			}
		}		
		
		public virtual System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return this.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(this.SetSystemDateTime("ModifiedOn", value))
					this.OnPropertyChanged("ModifiedOn");
			}
		}		
		
		public virtual System.Nullable<System.Guid> RepGUID
		{
			get
			{
				return this.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(this.SetSystemGuid("RepGUID", value))
					this.OnPropertyChanged("RepGUID");
			}
		}		
		
		public virtual System.Nullable<System.Guid> FKSysNameFormatDetail
		{
			get
			{
				return this.GetSystemGuid("FK_SysNameFormatDetail");
			}
			
			set
			{
				// When the key changes, the cached master is dropped, and both the navigation
				// property and the key property raise PropertyChanged.
				if(this.SetSystemGuid("FK_SysNameFormatDetail", value))
				{
					this._UpToSysNameFormatMasterByFKSysNameFormatDetail = null;
					this.OnPropertyChanged("UpToSysNameFormatMasterByFKSysNameFormatDetail");
					this.OnPropertyChanged("FKSysNameFormatDetail");
				}
			}
		}		
		
		public virtual System.String Delimiter
		{
			get
			{
				return this.GetSystemString("Delimiter");
			}
			
			set
			{
				if(this.SetSystemString("Delimiter", value))
					this.OnPropertyChanged("Delimiter");
			}
		}		
		
		#region String Properties

		/// <summary>
		/// Not serialized; the str getter rebuilds it on first use after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		[System.ComponentModel.Browsable(false)]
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
		/// String view over the entity's typed properties. Getters return String.Empty for null and
		/// format other values with Convert.ToString under the current culture. Setters treat null
		/// or empty text as null, parse anything else, and throw FormatException on text that does
		/// not parse.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esSysNameFormatDetail entity)
			{
				this.entity = entity;
			}
			
		public System.String SysFmtDetGUID
		{
			get
			{
				System.Nullable<System.Guid> data = entity.SysFmtDetGUID;
				// Convert.ToString on the boxed Guid gives its standard hyphenated form, which the
				// setter's Guid constructor accepts back.
				return data == null ? String.Empty : Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SysFmtDetGUID = null;
				else
					entity.SysFmtDetGUID = new System.Guid(value);
			}
		}
			
		public System.String Id
		{
			get
			{
				System.Nullable<System.Int32> data = entity.Id;
				return data == null ? String.Empty : Convert.ToString(data);
			}
			
			// Convert.ToInt32("12") gives 12, "1.5" throws FormatException, and a number beyond
			// the Int32 range throws OverflowException.
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.Id = null;
				else
					entity.Id = Convert.ToInt32(value);
			}
		}
			
		public System.String FormatName
		{
			get
			{
				System.String data = entity.FormatName;
				return data == null ? String.Empty : data;
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.FormatName = null;
				else
					entity.FormatName = Convert.ToString(value);
			}
		}
			
		public System.String Field
		{
			get
			{
				System.String data = entity.Field;
				return data == null ? String.Empty : data;
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.Field = null;
				else
					entity.Field = Convert.ToString(value);
			}
		}
			
		public System.String Sequential
		{
			get
			{
				System.Nullable<System.Boolean> data = entity.Sequential;
				return data == null ? String.Empty : Convert.ToString(data);
			}
			
			// Convert.ToBoolean accepts only "True" or "False" in any letter case; text such as
			// "1" or "yes" throws FormatException.
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.Sequential = null;
				else
					entity.Sequential = Convert.ToBoolean(value);
			}
		}
			
		public System.String SeqOn
		{
			get
			{
				System.String data = entity.SeqOn;
				return data == null ? String.Empty : data;
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SeqOn = null;
				else
					entity.SeqOn = Convert.ToString(value);
			}
		}
			
		public System.String Format
		{
			get
			{
				System.String data = entity.Format;
				return data == null ? String.Empty : data;
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.Format = null;
				else
					entity.Format = Convert.ToString(value);
			}
		}
			
		public System.String AllowNull
		{
			get
			{
				System.Nullable<System.Boolean> data = entity.AllowNull;
				return data == null ? String.Empty : Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.AllowNull = null;
				else
					entity.AllowNull = Convert.ToBoolean(value);
			}
		}
			
		public System.String UserEdit
		{
			get
			{
				System.Nullable<System.Boolean> data = entity.UserEdit;
				return data == null ? String.Empty : Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserEdit = null;
				else
					entity.UserEdit = Convert.ToBoolean(value);
			}
		}
			
		public System.String AlwaysDisplay
		{
			get
			{
				System.Nullable<System.Boolean> data = entity.AlwaysDisplay;
				return data == null ? String.Empty : Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.AlwaysDisplay = null;
				else
					entity.AlwaysDisplay = Convert.ToBoolean(value);
			}
		}
			
		public System.String Order
		{
			get
			{
				System.Nullable<System.Int32> data = entity.Order;
				return data == null ? String.Empty : Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.Order = null;
				else
					entity.Order = Convert.ToInt32(value);
			}
		}
			
		public System.String CreatedOn
		{
			get
			{
				System.Nullable<System.DateTime> data = entity.CreatedOn;
				// The DateTime text depends on the current culture in both directions, so text
				// written under one culture may not parse under another.
				return data == null ? String.Empty : Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.CreatedOn = null;
				else
					entity.CreatedOn = Convert.ToDateTime(value);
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
				if(String.IsNullOrEmpty(value))
					entity.ModifiedOn = null;
				else
					entity.ModifiedOn = Convert.ToDateTime(value);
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
				if(String.IsNullOrEmpty(value))
					entity.RepGUID = null;
				else
					entity.RepGUID = new System.Guid(value);
			}
		}
			
		public System.String FKSysNameFormatDetail
		{
			get
			{
				System.Nullable<System.Guid> data = entity.FKSysNameFormatDetail;
				return data == null ? String.Empty : Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.FKSysNameFormatDetail = null;
				else
					entity.FKSysNameFormatDetail = new System.Guid(value);
			}
		}
			
		public System.String Delimiter
		{
			get
			{
				System.String data = entity.Delimiter;
				return data == null ? String.Empty : data;
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.Delimiter = null;
				else
					entity.Delimiter = Convert.ToString(value);
			}
		}
			

			/// <summary>
			/// Back-reference set once by the constructor; every property of this class reads and
			/// writes through it.
			/// </summary>
			private esSysNameFormatDetail entity;
		}
		#endregion

		#region Query Logic

		/// <summary>
		/// Wires a query to this entity: the query runs on this entity's connection, and its loaded
		/// table comes back through OnQueryLoaded.
		/// </summary>
		protected void InitQuery(esSysNameFormatDetailQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity fills this entity from the table before the row count is checked, so
			// a two-row result throws after the data has already been taken in.
			bool val = this.PopulateEntity(table);

			// An empty result does not throw here; only more than one row is rejected.
			if (this.RowCount > 1)
			{
				throw new Exception("esSysNameFormatDetail can only hold one record of data");
			}

			return val;
		}
		#endregion

		/// <summary>
		/// Returns null in this class; derived classes override it to supply the query that
		/// LoadByPrimaryKeyDynamic uses.
		/// </summary>
		virtual protected esSysNameFormatDetailQuery GetDynamicQuery()
		{
			return null;
		}
	}
}
