/*
 * Base entity for a single project revision row. It exposes nullable typed properties over eleven
 * columns through esEntity's Get and Set helpers, and raises PropertyChanged only when a helper
 * reports a real change. Loading by primary key goes either through dynamic SQL, using the query
 * from GetDynamicQuery, or through the stored procedure named in es.spLoadByPrimaryKey. Either
 * way, the loaded table ends up in OnQueryLoaded, which refuses more than one row. The nested
 * esStrings class gives a text view of every property, and SetProperty uses it for string input.
 * Changing ProjectID also drops the cached parent that is held in _UpToProjectInfoByProjectID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;   




using System.Collections.Generic;







using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esProjectRevisions : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// This returns null here. LoadByPrimaryKeyDynamic calls Where on the result, so dynamic
		/// loading depends on a subclass override that returns a wired query, as ProjectRevisions
		/// does.
		/// </summary>
		virtual protected esProjectRevisionsQuery GetDynamicQuery()
		{
			return null;
		}

		public esProjectRevisions()
		{
	
		}

		public esProjectRevisions(DataRow row)
			: base(row)
		{
	
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		///    If using Dynamic Queries, then this method returns the query's default value
		///    If using Stored Procedures, then this method returns the value of ExecuteScalar
		/// </summary>
		/// <remarks>If using Stored Procedures, this method assumes the SP contains a SELECT statement</remarks>
		/// <param name="prjRevGUID">PK: Project Revision identifier</param>
		/// <returns>Loaded = true, Empty Set = false</returns>
		virtual public bool LoadByPrimaryKey(System.Guid prjRevGUID)
		{
            
            // Any access type other than DynamicSQL takes the stored procedure path.
            if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(prjRevGUID);
            else
                return LoadByPrimaryKeyStoredProcedure(prjRevGUID);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		///    If using Dynamic Queries, then this method returns the query's default value
		///    If using Stored Procedures, then this method returns the value of ExecuteScalar
		/// </summary>
		/// <remarks>If using Stored Procedures, this method assumes the SP contains a SELECT statement</remarks>
		/// <param name="sqlAccessType">An enum that overrides if the load uses Stored Procedures or Dynamic SQL</param>
		/// <param name="prjRevGUID">PK: Project Revision identifier</param>
		/// <returns>Loaded = true, Empty Set = false</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid prjRevGUID)
		{
            
            // The caller's sqlAccessType takes precedence over the connection's setting for this
            // single load.
            if(sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(prjRevGUID);
            else
                return LoadByPrimaryKeyStoredProcedure(prjRevGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid prjRevGUID)
		{
            esProjectRevisionsQuery query = this.GetDynamicQuery();
            // The condition is PrjRevGUID equal to the key. Load's result comes back through
            // OnQueryLoaded, which InitQuery attached as the load delegate.
            query.Where(query.PrjRevGUID == prjRevGUID);
			return query.Load();
		}
        
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid prjRevGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name "PrjRevGUID" is passed to the stored procedure as written, so it
			// has to match the procedure's parameter.
			parms.Add("PrjRevGUID", prjRevGUID);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion

		/// <summary>
		/// Marking the backing field NonSerialized keeps subscribers out of the serialized entity.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName) 
		{
			// With no subscribers, nothing is raised.
			if (this.PropertyChanged != null) 
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Sets the current entity's properties using the key/value pairs within values.
		/// </summary>
		/// <param name="values">A dictionary of name/value pairs to set as entity properties. </param>
		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string and applied through SetProperty, one at a time, in the
			// dictionary's enumeration order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets the value for the specified column in the current record.
		/// </summary>
		/// <param name="name">Name of the column or entity property to set.</param> 
		/// <param name="value">Value to set.</param>
		public override void SetProperty(string name, object value)
		{
			// A fresh entity gets a row first, so setting values works before any load.
			if(this.Row == null) this.AddNew();

            // A name found in the metadata goes through the typed properties. A name that is only
            // a column of the row's table is written raw. Any other name throws.
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

            if (null != col)
            {
				// A null or string value goes through str, which parses text. For example, "True"
				// for Current becomes true, and "" or null clears the column. A null for a name
				// not listed here is ignored.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "PrjRevGUID":				this.str.PrjRevGUID = (string)value; break;							
						case "ProjectID":				this.str.ProjectID = (string)value; break;							
						case "RevisionName":				this.str.RevisionName = (string)value; break;							
						case "RevisionDescription":				this.str.RevisionDescription = (string)value; break;							
						case "RevisionDate":				this.str.RevisionDate = (string)value; break;							
						case "Current":				this.str.Current = (string)value; break;							
						case "ArchivePath":				this.str.ArchivePath = (string)value; break;							
						case "Notes":				this.str.Notes = (string)value; break;							
						case "CreatedOn":				this.str.CreatedOn = (string)value; break;							
						case "ModifiedOn":				this.str.ModifiedOn = (string)value; break;							
						case "RepGUID":				this.str.RepGUID = (string)value; break;	
					}
				}
				else
				{
					// A non-string value is assigned only when its runtime type matches exactly.
					// For example, an int for Current, or any non-string for RevisionName, Notes
					// and the other string columns, falls through without an error.
					switch (name)
					{
						case "PrjRevGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.PrjRevGUID = (System.Nullable<System.Guid>)value;
								// The break runs whether or not the assignment above took place.
								break;
						case "ProjectID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.ProjectID = (System.Nullable<System.Guid>)value;
								break;
						case "RevisionDate":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.RevisionDate = (System.Nullable<System.DateTime>)value;
								break;
						case "Current":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.Current = (System.Nullable<System.Boolean>)value;
								break;
						case "CreatedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.Nullable<System.DateTime>)value;
								break;
						case "ModifiedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;
								break;
						case "RepGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (System.Nullable<System.Guid>)value;
								break;
						default:
							break;
					}
				}
            }
            else if (this.Row.Table.Columns.Contains(name))
            {
                // A column with no metadata entry is written straight into the DataRow, bypassing
                // the typed setters and their change events.
                this.Row[name] = value;
            }
            else
            {
                // The exception message includes the unknown name.
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
		}
		
		virtual public System.Nullable<System.Guid> PrjRevGUID
		{
			get
			{
				return base.GetSystemGuid("PrjRevGUID");
			}
			
			set
			{
				// SetSystemGuid returns true only when the stored value changed. Only then is the
				// change announced.
				if(base.SetSystemGuid("PrjRevGUID", value))
				{
					this.OnPropertyChanged("PrjRevGUID");
				}
			}
		}
		
		virtual public System.Nullable<System.Guid> ProjectID
		{
			get
			{
				return base.GetSystemGuid("ProjectID");
			}
			
			set
			{
				if(base.SetSystemGuid("ProjectID", value))
				{
					// A new ID invalidates the cached parent, so the next read of
					// UpToProjectInfoByProjectID reloads it for the new ID. Listeners of both
					// properties are told.
					this._UpToProjectInfoByProjectID = null;
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
					this.OnPropertyChanged("ProjectID");
				}
			}
		}
		
		virtual public System.String RevisionName
		{
			get
			{
				return base.GetSystemString("RevisionName");
			}
			
			set
			{
				// The string setters raise events only on a real change, like the other typed
				// setters.
				if(base.SetSystemString("RevisionName", value))
				{
					this.OnPropertyChanged("RevisionName");
				}
			}
		}
		
		virtual public System.String RevisionDescription
		{
			get
			{
				return base.GetSystemString("RevisionDescription");
			}
			
			set
			{
				if(base.SetSystemString("RevisionDescription", value))
				{
					this.OnPropertyChanged("RevisionDescription");
				}
			}
		}
		
		virtual public System.Nullable<System.DateTime> RevisionDate
		{
			get
			{
				return base.GetSystemDateTime("RevisionDate");
			}
			
			set
			{
				// Date columns use SetSystemDateTime and pass the nullable value through
				// unchanged.
				if(base.SetSystemDateTime("RevisionDate", value))
				{
					this.OnPropertyChanged("RevisionDate");
				}
			}
		}
		
		virtual public System.Nullable<System.Boolean> Current
		{
			get
			{
				return base.GetSystemBoolean("Current");
			}
			
			set
			{
				// Current is a nullable Boolean, so a null value clears the column.
				if(base.SetSystemBoolean("Current", value))
				{
					this.OnPropertyChanged("Current");
				}
			}
		}
		
		virtual public System.String ArchivePath
		{
			get
			{
				return base.GetSystemString("ArchivePath");
			}
			
			set
			{
				if(base.SetSystemString("ArchivePath", value))
				{
					this.OnPropertyChanged("ArchivePath");
				}
			}
		}
		
		virtual public System.String Notes
		{
			get
			{
				return base.GetSystemString("Notes");
			}
			
			set
			{
				if(base.SetSystemString("Notes", value))
				{
					this.OnPropertyChanged("Notes");
				}
			}
		}
		
		virtual public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
				{
					this.OnPropertyChanged("CreatedOn");
				}
			}
		}
		
		virtual public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
				{
					this.OnPropertyChanged("ModifiedOn");
				}
			}
		}
		
		virtual public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
				{
					this.OnPropertyChanged("RepGUID");
				}
			}
		}
		
		[CLSCompliant(false)]
		internal protected ProjectInfo _UpToProjectInfoByProjectID;
		/// <summary>
		/// The string view is not serialized. str rebuilds it on first use after deserialization.
		/// </summary>
		[NonSerialized]
		private esProjectRevisions.esStrings esstrings;

		[Browsable(false)]
		public esProjectRevisions.esStrings str
		{
			get
			{
				// The string view is created on first access and then reused for the life of the
				// entity.
				if (esstrings == null)
				{
					esstrings = new esProjectRevisions.esStrings(this);
				}
				return esstrings;
			}
		}

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esProjectRevisions entity)
			{
				this.entity = entity;
			}
			private esProjectRevisions entity;
			public System.String PrjRevGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.PrjRevGUID;
					// A Guid is formatted in the default hyphenated form that new Guid(string)
					// accepts when writing back.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PrjRevGUID = null;
					else
						entity.PrjRevGUID = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			public System.String ProjectID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.ProjectID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ProjectID = null;
					else
						entity.ProjectID = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			public System.String RevisionName
			{
				get
				{
					System.String data = entity.RevisionName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.RevisionName = null;
					else
						entity.RevisionName = Convert.ToString(value);
				}
			}
			public System.String RevisionDescription
			{
				get
				{
					System.String data = entity.RevisionDescription;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.RevisionDescription = null;
					else
						entity.RevisionDescription = Convert.ToString(value);
				}
			}
			public System.String RevisionDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.RevisionDate;
					// The date is formatted with the current culture. Reading it back through
					// Convert.ToDateTime round-trips only under that same culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.RevisionDate = null;
					else
						entity.RevisionDate = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}
			public System.String Current
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.Current;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.Current = null;
					else
						entity.Current = new System.Nullable<System.Boolean>(Convert.ToBoolean(value));
				}
			}
			public System.String ArchivePath
			{
				get
				{
					System.String data = entity.ArchivePath;
					// A null path comes back as "". Setting "" back stores null, not an empty
					// string.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ArchivePath = null;
					else
						entity.ArchivePath = Convert.ToString(value);
				}
			}
			public System.String Notes
			{
				get
				{
					System.String data = entity.Notes;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.Notes = null;
					else
						entity.Notes = Convert.ToString(value);
				}
			}
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}
			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
		}
		

		/// <summary>
		/// Used internally by EntitySpaces. Should not be called from user code.
		/// </summary>
        protected void InitQuery(esProjectRevisionsQuery query)
        {
            // A query has to be wired before Load, so its rows are sent to this entity through
            // OnQueryLoaded on this entity's connection.
            query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntity)this).Connection;
        }

		[System.Diagnostics.DebuggerNonUserCode]
        protected bool OnQueryLoaded(DataTable table)
        {
			// PopulateEntity fills this entity from the table, and its result is what Load
			// returns.
			bool retVal = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				// A query that matches, for example, two revisions throws here instead of silently
				// keeping one of them.
				throw new Exception("esProjectRevisions can only hold one record of data");
			}
			
			return retVal;
        }

	}
}
