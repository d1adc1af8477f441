/*
 * Base entity for a single TblPPISales row with nine string columns, each read and written by
 * column name through GetSystemString and SetSystemString. Loading uses either a dynamic query
 * from a subclass override of GetDynamicQuery or the load-by-key stored procedure named in the
 * metadata. SetProperty sends string or null values through the nested esStrings wrapper, which
 * writes empty strings as null and reads null as an empty string. A query wired by InitQuery calls
 * back into OnQueryLoaded, which fills this entity and rejects results with more than one row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblPPISales : esEntity
	{
		public esTblPPISales()
		{
		}

		public esTblPPISales(DataRow row)
			: base(row)
		{
		}
			
		/// <summary>
		/// The base returns null, and LoadByPrimaryKeyDynamic dereferences the result. A subclass
		/// used with dynamic SQL must therefore override this, as TblPPISales does.
		/// </summary>
		protected virtual esTblPPISalesQuery GetDynamicQuery()
		{
			return null;
		}
		
		/// <summary>
		/// Takes the load path from the entity's connection setting; the overload below takes it
		/// from the caller instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey()
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(); 
			else
				return LoadByPrimaryKeyStoredProcedure();
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(); 
			else
				return LoadByPrimaryKeyStoredProcedure();
		}

		private bool LoadByPrimaryKeyDynamic()
		{
			esTblPPISalesQuery query = this.GetDynamicQuery();		
			// Where is called with no conditions, so the query loads as it stands. Because of the
			// callback set by InitQuery, more than one returned row makes OnQueryLoaded throw.
			query.Where();
			
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure()
		{
			// The parameter collection is empty; the procedure name comes from the metadata's
			// load-by-key entry.
			esParameters parms = new esParameters();

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);			
		}
		
		/// <summary>
		/// The foreach casts each key to string, so a non-string key throws InvalidCastException.
		/// Values are applied one at a time in enumeration order, so an unknown name throws
		/// part-way through and leaves the earlier values set.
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
			// Creates a row on first use so the writes below have a target.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if(col != null)
			{
				// Only null or string values are applied to metadata columns. For example,
				// SetProperty("DocNo", "") goes through str.DocNo and stores null, while
				// SetProperty("DocNo", 5) matches neither branch and writes nothing.
				if(value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "DocType": this.str.DocType = (string) value; break;							
						case "DocNo": this.str.DocNo = (string) value; break;							
						case "Order": this.str.Order = (string) value; break;							
						case "JobNo": this.str.JobNo = (string) value; break;							
						case "ProjectName": this.str.ProjectName = (string) value; break;							
						case "SellToName": this.str.SellToName = (string) value; break;							
						case "RelatedProjectNo": this.str.RelatedProjectNo = (string) value; break;							
						case "FileName": this.str.FileName = (string) value; break;							
						case "FilePath": this.str.FilePath = (string) value; break;							
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// No need to make any conversions for columns which aren't part of the metadata,
				// just set the value straight away
				this.Row[name] = value;
			}
			else
			{
				// Reached when the name is neither a metadata property nor a column of the current
				// row's table.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		
		#region DocType
		/// <summary>
		/// Maps to TblPPISales.DocType
		/// </summary>
		virtual public System.String DocType
		{
			get
			{
				return this.GetSystemString("DocType");
			}
			
			set
			{
				this.SetSystemString("DocType", value);
			}
		}
		#endregion
		

		#region DocNo
		/// <summary>
		/// Maps to TblPPISales.DocNo
		/// </summary>
		virtual public System.String DocNo
		{
			get
			{
				return this.GetSystemString("DocNo");
			}
			
			set
			{
				this.SetSystemString("DocNo", value);
			}
		}
		#endregion
		

		#region Order
		/// <summary>
		/// Maps to TblPPISales."Order"
		/// </summary>
		virtual public System.String Order
		{
			get
			{
				return this.GetSystemString("Order");
			}
			
			set
			{
				this.SetSystemString("Order", value);
			}
		}
		#endregion
		

		#region JobNo
		/// <summary>
		/// Maps to TblPPISales.JobNo
		/// </summary>
		virtual public System.String JobNo
		{
			get
			{
				return this.GetSystemString("JobNo");
			}
			
			set
			{
				this.SetSystemString("JobNo", value);
			}
		}
		#endregion
		

		#region ProjectName
		/// <summary>
		/// Maps to TblPPISales.ProjectName
		/// </summary>
		virtual public System.String ProjectName
		{
			get
			{
				return this.GetSystemString("ProjectName");
			}
			
			set
			{
				this.SetSystemString("ProjectName", value);
			}
		}
		#endregion
		

		#region SellToName
		/// <summary>
		/// Maps to TblPPISales.SellToName
		/// </summary>
		virtual public System.String SellToName
		{
			get
			{
				return this.GetSystemString("SellToName");
			}
			
			set
			{
				this.SetSystemString("SellToName", value);
			}
		}
		#endregion
		

		#region RelatedProjectNo
		/// <summary>
		/// Maps to TblPPISales.RelatedProjectNo
		/// </summary>
		virtual public System.String RelatedProjectNo
		{
			get
			{
				return this.GetSystemString("RelatedProjectNo");
			}
			
			set
			{
				this.SetSystemString("RelatedProjectNo", value);
			}
		}
		#endregion
		

		#region FileName
		/// <summary>
		/// Maps to TblPPISales.FileName
		/// </summary>
		virtual public System.String FileName
		{
			get
			{
				return this.GetSystemString("FileName");
			}
			
			set
			{
				this.SetSystemString("FileName", value);
			}
		}
		#endregion
		

		#region FilePath
		/// <summary>
		/// Maps to TblPPISales.FilePath
		/// </summary>
		virtual public System.String FilePath
		{
			get
			{
				return this.GetSystemString("FilePath");
			}
			
			set
			{
				this.SetSystemString("FilePath", value);
			}
		}
		#endregion
	
		/// <summary>
		/// Created on first access and then reused. Because the backing field is NonSerialized, a
		/// deserialized entity rebuilds it on the next access.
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
		
		#region Query Logic
		/// <summary>
		/// Must run before the query loads: it sends loaded tables to OnQueryLoaded and makes the
		/// query use this entity's connection.
		/// </summary>
		protected void InitQuery(esTblPPISalesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is populated before the row count is checked, so when the exception below
			// fires it already holds the loaded data.
			bool dataFound = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esTblPPISales can only hold one record of data");
			}

			return dataFound;
		}
		#endregion
		
		/// <summary>
		/// String view over the entity's typed properties; SetProperty writes string and null
		/// values through it.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblPPISales entity)
			{
				this.entity = entity; 
			}
			
			public System.String DocType
			{
				get
				{
					System.String data = entity.DocType;
					// Null becomes String.Empty, so callers of str never see null.
					return (data == null)? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null and empty input both store null, so setting "" stores null and reading
					// it back through str yields "".
					if(value == null || value.Length == 0)
						entity.DocType = null;
					else
						entity.DocType = System.Convert.ToString(value);
				}
			}
			
			public System.String DocNo
			{
				get
				{
					System.String data = entity.DocNo;
					return (data == null)? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DocNo = null;
					else
						entity.DocNo = System.Convert.ToString(value);
				}
			}
			
			public System.String Order
			{
				get
				{
					System.String data = entity.Order;
					return (data == null)? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Order = null;
					else
						entity.Order = System.Convert.ToString(value);
				}
			}
			
			public System.String JobNo
			{
				get
				{
					System.String data = entity.JobNo;
					return (data == null)? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.JobNo = null;
					else
						entity.JobNo = System.Convert.ToString(value);
				}
			}
			
			public System.String ProjectName
			{
				get
				{
					System.String data = entity.ProjectName;
					return (data == null)? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ProjectName = null;
					else
						entity.ProjectName = System.Convert.ToString(value);
				}
			}
			
			public System.String SellToName
			{
				get
				{
					System.String data = entity.SellToName;
					return (data == null)? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SellToName = null;
					else
						entity.SellToName = System.Convert.ToString(value);
				}
			}
			
			public System.String RelatedProjectNo
			{
				get
				{
					System.String data = entity.RelatedProjectNo;
					return (data == null)? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RelatedProjectNo = null;
					else
						entity.RelatedProjectNo = System.Convert.ToString(value);
				}
			}
			
			public System.String FileName
			{
				get
				{
					System.String data = entity.FileName;
					return (data == null)? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FileName = null;
					else
						entity.FileName = System.Convert.ToString(value);
				}
			}
			
			public System.String FilePath
			{
				get
				{
					System.String data = entity.FilePath;
					return (data == null)? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FilePath = null;
					else
						entity.FilePath = System.Convert.ToString(value);
				}
			}
			private esTblPPISales entity;
		}
	
		/// <summary>
		/// Excluded from serialization; the str getter recreates it whenever it is null.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
	}
}
