/*
 * Abstract base for a single tombstone entity. It loads by primary key, gives typed and string
 * access to the three columns, raises change notifications, and turns a query result into this
 * one-row entity. LoadByPrimaryKey either calls a stored procedure or builds a query through the
 * subclass's GetDynamicQuery, whose InitQuery wiring makes OnQueryLoaded fill the entity. The
 * typed setters write through the framework's SetSystemGuid and SetSystemDateTime and raise
 * PropertyChanged only when those calls return true. The nested esStrings wrapper converts values
 * to and from text for SetProperty and for callers that bind strings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public partial class esRelatedProjectsTombstones : esEntity, INotifyPropertyChanged
	{
	    /// <summary>
	    /// The route comes from the connection's SqlAccessType: DynamicSQL builds a query, and
	    /// every other value calls the stored procedure.
	    /// </summary>
	    public virtual bool LoadByPrimaryKey(System.Guid id)
	    {
	        if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(id); 
            else
            return LoadByPrimaryKeyStoredProcedure(id);
        }
        
        /// <summary>
        /// Makes the same choice, but the caller supplies the access type instead of the
        /// connection.
        /// </summary>
        public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
	    {
	        if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(id); 
            else
            return LoadByPrimaryKeyStoredProcedure(id);
        }
        
	    
	    /// <summary>
	    /// Relies on the subclass override of GetDynamicQuery, since this base returns null. The
	    /// concrete entity's override hands back a fresh query already wired to this entity.
	    /// </summary>
	    private bool LoadByPrimaryKeyDynamic(System.Guid id)
	    {
		    esRelatedProjectsTombstonesQuery query = this.GetDynamicQuery();
            query.Where(query.Id == id);
	        return query.Load();
        }

        /// <summary>
        /// Passes the key as a parameter named ID to the procedure named by es.spLoadByPrimaryKey.
        /// </summary>
        private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
        {
            esParameters parms = new esParameters();
            parms.Add("ID", id);
            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
	}
	
	
	
	abstract public partial class esRelatedProjectsTombstones : esEntity
	{
		public esRelatedProjectsTombstones()
		{
			
		}

		public esRelatedProjectsTombstones(DataRow row)
			: base(row)
		{
		}
			
        #region Property Changed Event Handling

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

	    #region SetProperty

		/// <summary>
		/// Each key goes through SetProperty, so an unknown name throws partway through and the
		/// keys applied before it stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Adds a row first if the entity has none. Null and string values go through the esStrings
		/// converters. Any other value is assigned only when its runtime type exactly matches the
		/// property; otherwise it is ignored without error. A name missing from the metadata but
		/// present as a DataTable column is written straight into the row.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// For example, SetProperty("Id", "") sets Id to null through str.Id, while a boxed
				// Guid skips this branch and goes to the typed switch below.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch(name)
					{ 
						case "Id": this.str.Id = (string)value; break;							
						case "DeletedPK": this.str.DeletedPK = (string)value; break;							
						case "DeletedDate": this.str.DeletedDate = (string)value; break;							
						default: break; 
					}
				}
				else
				{
					switch(name)
					{ 
						case "Id":
							// A boxed Guid is accepted here; a value of any other type, such as an
							// int, leaves Id unchanged.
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
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

	    #endregion

	#region Data Properties

		/// <summary>
		/// The value is read and written through the base by column name. PropertyChanged fires
		/// only when SetSystemGuid returns true.
		/// </summary>
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(RelatedProjectsTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				if(base.SetSystemGuid(RelatedProjectsTombstonesMetadata.ColumnNames.Id, value))
				{
					if (this.PropertyChanged != null)
					{
						this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Id"));
					}
				}
			}
		}

		public virtual System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(RelatedProjectsTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(RelatedProjectsTombstonesMetadata.ColumnNames.DeletedPK, value))
				{
					if (this.PropertyChanged != null)
					{
						this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DeletedPK"));
					}
				}
			}
		}

		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(RelatedProjectsTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(RelatedProjectsTombstonesMetadata.ColumnNames.DeletedDate, value))
				{
					if (this.PropertyChanged != null)
					{
						this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DeletedDate"));
					}
				}
			}
		}

		#endregion
		
		#region String Properties

		/// <summary>
		/// Created on first use and then reused. The esstrings field is not serialized, so after
		/// deserialization the wrapper is rebuilt on the next access.
		/// </summary>
		[BrowsableAttribute(false)]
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
			public esStrings(esRelatedProjectsTombstones entity)
			{
				this.entity = entity;
			}
			
			
			/// <summary>
			/// A null Id reads as an empty string. Writing null or an empty string clears Id, and
			/// any other text must parse as a Guid or the Guid constructor throws FormatException.
			/// </summary>
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return data == null ? String.Empty : Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Id = null;
					else					
						entity.Id = new Guid(value);
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? String.Empty : Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DeletedPK = null;
					else					
						entity.DeletedPK = new Guid(value);
				}
			}
			
			/// <summary>
			/// Convert formats and parses dates with the current culture, so text written under one
			/// culture may fail to parse under another.
			/// </summary>
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					return data == null ? String.Empty : Convert.ToString(data);					
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DeletedDate = null;
					else					
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			private esRelatedProjectsTombstones entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Connects a query to this entity: results come back through OnQueryLoaded, and the query
		/// uses the entity's connection.
		/// </summary>
		protected void InitQuery(esRelatedProjectsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// PopulateEntity runs before the row-count check, so the entity is already filled when
		/// more than one row causes the throw. The return value tells whether any data was found.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool dataFound = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esRelatedProjectsTombstones can only hold one record of data");
			}

			return dataFound;
		}
		#endregion
		
		/// <summary>
		/// Returns null here; concrete subclasses override this to supply a query wired through
		/// InitQuery.
		/// </summary>
		virtual protected esRelatedProjectsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		
		[NonSerialized]
		private esStrings esstrings = null;
	}
	
}
