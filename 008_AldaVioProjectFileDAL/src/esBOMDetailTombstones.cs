/*
 * Abstract base for a BOMDetailTombstones entity holding one row with Id, DeletedPK and
 * DeletedDate. Typed properties read and write those columns through the base entity and raise
 * PropertyChanged when the base reports a change. The nested esStrings class converts the same
 * columns to and from text. Loading by key goes either through a dynamic query from a subclass's
 * GetDynamicQuery or through a stored procedure, and InitQuery routes query results to
 * OnQueryLoaded.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'BOMDetailTombstones' table
	/// </summary>

	[Serializable]
	public abstract class esBOMDetailTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here. LoadByPrimaryKeyDynamic dereferences the result, so the dynamic path
		/// works only in a subclass that overrides this.
		/// </summary>
		protected virtual esBOMDetailTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esBOMDetailTombstones()
		{
		}
		
		public esBOMDetailTombstones(DataRow row)
			: base(row)
		{
		}
		
		#region Properties with Dirty and Events

		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return this.GetSystemGuid(BOMDetailTombstonesMetadata.ColumnNames.Id);
			}
		
			set
			{
				// PropertyChanged is raised only when SetSystemGuid returns true; a false result
				// notifies no listener.
				if(this.SetSystemGuid(BOMDetailTombstonesMetadata.ColumnNames.Id, value))
				{

					if(PropertyChanged != null)
					{
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Id"));
					}
				}
			}
		}		

		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return this.GetSystemGuid(BOMDetailTombstonesMetadata.ColumnNames.DeletedPK);
			}
		
			set
			{
				if(this.SetSystemGuid(BOMDetailTombstonesMetadata.ColumnNames.DeletedPK, value))
				{

					if(PropertyChanged != null)
					{
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DeletedPK"));
					}
				}
			}
		}		

		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return this.GetSystemDateTime(BOMDetailTombstonesMetadata.ColumnNames.DeletedDate);
			}
		
			set
			{
				if(this.SetSystemDateTime(BOMDetailTombstonesMetadata.ColumnNames.DeletedDate, value))
				{

					if(PropertyChanged != null)
					{
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DeletedDate"));
					}
				}
			}
		}

		#endregion


		#region String Properties

		[NonSerialized]
		private esStrings esstrings;

		[System.ComponentModel.Browsable(false)]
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
			public esStrings(esBOMDetailTombstones entity)
			{
				this.entity = entity;
			}

			public string Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// Null becomes an empty string. Otherwise the boxed Guid is formatted with its
					// default ToString.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Null or empty text clears the column. Any other text goes to the Guid
					// constructor, which throws FormatException when it cannot parse it.
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}

			public string DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}

			public string DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Text is parsed by Convert.ToDateTime under the current culture, so the same
					// string can give different dates on differently configured machines.
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}

			private esBOMDetailTombstones entity;
		}
		#endregion

		#region es Query Methods
		
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// Picks dynamic SQL or the stored procedure from the connection's access type. The
			// overload below lets the caller choose instead.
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
			// Gets a fresh query from the subclass, filters on Id equal to id, and loads it; the
			// query's callback fills this entity.
			esBOMDetailTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();

			parms.Add("ID", id);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region INotifyPropertyChanged Members

		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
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
			// A property can be set on an entity that has no row yet, because AddNew creates one
			// first.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
				
			if (col != null)
			{
				// Null and strings go through the esStrings converters. For example,
				// SetProperty("Id", "") sets Id to null.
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
					// A non-string value is assigned only when its runtime type is exactly Guid or
					// DateTime, as the column needs. Any other type, such as an int given for
					// DeletedDate, is ignored without error.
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
				// Columns present in the DataTable but absent from the metadata are written to the
				// row directly, without conversion.
				this.Row[name] = value;
			}
			else
			{
				// Names found neither in the metadata nor in the table fail here.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		protected void InitQuery(esBOMDetailTombstonesQuery query)
		{
			// Routes the query's loaded rows back to OnQueryLoaded and gives the query this
			// entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is copied into the entity first; only afterwards is a result of two or
			// more rows rejected. For example, a query matching 3 rows throws here.
			bool retVal = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esBOMDetailTombstones can only hold one record of data");
			}
			
			return retVal;
		}
	}
}
