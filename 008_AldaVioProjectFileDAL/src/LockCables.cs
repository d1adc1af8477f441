/*
 * Maps one row of the LockCables table to an entity with typed properties, string accessors and
 * change notification. Loading by key runs either a dynamic query or a stored procedure, chosen by
 * the connection's SQL access type. On the dynamic path, a LockCablesQuery gets a load callback
 * from InitQuery that fills this entity and rejects any result with more than one row. Writes go
 * through the typed properties, which store into the underlying DataRow through the base entity
 * and raise PropertyChanged only when the base setter reports a change. SetProperty sends
 * name/value pairs from generic callers into those same properties.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esLockCables : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here, so the dynamic load path works only in a subclass that overrides this
		/// to supply a query.
		/// </summary>
		virtual protected esLockCablesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esLockCables()
		{ 
		}
		
		public esLockCables(DataRow row) : base(row)
		{ 
		}
		
		/// <summary>
		/// Loads an entity from the database using its Primary Key.
		/// If a dynamic query MUST be performed then that query will
		/// use the defalt connection and query object unless set before hand.
		/// </summary>
		/// <returns>true if successful false if it fails, query.es.LastException has more info.</returns>
		virtual public bool LoadByPrimaryKey(int lockID)
		{
		  	// The connection's configured access type picks the path, so the same call runs either
		  	// a generated SELECT or the spLoadByPrimaryKey procedure.
		  	if(base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
    			return LoadByPrimaryKeyDynamic(lockID);
    		else
        		return LoadByPrimaryKeyStoredProcedure(lockID);
		}
		
		/// <summary>
		/// Same as the overload above, but the caller picks the access path instead of the
		/// connection.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int lockID)
		{
		  	if(sqlAccessType == esSqlAccessType.DynamicSQL)
    			return LoadByPrimaryKeyDynamic(lockID);
    		else
        		return LoadByPrimaryKeyStoredProcedure(lockID);
		}
		
		/// <summary>
		/// Loads an entity from the database using its Primary Key.
		/// Loads using a Dynamic Query.
		/// </summary>
		/// <returns>true if successful false if it fails, query.es.LastException has more info.</returns>
		private bool LoadByPrimaryKeyDynamic(int lockID)
		{
			// In LockCables this discards any earlier query before building a new one, so
			// conditions from a previous load are not added to this one.
			esLockCablesQuery query = this.GetDynamicQuery();
			query.Where(query.LockID == lockID);
			// Load runs the query and hands the result table to OnQueryLoaded through the delegate
			// that InitQuery set, so the rows land in this entity.
			return query.Load();
		}

    	/// <summary>
		/// Loads an entity from the database using its Primary Key.
		/// Loads using a Stored Procedure.
		/// </summary>
		/// <returns>true if successful false if it fails, query.es.LastException has more info.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(int lockID)
		{
        	esParameters parms = new esParameters();
        	// The parameter name must match the stored procedure's parameter for the key to bind.
        	parms.Add("LockID", lockID);
        			
        	return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

		
		#region INotifyPropertyChanged Members

		/// <summary>
		/// Subscribers are not serialized with the entity, so a deserialized copy starts with no
		/// listeners.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called by the PropertyChangedEventHandler of the internal fields
		/// </summary>
		/// <param name="propertyName"></param>
		protected void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion	
		
		public override void SetProperties(IDictionary values)
		{
			// Each key must be a string, or the foreach cast throws; each name is then handled
			// exactly as SetProperty handles it, including its exception for unknown names.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Creates a row first when the entity has none, so a blank entity can be filled by
			// name.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{				
				// Null and string values go through the str accessors, which parse text. For
				// example, "42" for LockID becomes 42 through Convert.ToInt32, and "" becomes
				// null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
							case "LockID": this.str.LockID = (string)value; break;                            
							case "LockCables": this.str.LockCables = (string)value; break;                            
							case "LockedBy": this.str.LockedBy = (string)value; break;                            
							case "CreatedOn": this.str.CreatedOn = (string)value; break;                            
							case "ModifiedOn": this.str.ModifiedOn = (string)value; break;                            
							case "RepGUID": this.str.RepGUID = (string)value; break;                            
					}
				}
				else
				{
					// A non-string value is assigned only when its runtime type matches the column
					// exactly. For example, a long 5L for LockID matches no case and leaves the
					// row unchanged, as does any non-string value for LockedBy, which has no case
					// here.
					switch (name)
					{
						case "LockID":	
								if (value == null || value.GetType().ToString() == "System.Int32")
									this.LockID = (System.Nullable<int>)value;
								break;						
						case "LockCables":	
								if (value == null || value.GetType().ToString() == "System.Boolean")
									this.LockCables = (System.Nullable<bool>)value;
								break;						
						case "CreatedOn":	
								if (value == null || value.GetType().ToString() == "System.DateTime")
									this.CreatedOn = (System.Nullable<System.DateTime>)value;
								break;						
						case "ModifiedOn":	
								if (value == null || value.GetType().ToString() == "System.DateTime")
									this.ModifiedOn = (System.Nullable<System.DateTime>)value;
								break;						
						case "RepGUID":	
								if (value == null || value.GetType().ToString() == "System.Guid")
									this.RepGUID = (System.Nullable<System.Guid>)value;
								break;						
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name that has no metadata but is a column of the row's table is written
				// straight into the DataRow, bypassing the typed setters and PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		
		
		virtual public System.Nullable<int> LockID 
		{
			get
			{
				return base.GetSystemInt32(LockCablesMetadata.ColumnNames.LockID);
			}
			
			set
			{
				// The base setter's return value gates the notification, so only an assignment
				// that it reports as a change raises PropertyChanged; the same pattern holds for
				// every property below.
				if(base.SetSystemInt32(LockCablesMetadata.ColumnNames.LockID, value))
					this.OnPropertyChanged("LockID");
			}
		}
		
		virtual public System.Nullable<bool> LockCables 
		{
			get
			{
				return base.GetSystemBoolean(LockCablesMetadata.ColumnNames.LockCables);
			}
			
			set
			{
				if(base.SetSystemBoolean(LockCablesMetadata.ColumnNames.LockCables, value))
					this.OnPropertyChanged("LockCables");
			}
		}
		
		virtual public System.String LockedBy 
		{
			get
			{
				return base.GetSystemString(LockCablesMetadata.ColumnNames.LockedBy);
			}
			
			set
			{
				if(base.SetSystemString(LockCablesMetadata.ColumnNames.LockedBy, value))
					this.OnPropertyChanged("LockedBy");
			}
		}
		
		virtual public System.Nullable<System.DateTime> CreatedOn 
		{
			get
			{
				return base.GetSystemDateTime(LockCablesMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(LockCablesMetadata.ColumnNames.CreatedOn, value))
					this.OnPropertyChanged("CreatedOn");
			}
		}
		
		virtual public System.Nullable<System.DateTime> ModifiedOn 
		{
			get
			{
				return base.GetSystemDateTime(LockCablesMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(LockCablesMetadata.ColumnNames.ModifiedOn, value))
					this.OnPropertyChanged("ModifiedOn");
			}
		}
		
		virtual public System.Nullable<System.Guid> RepGUID 
		{
			get
			{
				return base.GetSystemGuid(LockCablesMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(LockCablesMetadata.ColumnNames.RepGUID, value))
					this.OnPropertyChanged("RepGUID");
			}
		}
		
		#region String Properties
		
		/// <summary>
		/// This is useful in the WebUI controls for two reasons:
		/// - All Types are converted to String 
		/// - If the value System.String.Empty the value is set to null
		/// </summary>
		/// <remarks>
		/// BinaryImage types do not have a str equivalent
		/// </remarks>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily and kept in a non-serialized field, so after deserialization a
				// new wrapper is built on first use.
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
			public esStrings(esLockCables entity)
			{
				this.entity = entity;
			}
			public System.String LockID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.LockID;
					// A null value reads as an empty string rather than null, the same for every
					// str property.
					return (data == null) ? String.Empty : ((System.Int32)data).ToString();
				}
				set
				{
					// Null and empty text both clear the column; any other text must parse as an
					// Int32, or Convert throws.
					if(value == null || value.Length == 0)
						this.entity.LockID = null;
					else
						this.entity.LockID = Convert.ToInt32(value);
				}
			}
			
			public System.String LockCables
			{
				get
				{
				System.Nullable<System.Boolean> data = entity.LockCables; 
				return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						this.entity.LockCables = null;
					else
						this.entity.LockCables = Convert.ToBoolean(value);
				}
			}
			
			public System.String LockedBy
			{
				get
				{
					System.String data = entity.LockedBy;
					return (data == null) ? String.Empty : ((System.String)data).ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						this.entity.LockedBy = null;
					else
						this.entity.LockedBy = Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					// Formats with the current culture, and the setter below parses with
					// Convert.ToDateTime in the current culture, so the text round-trips only when
					// both sides share one culture.
					return (data == null) ? String.Empty : ((System.DateTime)data).ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						this.entity.CreatedOn = null;
					else
						this.entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return (data == null) ? String.Empty : ((System.DateTime)data).ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						this.entity.ModifiedOn = null;
					else
						this.entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return (data == null) ? String.Empty : ((System.Guid)data).ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						this.entity.RepGUID = null;
					else
						this.entity.RepGUID = new Guid(value);
				}
			}
			private esLockCables entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings = null;
		
		#region OnLoaded
		
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is loaded into the entity before the row count is checked, so a multi-row
			// result has already filled the entity when the exception is thrown.
			bool val = this.PopulateEntity(table);
			
			if(this.RowCount > 1)
			{
				throw new Exception("esLockCables can only hold one record of data");
			}
			
			return val;
		}
		
		#endregion
		
		#region Query Logic
		protected void InitQuery(esLockCablesQuery query)
		{
			// Routes the query's loaded table back into this entity and makes the query run on the
			// entity's own connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		#endregion
	}

	[Serializable]
	[DebuggerDisplay("LockCables ({LockID})")]
	public class LockCables : esLockCables
	{
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		/// <returns></returns>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Returns an empty list, so the entity exposes no hierarchical child properties.
			List<esPropertyDescriptor> propsList = new List<esPropertyDescriptor>();
								
			return propsList;			
		}
		
		protected override void ApplyPreSaveKeys()
		{
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		public LockCables()
		{
		}
		
		public LockCables(DataRow row) : base(row)
		{
		}
		
		override protected IMetadata Meta
		{
			get { return LockCablesMetadata.Meta(); }
		}
		
		override protected esLockCablesQuery GetDynamicQuery()
		{
			// Resets on every call, so each dynamic load starts from a fresh LockCablesQuery and
			// never reuses the one held by the Query property.
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new LockCablesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		[BrowsableAttribute( false )]
		public LockCablesQuery Query
		{
			get
			{
				// Unlike GetDynamicQuery, this keeps one query instance, so conditions added
				// through it build up until QueryReset is called.
				if (this.query == null)
				{
					this.query = new LockCablesQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// The QueryReset method clears the internally held query instance so that
		/// the next time it is needed it is automatically created.  Use the QueryReset
		/// method when you have manually changed the query and want a new instance
		/// of the query for the Query property
		/// </summary>
		public void QueryReset()
		{
		   this.query = null;
		}
		
		public bool Load(LockCablesQuery query)
		{
			// The caller's query replaces the held one and is rebound to this entity, so its
			// results fill this object. The Query getter then returns that same instance because
			// the field is no longer null.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private LockCablesQuery query;
	}
}
