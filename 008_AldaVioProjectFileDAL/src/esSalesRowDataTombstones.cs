/*
 * Abstract base for the tombstone entity, with typed accessors over the ID, DeletedPK and
 * DeletedDate columns of a single row. It loads by primary key through either a dynamic query or a
 * stored procedure. Subclasses supply the query via GetDynamicQuery. InitQuery routes each query's
 * results to OnQueryLoaded, which fills this entity and rejects more than one row. The nested
 * esStrings view converts each column to and from text for SetProperty.
 */
#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSalesRowDataTombstones : esEntity, INotifyPropertyChanged
	{
		#region Convenience Methods

		/// <summary>
		/// Subclasses override this to supply the query that LoadByPrimaryKeyDynamic filters; this
		/// base version supplies none.
		/// </summary>
		virtual protected esSalesRowDataTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esSalesRowDataTombstones()
		{
		}

		public esSalesRowDataTombstones(DataRow row) : base(row)
		{
		}

		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// Chooses the load path from the connection's SqlAccessType: DynamicSQL builds a Where
			// on ID, and any other value calls the stored procedure named by
			// es.spLoadByPrimaryKey.
			return (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) ? this.LoadByPrimaryKeyDynamic(id) : this.LoadByPrimaryKeyStoredProcedure(id);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			return (sqlAccessType == esSqlAccessType.DynamicSQL) ? this.LoadByPrimaryKeyDynamic(id) : this.LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esSalesRowDataTombstonesQuery query = this.GetDynamicQuery();
			// In the concrete subclass GetDynamicQuery always returns a fresh query, so clauses
			// from earlier loads do not pile up.
			query.Where(query.Id == id);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter name is the ID column name, not the Id property name.
			parms.Add("ID", id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties

		#endregion

		#region IEnumerable<SalesRowDataTombstones> Members

		#endregion

		#region Column Properties

		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return this.GetSystemGuid("ID");
			}
			
			set
			{
				// OnPropertyChanged runs only when SetSystemGuid returns true, so listeners hear
				// only the changes the base class reports.
				if(this.SetSystemGuid("ID", value)) OnPropertyChanged("Id");
			}
		}
		
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return this.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(this.SetSystemGuid("DeletedPK", value)) OnPropertyChanged("DeletedPK");
			}
		}
		
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return this.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(this.SetSystemDateTime("DeletedDate", value)) OnPropertyChanged("DeletedDate");
			}
		}

		#endregion

		#region String Properties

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
		
		#region Event Handlers

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			if(this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
		#region esDataRequest Members

		#endregion

		#region Setting and Getting Properties

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets the property and the value. A new row is added if there is none,
		/// and an Exception is thrown if the name is not found.
		/// </summary>
		/// <param name="name">The column name.</param>
		/// <param name="value">The value.</param>
		public override void SetProperty(string name, object value)
		{
			// Without a row there is nothing to write into, so one is added first; this lets
			// SetProperty work on a newly constructed entity.
			if (this.Row == null) this.AddNew();
			
			// The name is looked up in the metadata by property name; a name the metadata lacks
			// falls back to a raw table column of that name, and a name found in neither throws.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				switch (name)
				{
					case "Id":				
						// Null and strings go through esStrings, which parses the text and maps
						// null or empty to a null column; a Guid is assigned directly; any other
						// type matches neither branch and the value is left unchanged.
						if (value == null || value.GetType().ToString() == "System.String")
							this.str.Id = (string)value; 
						else if (value.GetType().ToString() == "System.Guid")
							this.Id = (System.Nullable<System.Guid>)value;							
						break;
					
					case "DeletedPK":				
						if (value == null || value.GetType().ToString() == "System.String")
							this.str.DeletedPK = (string)value; 
						else if (value.GetType().ToString() == "System.Guid")
							this.DeletedPK = (System.Nullable<System.Guid>)value;							
						break;
					
					case "DeletedDate":				
						if (value == null || value.GetType().ToString() == "System.String")
							this.str.DeletedDate = (string)value; 
						else if (value.GetType().ToString() == "System.DateTime")
							this.DeletedDate = (System.Nullable<System.DateTime>)value;							
						break;
				}
			}
			else if(this.Row.Table.Columns.Contains(name))
			{
				this.Row[name] = value;
			}
			else
			{
			    throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esSalesRowDataTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// Example: a null Id reads as an empty string, and writing that empty string
					// back sets null again, so the pair round-trips.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null and empty text both clear the column; other text must be in a form the
					// Guid constructor accepts, or it throws FormatException.
					if(value == null || value.Length == 0) 
						this.entity.Id = null;
					else
						this.entity.Id = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
				
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.DeletedPK = null;
					else
						this.entity.DeletedPK = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
				
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.DeletedDate = null;
					else
						this.entity.DeletedDate = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
			

			private esSalesRowDataTombstones entity;
		}

		[NonSerialized]
		private esStrings esstrings = null;
		
		#region Query Logic
		protected void InitQuery(esSalesRowDataTombstonesQuery query)
		{
			// Sends query results to OnQueryLoaded and gives the query this entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The row count is checked after PopulateEntity, so a multi-row result still fills the
			// entity before the exception is thrown; callers must filter to at most one row, as
			// the primary-key loads do.
			bool retVal = this.PopulateEntity(table);
			if (this.RowCount > 1)
			{
				throw new Exception("esSalesRowDataTombstones can only hold one record of data");
			}
			return retVal;
		}
	}
}
