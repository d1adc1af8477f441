/*
 * Base class of the account-info entity. It reads and writes the table's fifteen string columns by
 * name through esEntity, loads by primary key through either dynamic SQL or a stored procedure,
 * and sets columns from name/value pairs. The nested esStrings view, reached through str, converts
 * between null and empty text and is the path SetProperty uses for known columns. InitQuery
 * attaches OnQueryLoaded to a query, so each load populates this entity and throws if more than
 * one row comes back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblAccountInfo : esEntity
	{
		/// <summary>
		/// The base version returns null; LoadByPrimaryKeyDynamic needs a subclass override, such
		/// as TblAccountInfo's, that returns a query already wired through InitQuery.
		/// </summary>
		virtual protected esTblAccountInfoQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTblAccountInfo()
		{
			
		}
		
		public esTblAccountInfo(DataRow row)
			: base(row)
		{
			
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the connection's SqlAccessType: DynamicSQL builds a query, and
		/// any other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey()
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic();
			else
				return LoadByPrimaryKeyStoredProcedure();
		}

		/// <summary>
		/// Makes the same choice, but the caller's access type takes the place of the connection
		/// setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic();
			else
				return LoadByPrimaryKeyStoredProcedure();
		}

		private bool LoadByPrimaryKeyDynamic()
		{
			// Gets the shared query from the subclass, so its load delegate fills this entity and
			// OnQueryLoaded enforces the single-row rule.
			esTblAccountInfoQuery query = this.GetDynamicQuery();
			query.Where();
			return query.Load();
		}
		
		
		private bool LoadByPrimaryKeyStoredProcedure()
		{
			esParameters parms = new esParameters();
			// Runs the stored procedure whose name the entity's es settings hold, passing the
			// parameter set built above; the bool from base.Load is returned as is.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
			

		#endregion
		
		#region SetProperties
		
		public override void SetProperties(IDictionary values)
		{
			// Applies keys one at a time through SetProperty, so an unknown name throws part way
			// through and leaves the earlier keys already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Creates a row first when the entity is empty, so a fresh entity can be filled by
			// name.
			if (this.Row == null) this.AddNew();
			
			// Matches by property name in the metadata; a null result sends the name on to the raw
			// row-column check below.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
		
			if (col != null)
			{
				// Known columns only take null or string values, applied through the str view; for
				// example SetProperty("AccountCity", "") stores null. A value of any other type
				// passes this branch without being written.
				if (value == null || value.GetType().ToString() == "System.String") 
				{
					// Use the strongly typed property
					switch (name)
					{
						
						// Each cast to string holds because the branch admits only null or
						// strings; a metadata name with no case here is not written.
						case "AccountName": this.str.AccountName = (string)value; break;							
						case "ContactName": this.str.ContactName = (string)value; break;							
						case "ContactPhone": this.str.ContactPhone = (string)value; break;							
						case "ContactFax": this.str.ContactFax = (string)value; break;							
						case "ContactEmail": this.str.ContactEmail = (string)value; break;							
						case "AccountWebsite": this.str.AccountWebsite = (string)value; break;							
						case "AccountAddress1": this.str.AccountAddress1 = (string)value; break;							
						case "AccountAddress2": this.str.AccountAddress2 = (string)value; break;							
						case "AccountCity": this.str.AccountCity = (string)value; break;							
						case "AccountState": this.str.AccountState = (string)value; break;							
						case "AccountPostalCode": this.str.AccountPostalCode = (string)value; break;							
						case "User1": this.str.User1 = (string)value; break;							
						case "User2": this.str.User2 = (string)value; break;							
						case "User3": this.str.User3 = (string)value; break;							
						case "User4": this.str.User4 = (string)value; break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name missing from the metadata but present as a column of the row's table is
				// written directly, without the str conversion.
				this.Row[name] = value;
			}
			else
			{
				// Reached when the name is neither a mapped property nor a column of the row.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to TblAccountInfo.AccountName
		/// </summary>
		virtual public System.String AccountName
		{
			get
			{
				// Reads the AccountName column through esEntity; the str view turns a null result
				// into empty text.
				return base.GetSystemString("AccountName");
			}
			
			set
			{
				// Writes through esEntity with the value as given, so an empty string is stored as
				// empty here, unlike the str setter, which turns it into null.
				base.SetSystemString("AccountName", value);
			}
		}
		
		/// <summary>
		/// Maps to TblAccountInfo.ContactName
		/// </summary>
		virtual public System.String ContactName
		{
			get
			{
				return base.GetSystemString("ContactName");
			}
			
			set
			{
				base.SetSystemString("ContactName", value);
			}
		}
		
		/// <summary>
		/// Maps to TblAccountInfo.ContactPhone
		/// </summary>
		virtual public System.String ContactPhone
		{
			get
			{
				return base.GetSystemString("ContactPhone");
			}
			
			set
			{
				base.SetSystemString("ContactPhone", value);
			}
		}
		
		/// <summary>
		/// Maps to TblAccountInfo.ContactFax
		/// </summary>
		virtual public System.String ContactFax
		{
			get
			{
				return base.GetSystemString("ContactFax");
			}
			
			set
			{
				base.SetSystemString("ContactFax", value);
			}
		}
		
		/// <summary>
		/// Maps to TblAccountInfo.ContactEmail
		/// </summary>
		virtual public System.String ContactEmail
		{
			get
			{
				return base.GetSystemString("ContactEmail");
			}
			
			set
			{
				base.SetSystemString("ContactEmail", value);
			}
		}
		
		/// <summary>
		/// Maps to TblAccountInfo.AccountWebsite
		/// </summary>
		virtual public System.String AccountWebsite
		{
			get
			{
				return base.GetSystemString("AccountWebsite");
			}
			
			set
			{
				base.SetSystemString("AccountWebsite", value);
			}
		}
		
		/// <summary>
		/// Maps to TblAccountInfo.AccountAddress1
		/// </summary>
		virtual public System.String AccountAddress1
		{
			get
			{
				return base.GetSystemString("AccountAddress1");
			}
			
			set
			{
				base.SetSystemString("AccountAddress1", value);
			}
		}
		
		/// <summary>
		/// Maps to TblAccountInfo.AccountAddress2
		/// </summary>
		virtual public System.String AccountAddress2
		{
			get
			{
				return base.GetSystemString("AccountAddress2");
			}
			
			set
			{
				base.SetSystemString("AccountAddress2", value);
			}
		}
		
		/// <summary>
		/// Maps to TblAccountInfo.AccountCity
		/// </summary>
		virtual public System.String AccountCity
		{
			get
			{
				return base.GetSystemString("AccountCity");
			}
			
			set
			{
				base.SetSystemString("AccountCity", value);
			}
		}
		
		/// <summary>
		/// Maps to TblAccountInfo.AccountState
		/// </summary>
		virtual public System.String AccountState
		{
			get
			{
				return base.GetSystemString("AccountState");
			}
			
			set
			{
				base.SetSystemString("AccountState", value);
			}
		}
		
		/// <summary>
		/// Maps to TblAccountInfo.AccountPostalCode
		/// </summary>
		virtual public System.String AccountPostalCode
		{
			get
			{
				return base.GetSystemString("AccountPostalCode");
			}
			
			set
			{
				base.SetSystemString("AccountPostalCode", value);
			}
		}
		
		/// <summary>
		/// Maps to TblAccountInfo.User1
		/// </summary>
		virtual public System.String User1
		{
			get
			{
				// The four User columns follow the same pattern as the named columns, each mapped
				// to the column of its own name.
				return base.GetSystemString("User1");
			}
			
			set
			{
				base.SetSystemString("User1", value);
			}
		}
		
		/// <summary>
		/// Maps to TblAccountInfo.User2
		/// </summary>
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
		
		/// <summary>
		/// Maps to TblAccountInfo.User3
		/// </summary>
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
		
		/// <summary>
		/// Maps to TblAccountInfo.User4
		/// </summary>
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
		/// Created on first use and kept in esstrings, so repeated reads of str return the same
		/// view bound to this entity.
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
        /// Text view over the entity's columns: getters turn null into String.Empty, and setters
        /// turn null or empty input into null, so empty text is never written to the row through
        /// this view.
        /// </summary>
        [Serializable]
        sealed public class esStrings
        {
        	public esStrings(esTblAccountInfo entity)
			{
				this.entity = entity;
			}

            public System.String AccountName
            {
                get
                {
                    // Example: a row whose AccountName is null reads back as ""; "Main" is
                    // returned unchanged by Convert.ToString.
                    System.String data = entity.AccountName;
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	// Example: assigning "" or null writes null to AccountName, while "Main" is
                	// written as is.
                	if(value == null || value.Length == 0) 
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
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	// Same rule as AccountName: setting "" and reading it back gives "", but the
                	// column itself holds null.
                	if(value == null || value.Length == 0) 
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
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	if(value == null || value.Length == 0) 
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
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	if(value == null || value.Length == 0) 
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
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	if(value == null || value.Length == 0) 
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
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	if(value == null || value.Length == 0) 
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
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	if(value == null || value.Length == 0) 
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
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	if(value == null || value.Length == 0) 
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
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	if(value == null || value.Length == 0) 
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
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	if(value == null || value.Length == 0) 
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
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	if(value == null || value.Length == 0) 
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
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	if(value == null || value.Length == 0) 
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
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	if(value == null || value.Length == 0) 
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
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	if(value == null || value.Length == 0) 
                		entity.User3 = null;
                	else
                		entity.User3 = System.Convert.ToString(value);
                }
				
            }

            public System.String User4
            {
                get
                {
                    System.String data = entity.User4;
					if (data == null)
						return String.Empty;
					else
                    	return System.Convert.ToString(data);
                }
				
                set
                {
                	if(value == null || value.Length == 0) 
                		entity.User4 = null;
                	else
                		entity.User4 = System.Convert.ToString(value);
                }
				
            }

			/// <summary>
			/// Back-reference to the owning entity; every property reads and writes through it, so
			/// a change here is a change to that entity's row.
			/// </summary>
			private esTblAccountInfo entity;
		}
		#endregion
		
		/// <summary>
		/// Not serialized, so after deserialization it is null and str rebuilds the view for the
		/// new instance.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
		
		#region Query Logic
		protected void InitQuery(esTblAccountInfoQuery query)
		{
			// Routes the query's loaded table to OnQueryLoaded, which fills this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// Gives the query the entity's own connection, so it runs with the same connection
			// settings as the entity.
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Fills the entity from the table; the returned flag is passed back as the load
			// result.
			bool dataFound = this.PopulateEntity(table);
			
			// The check runs after PopulateEntity, so with two rows in the table the entity has
			// already been filled when the exception is thrown; zero or one row returns normally.
			if(this.RowCount > 1)
			{
				throw new Exception("esTblAccountInfo can only hold one record of data");
			}

			return dataFound;
		}
		#endregion
	}
}
