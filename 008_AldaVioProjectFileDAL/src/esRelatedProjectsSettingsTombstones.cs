/*
 * Abstract base for the single-row entity that supplies typed properties, string access,
 * name-based setters and primary key loading. Property accessors go through the esEntity column
 * helpers and raise PropertyChanged when a setter returns true. LoadByPrimaryKey either filters
 * the query from the subclass's GetDynamicQuery or calls the procedure named in
 * es.spLoadByPrimaryKey. InitQuery hooks OnQueryLoaded, which fills the entity and rejects more
 * than one row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{

	[Serializable]
	abstract public class esRelatedProjectsSettingsTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Handlers are not serialized, so a deserialized entity has no listeners until they
		/// subscribe again.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propertyName)
		{
			if (null != PropertyChanged)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#region Query Logic
		
		protected virtual esRelatedProjectsSettingsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		#endregion
		
		#region LoadBy functions

		public esRelatedProjectsSettingsTombstones()
		{
		}

		public esRelatedProjectsSettingsTombstones(DataRow row) 
			: base(row)
		{
		}

		/// <summary>
		/// Chooses the load path from the connection's SqlAccessType: DynamicSQL builds a query,
		/// and any other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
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
			esRelatedProjectsSettingsTombstonesQuery query = this.GetDynamicQuery();
		    // Loads the rows whose Id equals the key into this entity through the query's load
		    // delegate.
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
		
		#region esDefault

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// Starts a new row when none exists, so setting a property on a fresh entity needs no
			// prior AddNew.
			if (this.Row == null) 
				this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the str wrappers, which parse text: an empty
				// string clears the column, and text that is not a valid Guid or date throws from
				// the parser.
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
					// Other values are written only when their runtime type is exactly Guid or
					// DateTime as the column needs; for example, an int passed for "DeletedDate"
					// is ignored without error.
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
				// Names that are not entity properties but are columns of the row's table are
				// written straight to the row.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Reads and writes the ID column through the base Guid helpers; PropertyChanged fires only
		/// when SetSystemGuid returns true.
		/// </summary>
		public virtual System.Nullable<System.Guid> Id
		{
			get 
			{
				return base.GetSystemGuid(SalesRowDataTombstonesMetadata.ColumnNames.Id);
			}
	
			set
			{
				if(base.SetSystemGuid(SalesRowDataTombstonesMetadata.ColumnNames.Id, value))
				{
					this.OnPropertyChanged("Id");
				}
			}
		}
		
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get 
			{
				return base.GetSystemGuid(SalesRowDataTombstonesMetadata.ColumnNames.DeletedPK);
			}
	
			set
			{
				if(base.SetSystemGuid(SalesRowDataTombstonesMetadata.ColumnNames.DeletedPK, value))
				{
					this.OnPropertyChanged("DeletedPK");
				}
			}
		}
		
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get 
			{
				return base.GetSystemDateTime(SalesRowDataTombstonesMetadata.ColumnNames.DeletedDate);
			}
	
			set
			{
				if(base.SetSystemDateTime(SalesRowDataTombstonesMetadata.ColumnNames.DeletedDate, value))
				{
					this.OnPropertyChanged("DeletedDate");
				}
			}
		}

		#endregion
		
		/// <summary>
		/// Not serialized; the str getter recreates it lazily, so string access works again after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		[Browsable(false)]		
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
			public esStrings(esRelatedProjectsSettingsTombstones entity)
			{
				this.entity = entity;
			}

			/// <summary>
			/// Formats the value with Convert.ToString and gives an empty string for null; setting
			/// null or "" clears the value, and any other text goes to the Guid constructor.
			/// </summary>
			public System.String Id
			{
				get	
				{ 
					System.Nullable<System.Guid> data = entity.Id;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if (value == null || value.Length == 0) 
						entity.Id = null;
					else
					{
						System.Nullable<System.Guid> data = new System.Guid(value);
						entity.Id = data;
					}
				}
			}
			
			public System.String DeletedPK
			{
				get	
				{ 
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if (value == null || value.Length == 0) 
						entity.DeletedPK = null;
					else
					{
						System.Nullable<System.Guid> data = new System.Guid(value);
						entity.DeletedPK = data;
					}
				}
			}
			
			/// <summary>
			/// Both directions go through Convert with the current culture, so text written under
			/// one culture may not parse back under another.
			/// </summary>
			public System.String DeletedDate
			{
				get	
				{ 
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if (value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else
					{
						System.Nullable<System.DateTime> data = Convert.ToDateTime(value);
						entity.DeletedDate = data;
					}
				}
			}
			

			private esRelatedProjectsSettingsTombstones entity;
		}


		#region Dynamic Query Generator
		/// <summary>
		/// Points the query's load callback at this entity and gives the query the entity's
		/// connection, so the rows it loads fill this object.
		/// </summary>
		protected void InitQuery(esRelatedProjectsSettingsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = base.PopulateEntity(table);
			if (this.RowCount > 1)
			{
				throw new Exception("esRelatedProjectsSettingsTombstones can only hold one record of data");
			}
			return retVal;
		}
		#endregion
	}
}
