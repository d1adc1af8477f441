/*
 * Abstract base for one SysnamesDrawingsSysnamesTombstones row. It provides typed properties for
 * the ID, DeletedPK and DeletedDate columns, which raise PropertyChanged when the base setters
 * return true. It can load a row by primary key, either through a dynamic query from the derived
 * class or through a stored procedure. SetProperty lets callers assign columns by name, with
 * string values parsed through the nested esStrings helper. Queries are tied to the entity by
 * InitQuery, and OnQueryLoaded rejects results holding more than one row.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// Encapsulates the 'SysnamesDrawingsSysnamesTombstones' table
    /// </summary>

    [Serializable]
    public abstract class esSysnamesDrawingsSysnamesTombstones : esEntity, INotifyPropertyChanged
    {
        #region Protected Virtual Methods

        /// <summary>
        /// Returns null here; LoadByPrimaryKeyDynamic depends on a derived class overriding this to
        /// return a fresh query.
        /// </summary>
        protected virtual esSysnamesDrawingsSysnamesTombstonesQuery GetDynamicQuery()
        {
            return null;
        }

        #endregion

        public esSysnamesDrawingsSysnamesTombstones()
        {			
		}

        public esSysnamesDrawingsSysnamesTombstones(DataRow row) : base(row)
        {
        }

        #region Load by Primary Key Methods 

        public virtual bool LoadByPrimaryKey(System.Guid id)
        {
            // The connection's SqlAccessType chooses between a dynamic query and the stored
            // procedure.
            return this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL ? this.LoadByPrimaryKeyDynamic(id) :this.LoadByPrimaryKeyStoredProcedure(id);
        }

        /// <summary>
        /// Same as above, but the caller chooses the access type instead of the connection.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Guid id)
        {
            return sqlAccessType == esSqlAccessType.DynamicSQL ?this.LoadByPrimaryKeyDynamic(id) : this.LoadByPrimaryKeyStoredProcedure(id);
        }

        private bool LoadByPrimaryKeyDynamic(System.Guid id)
        {
           esSysnamesDrawingsSysnamesTombstonesQuery query = this.GetDynamicQuery();
            // Filters on the ID column; the loaded result then passes through OnQueryLoaded.
            query.Where(query.Id == id);
            return query.Load();
        }

        private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
        {
            esParameters parms = new esParameters();
            // Calls the entity's load-by-key stored procedure with the key passed as parameter
            // "ID".
            parms.Add("ID", id);            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

		#endregion
        	
		#region INotifyPropertyChanged Members

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}			
		}

		#endregion		
		
		#region Properties

        public override void SetProperties(IDictionary values)
        {
            // Each key is cast to string by the foreach, and each pair is applied in turn through
            // SetProperty.
            foreach (string propertyName in values.Keys) 
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        public override void SetProperty(string name, object value) 
        {
            // Adds a new row first, so setting a property on an empty entity creates a row.
            if (this.Row == null) this.AddNew();

            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

            if (col != null)
            {
	            // Null and string values go through the esStrings parsers; for example,
	            // SetProperty("DeletedPK", "") clears the column to null.
	            if (value == null || value.GetType().ToString() == "System.String")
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
	                // Use the strongly typed property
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
		    else if (this.Row.Table.Columns.Contains(name))
		    {
		        // A name missing from the metadata but present as a row column is written raw,
		        // with no type checks.
		        this.Row[name] = value;		        
		    }
		    else
            {
                // Names found in neither the metadata nor the row's table raise an error.
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }		
		
		public virtual System.Guid? Id
		{
			get
			{
				// The property is named Id but reads and writes the column "ID".
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// PropertyChanged is raised only when SetSystemGuid returns true.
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

        [BrowsableAttribute( false )]
        public esStrings str
        {
            get
            {
                // Created on first access and cached; it is not serialized, so it is recreated
                // after deserialization.
                if (esstrings == null)
                {
                    esstrings = new esStrings(this);
                }

                return esstrings;
            }
        }

		/// <summary>
		/// A string view of the columns. Getters turn null into an empty string, and setters turn
		/// null or empty text into null.
		/// </summary>
		[Serializable]
        public sealed class esStrings
        {
            public esStrings(esSysnamesDrawingsSysnamesTombstones entity)
            {
                this.entity = entity;
            }
           
		    public System.String Id
			{
				get
				{
		            System.Guid? data = entity.Id;
					// Convert.ToString renders the Guid in its standard hyphenated form.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
		            if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new System.Guid(value);
					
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
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new System.Guid(value);
					
				}
			}
		
		    public System.String DeletedDate
			{
				get
				{
		            System.DateTime? data = entity.DeletedDate;
					// Formatting follows the current culture, so the text can differ between
					// machines.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
		            if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = System.Convert.ToDateTime(value);
					
				}
			}

			private esSysnamesDrawingsSysnamesTombstones entity;
		}

        #endregion

			

		#region Query Logic

        protected void InitQuery(esSysnamesDrawingsSysnamesTombstonesQuery query)
        {
            // The delegate sends loaded tables to OnQueryLoaded, and the query shares this
            // entity's connection.
            query.OnLoadDelegate = OnQueryLoaded;
            query.es.Connection = ((IEntity)this).Connection;
        }

		#region Query Hookup
        
		[DebuggerNonUserCode]
        protected bool OnQueryLoaded(DataTable table)
        {
            // The entity is filled first; the row count is checked afterwards.
            bool dataFound = this.PopulateEntity(table);

            // A query matching more than one row throws, so queries loaded into this entity must
            // match at most one record.
            if (this.RowCount > 1)
            {
                throw new Exception("esSysnamesDrawingsSysnamesTombstones can only hold one record of data");
            }

            return dataFound;
        }
		#endregion
		
		#endregion
		
		/// <summary>
		/// Kept out of serialization; the str property recreates it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
