/*
 * Base entity for one revision counter row, exposing each column as a nullable typed property
 * backed by the inherited get and set helpers. Loading by primary key goes either through a
 * dynamic query or through the stored procedure, chosen from the connection or from an explicit
 * access type. SetProperty routes generic name-value input either to the typed properties or to
 * the esStrings wrapper, which converts strings to and from column values. InitQuery and
 * OnQueryLoaded connect a query to this entity, so loading the query populates the entity, and
 * getting more than one row raises an exception.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblRevCounter : esEntity
	{
		/// <summary>
		/// Created on first use of str and excluded from serialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		/// <summary>
		/// Returns null here; the dynamic primary-key load relies on a subclass override, such as
		/// TblRevCounter's, to supply a wired query.
		/// </summary>
		protected virtual esTblRevCounterQuery GetDynamicQuery()
		{
			return null;
		}
		#region Constructors
		public esTblRevCounter() 
		{
		}
		
		public esTblRevCounter(DataRow row)
			: base(row) 
		{
		}
		#endregion
		
		#region Load By Primary Key Methods
		
		/// <summary>
		/// Loads an entity from the database based upon the Primary Key
		/// using the default provider.
		/// </summary>
		/// <returns>True if the entity is successfully loaded from the data source.</returns>
		public virtual bool LoadByPrimaryKey(Int32 revID)
		{
			// Any access type other than DynamicSQL falls through to the stored procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(revID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(revID);
		}
		
		/// <summary>
		/// Loads an entity from the database based upon the Primary Key using
		/// the sqlAccessType enum.
		/// </summary>
		/// <param name="sqlAccessType">Use StoredProcedure for high volume or INLINE SQL, Dynamic for smaller data loads.</param>
		/// <returns>True if the entity is successfully loaded from the data source.</returns>		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int32 revID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(revID);
			else				
				return this.LoadByPrimaryKeyStoredProcedure(revID);
		}
		
		private bool LoadByPrimaryKeyDynamic(Int32 revID)
		{
			esTblRevCounterQuery query = this.GetDynamicQuery();
			// Filters on the key and loads; through InitQuery, OnQueryLoaded pushes the result
			// into this entity.
			query.Where(query.RevID == revID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int32 revID)
		{
			esParameters parms = new esParameters();
			parms.Add("RevID", revID);
			
			// Calls the procedure named by the entity's spLoadByPrimaryKey setting, with RevID as
			// its only parameter.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		

        /// <summary>
        /// Applies each dictionary key in turn through SetProperty, so one unknown name throws and
        /// stops the remaining keys while earlier ones stay applied.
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
			// Adds a row first when the entity holds none, so the value has somewhere to go.
			if (this.Row == null) this.AddNew();
        
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null or string values go through the esStrings converters: "12" for RevNo
				// becomes 12, and null or an empty string becomes null. SColLineage and SLineage
				// have no string case, so such values leave them unchanged.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
									case "RevID": this.str.RevID = (string)value; break; 
									case "Date": this.str.Date = (string)value; break; 
									case "ProjectID": this.str.ProjectID = (string)value; break; 
									case "RevNo": this.str.RevNo = (string)value; break; 
									case "RevShort": this.str.RevShort = (string)value; break; 
									case "RevLong": this.str.RevLong = (string)value; break; 
									case "SGUID": this.str.SGUID = (string)value; break; 
									case "SGeneration": this.str.SGeneration = (string)value; break; 
						default: break;
					}
					return;
				}
				
				// Otherwise the runtime type name must match the column type exactly, so a long 5
				// for RevID, or an int for Date, is skipped without error.
				switch (name)
				{
					case "RevID":
					
						if (value == null || value.GetType().ToString() == "System.Int32")
							this.RevID = (System.Int32?)value;
						break;
					case "Date":
					
						if (value == null || value.GetType().ToString() == "System.DateTime")
							this.Date = (System.DateTime?)value;
						break;
					case "ProjectID":
					
						if (value == null || value.GetType().ToString() == "System.Int32")
							this.ProjectID = (System.Int32?)value;
						break;
					case "RevNo":
					
						if (value == null || value.GetType().ToString() == "System.Int32")
							this.RevNo = (System.Int32?)value;
						break;
					case "SGUID":
					
						if (value == null || value.GetType().ToString() == "System.Guid")
							this.SGUID = (System.Guid?)value;
						break;
					case "SColLineage":
					
						if (value == null || value.GetType().ToString() == "System.Byte[]")
							this.SColLineage = (System.Byte[])value;
						break;
					case "SGeneration":
					
						if (value == null || value.GetType().ToString() == "System.Int32")
							this.SGeneration = (System.Int32?)value;
						break;
					case "SLineage":
					
						if (value == null || value.GetType().ToString() == "System.Byte[]")
							this.SLineage = (System.Byte[])value;
						break;
					default:
						break;
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Names not in the metadata can still be written to any extra column carried by
				// the row's table.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Maps to tblRevCounter.RevID
		/// </summary>
		virtual public System.Int32? RevID
		{
			get
			{
				return base.GetSystemInt32("RevID");
			}
			
			set
			{
				base.SetSystemInt32("RevID", value);
			}
		}
		
		/// <summary>
		/// Maps to tblRevCounter.Date
		/// </summary>
		virtual public System.DateTime? Date
		{
			get
			{
				return base.GetSystemDateTime("Date");
			}
			
			set
			{
				base.SetSystemDateTime("Date", value);
			}
		}
		
		/// <summary>
		/// Maps to tblRevCounter.ProjectID
		/// </summary>
		virtual public System.Int32? ProjectID
		{
			get
			{
				return base.GetSystemInt32("ProjectID");
			}
			
			set
			{
				base.SetSystemInt32("ProjectID", value);
			}
		}
		
		/// <summary>
		/// Maps to tblRevCounter.RevNo
		/// </summary>
		virtual public System.Int32? RevNo
		{
			get
			{
				return base.GetSystemInt32("RevNo");
			}
			
			set
			{
				base.SetSystemInt32("RevNo", value);
			}
		}
		
		/// <summary>
		/// Maps to tblRevCounter.RevShort
		/// </summary>
		virtual public System.String RevShort
		{
			get
			{
				return base.GetSystemString("RevShort");
			}
			
			set
			{
				base.SetSystemString("RevShort", value);
			}
		}
		
		/// <summary>
		/// Maps to tblRevCounter.RevLong
		/// </summary>
		virtual public System.String RevLong
		{
			get
			{
				return base.GetSystemString("RevLong");
			}
			
			set
			{
				base.SetSystemString("RevLong", value);
			}
		}
		
		/// <summary>
		/// Maps to tblRevCounter.s_GUID
		/// </summary>
		virtual public System.Guid? SGUID
		{
			get
			{
				return base.GetSystemGuid("s_GUID");
			}
			
			set
			{
				base.SetSystemGuid("s_GUID", value);
			}
		}
		
		/// <summary>
		/// Maps to tblRevCounter.s_ColLineage
		/// </summary>
		virtual public System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray("s_ColLineage");
			}
			
			set
			{
				base.SetSystemByteArray("s_ColLineage", value);
			}
		}
		
		/// <summary>
		/// Maps to tblRevCounter.s_Generation
		/// </summary>
		virtual public System.Int32? SGeneration
		{
			get
			{
				return base.GetSystemInt32("s_Generation");
			}
			
			set
			{
				base.SetSystemInt32("s_Generation", value);
			}
		}
		
		/// <summary>
		/// Maps to tblRevCounter.s_Lineage
		/// </summary>
		virtual public System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray("s_Lineage");
			}
			
			set
			{
				base.SetSystemByteArray("s_Lineage", value);
			}
		}

		/// <summary>
		/// Creates the string wrapper once per entity and reuses it.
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
		/// Converts between strings and column values. Getters give an empty string for null, and
		/// setters turn null or empty text into null. Non-empty text that does not parse throws
		/// from Convert or from the Guid constructor. The byte array columns have no string form
		/// here.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblRevCounter entity)
			{
				this.entity = entity;
			}
			
	
			public System.String RevID
			{
				get
				{
					System.Int32? data = entity.RevID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.RevID = String.IsNullOrEmpty(value) ? null : (System.Int32?)Convert.ToInt32(value);
				}
			}
			
	
			public System.String Date
			{
				get
				{
					System.DateTime? data = entity.Date;
					// Formats the DateTime with the current culture, and the setter parses with it
					// too, so the text round-trips only under the same culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.Date = String.IsNullOrEmpty(value) ? null : (System.DateTime?)Convert.ToDateTime(value);
				}
			}
			
	
			public System.String ProjectID
			{
				get
				{
					System.Int32? data = entity.ProjectID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.ProjectID = String.IsNullOrEmpty(value) ? null : (System.Int32?)Convert.ToInt32(value);
				}
			}
			
	
			public System.String RevNo
			{
				get
				{
					System.Int32? data = entity.RevNo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.RevNo = String.IsNullOrEmpty(value) ? null : (System.Int32?)Convert.ToInt32(value);
				}
			}
			
	
			public System.String RevShort
			{
				get
				{
					System.String data = entity.RevShort;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.RevShort = String.IsNullOrEmpty(value) ? null : Convert.ToString(value);
				}
			}
			
	
			public System.String RevLong
			{
				get
				{
					System.String data = entity.RevLong;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.RevLong = String.IsNullOrEmpty(value) ? null : Convert.ToString(value);
				}
			}
			
	
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Requires a string format accepted by the Guid constructor; other text throws
					// FormatException.
					entity.SGUID = String.IsNullOrEmpty(value) ? null : (System.Guid?)(new System.Guid(value));
				}
			}
			
	
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.SGeneration = String.IsNullOrEmpty(value) ? null : (System.Int32?)Convert.ToInt32(value);
				}
			}
			

			private esTblRevCounter entity;
		}

        /// <summary>
        /// Must run before a query loads for this entity: it routes the loaded table to
        /// OnQueryLoaded and makes the query use this entity's connection.
        /// </summary>
        protected void InitQuery(esTblRevCounterQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntity)this).Connection;
        }

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table) 
		{
			// Populates first and checks afterwards, so when more than one row comes back the
			// exception is thrown after the entity has already taken the table.
			bool retVal = base.PopulateEntity(table);
			if(this.RowCount > 1)
			{
				throw new Exception("esTblRevCounter can only hold one record of data");
			}
			return retVal;
		}		

	}
}
