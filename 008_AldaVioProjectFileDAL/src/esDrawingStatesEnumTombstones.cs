/*
 * Base entity for one DrawingStatesEnumTombstones row, with nullable Id, DeletedPK and DeletedDate
 * properties backed by the library's typed column getters and setters. LoadByPrimaryKey chooses
 * between a dynamic query, supplied by the subclass's GetDynamicQuery, and a stored procedure. For
 * the dynamic query, the callback set by InitQuery passes the loaded table to OnQueryLoaded, which
 * fills the entity and throws if more than one row arrives. SetProperty accepts untyped values,
 * sending strings and null through esStrings for parsing and typed values straight to the
 * properties, which raise PropertyChanged when the base setter reports a change.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;


using System.ComponentModel;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDrawingStatesEnumTombstones : esEntity, INotifyPropertyChanged
	{
		virtual protected esDrawingStatesEnumTombstonesQuery GetDynamicQuery()
		{
			// Null in this class; LoadByPrimaryKeyDynamic calls Where on the result, so a subclass
			// must supply a real query.
			return null;
		}
		
		public esDrawingStatesEnumTombstones()
		{
		}
		
		public esDrawingStatesEnumTombstones(DataRow row)
			: base(row)
		{
		}

		public virtual bool LoadByPrimaryKey(System.Guid id)
		{ 
			// The access type configured on the connection decides the path; the next overload
			// lets a caller choose it explicitly.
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
			esDrawingStatesEnumTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("ID",id);
			// The key goes to the procedure named by es.spLoadByPrimaryKey under the parameter
			// name "ID".
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}

		#region INotifyPropertyChanged Members

		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
				
		protected void OnPropertyChanged(string propertyName)
		{
			if(this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		public override void SetProperties(IDictionary values)
		{
			// Each key is applied in order; an unknown name throws after the keys before it have
			// already been written.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Writing a column needs a row, so an entity without one gets a new one first.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Strings and null go through esStrings for parsing; for example,
				// SetProperty("Id", "") clears Id, and null does the same through the (string)
				// cast.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
					
						case "Id"	:
						
							str.Id = (string)value;
							break;
						
						case "DeletedPK"	:
						
							str.DeletedPK = (string)value;
							break;
						
						case "DeletedDate"	:
						
							str.DeletedDate = (string)value;
							break;
						
						default:
							break;
					}
				}
				else
				{
					switch (name)
					{
						
						case "Id":
					
							// The type name must match exactly; a value of any other type, such as
							// a string-like object or a long, leaves the column untouched.
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Guid?)value;
							break;
					
						case "DeletedPK":
					
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Guid?)value;
							break;
					
						case "DeletedDate":
					
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (System.DateTime?)value;
							break;
					
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name without property metadata that still exists as a table column is stored
				// as given, with no conversion and no PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				// Names found neither in the metadata nor in the table are rejected.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		/// <summary>
		/// Maps to DrawingStatesEnumTombstones.ID
		/// </summary>
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(DrawingStatesEnumTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				// PropertyChanged is raised only when SetSystemGuid returns true.
				if(base.SetSystemGuid(DrawingStatesEnumTombstonesMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged("Id");
			}
		}		
		
		/// <summary>
		/// Maps to DrawingStatesEnumTombstones.DeletedPK
		/// </summary>
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(DrawingStatesEnumTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(DrawingStatesEnumTombstonesMetadata.ColumnNames.DeletedPK, value))
					this.OnPropertyChanged("DeletedPK");
			}
		}		
		
		/// <summary>
		/// Maps to DrawingStatesEnumTombstones.DeletedDate
		/// </summary>
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(DrawingStatesEnumTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(DrawingStatesEnumTombstonesMetadata.ColumnNames.DeletedDate, value))
					this.OnPropertyChanged("DeletedDate");
			}
		}		
		
		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Built on first use; because the field is not serialized, it is recreated after
				// deserialization.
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
			public esStrings(esDrawingStatesEnumTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// Null becomes an empty string; otherwise Convert.ToString formats the value,
					// using the current culture for DeletedDate.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty clears the column; other text must be a valid Guid, or the
					// constructor throws FormatException.
					if (value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new System.Guid(value);
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new System.Guid(value);
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			private esDrawingStatesEnumTombstones entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		/// <summary>
		/// Initializes a query object
		/// </summary>
		protected void InitQuery(esDrawingStatesEnumTombstonesQuery query)
		{
			// Hooks the query's load result back into this entity and runs the query on the
			// entity's own connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// Called when the datatable is loaded
		/// </summary>
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);
			// Population happens before the row-count check, so the check covers every row the
			// query returned.
			if (this.RowCount > 1)
			{
				throw new Exception("esDrawingStatesEnumTombstones can only hold one record of data");
			}
			else
			{
				return val;
			}
		}

	}
}
