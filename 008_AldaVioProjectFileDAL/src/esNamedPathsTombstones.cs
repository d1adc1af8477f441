/*
 * Maps one tombstone row to typed Guid and DateTime properties and loads it by primary key.
 * LoadByPrimaryKey chooses between two paths: a dynamic query filtered on Id, taken from the
 * subclass's GetDynamicQuery, or the stored procedure named by es.spLoadByPrimaryKey. The dynamic
 * path ends in OnQueryLoaded, which fills the entity and refuses more than one row. Values can
 * also be set by name through SetProperty, or as strings through the str wrapper. Each typed
 * setter raises PropertyChanged when the base setter returns true.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

	

		



namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esNamedPathsTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{		
		#region Protected and Private Dynamic Query

		/// <summary>
		/// Returns null here, so dynamic loading relies on a subclass overriding it with a query
		/// wired through InitQuery.
		/// </summary>
		virtual protected esNamedPathsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		#endregion

		public esNamedPathsTombstones()
		{
		}

		public esNamedPathsTombstones(DataRow row)
			: base(row)
		{
		}

		#region LoadBy Functions

		/// <summary>
		/// Chooses the access path from the entity's connection setting; the overload below takes
		/// the access type as an argument instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			
			esNamedPathsTombstonesQuery query = this.GetDynamicQuery();
			// Builds the condition from the Id query item; OnQueryLoaded copies any loaded row
			// into this entity.
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
		
			esParameters parms = new esParameters();
			
			// The parameter name matches the ID column.
			parms.Add("ID", id);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);	
		}	
	
		#endregion
		
		#region esPropertyChanged
		/// <summary>
		/// Handlers are kept out of serialization, so a deserialized entity has no subscribers
		/// until they are added again.
		/// </summary>
		[NonSerialized]
		private System.ComponentModel.PropertyChangedEventHandler _propertyChangedHandlers;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add { _propertyChangedHandlers += value; }
			remove { _propertyChangedHandlers -= value; }
		}

		protected void OnPropertyChanged(string propertyName)
		{
			if(_propertyChangedHandlers != null)
			{				
				_propertyChangedHandlers(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
		#region esSetProperty
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// A null or string value goes through str, which parses it. Any other value is assigned
		/// only if its runtime type is exactly Guid or DateTime for the matching property, so an
		/// int passed for Id is ignored without error. Example: SetProperty("Id", null) reaches
		/// str.Id, which sets Id to null.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Creates a row first so the value has somewhere to be stored.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{		
				if (value == null || value.GetType().ToString() == "System.String")
				{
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
                        default: break;
                    }
                }					
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				this.Row[name] = value;							
			}
			else
			{
				// A name that matches neither a property nor a column throws.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		
		/// <summary>
		/// Backed by the ID column; PropertyChanged fires only when SetSystemGuid returns true. The
		/// other two properties behave the same way for their columns.
		/// </summary>
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				if(base.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");						
			}
		}
		
		virtual public System.Guid? DeletedPK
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
		
		virtual public System.DateTime? DeletedDate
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

        /// <summary>
        /// Created on first use and cached; it is not serialized.
        /// </summary>
        [System.ComponentModel.Browsable( false )]		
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
		
		/// <summary>
		/// String views of the three columns. A null or empty string maps to null, and a null value
		/// reads back as the empty string.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esNamedPathsTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				// Non-empty text must be a string the Guid constructor accepts, otherwise the
				// constructor throws.
				set
				{
					if( value == null || value.Length == 0) 
						entity.Id = null;
					else
						entity.Id = new Guid(value);
				}
			}
				
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0) 
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new Guid(value);
				}
			}
				
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Formatting and parsing both use the current culture through Convert, so a
					// string written under one culture may not parse under another.
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			private esNamedPathsTombstones entity;
		}
		
		#region Query Logic
		/// <summary>
		/// Sets the load callback and gives the query this entity's connection.
		/// </summary>
		protected void InitQuery(esNamedPathsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode()]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);

			// Checked after PopulateEntity, so a query matching two rows throws instead of
			// returning.
			if (this.RowCount > 1)
			{
				throw new Exception("esNamedPathsTombstones can only hold one record of data");
			}

			return val;
		}		
		#endregion	
		
		#region Private Members
		[NonSerialized]
		private esStrings esstrings;
		#endregion	
	}	
}
