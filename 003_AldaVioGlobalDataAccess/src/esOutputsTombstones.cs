/*
 * Base entity for one OutputsTombstones row, with a GUID key and the DeletedPK and DeletedDate
 * columns. Loading by key goes either through the dynamic query from GetDynamicQuery, which a
 * derived class has to override because this one returns null, or through the stored procedure
 * named in es.spLoadByPrimaryKey. In both cases the results arrive in OnQueryLoaded, which rejects
 * more than one row. SetProperty routes untyped values to the typed properties, either directly or
 * through the esStrings wrapper, and the typed setters raise PropertyChanged only when the base
 * setter returns true.
 */
namespace AldaVio.GlobalDataAccess
{

	using System;
	using System.Collections;
	using System.Data.SqlClient;
	using System.ComponentModel;
	using System.Data;
	
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;


	[Serializable]
	abstract public class esOutputsTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Created lazily by str and excluded from serialization, so it is rebuilt after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		virtual protected esOutputsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esOutputsTombstones()
		{

		}		
		
		public esOutputsTombstones(DataRow row)
			: base(row)
		{
		
		}
		
		
		
		#region LoadBy Primary Key(s)
		
		/// <summary>
		/// Chooses dynamic SQL or the stored procedure based on the connection's SqlAccessType; any
		/// value other than DynamicSQL uses the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		#endregion
		
        #region LoadByPrimaryKeyDynamic
        /// <summary>
        /// Adds an Id condition to the query returned by GetDynamicQuery. In the derived entity
        /// that query is cached, so the condition stays on it for later loads until QueryReset is
        /// called.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
            esOutputsTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		#endregion
		
		#region LoadByPrimaryKeyStoredProcedure
		
        private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The key is passed as a parameter named ID to the procedure named in
			// es.spLoadByPrimaryKey.
			parms.Add("ID", id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		#region INotifyPropertyChanged Members
		
		/// <summary>
		/// Kept out of serialization so subscribers are not serialized along with the entity.
		/// </summary>
		[System.NonSerialized]
		PropertyChangedEventHandler onPropertyChanged;
		
		public event PropertyChangedEventHandler PropertyChanged
		{
			add 
			{
				onPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(onPropertyChanged, value);
			}
			
			remove
			{
				onPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(onPropertyChanged, value);
			}
		}
		
		/// <summary>
		/// Raises the event with this entity as the sender, and does nothing when no handler is
		/// attached.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if(onPropertyChanged != null)
			{
				onPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}		
		#endregion
		
		#region SetProperties Methods
		
		/// <summary>
		/// Applies each dictionary entry through SetProperty in enumeration order. An unknown name
		/// throws part-way through, after the earlier entries have already been set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
				
		/// <summary>
		/// Creates a row first when none exists. A known property given a null or string value goes
		/// through the str parsers, so null or an empty string clears it and a malformed string
		/// throws. A typed value is assigned only when its runtime type matches exactly; otherwise
		/// it is ignored, so SetProperty("Id", 5) leaves Id unchanged. Names missing from the
		/// metadata but present as table columns are written raw to the row, and any other name
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property                                
					switch (name)
					{				
						case "Id":					this.str.Id = (string)value; break;							
						case "DeletedPK":			this.str.DeletedPK = (string)value; break;							
						case "DeletedDate":			this.str.DeletedDate = (string)value; break;							
						default: break;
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
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		

		/// <summary>
		/// Maps to OutputsTombstones.ID
		/// </summary>
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(OutputsTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				// PropertyChanged fires only when SetSystemGuid returns true.
				if(base.SetSystemGuid(OutputsTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to OutputsTombstones.DeletedPK
		/// </summary>
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(OutputsTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(OutputsTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged("DeletedPK");
			}
		}
		
		/// <summary>
		/// Maps to OutputsTombstones.DeletedDate
		/// </summary>
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(OutputsTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(OutputsTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged("DeletedDate");
			}
		}
		
		/// <summary>
		/// Creates the string wrapper once per entity and reuses it afterwards.
		/// </summary>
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
		
		#region String Properties

		/// <summary>
		/// Reads and writes the typed properties as strings: a null value reads as an empty string,
		/// and setting a null or empty string stores null.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esOutputsTombstones entity)
			{
				this.entity = entity;
			}
			
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// Convert.ToString on a Guid gives 32 hex digits with hyphens. The setter's
					// new Guid accepts that form and throws FormatException on malformed input.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.Id = null;
					else
						this.entity.Id = new Guid(value);
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.DeletedPK = null;
					else
						this.entity.DeletedPK = new Guid(value);
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Date conversion in both directions uses the current culture, so a string
					// produced under one culture may not parse the same way under another.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.DeletedDate = null;
					else
						this.entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			
			private esOutputsTombstones entity;
		}	
		#endregion		
		
		#region Query Logic
		/// <summary>
		/// Every query this entity runs has to pass through here, so that its results populate this
		/// entity and it uses the entity's connection.
		/// </summary>
		protected void InitQuery(esOutputsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// Populates the entity first and checks the row count only afterwards, so a query that
		/// matches two rows throws after PopulateEntity has already run.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = base.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esOutputsTombstones can only hold one record of data");
			}

			return retVal;
		}
		#endregion
		
				
	}
}
