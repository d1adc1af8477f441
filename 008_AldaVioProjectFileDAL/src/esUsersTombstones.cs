/*
 * Abstract base for a single Users_tombstones entity, with typed nullable properties over the
 * row's ID, DeletedPK and DeletedDate columns, a string view of them in esStrings, and primary-key
 * loading. LoadByPrimaryKey goes either through a dynamic query from GetDynamicQuery, which a
 * subclass must override, or through the load-by-key stored procedure. InitQuery hooks each query
 * so that its results flow into OnQueryLoaded and fill this entity, which may hold at most one
 * row. Property setters raise PropertyChanged when the underlying set returns true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.ComponentModel;
using System.Data.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUsersTombstones : esEntity, INotifyPropertyChanged
	{
		#region INotifyPropertyChanged Members
		[NonSerialized]
		private PropertyChangedEventHandler propertyChanged;
        [NonSerialized]
        private esStrings esstrings;

        /// <summary>
        /// Returns null here, so the dynamic load path throws NullReferenceException unless a
        /// subclass overrides this.
        /// </summary>
        protected virtual esUsersTombstonesQuery GetDynamicQuery()
        {
            return null;
        }
		/// <summary>
		/// Raised when a property changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				propertyChanged += value;
			}
			remove
			{
				propertyChanged -= value;
			}
		}
		#endregion

		#region OnPropertyChanged
		/// <summary>
		/// Allows for derived classes to handle the PropertyChanged event.
		/// </summary>
		/// <param name="propertyName"></param>
		protected void OnPropertyChanged(string propertyName)
		{
			if(propertyChanged != null) 
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		public esUsersTombstones()
		{

		}	
	
		public esUsersTombstones(DataRow row)
			: base(row)
		{
			
		}
		
        public virtual bool LoadByPrimaryKey(System.Guid id)
        {
            // The connection's access type chooses between the dynamic query and the stored
            // procedure.
            if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(id);
            else
                return LoadByPrimaryKeyStoredProcedure(id);

        }
        
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(id);
            else
                return LoadByPrimaryKeyStoredProcedure(id);

        }
        
        private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
            esUsersTombstonesQuery query = this.GetDynamicQuery();
            // Load runs through the callback set by InitQuery, so the row ends up in this entity
            // and the result is PopulateEntity's.
            query.Where(query.Id == id);
			return query.Load();
		}

        private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
        {
            esParameters parms = new esParameters();
			// The parameter is named ID, as the table's key column is.
			parms.Add("ID", id);

            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

		#region SetProperties

		public override void SetProperties(IDictionary values)
		{
			// Every key must be a string, or the foreach cast throws InvalidCastException.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// A new row is added first when none exists, so setting a value on an empty entity
			// works.
			if(this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings go through str, which parses them; for example "DeletedPK"
				// given a GUID string becomes a Guid, and an empty string becomes null.
				if(value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "Id": this.str.Id = (string)value; break;
						case "DeletedPK": this.str.DeletedPK = (string)value; break;
						case "DeletedDate": this.str.DeletedDate = (string)value; break;
					}
				}
				else
				{
					// Other values are set only when their runtime type matches exactly; passing
					// the int 5 for Id matches no case and is silently ignored.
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
			else if(this.Row.Table.Columns.Contains(name))
			{
				// Names that are not mapped properties but are columns of the row's table are
				// written raw, without PropertyChanged; any other name throws.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion

        #region Properties

        public virtual System.Guid? Id
        {
            get
            {
                return this.GetSystemGuid(UsersTombstonesMetadata.ColumnNames.Id);
            }

            set
            {
                // PropertyChanged is raised only when SetSystemGuid returns true; the same pattern
                // holds for the other two properties.
                if(this.SetSystemGuid(UsersTombstonesMetadata.ColumnNames.Id, value))
				{
					OnPropertyChanged("Id");
				}
			}
        }
        
        public virtual System.Guid? DeletedPK
        {
            get
            {
                return this.GetSystemGuid(UsersTombstonesMetadata.ColumnNames.DeletedPK);
            }

            set
            {
                if(this.SetSystemGuid(UsersTombstonesMetadata.ColumnNames.DeletedPK, value))
				{
					OnPropertyChanged("DeletedPK");
				}
			}
        }
        
        public virtual System.DateTime? DeletedDate
        {
            get
            {
                return this.GetSystemDateTime(UsersTombstonesMetadata.ColumnNames.DeletedDate);
            }

            set
            {
                if(this.SetSystemDateTime(UsersTombstonesMetadata.ColumnNames.DeletedDate, value))
				{
					OnPropertyChanged("DeletedDate");
				}
			}
        }
        



        /// <summary>
        /// Created on first use and not serialized, so it is recreated after deserialization.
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
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esUsersTombstones entity)
			{
				this.entity = entity;
			}
			
            public System.String Id
            {
                get
                {
                    System.Guid? data = entity.Id;
	
				    // Null reads back as an empty string, matching the setter, which turns null or
				    // empty into null.
				    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }
                
                set
                {
	                if (value == null || value.Length == 0)
		                entity.Id = null;
	                else
					{
						// Text that is not a valid GUID makes the Guid constructor throw
						// FormatException.
						entity.Id = new System.Guid(value);
					}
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
	                if (value == null || value.Length == 0)
		                entity.DeletedPK = null;
	                else
					{
						entity.DeletedPK = new System.Guid(value);
					}
				}
            }
            
            public System.String DeletedDate
            {
                get
                {
                    System.DateTime? data = entity.DeletedDate;
	
				    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }
                
                set
                {
	                if (value == null || value.Length == 0)
		                entity.DeletedDate = null;
	                else
					{
						// Parsed with Convert.ToDateTime, which follows the current culture.
						entity.DeletedDate = System.Convert.ToDateTime(value);
					}
				}
            }
            

			private esUsersTombstones entity;
		}
		#endregion
		
    	#region Query Logic
		protected void InitQuery(esUsersTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// A query that returns several rows throws after populating, so dynamic loads must
			// target at most one record, as the primary-key lookup does.
			bool retVal = this.PopulateEntity(table);
			
			if(this.RowCount > 1) 
			{
				throw new Exception("esUsersTombstones can only hold one record of data");
			}

			return retVal;
		}
		#endregion
	}
}
