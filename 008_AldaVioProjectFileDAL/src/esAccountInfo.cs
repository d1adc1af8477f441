/*
 * Holds one account row and exposes each of its columns as a typed property that raises
 * PropertyChanged only when the base setter reports a change. Loading by primary key runs through
 * one of two paths, chosen by SqlAccessType. One is a dynamic query, which only a subclass
 * override of GetDynamicQuery can supply. The other is the stored procedure named in
 * es.spLoadByPrimaryKey. InitQuery binds a query to this entity so that OnQueryLoaded fills it and
 * rejects more than one row. SetProperty routes loosely typed values through the nested esStrings
 * converter or the typed properties, and falls back to raw DataRow columns.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esAccountInfo : esEntity, INotifyPropertyChanged
	{
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when at least one handler is attached. The event field is marked
		/// NonSerialized, so subscribers are not carried along when the entity is serialized.
		/// </summary>
		protected void OnPropertyChanged(string propertyName) 
		{
			if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		
		/// <summary>
		/// Returns null here, so loading by primary key through dynamic SQL works only in a
		/// subclass that overrides this to return a query.
		/// </summary>
		protected virtual esAccountInfoQuery GetDynamicQuery() 
		{ 
			return null; 
		}
			
		public esAccountInfo() { }
		
		/// <summary>
		/// Hands an existing DataRow to the base entity instead of starting empty.
		/// </summary>
		public esAccountInfo(DataRow row) : base(row) { }
		
		public virtual bool LoadByPrimaryKey(System.Guid accountInfoGUID)
		{
    		// Any access type other than DynamicSQL takes the stored-procedure path.
    		if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) return LoadByPrimaryKeyDynamic(accountInfoGUID); else return LoadByPrimaryKeyStoredProcedure(accountInfoGUID);
		}
		
		/// <summary>
		/// Makes the same choice as the overload above, but the caller picks the access type
		/// instead of it being read from the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid accountInfoGUID)
		{
    		if (sqlAccessType == esSqlAccessType.DynamicSQL) return LoadByPrimaryKeyDynamic(accountInfoGUID); else return LoadByPrimaryKeyStoredProcedure(accountInfoGUID);
		}
    		
		private bool LoadByPrimaryKeyDynamic(System.Guid accountInfoGUID)
		{
			// The query returned by the override is already bound to this entity through
			// InitQuery, so the rows it loads fill this object. The bool from query.Load is passed
			// back unchanged.
			esAccountInfoQuery query = this.GetDynamicQuery();
			query.Where(query.AccountInfoGUID == accountInfoGUID);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid accountInfoGUID)
		{
			esParameters parms = new esParameters();
			// The key is the only parameter, sent under the name AccountInfoGUID to the procedure
			// named by es.spLoadByPrimaryKey.
			parms.Add("AccountInfoGUID", accountInfoGUID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Created on the first read of str and excluded from serialization, so a deserialized
		/// entity builds a fresh converter the next time str is read.
		/// </summary>
		[NonSerialized]
		private esAccountInfo.esStrings esstrings;
		
		/// <summary>
		/// Lazily creates the converter and reuses it afterwards. Browsable(false) hides it from
		/// designers.
		/// </summary>
		[Browsable(false)]
		public esAccountInfo.esStrings str
		{
		    get
			{
				if (esstrings == null)
				{
					esstrings = new esAccountInfo.esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// Must run on every query before it loads. It routes the loaded table into OnQueryLoaded
		/// for this entity and gives the query this entity's connection, so results land here and
		/// come from the same database.
		/// </summary>
		protected void InitQuery(esAccountInfoQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Marked as non-user code, so the debugger steps over it. It returns whatever
		/// PopulateEntity reports.
		/// </summary>
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The rows are taken in before the count is checked. If the query returned two or
			// more, the exception is thrown with the entity already holding them.
			bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esAccountInfo can only hold one record of data");
			}
			
		    return val;
		}
	
		public override void SetProperties(IDictionary values)
		{
			// Applies each key in turn through SetProperty, so an unknown name throws partway
			// through and leaves the earlier properties already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);				
			}
		}	
		
		public override void SetProperty(string name, object value)
		{
			// Creates a row first when none exists, so setting a property on a fresh entity starts
			// a new record.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null values and strings both take the string path, and null reaches the
				// esStrings setter, which stores null in the column. For example,
				// SetProperty("CreatedOn", "") clears CreatedOn, while SetProperty("ProjectID",
				// "abc") throws from the Guid constructor.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
				    switch (name)
				    {				
						case "AccountInfoGUID":				this.str.AccountInfoGUID = (string)value; break; 							
						case "AccountName":					this.str.AccountName = (string)value; break; 							
						case "ContactName":					this.str.ContactName = (string)value; break; 							
						case "ContactPhone":				this.str.ContactPhone = (string)value; break; 							
						case "ContactFax":					this.str.ContactFax = (string)value; break; 							
						case "ContactEmail":				this.str.ContactEmail = (string)value; break; 							
						case "AccountWebsite":				this.str.AccountWebsite = (string)value; break; 							
						case "AccountAddress1":				this.str.AccountAddress1 = (string)value; break; 							
						case "AccountAddress2":				this.str.AccountAddress2 = (string)value; break; 							
						case "AccountCity":					this.str.AccountCity = (string)value; break; 							
						case "AccountState":				this.str.AccountState = (string)value; break; 							
						case "AccountPostalCode":			this.str.AccountPostalCode = (string)value; break; 							
						case "User1":						this.str.User1 = (string)value; break; 							
						case "User2":						this.str.User2 = (string)value; break; 							
						case "User3":						this.str.User3 = (string)value; break; 							
						case "ProjectID":					this.str.ProjectID = (string)value; break; 							
						case "User4":						this.str.User4 = (string)value; break; 							
						case "CreatedOn":					this.str.CreatedOn = (string)value; break; 							
						case "ModifiedOn":					this.str.ModifiedOn = (string)value; break; 							
						case "RepGUID":						this.str.RepGUID = (string)value; break; 
						case "ProjectRevisionCount": this.str.ProjectRevisionCount = (string)value; break; 						
					}
				}
				else
				{
					// Non-string values are accepted only for the Guid, DateTime and Int32
					// columns, and only when the runtime type matches exactly. Any other
					// combination is ignored without error, such as an Int64 for
					// ProjectRevisionCount or a non-string value for a text column.
					switch (name)
					{
						case "AccountInfoGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.AccountInfoGUID = (System.Guid?)value;
							break;
						
						// A Guid given here goes through the typed setter, so the cached related
						// project is dropped as well.
						case "ProjectID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.ProjectID = (System.Guid?)value;
							break;
						
						case "CreatedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
						
						case "ModifiedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						
						case "RepGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (System.Guid?)value;
							break;
						case "ProjectRevisionCount":
												if (value == null || value.GetType().ToString() == "System.Int32")
													this.ProjectRevisionCount = (System.Nullable<System.Int32>)value;
												break;
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				this.Row[name] = value;
			}
			else
			{
				// Reached when the name is in neither the metadata nor the table. The name is
				// echoed in the message.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}	
		}			
			
		/// <summary>
		/// Each column property reads and writes through the base typed accessors by its metadata
		/// column name. PropertyChanged is raised only when the setter returns true.
		/// </summary>
		virtual public System.Guid? AccountInfoGUID
		{
			get
			{
				return base.GetSystemGuid(AccountInfoMetadata.ColumnNames.AccountInfoGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(AccountInfoMetadata.ColumnNames.AccountInfoGUID, value))
					OnPropertyChanged("AccountInfoGUID");
			}
		}
		
		virtual public System.String AccountName
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.AccountName);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.AccountName, value))
					OnPropertyChanged("AccountName");
			}
		}
		
		virtual public System.String ContactName
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.ContactName);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.ContactName, value))
					OnPropertyChanged("ContactName");
			}
		}
		
		virtual public System.String ContactPhone
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.ContactPhone);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.ContactPhone, value))
					OnPropertyChanged("ContactPhone");
			}
		}
		
		virtual public System.String ContactFax
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.ContactFax);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.ContactFax, value))
					OnPropertyChanged("ContactFax");
			}
		}
		
		virtual public System.String ContactEmail
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.ContactEmail);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.ContactEmail, value))
					OnPropertyChanged("ContactEmail");
			}
		}
		
		virtual public System.String AccountWebsite
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.AccountWebsite);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.AccountWebsite, value))
					OnPropertyChanged("AccountWebsite");
			}
		}
		
		virtual public System.String AccountAddress1
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.AccountAddress1);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.AccountAddress1, value))
					OnPropertyChanged("AccountAddress1");
			}
		}
		
		virtual public System.String AccountAddress2
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.AccountAddress2);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.AccountAddress2, value))
					OnPropertyChanged("AccountAddress2");
			}
		}
		
		virtual public System.String AccountCity
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.AccountCity);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.AccountCity, value))
					OnPropertyChanged("AccountCity");
			}
		}
		
		virtual public System.String AccountState
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.AccountState);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.AccountState, value))
					OnPropertyChanged("AccountState");
			}
		}
		
		virtual public System.String AccountPostalCode
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.AccountPostalCode);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.AccountPostalCode, value))
					OnPropertyChanged("AccountPostalCode");
			}
		}
		
		virtual public System.String User1
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.User1);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.User1, value))
					OnPropertyChanged("User1");
			}
		}
		
		virtual public System.String User2
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.User2);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.User2, value))
					OnPropertyChanged("User2");
			}
		}
		
		virtual public System.String User3
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.User3);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.User3, value))
					OnPropertyChanged("User3");
			}
		}
		
		virtual public System.Guid? ProjectID
		{
			get
			{
				return base.GetSystemGuid(AccountInfoMetadata.ColumnNames.ProjectID);
			}
			
			// A changed key drops the cached related project, so the next read of
			// UpToProjectInfoByProjectID queries the project again, and both property names are
			// announced. An assignment that the base setter reports as unchanged keeps the cache
			// and raises nothing.
			set
			{
				if(base.SetSystemGuid(AccountInfoMetadata.ColumnNames.ProjectID, value))
				{
					this._UpToProjectInfoByProjectID = null;
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
					OnPropertyChanged("ProjectID");
				}
			}
		}
		
		virtual public System.String User4
		{
			get
			{
				return base.GetSystemString(AccountInfoMetadata.ColumnNames.User4);
			}
			
			set
			{
				if(base.SetSystemString(AccountInfoMetadata.ColumnNames.User4, value))
					OnPropertyChanged("User4");
			}
		}
		
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(AccountInfoMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(AccountInfoMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(AccountInfoMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(AccountInfoMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(AccountInfoMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(AccountInfoMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged("RepGUID");
			}
		}
		
		/// <summary>
		/// Unlike the other columns, this one reads and writes by a literal column name instead of
		/// a metadata constant, so the text must match the table's column name exactly.
		/// </summary>
		public virtual System.Nullable<System.Int32> ProjectRevisionCount
		{
			get
			{
				return base.GetSystemInt32("ProjectRevisionCount");
			}

			set
			{
				if (base.SetSystemInt32("ProjectRevisionCount", value))
					OnPropertyChanged("ProjectRevisionCount");
			}
		}	
		
		/// <summary>
		/// The cached related project, shared with the subclass's UpToProjectInfoByProjectID
		/// property. Null means it has not been loaded yet or was cleared by a key change.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ProjectInfo _UpToProjectInfoByProjectID;
		
		/// <summary>
		/// A string view of the entity. Getters return String.Empty for null columns, and setters
		/// treat null or empty text as null and otherwise parse the text into the column's type.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esAccountInfo entity)
			{
				this.entity = entity;
			}
			
			public System.String AccountInfoGUID
			{
				get
				{
					System.Guid? data = entity.AccountInfoGUID;
					// Convert.ToString on the nullable boxes it and calls Guid.ToString, so a
					// stored key comes back in the hyphenated 32-digit form.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Text that is not a valid Guid makes the Guid constructor throw
					// FormatException, so such input never reaches the column.
					if (value == null || value.Length == 0)
						entity.AccountInfoGUID = null;
					else
						entity.AccountInfoGUID = new System.Guid(value);
				}
			}
				
			public System.String AccountName
			{
				get
				{
					System.String data = entity.AccountName;
					// For text columns Convert.ToString returns the same string, and only null is
					// changed into String.Empty. Callers therefore cannot tell a null column from
					// an empty one.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, so an empty string can never be saved to a
					// text column through this view.
					if (value == null || value.Length == 0)
						entity.AccountName = null;
					else
						entity.AccountName = System.Convert.ToString(value);
				}
			}
				
			public System.String ContactName
			{
				get
				{
					System.String data = entity.ContactName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ContactName = null;
					else
						entity.ContactName = System.Convert.ToString(value);
				}
			}
				
			public System.String ContactPhone
			{
				get
				{
					System.String data = entity.ContactPhone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ContactPhone = null;
					else
						entity.ContactPhone = System.Convert.ToString(value);
				}
			}
				
			public System.String ContactFax
			{
				get
				{
					System.String data = entity.ContactFax;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ContactFax = null;
					else
						entity.ContactFax = System.Convert.ToString(value);
				}
			}
				
			public System.String ContactEmail
			{
				get
				{
					System.String data = entity.ContactEmail;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ContactEmail = null;
					else
						entity.ContactEmail = System.Convert.ToString(value);
				}
			}
				
			public System.String AccountWebsite
			{
				get
				{
					System.String data = entity.AccountWebsite;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.AccountWebsite = null;
					else
						entity.AccountWebsite = System.Convert.ToString(value);
				}
			}
				
			public System.String AccountAddress1
			{
				get
				{
					System.String data = entity.AccountAddress1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.AccountAddress1 = null;
					else
						entity.AccountAddress1 = System.Convert.ToString(value);
				}
			}
				
			public System.String AccountAddress2
			{
				get
				{
					System.String data = entity.AccountAddress2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.AccountAddress2 = null;
					else
						entity.AccountAddress2 = System.Convert.ToString(value);
				}
			}
				
			public System.String AccountCity
			{
				get
				{
					System.String data = entity.AccountCity;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.AccountCity = null;
					else
						entity.AccountCity = System.Convert.ToString(value);
				}
			}
				
			public System.String AccountState
			{
				get
				{
					System.String data = entity.AccountState;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.AccountState = null;
					else
						entity.AccountState = System.Convert.ToString(value);
				}
			}
				
			public System.String AccountPostalCode
			{
				get
				{
					System.String data = entity.AccountPostalCode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.AccountPostalCode = null;
					else
						entity.AccountPostalCode = System.Convert.ToString(value);
				}
			}
				
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User1 = null;
					else
						entity.User1 = System.Convert.ToString(value);
				}
			}
				
			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User2 = null;
					else
						entity.User2 = System.Convert.ToString(value);
				}
			}
				
			public System.String User3
			{
				get
				{
					System.String data = entity.User3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User3 = null;
					else
						entity.User3 = System.Convert.ToString(value);
				}
			}
				
			public System.String ProjectID
			{
				get
				{
					System.Guid? data = entity.ProjectID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Goes through the typed ProjectID setter, so setting the text also drops the
					// cached related project.
					if (value == null || value.Length == 0)
						entity.ProjectID = null;
					else
						entity.ProjectID = new System.Guid(value);
				}
			}
				
			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User4 = null;
					else
						entity.User4 = System.Convert.ToString(value);
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Dates are formatted with the current culture, so the text depends on the
					// thread's culture settings.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsing also uses the current culture, so text written by the getter reads
					// back under that same culture. Unparsable text throws FormatException.
					if (value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
			
			public System.String ProjectRevisionCount
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ProjectRevisionCount;
					// For example, 7 becomes "7" and a null count becomes the empty string.
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Int32>)data).ToString();
				}
				
				set
				{
					// Null or empty text clears the count and "12" stores 12. Text outside the
					// Int32 range throws OverflowException, and non-numeric text throws
					// FormatException.
					entity.ProjectRevisionCount = (value == null || value.Length == 0) ? (System.Nullable<System.Int32>)null : new System.Nullable<System.Int32>(System.Int32.Parse(value));
				}
			}
			
			/// <summary>
			/// A back reference set once by the constructor. Every property reads and writes
			/// through it.
			/// </summary>
			private esAccountInfo entity;
		}
	}
}
