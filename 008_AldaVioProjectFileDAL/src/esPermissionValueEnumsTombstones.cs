namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data;

	#region esPermissionValueEnumsTombstones
	/// <summary>
	/// Encapsulates the 'PermissionValueEnumsTombstones' table
	/// </summary>

	[Serializable]
	public abstract class esPermissionValueEnumsTombstones : EntitySpaces.Core.esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		public esPermissionValueEnumsTombstones()
		{
		}

		public esPermissionValueEnumsTombstones(DataRow row) : base(row)
		{
		}

		#region INotifyPropertyChanged Event and Helpers
		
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

		#region SetProperties Method
		
		/// <summary>
		/// Sets the properties from the provided IDictionary. 
		/// Any properties set become dirty and will be saved in a subsequent Save.
		/// The format for the IDictionary is as follows:
		///
		///	public IDictionary GetProperties()
		///	{
		///		IDictionary values = new HybridDictionary();
		///		values.Add("LastName", this.txtLastName.Text);
		///		values.Add("FirstName", this.txtFirstName.Text);
		///		values.Add("Address", this.txtAddress.Text);
		///		values.Add("City", this.txtCity.Text);
		///		values.Add("State", this.cboState.Text);
		///		values.Add("ZipCode", this.txtZipCode.Text);
		///		values.Add("Phone", this.txtPhone.Text);
		///		values.Add("Gender", this.rbGender.SelectedItem.Value);
		///		values.Add("Notes", this.txtNotes.Text);
		///		return values;
		///	}
		///	
		/// </summary>
		/// <param name="values">An IDictionary of properties to set</param>
		/// <returns>Throws an exception if a non-existent property is attempted in string mode</returns>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		#endregion

		#region SetProperty & SetProperties Method
		
		/// <summary>
		/// Sets a property and auto mark as dirty. 
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		public override void SetProperty(string name, object value)
		{
			// A blank row is added first, so calling SetProperty on an empty entity never fails on
			// a null Row.
			if (this.Row == null) this.AddNew();
			
			#region Switch Statement

			// The lookup goes by property name, not column name, so "Id" matches here even though
			// the column is ID.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{				
				// Null and string values are routed through the str accessors, which parse text
				// into the typed value. Null therefore clears a column instead of being ignored.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{						
						// An empty string clears Id; any other text that is not a valid Guid makes
						// the Guid constructor throw.
						case "Id" : this.str.Id = (string)value; break;							
						case "DeletedPK" : this.str.DeletedPK = (string)value; break;							
						case "DeletedDate" : this.str.DeletedDate = (string)value; break;							
						// A known column that has no case here is silently ignored.
						default: break;
					}					
				}
				else
				{
					switch (name)
					{						
						// A value of the wrong type, such as an int for Id, is skipped without an
						// error, and the column keeps its old value.
						case "Id": if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Nullable<System.Guid>)value;
							
							break;
						case "DeletedPK": if (value == null || value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Nullable<System.Guid>)value;
							
							break;
						// DeletedDate accepts only a boxed DateTime here. Date text takes the
						// string branch above instead.
						case "DeletedDate": if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
							
							break;
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Extra columns that are in the row but not in the metadata, such as joined
				// columns, are written raw with no type check and no change event.
				this.Row[name] = value;
			}
			else
			{
				// Names found neither in the metadata nor in the row's table are an error, not a
				// no-op.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			
			#endregion
		}
		
		#endregion
		
		/// <summary>
		/// Loads 'PermissionValueEnumsTombstones' table
		/// </summary>
		/// <param name="id"></param>
		/// <returns>Returns bool</returns>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// The connection's configured access type decides whether a dynamic query or the
			// stored procedure is used.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Loads 'PermissionValueEnumsTombstones' table
		/// </summary>
		/// <param name="sqlAccessType">Enum: esSqlAccessType.DynamicSQL or esSqlAccessType.StoredProcedure</param>
		/// <param name="id"></param>
		/// <returns>Returns bool</returns>		
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Called by LoadByPrimaryKey and LoadByPrimaryKey to load via Dynamic SQL
		/// </summary>
		/// <param name="id"></param>
		/// <returns>Returns bool</returns>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			// This base version returns null, so the dynamic path only works in a subclass that
			// overrides GetDynamicQuery.
			esPermissionValueEnumsTombstonesQuery query = this.GetDynamicQuery();		
			query.Where(query.Id == id);
			return query.Load();
		}

		/// <summary>
		/// Called by LoadByPrimaryKey and LoadByPrimaryKey to load via Stored Procedure
		/// </summary>
		/// <param name="id"></param>
		/// <returns>Returns bool</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			
			// The parameter name "ID" must match the stored procedure's parameter, not the
			// property name Id.
			parms.Add("ID",id);
			
			return base.Load(EntitySpaces.Interfaces.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Dynamic Query Related

		protected virtual esPermissionValueEnumsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		protected void InitQuery(esPermissionValueEnumsTombstonesQuery query)
		{
			// The query reports its results back through OnQueryLoaded, which fills this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);
			// An entity holds exactly one row. A query that matches several rows fills the entity
			// and then throws, so callers must filter by a unique key.
			if (this.RowCount > 1)
			{
				throw new Exception("esPermissionValueEnumsTombstones can only hold one record of data");
			}

			return retVal;
		}
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Maps to PermissionValueEnumsTombstones.ID
		/// </summary>
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid(PermissionValueEnumsTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				// The change event is raised only when the setter reports that the stored value
				// actually changed.
				if(base.SetSystemGuid(PermissionValueEnumsTombstonesMetadata.ColumnNames.Id, value))
				{
					this.OnPropertyChanged("Id");
				}
			}
		}
		
		/// <summary>
		/// Maps to PermissionValueEnumsTombstones.DeletedPK
		/// </summary>
		virtual public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid(PermissionValueEnumsTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(PermissionValueEnumsTombstonesMetadata.ColumnNames.DeletedPK, value))
				{
					this.OnPropertyChanged("DeletedPK");
				}
			}
		}
		
		/// <summary>
		/// Maps to PermissionValueEnumsTombstones.DeletedDate
		/// </summary>
		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(PermissionValueEnumsTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(PermissionValueEnumsTombstonesMetadata.ColumnNames.DeletedDate, value))
				{
					this.OnPropertyChanged("DeletedDate");
				}
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// The string view is created on first use and is not serialized; after
				// deserialization it is rebuilt on demand.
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
			public esStrings(esPermissionValueEnumsTombstones entity)
			{
				this.entity = entity;
			}

			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// A missing value reads as an empty string, and the setter turns an empty
					// string back into null, so the pair round-trips.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.Id = value == null || value.Length == 0 ? (System.Nullable<System.Guid>)null : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}

			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.DeletedPK = value == null || value.Length == 0 ? (System.Nullable<System.Guid>)null : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}

			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					// The text follows the current culture, and so does the parse in the setter,
					// so stored text can fail to parse under a different culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Unparseable date text throws a FormatException from Convert.ToDateTime.
					entity.DeletedDate = value == null || value.Length == 0 ? (System.Nullable<System.DateTime>)null : new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}

			private esPermissionValueEnumsTombstones entity;
		}		
		#endregion
		
		#region Private Variables
		
		[NonSerialized]
		private esStrings esstrings;
		
		#endregion
	}
	#endregion
}
