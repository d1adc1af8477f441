/*
 * Abstract single-row entity behind PermissionsTombstones, holding the typed column properties,
 * loading by primary key and change notification. LoadByPrimaryKey loads either through a dynamic
 * query from GetDynamicQuery or through the stored procedure named in es.spLoadByPrimaryKey. The
 * choice depends on the connection's SqlAccessType or on an explicit argument. Queries are wired
 * through InitQuery so that their results reach OnQueryLoaded, which fills this entity and rejects
 * more than one row. Typed setters raise PropertyChanged only when the base setter returns true,
 * and the esStrings wrapper converts each column to and from text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
			 

using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esPermissionsTombstones : EntitySpaces.Core.esEntity, INotifyPropertyChanged
	{	
        /// <summary>
        /// Handler list behind the PropertyChanged event; it is not serialized with the entity.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler hh;
		/// <summary>
		/// The base version returns null; the dynamic load path relies on a derived class returning
		/// a wired query, as PermissionsTombstones does.
		/// </summary>
		virtual protected esPermissionsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esPermissionsTombstones()
		{
		}
		
		public esPermissionsTombstones(DataRow row)
			: base(row)
		{	
		}

		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey( System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) return LoadByPrimaryKeyDynamic(id); else return LoadByPrimaryKeyStoredProcedure(id);
			
		}
		
		/// <summary>
		/// Lets the caller choose the access type instead of using the connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL) return LoadByPrimaryKeyDynamic(id); else return LoadByPrimaryKeyStoredProcedure(id);
		}

		
		#endregion
				
		#region LoadByPrimaryKeyDynamic
		
		/// <summary>
		/// Filters on the ID column and loads; the loaded table reaches OnQueryLoaded through the
		/// delegate set in InitQuery.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esPermissionsTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);			
			return query.Load();
		}
		
		#endregion
		
		#region LoadByPrimaryKeyStoredProcedure
		
		/// <summary>
		/// The parameter name is the column name ID, not the property name Id.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("ID", id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		
		
		#endregion
		
		#region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property in this object has a new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this.hh = (PropertyChangedEventHandler)System.Delegate.Combine(this.hh, value);
            }
            remove
            {
                this.hh = (PropertyChangedEventHandler)System.Delegate.Remove(this.hh, value);
            }
        }
        /// <summary>
        /// Called from every property in this object when the property has been modified.
        /// </summary>
        /// <param name="propertyName">The name of the property that has been modified.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            if (this.hh != null)
            {
                this.hh(this, new PropertyChangedEventArgs(propertyName));
            }
        }		
		#endregion

		#region SetParameter
		
		/// <summary>
		/// Applies the entries through SetProperty in the dictionary's enumeration order. One
		/// unknown name throws partway through and leaves the earlier values already set.
		/// </summary>
		override public void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
	
		/// <summary>
		/// Sets a property by its property name; when no such property exists, the
		/// value is written to the row column of that name.
		/// </summary>
		/// <param name="name">Case sensitive name of the property or database column.</param>
		/// <param name="value">The value you wish to set the column/property to.</param>
		override public void SetProperty(string name, object value)
		{
			// A row is added first so that the setters below have a row to write to.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null values and strings go through the str converters. For example,
				// SetProperty("DeletedDate", "") stores null, and SetProperty("Id", "abc") throws
				// FormatException from the Guid constructor.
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
					// Other values must carry exactly the column's type name. SetProperty("Id", 5)
					// matches no case and is ignored without an error.
					switch (name)
					{
						case "Id": if (value == null || value.GetType().ToString() == "System.Guid") this.Id = (System.Guid)value; break;
						case "DeletedPK": if (value == null || value.GetType().ToString() == "System.Guid") this.DeletedPK = (System.Guid)value; break;
						case "DeletedDate": if (value == null || value.GetType().ToString() == "System.DateTime") this.DeletedDate = (System.DateTime)value; break;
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
		/// Maps to PermissionsTombstones.ID
		/// </summary>
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(PermissionsTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
                // PropertyChanged is raised only when SetSystemGuid returns true, and the other
                // two setters follow the same rule.
                if (base.SetSystemGuid(PermissionsTombstonesMetadata.ColumnNames.Id, value))
                {
                    if (this.hh != null)
                    {
                        this.hh(this, new PropertyChangedEventArgs("Id"));
                    }
                }
			}
		}
		
		/// <summary>
		/// Maps to PermissionsTombstones.DeletedPK
		/// </summary>
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(PermissionsTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
                if (base.SetSystemGuid(PermissionsTombstonesMetadata.ColumnNames.DeletedPK, value))
                {
                    if (this.hh != null)
                    {
                        this.hh(this, new PropertyChangedEventArgs("DeletedPK"));
                    }
                }
			}
		}
		
		/// <summary>
		/// Maps to PermissionsTombstones.DeletedDate
		/// </summary>
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(PermissionsTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
                if (base.SetSystemDateTime(PermissionsTombstonesMetadata.ColumnNames.DeletedDate, value))
                {
                    if (this.hh != null)
                    {
                        this.hh(this, new PropertyChangedEventArgs("DeletedDate"));
                    }
                }
			}
		}

		#region String Properties

		/// <summary>
		/// Not serialized; the str getter recreates it on demand.
		/// </summary>
		[NonSerialized]
		private esPermissionsTombstones.esStrings esstrings;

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
		/// Text view of the columns: null reads as an empty string, and a null or empty string
		/// writes null.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esPermissionsTombstones entity)
			{
				this.entity = entity;
			}

			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// Convert.ToString formats the Guid in its default hyphenated form.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.Id = null;
					else 
						this.entity.Id = new System.Guid(value);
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
						this.entity.DeletedPK = null;
					else 
						this.entity.DeletedPK = new System.Guid(value);
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Both reading and writing use the current culture's date format.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.DeletedDate = null;
					else 
						this.entity.DeletedDate = System.Convert.ToDateTime(value);
				}
			}
			
			private esPermissionsTombstones entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Points the query's load callback at this entity and gives the query the entity's
		/// connection; GetDynamicQuery overrides and Load call this before any loading.
		/// </summary>
		protected void InitQuery(esPermissionsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);

            // The check runs after PopulateEntity, so a query that matches two rows fills the
            // entity and then throws.
            if (this.RowCount > 1)
            {
                throw new Exception("esPermissionsTombstones can only hold one record of data");
            }

            return val;
		}
		#endregion
	}
}
