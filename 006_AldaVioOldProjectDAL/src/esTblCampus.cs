/*
 * Maps one row of tblCampus onto typed nullable properties, each reading and writing a named
 * column through the base entity getters and setters. Loading by primary key uses either a dynamic
 * query from GetDynamicQuery or the stored procedure named by es.spLoadByPrimaryKey, depending on
 * the access type. InitQuery wires dynamic queries so that OnQueryLoaded fills this entity and
 * rejects results with more than one row. SetProperty and the nested esStrings class let callers
 * assign columns from strings or loosely typed values, converting them to the column types.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblCampus : esEntity
	{
		/// <summary>
		/// The base returns null, so the dynamic path of LoadByPrimaryKey needs a subclass, such as
		/// TblCampus, that overrides this to return a wired query.
		/// </summary>
		virtual protected esTblCampusQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTblCampus()
		{
		}

		public esTblCampus(DataRow row)
			: base(row)
		{
		}

		#region LoadByPrimaryKey
		public virtual bool LoadByPrimaryKey(int campusID)
		{
			// The connection's SqlAccessType chooses the path; any value other than DynamicSQL
			// uses the stored procedure.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(campusID);
			else
				return LoadByPrimaryKeyStoredProcedure(campusID);	
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int campusID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(campusID);
			else
				return LoadByPrimaryKeyStoredProcedure(campusID);
		}

		private bool LoadByPrimaryKeyDynamic(int campusID)
		{
			esTblCampusQuery query = this.GetDynamicQuery();
			// The filter is added to whatever query GetDynamicQuery returns, and the load then
			// reaches OnQueryLoaded through the delegate set in InitQuery.
			query.Where(query.CampusID == campusID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(int campusID)
		{
			esParameters parms = new esParameters();
			parms.Add("CampusID", campusID);
			
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		
		public override void SetProperty(string name, object value)
		{
			// Starts a new row when the entity holds none, so values can be set before any load.
			if (this.Row == null) this.AddNew();
			
			// Names are matched against metadata property names such as SGUID, not column names
			// such as s_GUID. Names unknown to the metadata fall back to a raw column of the row,
			// and otherwise throw.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the esStrings setters, which parse text and
				// turn null or empty into null; for example, SetProperty("ProjectID", "7") stores
				// 7.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "CampusID": this.str.CampusID = (string)value; break;
						case "ProjectID": this.str.ProjectID = (string)value; break;
						case "Campus": this.str.Campus = (string)value; break;
						case "TestField": this.str.TestField = (string)value; break;
						case "SGeneration": this.str.SGeneration = (string)value; break;
						case "SGUID": this.str.SGUID = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "CampusID":
							// Only an exact runtime type name matches, so a boxed Int32 is
							// assigned while values of other numeric types leave the column
							// unchanged.
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.CampusID = (System.Nullable<System.Int32>)value;
							break;
						case "ProjectID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ProjectID = (System.Nullable<System.Int32>)value;
							break;
						case "SColLineage":
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;
						case "SGeneration":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Nullable<System.Int32>)value;
							break;
						case "SGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Nullable<System.Guid>)value;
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
		/// Maps to tblCampus.CampusID
		/// </summary>
		virtual public System.Nullable<System.Int32> CampusID
		{
			get
			{
				return base.GetSystemInt32("CampusID");
			}
			
			set
			{
				base.SetSystemInt32("CampusID", value);
			}
		}
		
		/// <summary>
		/// Maps to tblCampus.ProjectID
		/// </summary>
		virtual public System.Nullable<System.Int32> ProjectID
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
		/// Maps to tblCampus.Campus
		/// </summary>
		virtual public System.String Campus
		{
			get
			{
				return base.GetSystemString("Campus");
			}
			
			set
			{
				base.SetSystemString("Campus", value);
			}
		}
		
		/// <summary>
		/// Maps to tblCampus.TestField
		/// </summary>
		virtual public System.String TestField
		{
			get
			{
				return base.GetSystemString("TestField");
			}
			
			set
			{
				base.SetSystemString("TestField", value);
			}
		}
		
		/// <summary>
		/// Maps to tblCampus.s_ColLineage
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
		/// Maps to tblCampus.s_Generation
		/// </summary>
		virtual public System.Nullable<System.Int32> SGeneration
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
		/// Maps to tblCampus.s_GUID
		/// </summary>
		virtual public System.Nullable<System.Guid> SGUID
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
		/// Maps to tblCampus.s_Lineage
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
		/// Created on first use and kept for the entity's lifetime; the field is not serialized, so
		/// a deserialized entity builds a new one on demand.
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
		/// Views the entity's columns as text: getters return an empty string for null, and setters
		/// store null for null or empty input and otherwise convert the text.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblCampus entity)
			{
				this.entity = entity;
			}
			
			public System.String CampusID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.CampusID;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToInt32 parses text such as "42" to 42 and throws FormatException
					// for text that is not an integer.
					entity.CampusID = (value == null || value.Length == 0) ? null : new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
		
			public System.String ProjectID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ProjectID;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					entity.ProjectID = (value == null || value.Length == 0) ? null : new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
		
			public System.String Campus
			{
				get
				{
					System.String data = entity.Campus;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					entity.Campus = (value == null || value.Length == 0) ? null : value;
				}
			}
		
			public System.String TestField
			{
				get
				{
					System.String data = entity.TestField;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					entity.TestField = (value == null || value.Length == 0) ? null : value;
				}
			}
		
			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					entity.SGeneration = (value == null || value.Length == 0) ? null : new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
		
			public System.String SGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SGUID;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// The Guid constructor parses the standard text forms and throws
					// FormatException for others.
					entity.SGUID = (value == null || value.Length == 0) ? null : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
		
			private esTblCampus entity;
		}

		[NonSerialized]
		private esStrings esstrings = null;

		/// <summary>
		/// Points the query's load callback at this entity and gives the query this entity's
		/// connection, so its results land here and it runs on the same connection.
		/// </summary>
		protected void InitQuery(esTblCampusQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);
			
			// Rows are populated first; a result with two or more rows then throws instead of
			// leaving the entity holding several records.
			if(this.RowCount > 1)
			{
				throw new Exception("esTblCampus can only hold one record of data");
			}
			
			return retVal;
		}			
	}
}
