/*
 * Base class for a single GroupsTombstones row with three typed columns: Id, DeletedPK and
 * DeletedDate. It loads by primary key through a dynamic query or a stored procedure, raises
 * property-change events, and offers string-based setters. Column access goes through EntitySpaces
 * helpers keyed by GroupsTombstonesMetadata names, and setters raise PropertyChanged only when the
 * helper returns true. InitQuery wires queries so that loading calls back into OnQueryLoaded,
 * which fills this entity and rejects results with more than one row.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{

	[Serializable]
	abstract public class esGroupsTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here, and LoadByPrimaryKeyDynamic dereferences the result. The dynamic path
		/// therefore needs a derived class that overrides this, as GroupsTombstones does.
		/// </summary>
		protected virtual esGroupsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esGroupsTombstones()
		{
		}

		public esGroupsTombstones(DataRow row)
			: base(row)
		{
		}

		/// <summary>
		/// Picks the load path from the connection's SqlAccessType; the overload below lets the
		/// caller pick it instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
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
			esGroupsTombstonesQuery query = GetDynamicQuery();
			// GroupsTombstones resets its query in GetDynamicQuery, so this Where is the only
			// condition on the query.
			query.Where(query.Id == id);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The procedure name comes from es.spLoadByPrimaryKey, and its single parameter is
			// named ID.
			parms.Add("ID", id);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region INotifyPropertyChanged Members

		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region SetPropertyHelper

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Adds a row first when the entity has none, so setting a property on a blank entity
		/// works.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the str accessors, which parse text. Null or
				// empty text clears the column, while malformed text throws from the Guid
				// constructor or Convert.ToDateTime.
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
					// Non-string values are assigned only when their runtime type matches exactly.
					// For example, an int passed for Id falls through with no change and no error.
					switch (name)
					{
						case "Id":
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
				// A name with no metadata column that still exists in the row's DataTable is
				// written raw, bypassing the typed properties and PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion


		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid(GroupsTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				if(base.SetSystemGuid(GroupsTombstonesMetadata.ColumnNames.Id, value))
				{
					OnPropertyChanged("Id");
				}
			}
		}
		
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid(GroupsTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(GroupsTombstonesMetadata.ColumnNames.DeletedPK, value))
				{
					OnPropertyChanged("DeletedPK");
				}
			}
		}
		
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(GroupsTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(GroupsTombstonesMetadata.ColumnNames.DeletedDate, value))
				{
					OnPropertyChanged("DeletedDate");
				}
			}
		}		
		
		/// <summary>
		/// Text view of the columns, created on first use. Its backing field is NonSerialized, so
		/// after binary deserialization it is rebuilt on demand.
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
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esGroupsTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// Null reads back as an empty string, and the setter turns an empty string
					// back into null, so the round trip holds.
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Id = null;
					else
					{
						entity.Id = new System.Nullable<System.Guid>(new Guid(value));
					}
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DeletedPK = null;
					else
					{
						entity.DeletedPK = new System.Nullable<System.Guid>(new Guid(value));
					}
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					// Convert.ToString and Convert.ToDateTime both use the current culture. Text
					// from the getter parses back under the same culture but may fail or differ
					// under another.
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else
					{
						entity.DeletedDate = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
					}
				}
			}			
						
			private esGroupsTombstones entity;
		}

		[NonSerialized]
		private esStrings esstrings = null;

		/// <summary>
		/// Makes a finished load call back into this entity through OnQueryLoaded and gives the
		/// query this entity's connection.
		/// </summary>
		protected void InitQuery(esGroupsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is populated before the row count is checked. When more than one row
			// arrives, the exception is thrown after the data is already in the entity.
			bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esGroupsTombstones can only hold one record of data");
			}
			
			return val;
		}
	}
}
