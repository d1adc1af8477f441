/*
 * Generated base for ProjectInfoTombstones entities. It provides typed nullable properties over
 * the three columns, string conversions through str, primary-key loading, and name-based property
 * setting. LoadByPrimaryKey picks dynamic SQL or the stored procedure. The dynamic route needs a
 * subclass override of GetDynamicQuery, whose query InitQuery wires to OnQueryLoaded so the
 * results fill this entity. SetProperty routes strings through esStrings and typed values through
 * the properties.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esProjectInfoTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here, and LoadByPrimaryKeyDynamic calls Where on the result, so a subclass
		/// must override this before dynamic loading works.
		/// </summary>
		protected virtual esProjectInfoTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esProjectInfoTombstones()
		{
		}

		public esProjectInfoTombstones(DataRow row) : base(row)
		{
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// The connection's SqlAccessType decides the route. Any value other than DynamicSQL uses
		/// the stored procedure named in es.spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id) {
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id) {
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);		
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id){
			esProjectInfoTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}		
		
		/// <summary>
		/// The parameter name "ID" matches the database column name, not the property name "Id".
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			 esParameters parms = new esParameters();
			parms.Add("ID", id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		
		#region Properties
	

		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(ProjectInfoTombstonesMetadata.ColumnNames.Id);
			}
			
			// PropertyChanged is raised only when SetSystemGuid returns true, and it carries the
			// property name, not the column name.
			set
			{
				if(base.SetSystemGuid(ProjectInfoTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged(ProjectInfoTombstonesMetadata.PropertyNames.Id);
			}
		}
		
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(ProjectInfoTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(ProjectInfoTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged(ProjectInfoTombstonesMetadata.PropertyNames.DeletedPK);
			}
		}
		
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(ProjectInfoTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(ProjectInfoTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged(ProjectInfoTombstonesMetadata.PropertyNames.DeletedDate);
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

		[NonSerialized]
		private esStrings esstrings;
		
		
		#region esStrings
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esProjectInfoTombstones entity)
			{
				this.entity = entity;
			}
			
		
			/// <summary>
			/// A null Guid reads as an empty string, so the getter cannot tell empty from missing.
			/// </summary>
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				// Null or empty text clears the value. Other text goes to the Guid constructor,
				// which throws FormatException if the text is not a recognisable Guid.
				set
				{
					if(value == null || value.Length == 0) 
						entity.Id = null;
					else
					{
						System.Guid? data = new System.Guid(value);
						entity.Id = data;
					}
				}
			}
				
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DeletedPK = null;
					else
					{
						System.Guid? data = new System.Guid(value);
						entity.DeletedPK = data;
					}
				}
			}
				
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				// Convert.ToDateTime here and Convert.ToString in the getter both use the current
				// culture, so text round-trips only under the same culture.
				set
				{
					if(value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else
					{
						System.DateTime? data = Convert.ToDateTime(value);
						entity.DeletedDate = data;
					}
				}
			}
			

			private esProjectInfoTombstones entity;
		}
		#endregion
		
		#endregion
		
		#region Query Logic

		protected void InitQuery(esProjectInfoTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
	
		/// <summary>
		/// Fills this entity from the table, then throws when more than one row came back. A query
		/// matching two records therefore fails even though PopulateEntity has already run.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val =  this.PopulateEntity(table);
			if (this.RowCount > 1)
			{
				throw new Exception("esProjectInfoTombstones can only hold one record of data");
			}
			return val;
		}				
		#endregion

		#region INotifyPropertyChanged Members

		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		

		#region Set Properties Functions
		/// <summary>
		/// Keys must be strings. Each one is applied in turn through SetProperty, so a bad name
		/// throws partway through, with earlier properties already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Starts a new row when the entity has none. Names are matched against metadata property
		/// names, so "Id" is found there, while "ID" falls to the branch that writes the row column
		/// directly. Null and strings are parsed through str. Other values are assigned only when
		/// their runtime type matches exactly, so an int passed for "Id" is ignored without error.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "Id":
							this.str.Id = (string)value;
							break; 

						case "DeletedPK":
							this.str.DeletedPK = (string)value;
							break; 

						case "DeletedDate":
							this.str.DeletedDate = (string)value;
							break; 

					}
				}
				else
				{
					switch (name)
				{
					case "Id":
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
				// A name with no metadata property but a matching table column is written to the
				// row as is, with no conversion and no change notification.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		} 
		
		#endregion
		
	}
}
