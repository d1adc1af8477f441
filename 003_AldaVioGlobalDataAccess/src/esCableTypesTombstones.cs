/*
 * Serves as the abstract base entity for a single tombstone row with the columns ID, DeletedPK and
 * DeletedDate. LoadByPrimaryKey fetches the row either through a dynamic query, which a subclass
 * supplies by overriding GetDynamicQuery, or through the stored procedure named in
 * es.spLoadByPrimaryKey. InitQuery routes a query's results into OnQueryLoaded, which fills this
 * entity and rejects more than one row. The typed properties raise PropertyChanged only when the
 * base setter reports a change. The nested esStrings class and SetProperty let callers set columns
 * from strings or from loosely typed values.
 */
using System; 
using System.Data; 
using System.Collections; 
using System.ComponentModel; 
using System.Data.Common; 
using System.Security.Permissions; 

using EntitySpaces.Core; 
using EntitySpaces.Interfaces; 

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esCableTypesTombstones : EntitySpaces.Core.esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Not serialized; the str getter creates it again when it is first needed.
		/// </summary>
		[NonSerialized]
		private esCableTypesTombstones.esStrings esstrings;
	
		/// <summary>
		/// Returns null at this level. Dynamic key loading works only when a subclass overrides
		/// this to return a query that InitQuery has already wired.
		/// </summary>
		protected virtual esCableTypesTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esCableTypesTombstones()
		{
		}
	
		public esCableTypesTombstones(DataRow row)
			: base(row)
		{
		}
	
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// Any access type other than DynamicSQL uses the stored procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(id);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(id);
			}
		}	

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(id);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(id);
			}
		}
		
		#region Private Methods
		
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esCableTypesTombstonesQuery query = this.GetDynamicQuery();
			// Calling Load runs the query's OnLoadDelegate, which InitQuery set to OnQueryLoaded,
			// so the fetched row fills this entity.
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter is named after the database column ID, not after the property Id.
			parms.Add("ID", id);
			
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Creates a row first if none exists, so the assignments below have a row to write to.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null values and strings are parsed through the str accessors. Other values are
				// assigned only when their runtime type is exactly Guid or DateTime. For example,
				// SetProperty("Id", 5) finds the column but changes nothing.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Id": this.str.Id = (string)value; break; 
						case "DeletedPK": this.str.DeletedPK = (string)value; break; 
						case "DeletedDate": this.str.DeletedDate = (string)value; break; 
						default: break;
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
				// Names that are not entity properties but are present as columns in the row's
				// table, such as extra columns returned by a query, are written to the DataRow as
				// they are.
				this.Row[name] = value;	
			}
			else
			{		
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		public virtual System.Guid? Id
		{
			get
			{
				// The column is named ID while the property is named Id, and the string lookups
				// elsewhere in this file follow the same split.
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// SetSystemGuid returns true only when the stored value changes, so assigning the
				// same Guid again raises no event.
				if(base.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}
		
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		
		[BrowsableAttribute( false )]
		public esCableTypesTombstones.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esCableTypesTombstones.esStrings(this);
				}
				return esstrings;
			}
		}
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esCableTypesTombstones entity)
			{
				this.entity = entity;
			}
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A null value becomes an empty string. Otherwise Guid.ToString gives the
					// standard 36-character hyphenated form.
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// A null or empty string clears the column. Any other text goes to the Guid
					// constructor, which throws FormatException if the text cannot be parsed.
					if(value == null || value.Length == 0) 
						this.entity.Id = null;
					else
			  			entity.Id = new Guid(value);
				}
			}			
				
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.DeletedPK = null;
					else
			  			entity.DeletedPK = new Guid(value);
				}
			}			
				
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// Convert.ToDateTime parses using the current culture, so the same text can
					// give different dates on different machines.
					if(value == null || value.Length == 0) 
						this.entity.DeletedDate = null;
					else
			  			entity.DeletedDate = Convert.ToDateTime(value);
				}
			}			
				

			private esCableTypesTombstones entity;
		}
		
		protected void InitQuery(esCableTypesTombstonesQuery query)
		{		
			// The query must be wired this way before Load is called, or its results will not
			// reach this entity and it will not use this entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);
	
			// The check runs after PopulateEntity. For example, a query whose filter matches two
			// rows fills the entity and then throws.
			if (this.RowCount > 1)
			{
				throw new Exception("esCableTypesTombstones can only hold one record of data");
			}
			
			return val;
		}
	}
}
