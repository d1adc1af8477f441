/*
 * An abstract base for the tombstone entity with typed accessors for the ID, DeletedPK and
 * DeletedDate columns. It also provides loading by primary key, property change notification and
 * text-based access. Loading either filters the query supplied by the derived class's
 * GetDynamicQuery or calls the procedure named in es.spLoadByPrimaryKey. A dynamic query's result
 * passes through OnQueryLoaded, which fills this entity and rejects more than one row. SetProperty
 * and the esStrings helper let callers assign columns by name or from text, and typed setters
 * raise PropertyChanged when the base setter reports a change.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCableNoFormatMasterTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here. CableNoFormatMasterTombstones overrides it to supply the query that
		/// LoadByPrimaryKeyDynamic filters.
		/// </summary>
		protected virtual esCableNoFormatMasterTombstonesQuery GetDynamicQuery() 
		{
			return null;
		}

		public esCableNoFormatMasterTombstones()
		{

		}

		public esCableNoFormatMasterTombstones(DataRow row)
			: base(row)
		{

		}

		/// <summary>
		/// Picks dynamic SQL or the stored procedure from the connection's access type, while the
		/// overload below takes that choice from the caller.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if(es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Adds an Id filter to the derived class's query. Load then fills this entity through
		/// OnQueryLoaded and returns its result.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esCableNoFormatMasterTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id==id);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter uses the column name ID, not the property name Id.
			parms.Add("ID",id);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

	    /// <summary>
	    /// Handlers are not serialized with the entity.
	    /// </summary>
	    [NonSerialized]
	    private PropertyChangedEventHandler propertyChanged;

	    public event PropertyChangedEventHandler PropertyChanged
	    {
	        // Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
	        // calls do not lose handlers.
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        add { propertyChanged += value; }
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        remove { propertyChanged -= value; }
	    }

	    /// <summary>
	    /// Does nothing when no handler is attached.
	    /// </summary>
	    protected void OnPropertyChanged(string propertyName)
	    {
	        if (propertyChanged != null)
	        {
	            propertyChanged(this, new PropertyChangedEventArgs(propertyName));
	        }
	    }

		/// <summary>
		/// Applies each key as a property name through SetProperty. An unknown name throws after
		/// the earlier keys have already been set.
		/// </summary>
		override public void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		override public void SetProperty(string name, object value)
		{
            // Creates a row first so that a new entity can be given values by name.
            if (base.Row == null) 
                this.AddNew();

			// Looks up the column by property name, for example Id, not by the column name ID.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Strings and nulls go through str, which parses the text. For example, an empty
				// string for DeletedDate sets it to null, and a Guid string for Id is parsed into
				// a Guid.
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
					// A non-string value is assigned only when its runtime type matches exactly.
					// For example, a DateTime passed as DeletedPK matches no branch and is ignored
					// without error.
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
			else if (base.Row.Table.Columns.Contains(name))
			{
				base.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}        

		/// <summary>
		/// Maps to CableNoFormatMaster_tombstones.ID
		/// </summary>
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(CableNoFormatMasterTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				// Notification uses the property name Id, while the row is addressed by the column
				// name ID.
				if(base.SetSystemGuid(CableNoFormatMasterTombstonesMetadata.ColumnNames.Id, value))
				{
                    this.OnPropertyChanged("Id");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatMaster_tombstones.DeletedPK
		/// </summary>
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(CableNoFormatMasterTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(CableNoFormatMasterTombstonesMetadata.ColumnNames.DeletedPK, value))
				{
                    this.OnPropertyChanged("DeletedPK");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatMaster_tombstones.DeletedDate
		/// </summary>
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(CableNoFormatMasterTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(CableNoFormatMasterTombstonesMetadata.ColumnNames.DeletedDate, value))
				{
                    this.OnPropertyChanged("DeletedDate");
				}
			}
		}		
		
		/// <summary>
		/// The helper is not serialized, and str recreates it when it is next needed.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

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
		/// A text view of the entity's columns. Getters return an empty string for null, and
		/// setters treat null or empty text as null.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
		    private esCableNoFormatMasterTombstones entity;

            /// <summary>
            /// Initializes a new instance of esStrings
            /// </summary>
            /// <param name="entity">A reference to the esCableNoFormatMasterTombstones entity that
            /// this object will get/set the strings for.</param>
            public esStrings(esCableNoFormatMasterTombstones entity)
            {
                this.entity = entity;
            }

            /// <summary>
            /// Maps to CableNoFormatMaster_tombstones.ID
            /// </summary>
            public string Id
            {
                get
                {
                    System.Guid? data = entity.Id;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    // Non-empty text that is not a valid Guid makes the Guid constructor throw
                    // FormatException before Id is assigned.
                    if (value == null || value.Length == 0)
                        entity.Id = null;
                    else
                        entity.Id = new System.Guid(value);
                }
            }

            /// <summary>
            /// Maps to CableNoFormatMaster_tombstones.DeletedPK
            /// </summary>
            public string DeletedPK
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
                        entity.DeletedPK = new System.Guid(value);
                }
            }

            /// <summary>
            /// Maps to CableNoFormatMaster_tombstones.DeletedDate
            /// </summary>
            public string DeletedDate
            {
                get
                {
                    System.DateTime? data = entity.DeletedDate;
                    // Convert.ToString formats the date in the current culture, and the setter's
                    // Convert.ToDateTime reads text back in that same culture.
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
		}

		/// <summary>
		/// Load and Query call this so that a query's results reach this entity over the entity's
		/// own connection.
		/// </summary>
		protected void InitQuery(esCableNoFormatMasterTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity's result is returned only when the table held at most one row. A
			// second row means the filter matched several records, and the method throws.
			bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esCableNoFormatMasterTombstones can only hold one record of data");
			}
			return val;
		}
	}
}
