/*
 * Base class for a single-row entity keyed by an integer XPID: typed properties read and write row
 * columns through the esEntity getters and setters, the nested esStrings wrapper offers the same
 * values as strings, and SetProperty routes untyped values to one or the other. LoadByPrimaryKey
 * loads by dynamic query or stored procedure, and InitQuery hooks a query to this entity so
 * OnQueryLoaded fills it and rejects results with more than one row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblXP : esEntity
	{		
		/// <summary>
		/// Returns null here, so the dynamic-SQL load path below works only when a derived class
		/// overrides this to return a query.
		/// </summary>
		virtual protected esTblXPQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTblXP()
		{
		}
	
		public esTblXP(DataRow row)
			: base(row)
		{
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Chooses the path from the connection's SqlAccessType: DynamicSQL builds a where clause
		/// on XPID, any other value calls the stored procedure named in es.spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int xpid)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(xpid);
			else
				return this.LoadByPrimaryKeyStoredProcedure(xpid);
		}

		/// <summary>
		/// Same choice, but the caller's sqlAccessType takes the place of the connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int xpid)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(xpid);
			else
				return this.LoadByPrimaryKeyStoredProcedure(xpid);
		}

        private bool LoadByPrimaryKeyDynamic(int xpid)
        {
            esTblXPQuery query = this.GetDynamicQuery();
            query.Where(query.Xpid == xpid);
            return query.Load();
        }

        private bool LoadByPrimaryKeyStoredProcedure(int xpid)
        {
            esParameters parms = new esParameters();
            parms.Add("XPID", xpid);
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		#endregion
		
		#region SetProperties

		/// <summary>
		/// Applies each entry through SetProperty, so one unknown key throws partway and leaves
		/// earlier entries already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		public override void SetProperty(string name, object value)
		{
			// A row must exist before any column can be written, so an entity with no row gets one
			// from AddNew first.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the esStrings wrapper, which parses text, e.g.
				// "42" for Xpid becomes 42 and "" becomes null; a name with no case here, such as
				// SColLineage, is ignored.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "Xpid"		: this.str.Xpid = (string)value; break; 							
						case "Rtrid"		: this.str.Rtrid = (string)value; break; 							
						case "XPType"		: this.str.XPType = (string)value; break; 							
						case "XPName"		: this.str.XPName = (string)value; break; 							
						case "XPConn"		: this.str.XPConn = (string)value; break; 							
						case "XPSheet"		: this.str.XPSheet = (string)value; break; 							
						case "XPLayer"		: this.str.XPLayer = (string)value; break; 							
						case "XpAssigned"		: this.str.XpAssigned = (string)value; break; 							
						case "SGeneration"		: this.str.SGeneration = (string)value; break; 							
						case "SGUID"		: this.str.SGUID = (string)value; break; 						
						default: break;
					}
				}
				else switch (name)
				{
					// Typed values are assigned only when their runtime type matches exactly, so
					// an Int64 or a boxed short for Xpid is ignored without error.
					case "Xpid"		: 
											if ( value == null || value.GetType().ToString() == "System.Int32")
												this.Xpid = (System.Nullable<System.Int32>)value;
											break;
					case "Rtrid"		: 
											if ( value == null || value.GetType().ToString() == "System.Int32")
												this.Rtrid = (System.Nullable<System.Int32>)value;
											break;
					case "XpAssigned"		: 
											if ( value == null || value.GetType().ToString() == "System.Boolean")
												this.XpAssigned = (System.Nullable<System.Boolean>)value;
											break;
					case "SColLineage"		: 
					
											if ( value == null || value.GetType().ToString() == "System.Byte[]")
												this.SColLineage = (System.Byte[])value;
											break;
					case "SGeneration"		: 
											if ( value == null || value.GetType().ToString() == "System.Int32")
												this.SGeneration = (System.Nullable<System.Int32>)value;
											break;
					case "SGUID"		: 
											if ( value == null || value.GetType().ToString() == "System.Guid")
												this.SGUID = (System.Nullable<System.Guid>)value;
											break;
					case "SLineage"		: 
					
											if ( value == null || value.GetType().ToString() == "System.Byte[]")
												this.SLineage = (System.Byte[])value;
											break;
					default:
						break;
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				this.Row[name] = value;
			}
			else
			{				 
				// Anything else throws, naming the property that wasn't found.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}	 
		}		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Created on first use; because the backing field is NonSerialized, a deserialized entity
		/// gets a new wrapper here.
		/// </summary>
		[BrowsableAttribute(false)]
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
		/// Reads and writes the entity's typed properties as text: a null value reads as
		/// String.Empty, and null or String.Empty writes null, so the two can't be told apart.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblXP entity)
			{
				this.entity = entity;
			}

			public System.String Xpid
			{
				get
				{
					System.Nullable<System.Int32> data = entity.Xpid;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
			
				set
				{
			 		if (value == null || value == String.Empty)
					{
						entity.Xpid = null;
					}
					else
					{
						// Convert.ToInt32 throws FormatException for text such as "abc" and
						// OverflowException beyond the Int32 range, e.g. "3000000000".
						entity.Xpid = Convert.ToInt32(value);
					}
				}
			}
				
			public System.String Rtrid
			{
				get
				{
					System.Nullable<System.Int32> data = entity.Rtrid;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
			
				set
				{
			 		if (value == null || value == String.Empty)
					{
						entity.Rtrid = null;
					}
					else
					{
						entity.Rtrid = Convert.ToInt32(value);
					}
				}
			}
				
			public System.String XPType
			{
				get
				{
					System.String data = entity.XPType;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
			
				set
				{
			 		if (value == null || value == String.Empty)
					{
						entity.XPType = null;
					}
					else
					{
						entity.XPType = Convert.ToString(value);
					}
				}
			}
				
			public System.String XPName
			{
				get
				{
					System.String data = entity.XPName;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
			
				set
				{
			 		if (value == null || value == String.Empty)
					{
						entity.XPName = null;
					}
					else
					{
						entity.XPName = Convert.ToString(value);
					}
				}
			}
				
			public System.String XPConn
			{
				get
				{
					System.String data = entity.XPConn;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
			
				set
				{
			 		if (value == null || value == String.Empty)
					{
						entity.XPConn = null;
					}
					else
					{
						entity.XPConn = Convert.ToString(value);
					}
				}
			}
				
			public System.String XPSheet
			{
				get
				{
					System.String data = entity.XPSheet;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
			
				set
				{
			 		if (value == null || value == String.Empty)
					{
						entity.XPSheet = null;
					}
					else
					{
						entity.XPSheet = Convert.ToString(value);
					}
				}
			}
				
			public System.String XPLayer
			{
				get
				{
					System.String data = entity.XPLayer;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
			
				set
				{
			 		if (value == null || value == String.Empty)
					{
						entity.XPLayer = null;
					}
					else
					{
						entity.XPLayer = Convert.ToString(value);
					}
				}
			}
				
			public System.String XpAssigned
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.XpAssigned;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
			
				set
				{
			 		if (value == null || value == String.Empty)
					{
						entity.XpAssigned = null;
					}
					else
					{
						// Convert.ToBoolean accepts "True" or "false" in any case and throws for
						// other text, including "1".
						entity.XpAssigned = Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
			
				set
				{
			 		if (value == null || value == String.Empty)
					{
						entity.SGeneration = null;
					}
					else
					{
						entity.SGeneration = Convert.ToInt32(value);
					}
				}
			}
				
			public System.String SGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SGUID;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
			
				set
				{
			 		if (value == null || value == String.Empty)
					{
						entity.SGUID = null;
					}
					else
					{
						// new Guid(string) parses the usual Guid text formats and throws
						// FormatException otherwise.
						entity.SGUID = new System.Guid(value);
					}
				}
			}
			private esTblXP entity;
		}
		#endregion
		
		#region Properties	
	
		/// <summary>
		/// Maps to column "RTRID"; when SetSystemInt32 returns true the TblRTR held in
		/// _UpToTblRTRByRtrid is cleared so it isn't kept alongside a changed Rtrid.
		/// </summary>
		public virtual System.Nullable<System.Int32> Rtrid
		{
			get
			{
				return base.GetSystemInt32("RTRID");
			}
			
			set 
			{ 
				if(base.SetSystemInt32("RTRID", value))
				{
					this._UpToTblRTRByRtrid = null;
				}  	
			}
		}

		/// <summary>
		/// Maps to column "XPID" and, unlike Rtrid, clears no cached reference when set.
		/// </summary>
		public virtual System.Nullable<System.Int32> Xpid
		{
			get
			{
				return base.GetSystemInt32("XPID");
			}
			
			set
			{ 
				base.SetSystemInt32("XPID", value);
			}
		}

		public virtual System.String XPType
		{
			get
			{
				return base.GetSystemString("XPType");
			}
			
			set
			{ 
				base.SetSystemString("XPType", value);
			}
		}

		public virtual System.String XPName
		{
			get
			{
				return base.GetSystemString("XPName");
			}
			
			set
			{ 
				base.SetSystemString("XPName", value);
			}
		}

		public virtual System.String XPConn
		{
			get
			{
				return base.GetSystemString("XPConn");
			}
			
			set
			{ 
				base.SetSystemString("XPConn", value);
			}
		}

		public virtual System.String XPSheet
		{
			get
			{
				return base.GetSystemString("XPSheet");
			}
			
			set
			{ 
				base.SetSystemString("XPSheet", value);
			}
		}

		public virtual System.String XPLayer
		{
			get
			{
				return base.GetSystemString("XPLayer");
			}
			
			set
			{ 
				base.SetSystemString("XPLayer", value);
			}
		}

		public virtual System.Nullable<System.Boolean> XpAssigned
		{
			get
			{
				return base.GetSystemBoolean("XpAssigned");
			}
			
			set
			{ 
				base.SetSystemBoolean("XpAssigned", value);
			}
		}

		/// <summary>
		/// The property names drop the underscore of the column names, e.g. SColLineage reads
		/// column "s_ColLineage".
		/// </summary>
		public virtual System.Byte[] SColLineage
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

		public virtual System.Nullable<System.Int32> SGeneration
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

		public virtual System.Nullable<System.Guid> SGUID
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

		public virtual System.Byte[] SLineage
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
		#endregion	
		
		#region Foreign Key

		/// <summary>
		/// Holds the related TblRTR for the current Rtrid; the Rtrid setter clears it.
		/// </summary>
		[CLSCompliant(false)]
		internal protected TblRTR _UpToTblRTRByRtrid;
		#endregion

				
				
		#region String Properties

		[NonSerialized]
		private esStrings esstrings = null;
		#endregion		
		
		#region Query Logic
		/// <summary>
		/// Makes the query report its results to OnQueryLoaded and run on this entity's connection,
		/// so a query must pass through here before it loads into the entity.
		/// </summary>
		protected void InitQuery(esTblXPQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
				
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is populated before the row count is checked, so on a multi-row result
			// the rows are already loaded when the exception is thrown.
			bool val = this.PopulateEntity(table);
			if(this.RowCount > 1)
			{
			  throw new Exception("esTblXP can only hold one record of data");
			}
			return val;
		}
		#endregion
		
	}
}
