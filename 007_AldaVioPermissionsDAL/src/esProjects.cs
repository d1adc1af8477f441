/*
 * Base project entity that maps ProjectName, ProjectPath and ProjectGUID to typed properties and
 * to a string view, str. A load goes through either dynamic SQL or a stored procedure, and neither
 * path takes key values. Rows come back through OnQueryLoaded, which fills the entity and throws
 * when more than one row was loaded. SetProperty sends named values through the string view or the
 * typed GUID setter, and otherwise writes raw columns of the current row. Subclasses supply the
 * query through GetDynamicQuery, which returns null here.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	public abstract class esProjects : esEntity
	{
		protected virtual esProjectsQuery GetDynamicQuery()
		{
			return null;
		}
		public esProjects()
		{
		}

		public esProjects(DataRow row)
			: base(row)
		{
		}

#region LoadBy...

		public virtual bool LoadByPrimaryKey() 
		{
			// The connection's SqlAccessType picks the path. DynamicSQL uses the query; any other
			// value calls the stored procedure named by es.spLoadByPrimaryKey with an empty
			// parameter list.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic();
			else
				return this.LoadByPrimaryKeyStoredProcedure();
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType) 
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic();
			else
				return this.LoadByPrimaryKeyStoredProcedure();
		}
#endregion

		/// <summary>
		/// Loads a single row of derived type esProjects from rows returned from an esDynamicQuery.
		/// </summary>
		/// <remarks>
		/// Records are loaded overwriting current values and creating a rowstate of DataRowState.Unchanged
		/// </remarks> 
		private bool LoadByPrimaryKeyDynamic() 
		{
			esProjectsQuery query = this.GetDynamicQuery();
			// Where is called with no condition. Whatever rows come back go through OnQueryLoaded,
			// which throws if more than one was loaded.
			query.Where();
			return query.Load();
		}		

		private bool LoadByPrimaryKeyStoredProcedure() 
		{
			esParameters parms = new esParameters();
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region SetProperties
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// If the entity has no row yet, AddNew creates one first, so a fresh entity starts a
			// new record.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null or string values go through the string view, where null or "" clears the
				// property. ProjectName and ProjectPath are stored as given, and ProjectGUID text
				// is parsed with new Guid, which throws FormatException on malformed text.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{	
						case "ProjectName": this.str.ProjectName = (string)value; break;							
						case "ProjectPath": this.str.ProjectPath = (string)value; break;							
						case "ProjectGUID": this.str.ProjectGUID = (string)value; break;
						default: break;
					}
				}
				else
				{
					// Non-string values are taken only for ProjectGUID, and only when they are
					// exactly Guid. A non-string value for any other property is skipped and not
					// stored.
					switch (name)
					{
						case "ProjectGUID": if (value == null || value.GetType().ToString() == "System.Guid") this.ProjectGUID = (System.Guid?)value;
							break;
						default:
							break;
					}
				}	
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// No hit in Metadata but the column does exist
				// This generates a filtered query column or some 
				// other non-simple column.
				this.Row[name] = value;
			}
			else
			{
				// A name that is neither a mapped property nor a column of the current row's table
				// is rejected here.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region esProperties
		#region ProjectName		
		public virtual System.String ProjectName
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
		
		#region ProjectPath		
		public virtual System.String ProjectPath
		{
			get
			{
				return this.GetSystemString("ProjectPath");
			}
			
			set
			{
				this.SetSystemString("ProjectPath", value);
			}
		}
		#endregion
		
		#region ProjectGUID		
		public virtual System.Guid? ProjectGUID
		{
			get
			{
				return this.GetSystemGuid("ProjectGUID");
			}
			
			set
			{
				this.SetSystemGuid("ProjectGUID", value);
			}
		}
		#endregion
		
		#endregion

		#region String Properties

		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					// Built on demand because the backing field is not serialized, so the first
					// read after deserialization rebuilds it.
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}

		[NonSerialized]
		private esStrings esstrings;

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esProjects entity)
			{
				this.entity = entity;
			}
			
			public System.String ProjectName
			{
				get
				{
					System.String data = entity.ProjectName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ProjectName = null;
					else
						entity.ProjectName = Convert.ToString(value);
				}
			}
				
			public System.String ProjectPath
			{
				get
				{
					System.String data = entity.ProjectPath;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ProjectPath = null;
					else
						entity.ProjectPath = Convert.ToString(value);
				}
			}
				
			public System.String ProjectGUID
			{
				get
				{
					System.Guid? data = entity.ProjectGUID;
					// Null reads as an empty string. A Guid is formatted with its default
					// ToString, 32 hex digits separated by hyphens.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ProjectGUID = null;
					else
						entity.ProjectGUID = new Guid(value);			
				}
			}
			
			private esProjects entity;
		}
		#endregion
	
		#region Query Logic
		protected void InitQuery(esProjectsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);
			
			// The entity is filled before the row count is checked, so a multi-row result throws
			// only after loading.
			if (this.RowCount > 1)
			{
				throw new Exception("esProjects can only hold one record of data");
			}
			
			return val;
		}

		#endregion		
	}
}
