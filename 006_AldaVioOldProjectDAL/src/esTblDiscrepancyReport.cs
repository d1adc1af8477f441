/*
 * Defines the abstract base of the discrepancy report entity. It gives typed properties that read
 * and write the six string columns of the underlying row, a string view that turns null into empty
 * text, and setting of values by property name. It loads by key either through a dynamic query or
 * through the stored procedure named in metadata. InitQuery ties a query to the entity by making
 * OnQueryLoaded the load callback, so the query's results fill this entity, and a result of more
 * than one row raises an exception.
 */
#region Using directives

using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;


#endregion

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Encapsulates the 'tblDiscrepancyReport' table
	/// </summary>

	[Serializable]
	abstract public class esTblDiscrepancyReport : esEntity
	{
		/// <summary>
		/// Returns null here; TblDiscrepancyReport overrides it to return its cached query, which
		/// LoadByPrimaryKeyDynamic then loads through.
		/// </summary>
		protected virtual esTblDiscrepancyReportQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblDiscrepancyReport()
		{

		}

		public esTblDiscrepancyReport(DataRow row)
			: base(row)
		{

		}

		/// <summary>
		/// Chooses the path from the connection's SqlAccessType: DynamicSQL builds a query, and any
		/// other value uses the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey()
		{
			if(base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic();
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure();
			}
		}

		/// <summary>
		/// Same choice as above, but the caller's access type decides and the connection setting is
		/// ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType)
		{
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByPrimaryKeyDynamic();
            }
            else
            {
                return LoadByPrimaryKeyStoredProcedure();
            }
		}

		private bool LoadByPrimaryKeyDynamic()
		{
			esTblDiscrepancyReportQuery query = GetDynamicQuery();
			query.Where();

			

			return query.Load();
		}

		/// <summary>
		/// Runs the procedure held in es.spLoadByPrimaryKey, which metadata sets to
		/// proc_tblDiscrepancyReportLoadByPrimaryKey, with an empty parameter set.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure()
		{
			esParameters parms = new esParameters();

			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}

		#region SetProperties

		/// <summary>
		/// Sets an entity's properties from a Dictionary.
		/// </summary>
		/// <param name="values">
		/// A Dictionary of key value pairs that gets applied to the entity.
		/// </param>
		public override void SetProperties(IDictionary values)
		{
			// Applies keys one at a time through SetProperty, so an unknown name throws partway
			// through and the keys applied before it stay set.
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// This is mostly an internal function but it can be used if you really
		/// know what you are doing. Given the name of a property as a string
		/// set its value with system Type checking.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		public override void SetProperty(string name, object value)
		{
			// Creates a row on the first set, so a new entity can be filled without calling AddNew
			// first.
			if (this.Row == null) this.AddNew();
			
			// Mapped names go through the str setters, which store null for empty text; for
			// example, SetProperty("Port", "") leaves Port null.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Category": this.str.Category = (string)value; break;
						case "SysName": this.str.SysName = (string)value; break;
						case "Port": this.str.Port = (string)value; break;
						case "PortType": this.str.PortType = (string)value; break;
						case "Description": this.str.Description = (string)value; break;
						case "CableNo": this.str.CableNo = (string)value; break;
						default: break;
					}
				}
			}
			else
			{
				// A name missing from metadata is still accepted if the row's DataTable has a
				// column of that name; otherwise an exception names it.
				if (this.Row.Table.Columns.Contains(name))
				{
					this.Row[name] = value;
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
			
		}

		#endregion
		
		/// <summary>
		/// Maps to tblDiscrepancyReport.Category
		/// </summary>
		virtual public System.String Category
		{
			// Each typed property reads and writes the row column named in ColumnNames through the
			// base string accessors; esStrings below wraps these properties.
			get
			{
				return base.GetSystemString(TblDiscrepancyReportMetadata.ColumnNames.Category);
			}
			
			set
			{
				base.SetSystemString(TblDiscrepancyReportMetadata.ColumnNames.Category, value);
			}
		}
		
		/// <summary>
		/// Maps to tblDiscrepancyReport.SysName
		/// </summary>
		virtual public System.String SysName
		{
			get
			{
				return base.GetSystemString(TblDiscrepancyReportMetadata.ColumnNames.SysName);
			}
			
			set
			{
				base.SetSystemString(TblDiscrepancyReportMetadata.ColumnNames.SysName, value);
			}
		}
		
		/// <summary>
		/// Maps to tblDiscrepancyReport.Port
		/// </summary>
		virtual public System.String Port
		{
			get
			{
				return base.GetSystemString(TblDiscrepancyReportMetadata.ColumnNames.Port);
			}
			
			set
			{
				base.SetSystemString(TblDiscrepancyReportMetadata.ColumnNames.Port, value);
			}
		}
		
		/// <summary>
		/// Maps to tblDiscrepancyReport.PortType
		/// </summary>
		virtual public System.String PortType
		{
			get
			{
				return base.GetSystemString(TblDiscrepancyReportMetadata.ColumnNames.PortType);
			}
			
			set
			{
				base.SetSystemString(TblDiscrepancyReportMetadata.ColumnNames.PortType, value);
			}
		}
		
		/// <summary>
		/// Maps to tblDiscrepancyReport.Description
		/// </summary>
		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString(TblDiscrepancyReportMetadata.ColumnNames.Description);
			}
			
			set
			{
				base.SetSystemString(TblDiscrepancyReportMetadata.ColumnNames.Description, value);
			}
		}
		
		/// <summary>
		/// Maps to tblDiscrepancyReport.CableNo
		/// </summary>
		virtual public System.String CableNo
		{
			get
			{
				return base.GetSystemString(TblDiscrepancyReportMetadata.ColumnNames.CableNo);
			}
			
			set
			{
				base.SetSystemString(TblDiscrepancyReportMetadata.ColumnNames.CableNo, value);
			}
		}

		/// <summary>
		/// Built on first access and reused afterwards for this entity.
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
		/// Not serialized, so after deserialization it is null and the str getter rebuilds it.
		/// </summary>
		[NonSerializedAttribute]
		private esStrings esstrings;
		
		/// <summary>
		/// Presents each column as text: getters turn null into String.Empty, and setters turn null
		/// or empty text into null, so "" and null end up stored alike.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblDiscrepancyReport entity)
			{
				this.entity = entity;
			}
				
			public System.String Category
			{
				get				
				{
					System.String data = entity.Category;
					// For example, a null Category reads as "", and "A1" reads as "A1".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set			
				{
					if(value == null || value.Length == 0)
						entity.Category = null;
					else
						entity.Category = Convert.ToString(value);
				}
			}
			
			public System.String SysName
			{
				get				
				{
					System.String data = entity.SysName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set			
				{
					if(value == null || value.Length == 0)
						entity.SysName = null;
					else
						entity.SysName = Convert.ToString(value);
				}
			}
			
			public System.String Port
			{
				get				
				{
					System.String data = entity.Port;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set			
				{
					if(value == null || value.Length == 0)
						entity.Port = null;
					else
						entity.Port = Convert.ToString(value);
				}
			}
			
			public System.String PortType
			{
				get				
				{
					System.String data = entity.PortType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set			
				{
					if(value == null || value.Length == 0)
						entity.PortType = null;
					else
						entity.PortType = Convert.ToString(value);
				}
			}
			
			public System.String Description
			{
				get				
				{
					System.String data = entity.Description;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set			
				{
					if(value == null || value.Length == 0)
						entity.Description = null;
					else
						entity.Description = Convert.ToString(value);
				}
			}
			
			public System.String CableNo
			{
				get				
				{
					System.String data = entity.CableNo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set			
				{
					if(value == null || value.Length == 0)
						entity.CableNo = null;
					else
						entity.CableNo = Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Back-reference through which every property reads and writes the entity.
			/// </summary>
			private esTblDiscrepancyReport entity;
		}

		/// <summary>
		/// This merely exists to allow initialization from the derived template
		/// </summary>
		protected void InitQuery(esTblDiscrepancyReportQuery query)
		{
			// Setting the load callback routes the query's result table into this entity, and
			// copying the connection makes the query run on the entity's connection.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The row count is checked only after population, so a result with two or more rows
			// has already filled the entity when the exception is thrown.
			bool bb = this.PopulateEntity(table);
			
			if(this.RowCount > 1)
			{
				throw new Exception("esTblDiscrepancyReport can only hold one record of data");
			}
			// Returns the result of PopulateEntity when at most one row was loaded.
			return bb;
		}
	}
}
