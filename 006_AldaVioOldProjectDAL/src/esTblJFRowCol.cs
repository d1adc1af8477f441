/*
 * Base entity for one TblJFRowCol row. Each column is a typed nullable property that reads and
 * writes through the esEntity getters and setters by column name. Loading by primary key runs
 * either a dynamic query from the subclass's GetDynamicQuery or a stored procedure, depending on
 * the access type. InitQuery hooks a query's load into OnQueryLoaded, which fills this entity and
 * rejects any result of more than one row. The nested esStrings class offers string views that
 * parse on write, and SetProperty routes values through either those or the typed properties.
 */
namespace AldaVio.OldProject.DAL
{
	#region Standard Includes

	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;

	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;

	#endregion

	[Serializable]
	abstract public class esTblJFRowCol : esEntity
	{
		/// <summary>
		/// The base returns null; LoadByPrimaryKeyDynamic needs a subclass override, such as
		/// TblJFRowCol's, that returns an initialised query.
		/// </summary>
		virtual protected esTblJFRowColQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblJFRowCol()
		{
			
		}

		public esTblJFRowCol(DataRow row) : base(row)
		{
			
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// The connection's SqlAccessType picks the path: DynamicSQL builds a WHERE on RowColID,
		/// and any other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int32 rowColID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(rowColID);
			else
				return LoadByPrimaryKeyStoredProcedure(rowColID);
		}

