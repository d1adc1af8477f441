using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'tblProjectPrefs_tombstones' table
	/// </summary>

	[Serializable]
	public abstract class esTblProjectPrefsTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// The parameterless constructor leaves the entity without a row until AddNew, a load or
		/// SetProperty creates one.
		/// </summary>
		public esTblProjectPrefsTombstones()
		{

		}
	
		public esTblProjectPrefsTombstones(DataRow row) : base(row)
		{

		}
	
		protected virtual esTblProjectPrefsTombstonesQuery GetDynamicQuery()
		{
			// The base returns null, so LoadByPrimaryKey on the dynamic path needs a subclass that
			// overrides this with a real query.
			return null;
		}
	
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key using the stored procedure 'proc_tblProjectPrefs_tombstonesLoadByPrimaryKey'.
		/// </remarks>
		/// <param name="id">System.Guid</param>
		/// <returns>bool - true for success, false for failure</returns>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// The connection's access type decides the path: dynamic SQL builds a WHERE on Id,
			// anything else calls the stored procedure named in the provider metadata.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key using the stored procedure 'proc_tblProjectPrefs_tombstonesLoadByPrimaryKey'.
		/// </remarks>
		/// <param name="id">System.Guid</param>
		/// <returns>bool - true for success, false for failure</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esTblProjectPrefsTombstonesQuery query = this.GetDynamicQuery();
			// Id is the only primary key column, so at most one row can match and OnQueryLoaded's
			// single-record rule holds.
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter name "ID" matches the column name, not the property name "Id".
			parms.Add("ID", id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region IsDirty
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Maps to tblProjectPrefs_tombstones.ID
		/// </summary>
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(TblProjectPrefsTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				 // PropertyChanged is raised only when SetSystemGuid reports a change, so
				 // assigning the current value raises no event.
				 if(base.SetSystemGuid(TblProjectPrefsTombstonesMetadata.ColumnNames.Id, value)) this.OnPropertyChanged(TblProjectPrefsTombstonesMetadata.PropertyNames.Id);
			}
		}
		
		/// <summary>
		/// Maps to tblProjectPrefs_tombstones.DeletedPK
		/// </summary>
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				 if(base.SetSystemGuid(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedPK, value)) this.OnPropertyChanged(TblProjectPrefsTombstonesMetadata.PropertyNames.DeletedPK);
			}
		}
		
		/// <summary>
		/// Maps to tblProjectPrefs_tombstones.DeletedDate
		/// </summary>
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				 if(base.SetSystemDateTime(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedDate, value)) this.OnPropertyChanged(TblProjectPrefsTombstonesMetadata.PropertyNames.DeletedDate);
			}
		}
		#endregion	
		
		#region String Properties
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily and marked NonSerialized, so after deserialization it is rebuilt
				// on first access.
				if(esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		#endregion

		#region Static Quick Access Methods
		#endregion
		
		#region Query Logic
		
		protected void InitQuery(esTblProjectPrefsTombstonesQuery query)
		{
			// The query hands its result table back through OnQueryLoaded, which fills this
			// entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// The query uses this entity's connection, so both read from the same provider.
			query.es.Connection = ((IEntity)this).Connection;
		}	

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{		
			bool retVal = this.PopulateEntity(table);
		
			// The check runs after PopulateEntity, so the entity is already filled when a
			// multi-row result throws.
			if (this.RowCount > 1)
			{
				throw (new Exception("esTblProjectPrefsTombstones can only hold one record of data"));
			}

			return retVal;
		}			
		#endregion
		
		#region Serialize/Deserialize Helpers
		
		[NonSerialized]
		private esTblProjectPrefsTombstones.esStrings esstrings;


		#endregion	
		
	    #region IEntity Members

		#region INotifyPropertyChanged Members

		[NonSerialized]
		private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

		/// <summary>
		/// Called when a property is changed
	    /// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				propertyChangedHandler += value;
			}
			remove
			{
				propertyChangedHandler -= value;
			}
		}

		/// <summary>
		/// Called when a property is changed
	    /// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if(propertyChangedHandler != null)
			{
				propertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion				

		/// <summary>
		/// Set all the values in your object from another IDictionary object.
		/// </summary>
		/// <remarks>
		/// This method will set properties based on both the DataMember name
		/// or the Property name.  
		/// </remarks>
		/// <param name="values">An IDictionary collection containing the values you want to assign to your object</param>		
		/// <example>
		/// myObject.SetProperties(GetRequestObject());
		/// </example>
		/// <returns>void</returns>
		public override void SetProperties(IDictionary values)
		{
			foreach(string key in values.Keys)
				this.SetProperty(key, values[key]);
		}

		/// <summary>
		/// Set a single property of your object with a value contained in an object.
		/// </summary>
		/// <remarks>
		/// This method will set properties based on both the DataMember name
		/// or the Property name.  
		/// </remarks>
		/// <param name="name">The name of the DataMember column or Property holding the value</param>
		/// <param name="value">The value you want to set as an <c>object</c></param>		
		public override void SetProperty(string name, object value)
		{
			// A blank entity gets a row first, so setting a property on a new object never hits a
			// null Row.
			if(this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null and strings go through the string accessors, so "" or null clears the
				// column and other text is parsed.
				if (value == null || value is System.String)
				{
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
							// A value of the wrong type is dropped silently; for example an int
							// given for "Id" changes nothing and raises no error.
							if (value is System.Guid)
								this.Id = (System.Guid?)value;
							break;
						case "DeletedPK":
							if (value is System.Guid)
								this.DeletedPK = (System.Guid?)value;
							break;
						case "DeletedDate":
							if (value is System.DateTime)
								this.DeletedDate = (System.DateTime?)value;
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
				// An unknown name throws instead of being ignored.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}


			
		}
		
		#endregion
		
		#region Private Methods

		#endregion
		
		#region String Properties (esStrings)

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblProjectPrefsTombstones entity)
			{
				this.entity = entity;
			}
		
		
			/// <summary>
			/// Set or get <see cref="esTblProjectPrefsTombstones.Id"/> as a string value.
			/// </summary>
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A null column reads as String.Empty, matching the setter, which turns empty
					// back into null.
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value) == true)
						entity.Id = null;
					else	
						entity.Id = new System.Guid(value);
				}
			}

			/// <summary>
			/// Set or get <see cref="esTblProjectPrefsTombstones.DeletedPK"/> as a string value.
			/// </summary>
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value) == true)
						entity.DeletedPK = null;
					else	
						entity.DeletedPK = new System.Guid(value);
				}
			}

			/// <summary>
			/// Set or get <see cref="esTblProjectPrefsTombstones.DeletedDate"/> as a string value.
			/// </summary>
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// ToString and Convert.ToDateTime both use the current culture, so the text
					// only round-trips under the same culture.
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value) == true)
						entity.DeletedDate = null;
					else	
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}


			private esTblProjectPrefsTombstones entity;
		}
		#endregion
	}
}
