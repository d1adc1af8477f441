/*
 * Abstract base holding one EquipmentTombstones record (Id, DeletedPK, DeletedDate) in a DataRow,
 * with typed and string accessors, change notification and primary-key loading. Loading by key
 * uses either a dynamic query from GetDynamicQuery, which a derived class supplies, or the
 * configured load-by-key stored procedure. On the dynamic path, the callback that InitQuery
 * installs passes the result table to OnQueryLoaded, which fills this entity. SetProperty routes
 * named values to typed setters, to the string parsers in esStrings, or to raw row columns.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'EquipmentTombstones' table
	/// </summary>
	[Serializable]
	public abstract class esEquipmentTombstones : EntitySpaces.Core.esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		public esEquipmentTombstones()
		{

		}
	
		public esEquipmentTombstones(DataRow row)
			: base(row)
		{

		}
	
		/// <summary>
		/// Loads the entity by primary key.
		/// </summary>
		/// <param name="id">The Id.</param>
		/// <returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// The connection's access type picks the path; any value other than DynamicSQL goes to
			// the stored procedure.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Loads the entity by primary key with the option of specifying which SqlAccesType to use.
		/// </summary>
		/// <param name="sqlAccessType">SqlAccessType.DynamicSQL or SqlAccessType.StoredProcedure.</param>
		/// <param name="id">The Id.</param>
		/// <returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			// GetDynamicQuery returns null in this class and must be overridden, as
			// EquipmentTombstones does, for this path to work.
			esEquipmentTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// Passes the key under the column name ID.
			parms.Add("ID",id);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Handlers are not serialized with the entity.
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
		#endregion
		
		
		#region esDefault

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);			
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Creates a row first so the setters below have somewhere to write.
			if(this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);			
			if (col != null)
			{									
			    // Null and strings go through the str parsers: for example SetProperty("Id", "")
			    // clears Id to null, while a non-GUID string throws from the Guid constructor.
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
							// Typed values must match the exact runtime type name; a value of
							// another type, such as an int for Id, is ignored without error.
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
				// Names that are not mapped properties but exist as table columns are written raw,
				// bypassing type checks and PropertyChanged.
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
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// PropertyChanged fires only when SetSystemGuid returns true.
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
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
					OnPropertyChanged("DeletedPK");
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
					OnPropertyChanged("DeletedDate");
			}
		}		
		
		[System.ComponentModel.Browsable(false)]
		public esEquipmentTombstones.esStrings str
		{
			get
			{
				// Created on demand; the field is not serialized, so a deserialized entity
				// rebuilds it here.
				if (esstrings == null)
				{
					esstrings = new esEquipmentTombstones.esStrings(this);
				}
				return esstrings;
			}
		}
		
		[NonSerialized]
		private esEquipmentTombstones.esStrings esstrings;

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esEquipmentTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// Null reads as an empty string; otherwise the GUID's default text form.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the value; anything else must parse as a GUID or
					// the constructor throws.
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
					{
						System.Guid? data = new System.Nullable<System.Guid>(new System.Guid(value));
						entity.Id = data;
					}
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
					{
						System.Guid? data = new System.Nullable<System.Guid>(new System.Guid(value));
						entity.DeletedPK = data;
					}
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					// Formatted with the current culture, which DateTime.Parse in the setter also
					// uses, so round trips depend on that culture staying the same.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
					{
						System.DateTime? data = new System.Nullable<System.DateTime>(DateTime.Parse(value));
						entity.DeletedDate = data;
					}
				}
			}
			
			private esEquipmentTombstones entity;
		}
		#endregion
		
		#region Query Logic
		
		protected void InitQuery(esEquipmentTombstonesQuery query)
		{
			// The callback makes query results fill this entity, and the query shares the entity's
			// connection.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table) 
		{
   			bool val = this.PopulateEntity(table);
			
			// The check comes after PopulateEntity, so a multi-row result has already been loaded
			// when this throws.
			if(this.RowCount > 1)
			{
				throw new Exception("esEquipmentTombstones can only hold one record of data");
			}	

			return val;
		}
	
		protected virtual esEquipmentTombstonesQuery GetDynamicQuery()
		{
			// Overridden by the concrete entity; the base has no query of its own.
			return null;
		}
		#endregion
		
	}
}
