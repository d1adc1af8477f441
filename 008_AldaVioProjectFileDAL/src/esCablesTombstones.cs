/*
 * Base entity for one CablesTombstones row, with nullable Id, DeletedPK and DeletedDate properties
 * that are read and written through the library's typed column accessors. LoadByPrimaryKey loads
 * either through a dynamic query from the subclass's GetDynamicQuery or through a stored
 * procedure. In the dynamic case, the load callback installed by InitQuery feeds the table to
 * OnQueryLoaded, which fills the entity and rejects more than one row. SetProperty routes loosely
 * typed values, including strings, to the typed properties through the esStrings helper, and
 * property setters raise PropertyChanged when the base setter reports a change.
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
	abstract public class esCablesTombstones : esEntity, INotifyPropertyChanged
	{
		virtual protected esCablesTombstonesQuery GetDynamicQuery()
		{
			// Returns null here; the dynamic-SQL load path dereferences the result, so a subclass
			// must override this.
			return null;
		}
		
		public esCablesTombstones()
		{
		}
		
		public esCablesTombstones(DataRow row)
			: base(row)
		{
		}

		public virtual bool LoadByPrimaryKey(System.Guid id)
		{ 
			// The connection's configured access type picks the path; the overload below lets a
			// caller force one instead.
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
			esCablesTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The stored procedure named by es.spLoadByPrimaryKey receives the key as parameter
			// "ID".
			parms.Add("ID",id);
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
			// Keys are applied in turn, so an unknown name throws only after the earlier keys have
			// already been set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// A row must exist before any column can be written, so an entity without one gets a
			// new row first.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings go through esStrings, which parses text; for example, "" for
				// DeletedPK becomes null and a GUID string becomes that Guid.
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
					
							// Only an exact Guid or DateTime is accepted; a value of any other
							// type, such as an int for DeletedDate, is silently ignored.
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
				// Names with no column metadata but present in the row's table are written raw,
				// without conversion or change notification.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		/// <summary>
		/// Maps to CablesTombstones.ID
		/// </summary>
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(CablesTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				// PropertyChanged fires only when SetSystemGuid returns true.
				if(base.SetSystemGuid(CablesTombstonesMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged("Id");
			}
		}		
		
		/// <summary>
		/// Maps to CablesTombstones.DeletedPK
		/// </summary>
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(CablesTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(CablesTombstonesMetadata.ColumnNames.DeletedPK, value))
					this.OnPropertyChanged("DeletedPK");
			}
		}		
		
		/// <summary>
		/// Maps to CablesTombstones.DeletedDate
		/// </summary>
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(CablesTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(CablesTombstonesMetadata.ColumnNames.DeletedDate, value))
					this.OnPropertyChanged("DeletedDate");
			}
		}		
		
		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily and not serialized, so it is rebuilt on first use after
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
			public esStrings(esCablesTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// Null reads as an empty string; otherwise the value's own string form is
					// returned, which depends on the current culture for DeletedDate.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the column; any other text must parse as a Guid,
					// or the constructor throws FormatException.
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
					// Convert.ToDateTime parses with the current culture, the same culture the
					// getter formats with.
					if (value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			private esCablesTombstones entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		/// <summary>
		/// Initializes a query object
		/// </summary>
		protected void InitQuery(esCablesTombstonesQuery query)
		{
			// The callback routes the query's results into this entity, and the query runs on the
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
			// The check runs after PopulateEntity, so it sees the rows already placed in the
			// entity.
			if (this.RowCount > 1)
			{
				throw new Exception("esCablesTombstones can only hold one record of data");
			}
			else
			{
				return val;
			}
		}

	}
}
