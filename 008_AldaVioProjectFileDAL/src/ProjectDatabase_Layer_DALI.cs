/*
 * Typed EntitySpaces classes for the Chases_tombstones table: a collection, an entity base with a
 * concrete ChasesTombstones, and a query base. Each one takes its column metadata from the
 * ChasesTombstonesMetadata singleton. Loading works through a query whose OnLoadDelegate is set by
 * InitQuery: the collection accepts any number of rows, while the entity throws when more than one
 * comes back. Primary-key loads go either through a dynamic query or through the stored procedure
 * named in the entity's es settings, depending on the connection's SqlAccessType. String-based
 * property setting goes through esStrings, which turns text into Guid or DateTime values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{	
	/// <summary>
	/// Encapsulates the 'Chases_tombstones' table
	/// </summary>

	[Serializable]
	abstract public class esChasesTombstonesCollection : esEntityCollection
	{
		public esChasesTombstonesCollection()
		{
		}

        #region Protected Overrides
        /// <summary>
        /// The name the base collection reports for this collection type.
        /// </summary>
        protected override string GetCollectionName()
        {
            return "ChasesTombstonesCollection";
        }

        /// <summary>
        /// Routes the query's load result into this collection and makes the query use the
        /// collection's connection. Both must be set before the query loads.
        /// </summary>
        protected void InitQuery(esChasesTombstonesQuery query)
        {
            query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
        }

        /// <summary>
        /// Returns true only when at least one row was loaded; an empty table gives false.
        /// </summary>
        protected bool OnQueryLoaded(DataTable table)
        {
			this.PopulateCollection(table);
			return this.RowCount > 0 ? true : false;
        }

        /// <summary>
        /// Expects an esChasesTombstonesQuery. Any other query type becomes null through the cast,
        /// and InitQuery then fails when it dereferences it.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery(query as esChasesTombstonesQuery);
        }
        #endregion

		public virtual ChasesTombstones DetachEntity(ChasesTombstones entity)
		{
			return base.DetachEntity(entity) as ChasesTombstones;
		}
		
		public virtual ChasesTombstones AttachEntity(ChasesTombstones entity)
		{
			return base.AttachEntity(entity) as ChasesTombstones;
		}
		
		public virtual void Combine(ChasesTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer to return the typed entity. The as cast yields null for an
		/// element that is not a ChasesTombstones.
		/// </summary>
		public new ChasesTombstones this[int index]
		{
			get
			{
				return base[index] as ChasesTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(ChasesTombstones);
		}
	}
	


	[Serializable]
	abstract public class esChasesTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// The base returns null, so the dynamic primary-key load works only in a subclass that
		/// overrides this method, as ChasesTombstones does.
		/// </summary>
		protected virtual esChasesTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esChasesTombstones()
		{
		}
		
		public esChasesTombstones(DataRow row)
			: base(row)
		{
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the connection's access type: DynamicSQL builds a query, and
		/// any other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

        /// <summary>
        /// Same choice as the overload above, but the caller supplies the access type instead of
        /// the connection.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(id);
            else
                return this.LoadByPrimaryKeyStoredProcedure(id);
        }

		/// <summary>
		/// Builds a fresh query filtered on Id equal to id. Load passes the rows to the entity's
		/// OnQueryLoaded, which throws if more than one row matches.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esChasesTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
        /// <summary>
        /// Passes the key as parameter "ID" to the procedure named by es.spLoadByPrimaryKey.
        /// </summary>
        private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
        {
            esParameters parms = new esParameters();
            parms.Add("ID", id);
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

        #endregion

		#region IProperty Members

        /// <summary>
        /// Not serialized, so subscribers are not carried along when the entity is serialized.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void OnPropertyChanged(string propertyName)
		{
            if(this.PropertyChanged!=null)
			{
				this.PropertyChanged(this,new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion

        #region esIEntity Members
        
        /// <summary>
        /// Every key in values must be a string; otherwise the foreach cast throws
        /// InvalidCastException.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
            foreach (string propertyName in values.Keys)
			{
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        public override void SetProperty(string name, object value)
        {
            // Creates a row first, so a new entity can be filled by name without an explicit
            // AddNew.
            if (this.Row == null) this.AddNew();

            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
            if (col != null)
            {
                // Null and string values go through the esStrings setters, which parse text. For
                // example, "" on Id stores null, while a malformed Guid string makes new Guid
                // throw FormatException.
                if (value == null || value.GetType().ToString() == "System.String")
                {
                    // Use the strongly typed property
                    switch (name)
                    {
                        case "Id": this.str.Id = (string)value; break; 
                        case "DeletedPK": this.str.DeletedPK = (string)value; break; 
                        case "DeletedDate": this.str.DeletedDate = (string)value; break; 
                    }
                }
                else
                {
                    // A typed value is assigned only when its runtime type matches exactly. For
                    // example, an int passed for Id matches no case and is silently ignored.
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
                // A name that is not a mapped property but is a column of the row's table is
                // written straight into the row, with no type check and no change event.
                this.Row[name] = value;
            }
            else
            {
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }
		
		#endregion


		#region Properties

			#region Id
			/// <summary>
			/// Reads and writes go through the ID column. The change event fires only when the base
			/// setter returns true.
			/// </summary>
			virtual public System.Guid? Id
			{
				get
				{
					return base.GetSystemGuid(ChasesTombstonesMetadata.ColumnNames.Id);				
				}
				
				set
				{
					if(base.SetSystemGuid(ChasesTombstonesMetadata.ColumnNames.Id, value))
					{
						if(this.PropertyChanged != null)
						{
							this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Id"));
						}
					}
				}
			}
			#endregion
			
			#region DeletedPK
			virtual public System.Guid? DeletedPK
			{
				get
				{
					return base.GetSystemGuid(ChasesTombstonesMetadata.ColumnNames.DeletedPK);				
				}
				
				set
				{
					if(base.SetSystemGuid(ChasesTombstonesMetadata.ColumnNames.DeletedPK, value))
					{
						if(this.PropertyChanged != null)
						{
							this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DeletedPK"));
						}
					}
				}
			}
			#endregion
			
			#region DeletedDate
			virtual public System.DateTime? DeletedDate
			{
				get
				{
					return base.GetSystemDateTime(ChasesTombstonesMetadata.ColumnNames.DeletedDate);				
				}
				
				set
				{
					if(base.SetSystemDateTime(ChasesTombstonesMetadata.ColumnNames.DeletedDate, value))
					{
						if(this.PropertyChanged != null)
						{
							this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DeletedDate"));
						}
					}
				}
			}
			#endregion
			

		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Created on first use and hidden from designers.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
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
		
		/// <summary>
		/// A text view of the entity: each getter turns null into an empty string, and each setter
		/// turns null or empty text back into null.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esChasesTombstones entity)
			{	
				this.entity = entity;
			}
			
		
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// Guid.ToString gives the hyphenated form that new Guid in the setter accepts,
					// so the round trip is exact.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					entity.Id = value == null || value == System.String.Empty ? (System.Nullable<System.Guid>)null : new System.Guid(value);
				}
			}
		
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					entity.DeletedPK = value == null || value == System.String.Empty ? (System.Nullable<System.Guid>)null : new System.Guid(value);
				}
			}
		
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// DateTime.ToString and Convert.ToDateTime in the setter both use the current
					// culture, so text written under one culture may not parse under another.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					entity.DeletedDate = value == null || value == System.String.Empty ? (System.Nullable<System.DateTime>)null : System.Convert.ToDateTime(value);
				}
			}
			
			private esChasesTombstones entity;
		}
		#endregion
		
		#region Query Logic
        /// <summary>
        /// Same wiring as the collection's InitQuery, but the loaded rows go to this single entity.
        /// </summary>
        protected void InitQuery(esChasesTombstonesQuery query)
        {
            query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
        }
		
		[System.Diagnostics.DebuggerNonUserCode]
        protected bool OnQueryLoaded(DataTable table)
        {
			// The rows are already placed into the entity before the count check, so the exception
			// is raised after the entity has been filled.
			bool val = this.PopulateEntity(table);
			if (this.RowCount > 1)
			{
				throw new Exception("esChasesTombstones can only hold one record of data");
			}
			
			return val;
        }
		#endregion
		
		/// <summary>
		/// Not serialized. After deserialization the str property rebuilds it on first access.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
	}
	


	[Serializable]
	[System.Diagnostics.DebuggerDisplay("ChasesTombstones ({Id})")]
	public class ChasesTombstones : esChasesTombstones
	{
		/// <summary>
		/// Returns an empty list, so the entity exposes no hierarchical child properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		#region Custom Persistence

		
		/// <summary>
		/// These save hooks are empty, so saving copies no keys between this entity and any other.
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

		#endregion
		
		
		public ChasesTombstones()
		{
		}
		
		public ChasesTombstones(DataRow row)
			: base(row)
		{
		}
		
		/// <summary>
		/// All instances share the one metadata singleton.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ChasesTombstonesMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esChasesTombstonesQuery GetDynamicQuery()
		{
			// Because the reset comes first, the null check is always true, and a query built
			// earlier through Query or Load is replaced.
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new ChasesTombstonesQuery();			
				this.InitQuery(query);
   			}
			return this.query;
		}

		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Created lazily and kept until QueryReset, GetDynamicQuery or Load replaces it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ChasesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ChasesTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Adopts the caller's query and wires it to this entity before loading. A null query fails
		/// inside InitQuery.
		/// </summary>
		public bool Load(ChasesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private ChasesTombstonesQuery query;		
	}
	


	[Serializable]
	abstract public class esChasesTombstonesQuery : esDynamicQuery
	{
		protected esChasesTombstonesQuery()
		{
		}
		
		/// <summary>
		/// Gives the query the same metadata singleton the entity uses.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return ChasesTombstonesMetadata.Meta();
			}
		}		
		
		#region QueryItems

		/// <summary>
		/// Each access returns a new item bound to this query with the column name and type, ready
		/// for comparisons such as query.Id == id inside Where.
		/// </summary>
		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, ChasesTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		} 
		
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, ChasesTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		} 
		
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, ChasesTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		} 
		
		#endregion
		
	
	}
}
