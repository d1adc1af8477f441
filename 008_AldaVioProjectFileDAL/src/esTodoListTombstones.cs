/*
 * Abstract base for an entity that holds one row of the tombstone table, with the columns ID,
 * DeletedPK and DeletedDate. Each typed property reads and writes its column through the base
 * Get/Set helpers and raises PropertyChanged only when the set helper returns true.
 * LoadByPrimaryKey chooses between a dynamic query, which needs a subclass that overrides
 * GetDynamicQuery, and the stored procedure named in es.spLoadByPrimaryKey. SetProperty and
 * SetProperties route loosely typed values into the typed properties, using the esStrings view to
 * convert text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	// esTodoListTombstones
	[Serializable]
	abstract public class esTodoListTombstones : esEntity, INotifyPropertyChanged
	{
		#region INotifyPropertyChanged Members

	    [field: NonSerialized]
	    public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		virtual protected esTodoListTombstonesQuery GetDynamicQuery()
		{
			// Returns null here, and LoadByPrimaryKeyDynamic calls Where on the result, so dynamic
			// loading works only once a subclass overrides this.
			return null;
		}
		
		public esTodoListTombstones()
		{
		}

		public esTodoListTombstones(DataRow row) : base(row)
		{
		}

		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// The connection's access type decides the path; the overload below lets a caller
			// force one path regardless of the connection.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esTodoListTombstonesQuery query = this.GetDynamicQuery();
			// Filters on the ID column; Load then passes the rows to OnQueryLoaded through the
			// delegate that InitQuery set on this query.
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("ID",id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#region Properties
		
		#region Id

	    virtual public System.Nullable<System.Guid> Id
	    {
			get
			{
				return base.GetSystemGuid("ID");
			}
		
			set
			{
                // PropertyChanged is raised only when SetSystemGuid returns true, and it uses the
                // property name Id, not the column name ID.
                if(base.SetSystemGuid("ID", value))
				{
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs("Id"));
					}
				}
			}
		}
		#endregion
			
		#region DeletedPK

	    virtual public System.Nullable<System.Guid> DeletedPK
	    {
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
		
			set
			{
                if(base.SetSystemGuid("DeletedPK", value))
				{
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs("DeletedPK"));
					}
				}
			}
		}
		#endregion
			
		#region DeletedDate

	    virtual public System.Nullable<System.DateTime> DeletedDate
	    {
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
		
			set
			{
                if(base.SetSystemDateTime("DeletedDate", value))
				{
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs("DeletedDate"));
					}
				}
			}
		}
		#endregion
			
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

		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTodoListTombstones entity)
			{
				this.entity = entity;
			}

			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// Null becomes an empty string; otherwise Convert.ToString formats the Guid in
					// its default hyphenated form.
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Null or empty text clears the column; any other text must parse as a Guid,
					// or the Guid constructor throws FormatException.
					if (value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Convert.ToDateTime parses with the current culture, so the same text can
					// give different dates under different culture settings, and text it cannot
					// parse throws FormatException.
					if (value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = new Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
			private esTodoListTombstones entity;
		}
		#endregion
	
		#region Query Logic
		
		protected void InitQuery(esTodoListTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);

			// The check runs after PopulateEntity, so a query returning two or more rows fails
			// here instead of quietly keeping one.
			if (this.RowCount > 1)
			{
				throw new Exception("esTodoListTombstones can only hold one record of data");
			}
			
			return val;
		}
		#endregion		
		
		#region Set Parameters

		override public void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		override public void SetProperty(string name, object value)
		{			
			// A new row is created first, so setting a property on an unloaded entity starts a new
			// record.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null values and strings go through the esStrings converters: an empty string
				// clears DeletedDate, for example, and a Guid string is parsed into Id.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Id": this.str.Id = (string)value; break; 
						case "DeletedPK": this.str.DeletedPK = (string)value; break; 
						case "DeletedDate": this.str.DeletedDate = (string)value; break; 
					}
				}
				else
				{
					switch (name)
					{
						case "Id":
						
							// A value is assigned only when its type matches exactly; any other
							// type, such as an int passed for DeletedDate, is silently ignored.
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Nullable<System.Guid>)value;
							break;
						case "DeletedPK":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Nullable<System.Guid>)value;
							break;
						case "DeletedDate":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
							break;
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name that is not a known property but is a column of the row's table is
				// written straight to the row, bypassing the typed properties and PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Private
		[NonSerialized]
		private esTodoListTombstones.esStrings esstrings = null;
		#endregion	
	}
}
