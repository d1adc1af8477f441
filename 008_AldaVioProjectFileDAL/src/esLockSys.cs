/*
 * Base entity for one row of the LockSys table. Its nullable typed properties read and write
 * columns through the framework's typed getters and setters, and raise PropertyChanged only when a
 * setter reports a change. Text reaches the same properties through the str wrapper, which parses
 * strings, and SetProperty routes a value by property name to one path or the other. Loading by
 * primary key uses dynamic SQL or a stored procedure depending on the access type, and results
 * flow into OnQueryLoaded, which fills the entity and refuses more than one row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'dbo.LockSys' stored procedures (based upon the table named 'LockSys')
	/// </summary>
	[Serializable]
	abstract public class esLockSys : EntitySpaces.Core.esEntity, INotifyPropertyChanged
	{	
		#region INotifyPropertyChanged Members
		
		/// <summary>
		/// Marked NonSerialized so subscribers are left out when the entity is serialized; the
		/// event below adds and removes handlers on this field.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler _propertyChanged;
		
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { _propertyChanged += value; }
			remove { _propertyChanged -= value; }
		}
		
		/// <summary>
		/// Raises PropertyChanged with this entity as the sender, and does nothing when no handler
		/// is attached.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if(_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion
		
		/// <summary>
		/// Returns null here. LoadByPrimaryKeyDynamic calls Where on the result, so a subclass that
		/// loads through dynamic SQL must override this method, as LockSys does.
		/// </summary>
		protected virtual esLockSysQuery GetDynamicQuery()
		{
			return null;
		}

		public esLockSys()
		{
		}

		public esLockSys(DataRow row) : base(row)
		{
		}

		#region LoadBy Primary Key
		/// <summary>
		/// Chooses the load path from the access type configured on the entity's connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int lockID)
		{
		    if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
		        return LoadByPrimaryKeyDynamic(lockID);
		    else
		        return LoadByPrimaryKeyStoredProcedure(lockID);
		}

		/// <summary>
		/// Same choice, but the caller names the access type instead of reading it from the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int lockID)
		{
		    if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(lockID);
            else
                return LoadByPrimaryKeyStoredProcedure(lockID);
		}

        /// <summary>
        /// Adds the condition LockID = lockID to the subclass's query and loads it; the rows come
        /// back through OnQueryLoaded.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(int lockID)
		{
		    esLockSysQuery query = this.GetDynamicQuery();
            query.Where(query.LockID == lockID);
			return query.Load();
		}

        /// <summary>
        /// Passes lockID as the LockID parameter to the primary-key stored procedure named in the
        /// entity's metadata.
        /// </summary>
        private bool LoadByPrimaryKeyStoredProcedure(int lockID)
		{
            esParameters parms = new esParameters();
            parms.Add("LockID", lockID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties Set
		
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Adds a new row first when none exists, so setting a property on an empty entity creates
		/// the row. Names with column metadata go through the typed setters, names found only in
		/// the row's table get the raw value, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings take the str path, which parses text. For example,
				// SetProperty("LockID", "42") sets LockID to 42, while null or "" sets it to null.
				// A string that does not parse throws from the Convert call.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "LockID": this.str.LockID = (string)value; break;
						case "LockSystems": this.str.LockSystems = (string)value; break;
						case "LockedBy": this.str.LockedBy = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "RepGUID": this.str.RepGUID = (string)value; break;
					}
				}
				else
				{
					// Other values must match the column's exact runtime type or are ignored
					// without error. An Int64 of 42 for LockID is skipped, and LockedBy has no
					// case here, so a non-string value for it is dropped.
					switch (name)
					{
						case "LockID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.LockID = (System.Int32?)value;
							break;

						case "LockSystems":
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.LockSystems = (System.Boolean?)value;
							break;

						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;

						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;

						case "RepGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (System.Guid?)value;
							break;

						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Covers columns present in the row's table but absent from the metadata; the
				// value is stored without conversion.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion


		#region Properties
			
		/// <summary>
		/// Each setter below raises PropertyChanged, with the property's name, only when the base
		/// setter returns true.
		/// </summary>
		public virtual System.Int32? LockID
		{
			get
			{
				return base.GetSystemInt32(LockSysMetadata.ColumnNames.LockID);
			}
			
			set
			{
				if(base.SetSystemInt32(LockSysMetadata.ColumnNames.LockID, value))
					OnPropertyChanged("LockID");
			}
		}
		
		public virtual System.Boolean? LockSystems
		{
			get
			{
				return base.GetSystemBoolean(LockSysMetadata.ColumnNames.LockSystems);
			}
			
			set
			{
				if(base.SetSystemBoolean(LockSysMetadata.ColumnNames.LockSystems, value))
					OnPropertyChanged("LockSystems");
			}
		}
		
		public virtual System.String LockedBy
		{
			get
			{
				return base.GetSystemString(LockSysMetadata.ColumnNames.LockedBy);
			}
			
			set
			{
				if(base.SetSystemString(LockSysMetadata.ColumnNames.LockedBy, value))
					OnPropertyChanged("LockedBy");
			}
		}
		
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(LockSysMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(LockSysMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(LockSysMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(LockSysMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		public virtual System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(LockSysMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(LockSysMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged("RepGUID");
			}
		}
		#endregion	
		
				
		#region String Properties
		
		/// <summary>
		/// Created on first access and held in the NonSerialized esstrings field, so it is rebuilt
		/// on first use after deserialization.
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
        #region esStrings Class
        /// <summary>
        /// Used internally by esLockSys.str property.
        /// </summary>
        [Serializable]
		sealed public class esStrings
        {
	        /// <summary>
            /// Used internally.
            /// </summary>
            /// <param name="entity"></param>
		    public esStrings(esLockSys entity)
			{
				this.entity = entity;
			}
            
            /// <summary>
            /// Used internally.
            /// </summary>
			public System.String LockID
			{
				// Null reads as an empty string; any other value is formatted with
				// Convert.ToString.
				get
				{
					System.Nullable<System.Int32> data = entity.LockID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null and empty both clear the column, so a blank string and null map to each
					// other. Other text goes through Convert.ToInt32, which throws FormatException
					// on non-numeric input.
					if(value == null || value.Length == 0) 
						this.entity.LockID = null;
					else
						this.entity.LockID = Convert.ToInt32(value);						
				}
			}
				
			/// <summary>
            /// Used internally.
            /// </summary>
			public System.String LockSystems
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.LockSystems;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts True or False in any letter case; text such as 1
					// throws FormatException.
					if(value == null || value.Length == 0) 
						this.entity.LockSystems = null;
					else
						this.entity.LockSystems = Convert.ToBoolean(value);						
				}
			}
				
			/// <summary>
            /// Used internally.
            /// </summary>
			public System.String LockedBy
			{
				get
				{
					System.String data = entity.LockedBy;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.LockedBy = null;
					else
						this.entity.LockedBy = Convert.ToString(value);						
				}
			}
				
			/// <summary>
            /// Used internally.
            /// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				// Date formatting and parsing use the current culture, so text written under one
				// culture may not parse under another.
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.CreatedOn = null;
					else
						this.entity.CreatedOn = Convert.ToDateTime(value);						
				}
			}
				
			/// <summary>
            /// Used internally.
            /// </summary>
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ModifiedOn = null;
					else
						this.entity.ModifiedOn = Convert.ToDateTime(value);						
				}
			}
				
			/// <summary>
            /// Used internally.
            /// </summary>
			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// new Guid throws FormatException for text that is not in a GUID format.
					if(value == null || value.Length == 0) 
						this.entity.RepGUID = null;
					else
						this.entity.RepGUID = new Guid(value);						
				}
			}
			

			/// <summary>
			/// The owning entity; every getter and setter forwards to its typed property.
			/// </summary>
			private esLockSys entity;
		}
		#endregion
		
		#endregion
		
		#region Query Logic		
		/// <summary>
		/// Sends the query's loaded table back to this entity and gives the query the entity's own
		/// connection.
		/// </summary>
		protected void InitQuery(esLockSysQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
            // The table is loaded into the entity before the row count is checked, so a multi-row
            // result is already in the entity when the exception is thrown.
            bool val = this.PopulateEntity(table);
		  
            if (this.RowCount > 1)
            {
                throw new Exception("esLockSys can only hold one record of data");
            }
		
          return val;
		}
		#endregion
		
		/// <summary>
		/// Backing field for str, marked NonSerialized so it is not stored with the entity.
		/// </summary>
		[NonSerialized]
	    private esStrings esstrings = null;

	}
}
