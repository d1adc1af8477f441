/*
 * Provides the abstract base for an entity that wraps one row of project summary data, with typed
 * properties for seventeen columns. Each property reads and writes through the esEntity helpers by
 * column name. A nested esStrings view, reached through str, shows each property as text and
 * parses text back, turning empty text into null. SetProperty sends each name/value pair either to
 * that string view or to the typed properties, depending on the value's runtime type. Loading uses
 * either a dynamic query or a stored procedure, and OnQueryLoaded rejects any result with more
 * than one row.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Marked serializable; the cached string view is excluded from serialization and rebuilt on
	/// demand.
	/// </summary>
	[Serializable]
	abstract public class esTblProjectSummary : esEntity
	{
	
		#region GetQuery Function - Virtual
		/// <summary>
		/// Returns null here. LoadByPrimaryKeyDynamic calls Where on the result, so the dynamic
		/// path works only when a derived class overrides this to return a query.
		/// </summary>
		virtual protected esTblProjectSummaryQuery GetDynamicQuery()
		{
			return null;
		}
		#endregion

		public esTblProjectSummary()
		{
	
		}
		
		/// <summary>
		/// Builds the entity around an existing DataRow, handed to the esEntity base, instead of
		/// starting empty.
		/// </summary>
		public esTblProjectSummary(DataRow row)
			: base(row)
		{
	
		}		
		
		#region Load By Primary Key	
		/// <summary>
		/// Loads a single row from the database.
		/// </summary>
		/// <returns>True if the record is found, otherwise False.</returns>
		public virtual bool LoadByPrimaryKey()
		{
			// The path follows the access type set on the entity's connection. Any value other
			// than DynamicSQL takes the stored-procedure path.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic();
			else
				return this.LoadByPrimaryKeyStoredProcedure();
		}
		
		/// <summary>
		/// Loads a single row from the database.
		/// </summary>
		/// <param name="sqlAccessType">"DynamicSQL" or "StoredProcedure"</param>
		/// <returns>True if the record is found, otherwise False.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType)
		{
			// Makes the same choice from the caller's argument and ignores the connection setting.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic();
			else
				return this.LoadByPrimaryKeyStoredProcedure();
		}
		
		/// <summary>
		/// Gets the query from the overridable factory, calls Where on it and loads it. The rows
		/// reach this entity only if the query was wired through InitQuery.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic()
		{
			esTblProjectSummaryQuery query = this.GetDynamicQuery();	
			query.Where();
			return query.Load();
		}
		
		/// <summary>
		/// Runs the procedure named by es.spLoadByPrimaryKey, passing a newly created esParameters
		/// collection.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure()
		{
			esParameters parms = new esParameters();
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
	       
		#region Properties
		/// <summary>
		/// Applies each key through SetProperty in the dictionary's enumeration order. A non-string
		/// key makes the foreach cast throw InvalidCastException. An unknown name throws and leaves
		/// the earlier assignments in place.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}			
		}		
			
		public override void SetProperty(string name, object value)
		{
			// Creates a row first so the fallback branch below can reach Row.Table. As a result, a
			// new entity gets a row even when the name is unknown and the call throws.
			if (this.Row == null) AddNew();
		
			// The lookup is by property name, not column name.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null or string values go through the str view, which parses text into the
				// column's type. For example, SetProperty("IsSticky", "true") sets IsSticky to
				// true through Convert.ToBoolean, and SetProperty("Name", "") stores null because
				// the view maps empty text to null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Name": this.str.Name = (System.String)value; break; 							
						case "Description": this.str.Description = (System.String)value; break; 							
						case "CurrentProjectRevision": this.str.CurrentProjectRevision = (System.String)value; break; 							
						case "DateCreated": this.str.DateCreated = (System.String)value; break; 							
						case "DateModified": this.str.DateModified = (System.String)value; break; 							
						case "LastModifiedBy": this.str.LastModifiedBy = (System.String)value; break; 							
						case "TotalEditTime": this.str.TotalEditTime = (System.String)value; break; 							
						case "IsSticky": this.str.IsSticky = (System.String)value; break; 							
						case "CheckedOut": this.str.CheckedOut = (System.String)value; break; 							
						case "CheckedOutBy": this.str.CheckedOutBy = (System.String)value; break; 							
						case "ExpectedReturnDate": this.str.ExpectedReturnDate = (System.String)value; break; 							
						case "Creator": this.str.Creator = (System.String)value; break; 							
						case "Dirty": this.str.Dirty = (System.String)value; break; 							
						case "User1": this.str.User1 = (System.String)value; break; 							
						case "User2": this.str.User2 = (System.String)value; break; 							
						case "User3": this.str.User3 = (System.String)value; break; 							
						case "User4": this.str.User4 = (System.String)value; break; 

					}						
				}
				else
				{
					// A non-string value is applied only when its runtime type matches exactly:
					// DateTime for the three date columns and Boolean for the three flag columns.
					// Anything else, such as an int 1 for IsSticky or any non-string value for a
					// text column, falls through to default and changes nothing, with no error.
					switch (name)
					{
						case "DateCreated":
						
							if (value==null || value.GetType().ToString() == "System.DateTime")
								this.DateCreated = (System.Nullable<System.DateTime>)value;
							
							break;
						case "DateModified":
						
							if (value==null || value.GetType().ToString() == "System.DateTime")
								this.DateModified = (System.Nullable<System.DateTime>)value;
							
							break;
						case "IsSticky":
						
							if (value==null || value.GetType().ToString() == "System.Boolean")
								this.IsSticky = (System.Nullable<System.Boolean>)value;
							
							break;
						case "CheckedOut":
						
							if (value==null || value.GetType().ToString() == "System.Boolean")
								this.CheckedOut = (System.Nullable<System.Boolean>)value;
							
							break;
						case "ExpectedReturnDate":
						
							if (value==null || value.GetType().ToString() == "System.DateTime")
								this.ExpectedReturnDate = (System.Nullable<System.DateTime>)value;
							
							break;
						case "Dirty":
						
							if (value==null || value.GetType().ToString() == "System.Boolean")
								this.Dirty = (System.Nullable<System.Boolean>)value;
							
							break;
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name with no metadata that is still a column of the row's table is written
				// straight to the DataRow, with no conversion.
				this.Row[name] = value;
			}
			else
			{
				// Thrown only when the name matches neither a metadata property nor a table
				// column.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Each typed property reads and writes through the esEntity helper for its type, keyed by
		/// the column name given as a string literal.
		/// </summary>
		virtual public System.String Name
		{
			get
			{
				return base.GetSystemString("Name");
			}
			
			set
			{
				base.SetSystemString("Name", value);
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
				base.SetSystemString("Description", value);
			}
		}
		
		virtual public System.String CurrentProjectRevision
		{
			get
			{
				return base.GetSystemString("CurrentProjectRevision");
			}
			
			set
			{
				base.SetSystemString("CurrentProjectRevision", value);
			}
		}
		
		/// <summary>
		/// Dates are exposed as nullable DateTime. The string view formats and parses them with the
		/// current culture through Convert.
		/// </summary>
		virtual public System.Nullable<System.DateTime> DateCreated
		{
			get
			{
				return base.GetSystemDateTime("DateCreated");
			}
			
			set
			{
				base.SetSystemDateTime("DateCreated", value);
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
				base.SetSystemDateTime("DateModified", value);
			}
		}
		
		virtual public System.String LastModifiedBy
		{
			get
			{
				return base.GetSystemString("LastModifiedBy");
			}
			
			set
			{
				base.SetSystemString("LastModifiedBy", value);
			}
		}
		
		virtual public System.String TotalEditTime
		{
			get
			{
				return base.GetSystemString("TotalEditTime");
			}
			
			set
			{
				base.SetSystemString("TotalEditTime", value);
			}
		}
		
		virtual public System.Nullable<System.Boolean> IsSticky
		{
			get
			{
				return base.GetSystemBoolean("IsSticky");
			}
			
			set
			{
				base.SetSystemBoolean("IsSticky", value);
			}
		}
		
		virtual public System.Nullable<System.Boolean> CheckedOut
		{
			get
			{
				return base.GetSystemBoolean("CheckedOut");
			}
			
			set
			{
				base.SetSystemBoolean("CheckedOut", value);
			}
		}
		
		virtual public System.String CheckedOutBy
		{
			get
			{
				return base.GetSystemString("CheckedOutBy");
			}
			
			set
			{
				base.SetSystemString("CheckedOutBy", value);
			}
		}
		
		virtual public System.Nullable<System.DateTime> ExpectedReturnDate
		{
			get
			{
				return base.GetSystemDateTime("ExpectedReturnDate");
			}
			
			set
			{
				base.SetSystemDateTime("ExpectedReturnDate", value);
			}
		}
		
		virtual public System.String Creator
		{
			get
			{
				return base.GetSystemString("Creator");
			}
			
			set
			{
				base.SetSystemString("Creator", value);
			}
		}
		
		virtual public System.Nullable<System.Boolean> Dirty
		{
			get
			{
				return base.GetSystemBoolean("Dirty");
			}
			
			set
			{
				base.SetSystemBoolean("Dirty", value);
			}
		}
		
		virtual public System.String User1
		{
			get
			{
				return base.GetSystemString("User1");
			}
			
			set
			{
				base.SetSystemString("User1", value);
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
				base.SetSystemString("User2", value);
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
				base.SetSystemString("User3", value);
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
				base.SetSystemString("User4", value);
			}
		}		
		#endregion
		
		#region String Properties
		/// <summary>
		/// Created on first access and reused afterwards; Browsable(false) hides it from property
		/// grids.
		/// </summary>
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
		/// NonSerialized, so after deserialization this is null until the str getter rebuilds it.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
		
		/// <summary>
		/// Text view over the owning entity. Getters return String.Empty for a null value. Setters
		/// store null for null or empty text and otherwise convert the text to the property's type.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblProjectSummary entity)
			{
				this.entity = entity;
			}
			
			public System.String Name
			{
				get
				{
					System.String data_ = entity.Name;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Name = null;
					else
						entity.Name = System.Convert.ToString(value);
				}
			}
			
			public System.String Description
			{
				get
				{
					System.String data_ = entity.Description;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Description = null;
					else
						entity.Description = System.Convert.ToString(value);
				}
			}
			
			public System.String CurrentProjectRevision
			{
				get
				{
					System.String data_ = entity.CurrentProjectRevision;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CurrentProjectRevision = null;
					else
						entity.CurrentProjectRevision = System.Convert.ToString(value);
				}
			}
			
			public System.String DateCreated
			{
				get
				{
					// Convert.ToString on the boxed DateTime formats with the current culture. The
					// setter's Convert.ToDateTime throws FormatException on text it cannot parse
					// in that culture.
					System.Nullable<System.DateTime> data_ = entity.DateCreated;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_); 
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DateCreated = null;
					else
						entity.DateCreated = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String DateModified
			{
				get
				{
					System.Nullable<System.DateTime> data_ = entity.DateModified;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_); 
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DateModified = null;
					else
						entity.DateModified = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String LastModifiedBy
			{
				get
				{
					System.String data_ = entity.LastModifiedBy;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.LastModifiedBy = null;
					else
						entity.LastModifiedBy = System.Convert.ToString(value);
				}
			}
			
			public System.String TotalEditTime
			{
				get
				{
					System.String data_ = entity.TotalEditTime;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.TotalEditTime = null;
					else
						entity.TotalEditTime = System.Convert.ToString(value);
				}
			}
			
			public System.String IsSticky
			{
				get
				{
					// Boolean values come out as "True" or "False". The setter's Convert.ToBoolean
					// accepts those words in any letter case and throws FormatException on other
					// text such as "1".
					System.Nullable<System.Boolean> data_ = entity.IsSticky;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_); 
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.IsSticky = null;
					else
						entity.IsSticky = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String CheckedOut
			{
				get
				{
					System.Nullable<System.Boolean> data_ = entity.CheckedOut;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_); 
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CheckedOut = null;
					else
						entity.CheckedOut = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String CheckedOutBy
			{
				get
				{
					System.String data_ = entity.CheckedOutBy;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CheckedOutBy = null;
					else
						entity.CheckedOutBy = System.Convert.ToString(value);
				}
			}
			
			public System.String ExpectedReturnDate
			{
				get
				{
					System.Nullable<System.DateTime> data_ = entity.ExpectedReturnDate;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_); 
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ExpectedReturnDate = null;
					else
						entity.ExpectedReturnDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String Creator
			{
				get
				{
					System.String data_ = entity.Creator;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Creator = null;
					else
						entity.Creator = System.Convert.ToString(value);
				}
			}
			
			public System.String Dirty
			{
				get
				{
					System.Nullable<System.Boolean> data_ = entity.Dirty;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_); 
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Dirty = null;
					else
						entity.Dirty = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String User1
			{
				get
				{
					System.String data_ = entity.User1;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_);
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
					System.String data_ = entity.User2;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_);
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
					System.String data_ = entity.User3;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User3 = null;
					else
						entity.User3 = System.Convert.ToString(value);
				}
			}
			
			public System.String User4
			{
				get
				{
					System.String data_ = entity.User4;
					return data_ == null ? System.String.Empty : System.Convert.ToString(data_);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User4 = null;
					else
						entity.User4 = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// The owning entity, set once in the constructor; every property in this view reads
			/// and writes through it.
			/// </summary>
			private esTblProjectSummary entity;
		}
		#endregion
		
		#region Query Logic		
		/// <summary>
		/// Wires a query to this entity: results come back through OnQueryLoaded, and the query
		/// runs on the entity's own connection. A query needs to pass through here before Load for
		/// its rows to reach this entity.
		/// </summary>
		protected void InitQuery(esTblProjectSummaryQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is filled before the row count is checked, so when several rows arrive
			// they are already loaded at the moment the exception is thrown.
			bool retVal = this.PopulateEntity(table);

			// An entity holds at most one record. A result of two or more rows, for example a
			// query that matched two summaries, fails the load.
			if (this.RowCount > 1)
			{
				throw new Exception("esTblProjectSummary can only hold one record of data");
			}		
			
			// Returns what PopulateEntity reported, reached only when zero or one row was loaded.
			return retVal;
		}		
		#endregion
	}
}
