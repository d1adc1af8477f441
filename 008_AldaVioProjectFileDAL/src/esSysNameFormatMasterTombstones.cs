/*
 * Base classes for the tombstone entity and its collection, plus the concrete entity. The
 * collection base binds each query to its connection, fills itself from the loaded table, and adds
 * typed wrappers over the EntitySpaces collection. The entity base loads one row by key, through
 * either a dynamic query or the stored procedure. It exposes the three columns as typed nullable
 * properties that raise PropertyChanged, offers string versions through esStrings, and throws on
 * results with more than one row. The concrete entity supplies the metadata, a lazily built query
 * that Load can replace, and empty key and hierarchy hooks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSysNameFormatMasterTombstonesCollection : esEntityCollection
	{
        public esSysNameFormatMasterTombstonesCollection()
        {

        }
	
		#region Query Logic
		
        protected override string GetCollectionName()
		{
			return "SysNameFormatMasterTombstonesCollection";
		}
		
        /// <summary>
        /// Every query this collection uses must go through this method. It routes the loaded table
        /// to OnQueryLoaded and gives the query this collection's connection.
        /// </summary>
        protected void InitQuery(esSysNameFormatMasterTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		#region Overrides
		
		
		
		/// <summary>
		/// Fills the collection from the loaded table. It returns true only when at least one row
		/// arrived, so an empty result gives false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esSysNameFormatMasterTombstonesQuery);
		}

		#endregion
		
		#endregion
		
		#region Methods - Überschrieben
		public virtual SysNameFormatMasterTombstones DetachEntity(SysNameFormatMasterTombstones entity)
		{
			return base.DetachEntity(entity) as SysNameFormatMasterTombstones;
		}
				
		public virtual SysNameFormatMasterTombstones AttachEntity(SysNameFormatMasterTombstones entity)
		{
			return base.AttachEntity(entity) as SysNameFormatMasterTombstones;
		}
		
		public virtual void Combine(SysNameFormatMasterTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer with a typed one. Through a reference typed as the base class,
		/// the untyped indexer is used instead.
		/// </summary>
		new public SysNameFormatMasterTombstones this[int index]
		{
			get
			{
				return base[index] as SysNameFormatMasterTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(SysNameFormatMasterTombstones);
		}
		#endregion
		
	}
	
	[Serializable]
	abstract public class esSysNameFormatMasterTombstones : esEntity, INotifyPropertyChanged
	{
		#region Query Factory
		
		/// <summary>
		/// Returns null here. LoadByPrimaryKeyDynamic needs a subclass override, such as the one in
		/// SysNameFormatMasterTombstones, to get a usable query.
		/// </summary>
		protected virtual esSysNameFormatMasterTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
	
		#endregion
	
		#region Constructors
		public esSysNameFormatMasterTombstones()
		{
		}
		
		public esSysNameFormatMasterTombstones(DataRow row) : base(row)
		{
		}
		#endregion
	
		#region Load By Primary Key
		
		/// <summary>
		/// Chooses the path from the connection's SqlAccessType. DynamicSQL builds a query; any
		/// other value uses the stored procedure named in spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Guid id)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Makes the same choice, but the caller supplies the access type instead of it being read
		/// from the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Guid id)
		{
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}
		
		private bool LoadByPrimaryKeyDynamic(Guid id)
		{
			esSysNameFormatMasterTombstonesQuery query = this.GetDynamicQuery();
			// Filters on the ID column through the Id query item.
			query.Where(query.Id == id );
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter is named ID, so the stored procedure has to accept a parameter with
			// that name.
			parms.Add("ID",id);
				
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		#region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
        /// <summary>
        /// Called when a property changes.
        /// </summary>
        /// <param name="propertyName"></param>
		protected void OnPropertyChanged(string propertyName)
		{
			if(this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
		#region Methods - Überschrieben
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// If the entity has no row yet, one is created first, so setting a property on a new
		/// entity works. For names known to the metadata, the value's type picks the route. Null or
		/// a string goes through the esStrings parsers; for example, DeletedDate set to "" becomes
		/// null. Any other value is stored only when its runtime type is exactly Guid or DateTime
		/// for that property; otherwise it is ignored without error. Names missing from the
		/// metadata are written straight to the row if it has such a column; if not, an exception
		/// is thrown.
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
						case "Id": this.str.Id = (string)value; break;						
						case "DeletedPK": this.str.DeletedPK = (string)value; break;						
						case "DeletedDate": this.str.DeletedDate = (string)value; break;						
						default: break;
					}
				}
				else
				{
					switch (name)
					{
						case "Id":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (Guid?)value;
							break;
						case "DeletedPK":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (Guid?)value;
							break;
						case "DeletedDate":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (DateTime?)value;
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

		public virtual Guid? Id
		{
			get
			{
				// The property is Id but the column is ID. PropertyChanged is raised only when
				// SetSystemGuid returns true.
				return this.GetSystemGuid("ID");
			}
			
			set
			{
				if(this.SetSystemGuid("ID", value)) 
				{
					if(this.PropertyChanged != null) 
					{ 
						this.PropertyChanged(this, new PropertyChangedEventArgs("Id")); 
					} 
				} 
			}
		}

		public virtual Guid? DeletedPK
		{
			get
			{
				return this.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(this.SetSystemGuid("DeletedPK", value)) 
				{
					if(this.PropertyChanged != null) 
					{ 
						this.PropertyChanged(this, new PropertyChangedEventArgs("DeletedPK")); 
					} 
				} 
			}
		}

		public virtual DateTime? DeletedDate
		{
			get
			{
				return this.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(this.SetSystemDateTime("DeletedDate", value)) 
				{
					if(this.PropertyChanged != null) 
					{ 
						this.PropertyChanged(this, new PropertyChangedEventArgs("DeletedDate")); 
					} 
				} 
			}
		}

		
		#region String Properties
		
		/// <summary>
		/// Created on first use and then kept. The backing field is not serialized, so after
		/// deserialization a new wrapper is made on the next access.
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
			
		/// <summary>
		/// A text view of the entity's typed properties. Getters turn null into an empty string,
		/// and setters turn null or empty into null and parse anything else.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esSysNameFormatMasterTombstones entity)
			{
				this.entity = entity;
			}
			public System.String Id
			{
				get
				{
					Guid? data = entity.Id;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// A null or empty string clears the value. Other text goes to new Guid, which
					// throws FormatException if the text is not a valid GUID.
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
					Guid? data = entity.DeletedPK;
					return data == null ? String.Empty : System.Convert.ToString(data);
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
					DateTime? data = entity.DeletedDate;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, so the same text can
					// give a different date, or fail, on machines with different settings.
					if(value == null || value.Length == 0)
						this.entity.DeletedDate = null;
					else
						this.entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			private esSysNameFormatMasterTombstones entity;
		}
		#endregion
	
		#region Query Logic
		
		protected void InitQuery(esSysNameFormatMasterTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode()]
		protected bool OnQueryLoaded(DataTable table)
		{
			// A query that matches two or more rows throws after populating. Zero or one row
			// returns PopulateEntity's result.
			bool val = this.PopulateEntity(table);			
			if(this.RowCount > 1)
				throw new Exception("esSysNameFormatMasterTombstones can only hold one record of data");				
			return val;
		}
		#endregion

		#region Private Methods, Variables
		[NonSerialized]
	    private esStrings esstrings = null;		
		#endregion        
	}


	[Serializable]
	[System.Diagnostics.DebuggerDisplay("SysNameFormatMasterTombstones ({Id})")]
	public class SysNameFormatMasterTombstones : esSysNameFormatMasterTombstones
	{
        #region Hierarchical Properties
		
		/// <summary>
		/// No related entities are exposed, so the list is empty, and the three save-key hooks
		/// below do nothing.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		#endregion

        #region Foreign Key Association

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

        #region Constructors
        public SysNameFormatMasterTombstones()
        {
        }
        public SysNameFormatMasterTombstones(DataRow row) : base(row) 
        {
        }
        #endregion

        #region esDefault
        protected override IMetadata Meta
        {
            get { return SysNameFormatMasterTombstonesMetadata.Meta(); }
        }

		protected override esSysNameFormatMasterTombstonesQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			if(this.query == null)
			{
				this.query = new SysNameFormatMasterTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		#endregion
		
		[BrowsableAttribute( false )]
		public SysNameFormatMasterTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new SysNameFormatMasterTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
        /// <summary>
        /// Resets the internal query 
        /// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Loads the Entity using the supplied Query
		/// </summary>
		/// <param name="query"></param>
		/// <returns>A Boolean true or false whether the Load succeeded or failed.</returns>
		public bool Load(SysNameFormatMasterTombstonesQuery query)
		{
			// Replaces the stored query and binds it to this entity. Its results then fill this
			// entity, and more than one row throws through OnQueryLoaded.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private SysNameFormatMasterTombstonesQuery query;
	}
}
