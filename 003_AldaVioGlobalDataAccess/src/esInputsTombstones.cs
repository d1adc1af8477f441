/*
 * Abstract EntitySpaces entity base for a single InputsTombstones row with three nullable columns:
 * ID, DeletedPK and DeletedDate. These are exposed as typed properties and, through the nested
 * esStrings wrapper, as strings. LoadByPrimaryKey picks either a dynamic query or the stored
 * procedure named by es.spLoadByPrimaryKey, according to the access type. The dynamic path gets
 * its query from GetDynamicQuery, and InitQuery wires that query's load callback back to
 * OnQueryLoaded. SetProperty routes name/value pairs to the string or typed setters, and each
 * typed setter raises PropertyChanged when the underlying Set call returns true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esInputsTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here, and LoadByPrimaryKeyDynamic dereferences the result. The dynamic load
		/// path therefore works only in a derived class that overrides this to return a query.
		/// </summary>
		virtual protected esInputsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esInputsTombstones()
		{}
		
		public esInputsTombstones(DataRow row)
			: base(row)
		{}
		
		#region Load By Primary Key Methods
		virtual public bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		// Load by primary key while using a specific SqlAccessType 
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esInputsTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter is named "ID" after the table column, not after the property name Id.
			parms.Add("ID",id);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		/// <summary>
		/// The field: target keeps subscribed handlers out of serialization, so a deserialized
		/// entity starts with no subscribers.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
	
		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Creates a row first, so a property can be set on an entity that has no data loaded.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through esStrings, which parses them. For example,
				// "Id" with null clears the column, and with a GUID string builds a Guid. Any
				// other value must match the exact runtime type or the case is skipped without
				// error, so an int passed for "Id" changes nothing.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Id": this.str.Id = (string)value; break; 							
						case "DeletedPK": this.str.DeletedPK = (string)value; break; 							
						case "DeletedDate": this.str.DeletedDate = (string)value; break; 							
					
						default:
							break;
					}
				}
				else
				{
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
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		
		
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				// The property Id is backed by the column named "ID".
				return this.GetSystemGuid("ID");
			}
			
			set
			{
				if(this.SetSystemGuid("ID", value))
				{
					this.OnPropertyChanged("Id");
				}
			}
		}
		
		virtual public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return this.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(this.SetSystemGuid("DeletedPK", value))
				{
					this.OnPropertyChanged("DeletedPK");
				}
			}
		}
		
		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return this.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(this.SetSystemDateTime("DeletedDate", value))
				{
					this.OnPropertyChanged("DeletedDate");
				}
			}
		}
		
		#region String Properties

		
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created lazily and not serialized, so after deserialization a fresh wrapper is
				// built on first use.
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
			public esStrings(esInputsTombstones entity)
			{
				this.entity = entity;
			}
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					// Null or empty clears the value. A non-empty string that is not a GUID makes
					// the Guid constructor throw FormatException.
					if(value == null || value.Length == 0) 
						entity.Id = null;
					else 
						entity.Id = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DeletedPK = null;
					else 
						entity.DeletedPK = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else 
						entity.DeletedDate = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}
		
			private esInputsTombstones entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		
		#region IDynamicQuery Members

		/// <summary>
		/// Points the query's load callback at this entity and gives the query the entity's
		/// connection.
		/// </summary>
		protected void InitQuery(esInputsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is copied into the entity before the count check, so a query returning two
			// rows fills the entity and then throws.
			bool dataFound = this.PopulateEntity(table);
            
            if (this.RowCount > 1)
            {
                throw new Exception("esInputsTombstones can only hold one record of data");
            }
            
            return dataFound;
		}
		#endregion

	}
}
