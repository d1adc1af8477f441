/*
 * Defines the entity for the ID / DeletedPK / DeletedDate table. The abstract base holds typed
 * nullable properties over the row, string-based setters and loading by primary key. The concrete
 * class supplies the cached query and the metadata that the base relies on. Loading goes through a
 * query whose OnQueryLoaded callback fills this entity and rejects more than one row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esSignalTypesTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// The "field:" target keeps event handlers out of the entity's serialized state.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised by the setters only when the base Set call returns true.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (null != this.PropertyChanged)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Returns null here, and LoadByPrimaryKeyDynamic dereferences the result, so a subclass
		/// must override it; SignalTypesTombstones does.
		/// </summary>
		protected virtual esSignalTypesTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esSignalTypesTombstones()
		{
		}

		public esSignalTypesTombstones(DataRow row)
			: base(row)
		{
		}
				
		/// <summary>
		/// Picks dynamic SQL or the stored procedure from the connection's SqlAccessType; any value
		/// other than DynamicSQL goes to the stored procedure.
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
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);		
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
        		
		/// <summary>
		/// Adds Id == id to the entity's query; Load runs it and OnQueryLoaded fills this entity
		/// from the result.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
            esSignalTypesTombstonesQuery query = this.GetDynamicQuery();			
            query.Where(query.Id == id);
			return query.Load();
		}
		
		/// <summary>
		/// The parameter name "ID" matches the column name, and es.spLoadByPrimaryKey names the
		/// procedure that is called.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{	
			esParameters parms = new esParameters();			
            parms.Add("ID",id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Properties
	
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid(SignalTypesTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				if(base.SetSystemGuid(SignalTypesTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged("Id");
			}
		}
		
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid(SignalTypesTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(SignalTypesTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged("DeletedPK");
			}
		}
		
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(SignalTypesTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(SignalTypesTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged("DeletedDate");
			}
		}
		
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Applies the keys in dictionary order; an unknown name throws partway through, leaving
		/// the earlier values already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Adds a row first if none exists, then looks up name as a property name ("Id", not "ID").
		/// Null and strings go through the str parsers. Other values are assigned only when their
		/// runtime type matches exactly, so passing a DateTime for "Id" is silently ignored. A name
		/// that is not a property but is a row column is written straight to the row; anything else
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (null != col)
			{
				 // Null takes this branch, and the string setters turn it into a null property.
				 if (value == null || value.GetType().ToString() == "System.String")
					 switch(name)
					 {
						case "Id": this.str.Id = (string)value; break;						
						case "DeletedPK": this.str.DeletedPK = (string)value; break;						
						case "DeletedDate": this.str.DeletedDate = (string)value; break;							
						default: break;
					 }
				 else
					 switch (name)
					 {
						case "Id": if (value == null || value.GetType().ToString() == "System.Guid") 
								this.Id = (System.Guid?)value;
							break;								
						case "DeletedPK": if (value == null || value.GetType().ToString() == "System.Guid") 
								this.DeletedPK = (System.Guid?)value;
							break;								
						case "DeletedDate": if (value == null || value.GetType().ToString() == "System.DateTime") 
								this.DeletedDate = (System.DateTime?)value;
							break;				
						default:
							break;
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
		
		/// <summary>
		/// Created on first use; esstrings is not serialized, so it is rebuilt after
		/// deserialization.
		/// </summary>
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
			public esStrings(esSignalTypesTombstones entity)
			{
				this.entity = entity;
			}
			
			/// <summary>
			/// Reads give String.Empty for null. Writes treat null or "" as null, and new Guid
			/// throws FormatException on a malformed string.
			/// </summary>
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
					{
						System.Guid? tmp = new System.Guid(value);
						entity.Id = tmp;
					}
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
					{
						System.Guid? tmp = new System.Guid(value);
						entity.DeletedPK = tmp;
					}
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					// Convert.ToString formats the date with the current culture, so the text can
					// differ between machines.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
					{
						// Convert.ToDateTime parses with the current culture and throws
						// FormatException on text it can't read.
						System.DateTime? tmp = Convert.ToDateTime(value);
						entity.DeletedDate = tmp;
					}
				}
			}			

			private esSignalTypesTombstones entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion

		#region Query Logic
		protected void InitQuery(esSignalTypesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;  
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Fills the entity before checking the row count, so a result with two or more rows throws
		/// only after the data has been loaded.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);
			
            if (this.RowCount > 1)
            {
                throw new Exception("esSignalTypesTombstones can only hold one record of data");
            }
            
			return val;
		}
		#endregion

	}
	


	[Serializable]
	[System.Diagnostics.DebuggerDisplay("SignalTypesTombstones ({Id})")]
	public class SignalTypesTombstones : esSignalTypesTombstones
	{
		public SignalTypesTombstones()
		{
		}

		public SignalTypesTombstones(DataRow row)
			: base(row)
		{
		}
	    
		#region Query Logic
		
		/// <summary>
		/// Returns an empty list because the entity has no related child properties to expose.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();		
			
			return props;
		}
		
		/// <summary>
		/// Left empty because there are no related entities whose keys need copying around a save.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}

		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}

		private SignalTypesTombstonesQuery query;
		/// <summary>
		/// Shares the query field with the Query property, so the dynamic key load and callers use
		/// one instance, initialized once.
		/// </summary>
		protected override esSignalTypesTombstonesQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SignalTypesTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		#endregion

        #region Custom Properties
        
        protected override IMetadata Meta
        {
            get { return SignalTypesTombstonesMetadata.Meta(); }
        }
        #endregion

		#region Query Properties
		
		[Browsable(false)]
		public SignalTypesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SignalTypesTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// The next read of Query builds a new query, dropping any conditions added to the old one.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
	
		/// <summary>
		/// Adopts the caller's query and initializes it so its results fill this entity; Query then
		/// returns that same object to Load.
		/// </summary>
		public bool Load(SignalTypesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
	}
}
