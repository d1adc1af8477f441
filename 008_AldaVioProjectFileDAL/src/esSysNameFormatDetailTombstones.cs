/*
 * Abstract base of the detail tombstone entity. It provides typed nullable properties over the ID,
 * DeletedPK and DeletedDate columns, a string view of them through str, change notification, and
 * loading by primary key. LoadByPrimaryKey either runs the dynamic query supplied by the derived
 * GetDynamicQuery or calls the stored procedure named in metadata. The dynamic path ends in
 * OnQueryLoaded, which fills this entity and rejects more than one row. SetProperty routes untyped
 * values to the string or typed setters, and typed setters raise PropertyChanged only when the
 * base setter reports a change.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections;
using System.Runtime.CompilerServices;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esSysNameFormatDetailTombstones : esEntity, INotifyPropertyChanged
	{
		[NonSerialized]
		private PropertyChangedEventHandler cm;
		
        [NonSerialized]
        private esSysNameFormatDetailTombstones.esStrings esstrings;

		/// <summary>
		/// Returns null here; LoadByPrimaryKeyDynamic needs a derived class to override it with a
		/// real query, as the concrete entity does.
		/// </summary>
		protected virtual esSysNameFormatDetailTombstonesQuery GetDynamicQuery()
        {
            return null;
        }
        
        public esSysNameFormatDetailTombstones()
        {}
        
		public esSysNameFormatDetailTombstones(DataRow row) : base(row)
        {}
        
		#region LoadBy Primary Key(s)

		/// <summary>
		/// DynamicSQL connections build a Where on Id, and any other access type calls the stored
		/// procedure. The overload below takes the access type from the caller instead of the
		/// connection.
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
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(id);           
            else
                return LoadByPrimaryKeyStoredProcedure(id);
        }

        private bool LoadByPrimaryKeyDynamic(System.Guid id)
        {
            esSysNameFormatDetailTombstonesQuery query = this.GetDynamicQuery();
            // With the concrete entity's GetDynamicQuery the query is new on each call, so this Id
            // condition is not combined with earlier ones.
            query.Where(query.Id == id);
            return query.Load();
        }
        
        private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
        {
            esParameters parms = new esParameters();
            // The parameter name ID matches the database column; the procedure name comes from
            // this entity's es.spLoadByPrimaryKey.
            parms.Add("ID",id);
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }       

		#endregion
		
		#region INotifyPropertyChanged...
		/// <summary>
		/// Synchronized add and remove lock on this instance so concurrent subscriptions do not
		/// lose handlers; the handler field is not serialized, so subscribers are dropped when the
		/// entity is serialized.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                cm += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                cm -= value;
            }
        }
		
		protected void OnPropertyChanged(string propertyName)
		{
			// Without subscribers the field is null and nothing is raised.
			if (cm != null)
			{
				cm(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
        #region SetProperties
        public override void SetProperties(IDictionary values)
        {
            // Each key must be a string property or column name; values are applied one at a time,
            // so a bad name throws after earlier keys have already been set.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }
        #endregion
        
		#region SetProperty( String name, Object value ) - IMORTANT!
		public override void SetProperty(string name, object value)
		{
			// Creates a row first so that both the typed setters and the raw Row write have
			// somewhere to store the value.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
				
			if (col != null)
			{
				// Strings and null go through the esStrings converters. For example, "" or null
				// for DeletedDate stores null, while non-Guid text for Id throws FormatException
				// from the Guid constructor.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{              
						case "Id": this.str.Id = (string) value; break;							
						case "DeletedPK": this.str.DeletedPK = (string) value; break;							
						case "DeletedDate": this.str.DeletedDate = (string) value; break;
					}
				}
				else
				{
					// Other values are written only when their runtime type is exactly Guid or
					// DateTime as the column needs; anything else, such as an int for Id, leaves
					// the property unchanged without an error.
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
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
                this.Row[name] = value;
	        }
			else
			{
				// Any name found neither in metadata nor among the table's columns throws.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
	
		#region Column Properties
	
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(SysNameFormatDetailTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				if(base.SetSystemGuid(SysNameFormatDetailTombstonesMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged("Id");
			}
		}
		
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(SysNameFormatDetailTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(SysNameFormatDetailTombstonesMetadata.ColumnNames.DeletedPK, value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(SysNameFormatDetailTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(SysNameFormatDetailTombstonesMetadata.ColumnNames.DeletedDate, value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		
		#endregion				
		
		#region String Properties
		
		[BrowsableAttribute(false)]
		public esSysNameFormatDetailTombstones.esStrings str
		{
			get
			{
				if(esstrings == null)
				{
					esstrings = new esSysNameFormatDetailTombstones.esStrings(this);
				}
				return esstrings;
			}
		}
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esSysNameFormatDetailTombstones entity)
			{
				this.entity = entity;
			}
			
		
			/// <summary>
			/// Converts the key to and from text: null reads as String.Empty, and null or empty
			/// text writes null.
			/// </summary>
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					System.Guid? data = null;
					
					// Any other text must be in a format the Guid constructor accepts, or
					// FormatException is thrown before the entity is touched.
					if (value == null || value.Length == 0) 
						data = null;
					else
						data = new System.Guid(value);
					
					entity.Id = data;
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
					System.Guid? data = null;
					
					if (value == null || value.Length == 0) 
						data = null;
					else
						data = new System.Guid(value);
					
					entity.DeletedPK = data;
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Convert.ToString and Convert.ToDateTime use the current culture, so the text
					// form of DeletedDate depends on the thread's culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					System.DateTime? data = null;
					
					if (value == null || value.Length == 0) 
						data = null;
					else
						data = Convert.ToDateTime(value);
					
					entity.DeletedDate = data;
				}
			}
			
			/// <summary>
			/// The owning entity; string writes go through its typed properties, so they also raise
			/// PropertyChanged when a value changes.
			/// </summary>
			private esSysNameFormatDetailTombstones entity;
		}
		#endregion

		#region Query Logic
		protected void InitQuery(esSysNameFormatDetailTombstonesQuery query)
		{
			// Routes the query's loaded DataTable to OnQueryLoaded and runs the query on this
			// entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;			
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is loaded into the entity before the row count is checked, so a result of
			// two or more rows still populates the entity and then throws.
			bool retVal = this.PopulateEntity(table);
			
			
			if (this.RowCount > 1)
			{
			    throw new Exception("esSysNameFormatDetailTombstones can only hold one record of data");
			}
			
			return retVal;
		}		
		#endregion					
	}
}