		/// <summary>
		/// Same as above, but the caller chooses the path and the connection's setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 rowColID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(rowColID);
			else
				return LoadByPrimaryKeyStoredProcedure(rowColID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int32 rowColID)
		{
			// The query comes from GetDynamicQuery, so it is the entity's cached query already
			// bound to OnQueryLoaded. A load of more than one row throws there.
			esTblJFRowColQuery query = this.GetDynamicQuery();
			query.Where(query.RowColID == rowColID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 rowColID)
		{
            esParameters parms = new esParameters();
			// The parameter name RowColID and the procedure named by es.spLoadByPrimaryKey have to
			// match the database procedure.
			parms.Add("RowColID", rowColID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		#region Properties

		#region SetProperties

		public override void SetProperties(IDictionary values)
		{
            // Each key is cast to string, so a non-string key throws InvalidCastException. Values
            // are applied one at a time in the dictionary's enumeration order. An unknown name
            // throws from SetProperty partway through and leaves the earlier values set.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
		}

		public override void SetProperty(string name, object value)
		{
			// Creates a row first so that the typed setters and the Row.Table lookup below have a
			// row to work on.
			if (this.Row == null) this.AddNew();

		    esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

		    if (col != null)
		    {
		        // Null and string values go through the str wrappers, which parse text into the
		        // column type. For example, SetProperty("Jfid", "42") stores 42 and
		        // SetProperty("Jfid", "") stores null. Names with no case here, including
		        // SColLineage and SLineage, are left unchanged by a null or string value.
		        if (value == null || value.GetType().ToString() == "System.String")
		        {
		            switch (name)
		            {
		                case "RowColID":			this.str.RowColID = (string)value; break; 
		                case "Jfid":			this.str.Jfid = (string)value; break; 
		                case "JFRow":			this.str.JFRow = (string)value; break; 
		                case "JFCol":			this.str.JFCol = (string)value; break; 
		                case "Assigned":			this.str.Assigned = (string)value; break; 
		                case "JFRowNumber":			this.str.JFRowNumber = (string)value; break; 
		                case "Sheet":			this.str.Sheet = (string)value; break; 
		                case "Src":			this.str.Src = (string)value; break; 
		                case "Dest":			this.str.Dest = (string)value; break; 
		                case "SGeneration":			this.str.SGeneration = (string)value; break; 
		                case "SGUID":			this.str.SGUID = (string)value; break; 
		            }
		        }
		        else
		        {	
		            // Non-string values are assigned only when their runtime type name matches
		            // exactly: a boxed Int64 5 for RowColID, or an Int32 for JFRowNumber, is
		            // ignored without error. JFRow, JFCol, Sheet, Src and Dest have no case here,
		            // so only string values reach them.
		            switch (name)
		            {
		                case "RowColID": 
		                    if (value == null || value.GetType().ToString() == "System.Int32")
		                        this.RowColID = (System.Int32?)value;
		                    break;
		                case "Jfid": 
		                    if (value == null || value.GetType().ToString() == "System.Int32")
		                        this.Jfid = (System.Int32?)value;
		                    break;
		                case "Assigned": 
		                    if (value == null || value.GetType().ToString() == "System.Boolean")
		                        this.Assigned = (System.Boolean?)value;
		                    break;
		                case "JFRowNumber": 
		                    if (value == null || value.GetType().ToString() == "System.Int16")
		                        this.JFRowNumber = (System.Int16?)value;
		                    break;
		                case "SColLineage": 
		                    if (value == null || value.GetType().ToString() == "System.Byte[]")
		                        this.SColLineage = (System.Byte[])value;
		                    break;
		                case "SGeneration": 
		                    if (value == null || value.GetType().ToString() == "System.Int32")
		                        this.SGeneration = (System.Int32?)value;
		                    break;
		                case "SGUID": 
		                    if (value == null || value.GetType().ToString() == "System.Guid")
		                        this.SGUID = (System.Guid?)value;
		                    break;
		                case "SLineage": 
		                    if (value == null || value.GetType().ToString() == "System.Byte[]")
		                        this.SLineage = (System.Byte[])value;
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
		        throw new Exception("SetProperty Error: '" + name + "' not found");
		    }
		}
		
		/// <summary>
		/// Maps to TblJFRowCol.RowColID
		/// </summary>
		virtual public System.Int32? RowColID
		{
			// Each property passes the database column name, which must match the column exactly
			// and differs from the property name for several, such as Jfid using JFID.
			get
			{
				return base.GetSystemInt32("RowColID");
			}
			
			set
			{
				base.SetSystemInt32("RowColID", value);
			}
		}
		
		/// <summary>
		/// Maps to TblJFRowCol.JFID
		/// </summary>
		virtual public System.Int32? Jfid
		{
			get
			{
				return base.GetSystemInt32("JFID");
			}
			
			set
			{
				// When SetSystemInt32 returns true, the cached parent is dropped, so the next
				// UpToTblJFByJfid read loads the parent matching the new id.
				if(base.SetSystemInt32("JFID", value))
				{
					this._UpToTblJFByJfid = null;
				}
			}
		}
		
		/// <summary>
		/// Maps to TblJFRowCol.JFRow
		/// </summary>
		virtual public System.String JFRow
		{
			get
			{
				return base.GetSystemString("JFRow");
			}
			
			set
			{
				base.SetSystemString("JFRow", value);
			}
		}
		
		/// <summary>
		/// Maps to TblJFRowCol.JFCol
		/// </summary>
		virtual public System.String JFCol
		{
			get
			{
				return base.GetSystemString("JFCol");
			}
			
			set
			{
				base.SetSystemString("JFCol", value);
			}
		}
		
		/// <summary>
		/// Maps to TblJFRowCol.Assigned
		/// </summary>
		virtual public System.Boolean? Assigned
		{
			get
			{
				return base.GetSystemBoolean("Assigned");
			}
			
			set
			{
				base.SetSystemBoolean("Assigned", value);
			}
		}
		
		/// <summary>
		/// Maps to TblJFRowCol.JFRowNumber
		/// </summary>
		virtual public System.Int16? JFRowNumber
		{
			get
			{
				return base.GetSystemInt16("JFRowNumber");
			}
			
			set
			{
				base.SetSystemInt16("JFRowNumber", value);
			}
		}
		
		/// <summary>
		/// Maps to TblJFRowCol.SHEET
		/// </summary>
		virtual public System.String Sheet
		{
			get
			{
				return base.GetSystemString("SHEET");
			}
			
			set
			{
				base.SetSystemString("SHEET", value);
			}
		}
		
		/// <summary>
		/// Maps to TblJFRowCol.SRC
		/// </summary>
		virtual public System.String Src
		{
			get
			{
				return base.GetSystemString("SRC");
			}
			
			set
			{
				base.SetSystemString("SRC", value);
			}
		}
		
		/// <summary>
		/// Maps to TblJFRowCol.DEST
		/// </summary>
		virtual public System.String Dest
		{
			get
			{
				return base.GetSystemString("DEST");
			}
			
			set
			{
				base.SetSystemString("DEST", value);
			}
		}
		
		/// <summary>
		/// Maps to TblJFRowCol.s_ColLineage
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
		/// Maps to TblJFRowCol.s_Generation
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
		/// Maps to TblJFRowCol.s_GUID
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
		/// Maps to TblJFRowCol.s_Lineage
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
		/// Created on first use and kept for the entity's lifetime. The backing field is
		/// NonSerialized, so it is null after binary deserialisation and a new wrapper is built on
		/// the next access.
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
		
		[NonSerialized]
		private esStrings esstrings = null;
		
		#endregion
		#region Methods

		#region Query Logic

		/// <summary>
		/// Must run on every query this entity loads through: it routes the loaded table into
		/// OnQueryLoaded and gives the query this entity's connection.
		/// </summary>
		protected void InitQuery(esTblJFRowColQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
        protected bool OnQueryLoaded(DataTable table)
		{
			// The table is populated first and the row count checked afterwards, so a query
			// returning two rows fills the entity and then throws instead of returning.
			bool val = this.PopulateEntity(table);
			if(this.RowCount > 1)
			{
				throw new Exception("esTblJFRowCol can only hold one record of data");
			}
			return val;
		}
		#endregion	
		
		/// <summary>
		/// Cached parent TblJF; the UpTo property in TblJFRowCol loads and sets it, and the Jfid
		/// setter clears it.
		/// </summary>
		[CLSCompliant(false)]
		protected internal TblJF _UpToTblJFByJfid;
		
		#region Strings Class (Subclass)
		
		/// <summary>
		/// Text view over one entity. Getters return String.Empty for null and the Convert.ToString
		/// form otherwise, so an Assigned value of true gives "True". Setters map null or empty
		/// text to null and parse anything else, so unparsable text throws FormatException from
		/// Convert or the Guid constructor. SColLineage and SLineage have no string form here.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			#region Constructors
			public esStrings(esTblJFRowCol entity)
			{
				this.entity = entity;
			}
			#endregion
		
			#region String Properties

			public System.String RowColID
			{
				get
				{
					System.Int32? data = entity.RowColID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column, "7" stores 7, and out-of-range text such as
					// "3000000000" throws OverflowException.
					if(value == null || value.Length == 0) 
						entity.RowColID = null;
					else
						entity.RowColID = Convert.ToInt32(value);
				}			
			}
				
			public System.String Jfid
			{
				get
				{
					System.Int32? data = entity.Jfid;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Jfid = null;
					else
						entity.Jfid = Convert.ToInt32(value);
				}			
			}
				
			public System.String JFRow
			{
				get
				{
					System.String data = entity.JFRow;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.JFRow = null;
					else
						entity.JFRow = Convert.ToString(value);
				}			
			}
				
			public System.String JFCol
			{
				get
				{
					System.String data = entity.JFCol;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.JFCol = null;
					else
						entity.JFCol = Convert.ToString(value);
				}			
			}
				
			public System.String Assigned
			{
				get
				{
					System.Boolean? data = entity.Assigned;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Assigned = null;
					else
						entity.Assigned = Convert.ToBoolean(value);
				}			
			}
				
			public System.String JFRowNumber
			{
				get
				{
					System.Int16? data = entity.JFRowNumber;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.JFRowNumber = null;
					else
						entity.JFRowNumber = Convert.ToInt16(value);
				}			
			}
				
			public System.String Sheet
			{
				get
				{
					System.String data = entity.Sheet;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Sheet = null;
					else
						entity.Sheet = Convert.ToString(value);
				}			
			}
				
			public System.String Src
			{
				get
				{
					System.String data = entity.Src;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Src = null;
					else
						entity.Src = Convert.ToString(value);
				}			
			}
				
			public System.String Dest
			{
				get
				{
					System.String data = entity.Dest;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Dest = null;
					else
						entity.Dest = Convert.ToString(value);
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
					if(value == null || value.Length == 0) 
						entity.SGeneration = null;
					else
						entity.SGeneration = Convert.ToInt32(value);
				}			
			}
				
			public System.String SGUID
			{
				get
				{
					// Convert.ToString on a Guid gives the hyphenated 32-digit form, which the
					// setter's Guid constructor reads back.
					System.Guid? data = entity.SGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}			
			}
			

			#endregion
		
			#region Private Methods, Variables, Constructors

			/// <summary>
			/// Back-reference to the wrapped entity. Every property reads and writes through it, so
			/// the wrapper holds no values of its own.
			/// </summary>
			private esTblJFRowCol entity;
		
			#endregion
		}

		#endregion

		#endregion
	}
}
