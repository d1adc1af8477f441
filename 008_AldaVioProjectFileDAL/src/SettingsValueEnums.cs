/*
 * Defines an EntitySpaces entity over the SettingsValueEnums table. The table's columns are an ID
 * key, a ValueEnum string, created and modified timestamps and a RepGUID, and one entity holds at
 * most one loaded row. The abstract base reads and writes each column through the framework's
 * typed getters and setters, raising PropertyChanged when a setter returns true. Its nested
 * esStrings class offers a parsed text view of the same columns. Loading by key uses either a
 * dynamic query or the stored procedure named in the metadata; the concrete class supplies that
 * query, and its load callback rejects any result of more than one row. Marking the entity deleted
 * also records a tombstone when the entity sits in a collection.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Diagnostics;

using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSettingsValueEnums : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// The base version supplies no query; the dynamic load path depends on the override in
		/// SettingsValueEnums, which returns a new SettingsValueEnumsQuery wired to this entity
		/// through InitQuery.
		/// </summary>
		virtual protected esSettingsValueEnumsQuery GetDynamicQuery()
		{
			return null;
		}
	
			#region Constructors
			public esSettingsValueEnums()
			{
			}
	
			// Used to load an entity from a DataRow.
			public esSettingsValueEnums(System.Data.DataRow row)
			: base(row)
			{
			}
			#endregion
	
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity using its primary key.
		/// </summary>
		/// <remarks>Auto generated on: 7/25/2008 11:26:12 AM</remarks>
		/// <param name="id"></param>
		/// <returns>Returns true on success, false if failed.</returns>	
		virtual public bool LoadByPrimaryKey(System.Guid id)
		{
			// The connection's configured access type picks the path: DynamicSQL builds a WHERE on
			// Id, and any other value calls the load-by-primary-key stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <summary>
		/// Loads an entity using its primary key.
		/// </summary>
		/// <remarks>Auto generated on: 7/25/2008 11:26:12 AM</remarks>
		/// <param name="sqlAccessType">An enum designating the access method to use.</param>
		/// <param name="id"></param>
		/// <returns>Returns true on success, false if failed.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			// Same choice as the overload above, but the caller names the access type instead of
			// taking it from the connection.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// GetDynamicQuery hands back a new query on each call, so only this Id condition applies;
		/// the load delegate set in InitQuery copies the result into this entity and enforces the
		/// one-row limit.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esSettingsValueEnumsQuery query = this.GetDynamicQuery();
			query.Where(query.Id== id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// Passes the key under the parameter name ID to the procedure named by
			// es.spLoadByPrimaryKey, and returns the framework's load result.
			parms.Add("ID",id);
			
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
	
		#region esPropertyChanged Members
		
		/// <summary>
		/// The event's backing field is excluded from serialization, so subscribers are not carried
		/// with the entity and a deserialized copy starts with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void OnPropertyChanged(string propertyName)
		{
			// Checked first because invoking an event with no subscribers would throw
			// NullReferenceException.
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

        #region SetProperties / SetProperty

        public override void SetProperties(System.Collections.IDictionary values)
        {
            // Each key must be a string property name. Every entry goes through SetProperty, so an
            // unknown name throws partway through and leaves the earlier entries already applied.
            foreach (string propertyName in values.Keys)
            {
                SetProperty(propertyName, values[propertyName]);
            }
        }

        public override void SetProperty(string name, object value)
        {
            // If this is an empty row, i.e. newly created, call AddNew to get the appropriate 
            //   values auto-generated/auto-populated
            if (this.Row == null) AddNew();

            // Lookup is by property name, for example Id rather than the column name ID; a name
            // with no metadata falls through to the raw row checks below.
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

            if (col != null)
            {
                 // Null or string values go through the str accessors, which parse text: null or
                 // "" becomes null, GUID text goes through new Guid, and date text goes through
                 // Convert.ToDateTime. Text that does not parse throws FormatException.
                 if (value == null || value.GetType().ToString() == "System.String")
                {
                    // Use the strongly typed property
                    switch (name)
                    {
                        
                        case "Id":               this.str.Id = (string)value; break;
                        case "ValueEnum":               this.str.ValueEnum = (string)value; break;
                        case "CreatedOn":               this.str.CreatedOn = (string)value; break;
                        case "ModifiedOn":               this.str.ModifiedOn = (string)value; break;
                        case "RepGUID":               this.str.RepGUID = (string)value; break;
                        default: break;
                    }
                }
                else
                {
                   // Typed values are assigned only when the runtime type name matches exactly.
                   // For example, an Int32 given for CreatedOn, or a non-string value for a name
                   // with no case here, leaves the column unchanged and raises no error.
                   switch (name)
                    {
                    
                        case "Id":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Nullable<System.Guid>)value;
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
                // A column that exists in the row's DataTable but has no metadata entry is written
                // directly into the row, with no type check and no PropertyChanged.
                this.Row[name] = value;
            }
            else
            {
                // Names found neither in the metadata nor in the table end the call with a plain
                // Exception.
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }
        #endregion
		
		/// <summary>
		/// Maps to SettingsValueEnums.ID
		/// </summary>
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid(SettingsValueEnumsMetadata.ColumnNames.Id);
			}
			
			set
			{
				// PropertyChanged carries the property name Id, not the column name ID, and is
				// raised only when SetSystemGuid returns true; the other column properties below
				// follow the same pattern.
				if(base.SetSystemGuid(SettingsValueEnumsMetadata.ColumnNames.Id, value))
					OnPropertyChanged(SettingsValueEnumsMetadata.PropertyNames.Id);
			}
		}		
		
		/// <summary>
		/// Maps to SettingsValueEnums.ValueEnum
		/// </summary>
		virtual public System.String ValueEnum
		{
			get
			{
				return base.GetSystemString(SettingsValueEnumsMetadata.ColumnNames.ValueEnum);
			}
			
			set
			{
				if(base.SetSystemString(SettingsValueEnumsMetadata.ColumnNames.ValueEnum, value))
					OnPropertyChanged(SettingsValueEnumsMetadata.PropertyNames.ValueEnum);
			}
		}		
		
		/// <summary>
		/// Maps to SettingsValueEnums.CreatedOn
		/// </summary>
		virtual public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(SettingsValueEnumsMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(SettingsValueEnumsMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged(SettingsValueEnumsMetadata.PropertyNames.CreatedOn);
			}
		}		
		
		/// <summary>
		/// Maps to SettingsValueEnums.ModifiedOn
		/// </summary>
		virtual public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(SettingsValueEnumsMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(SettingsValueEnumsMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged(SettingsValueEnumsMetadata.PropertyNames.ModifiedOn);
			}
		}		
		
		/// <summary>
		/// Maps to SettingsValueEnums.RepGUID
		/// </summary>
		virtual public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				return base.GetSystemGuid(SettingsValueEnumsMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(SettingsValueEnumsMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged(SettingsValueEnumsMetadata.PropertyNames.RepGUID);
			}
		}		
		
		/// <summary>
		/// Provides string access to the column values of this entity.
		/// </summary>		
		[Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created lazily because the backing field is not serialized; after
				// deserialization it is null and is rebuilt here on first use.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		/// <summary>
		/// One esStrings per entity, holding a back reference to it.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		
        #region esStrings

        [Serializable]
		public sealed class esStrings
		{
			public esStrings(esSettingsValueEnums entity)
			{
				this.entity = entity;
			}	
			
	
            public System.String Id
            {
                get
                {
                    System.Nullable<System.Guid> data = entity.Id;
                    // Null becomes String.Empty, so string consumers never see null; a stored Guid
                    // is rendered by Convert.ToString in its default hyphenated form.
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Null or empty text clears the column, and any other text must parse as a
                    // Guid or new Guid throws FormatException. The assignment goes through
                    // entity.Id, so change notification follows the same rule as a typed set.
                    entity.Id = (value == null || value == String.Empty) ?
                        (System.Nullable<System.Guid>)null : new System.Guid(value);
                }
            }

            public System.String ValueEnum
            {
                get
                {
                    System.String data = entity.ValueEnum;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Empty text is stored as null, so reading it back through this accessor gives
                    // String.Empty either way.
                    entity.ValueEnum = (value == null || value == String.Empty) ?
                        (System.String)null : System.Convert.ToString(value);
                }
            }

            public System.String CreatedOn
            {
                get
                {
                    System.Nullable<System.DateTime> data = entity.CreatedOn;
                    // Dates are formatted by Convert.ToString and parsed by Convert.ToDateTime
                    // under the current culture, so text written under one culture setting may not
                    // parse under another.
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    entity.CreatedOn = (value == null || value == String.Empty) ?
                        (System.Nullable<System.DateTime>)null : System.Convert.ToDateTime(value);
                }
            }

            public System.String ModifiedOn
            {
                get
                {
                    System.Nullable<System.DateTime> data = entity.ModifiedOn;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    entity.ModifiedOn = (value == null || value == String.Empty) ?
                        (System.Nullable<System.DateTime>)null : System.Convert.ToDateTime(value);
                }
            }

            public System.String RepGUID
            {
                get
                {
                    System.Nullable<System.Guid> data = entity.RepGUID;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    entity.RepGUID = (value == null || value == String.Empty) ?
                        (System.Nullable<System.Guid>)null : new System.Guid(value);
                }
            }

			private esSettingsValueEnums entity;
		}
		#endregion
		
		#region IBindingList Members

		protected void InitQuery(esSettingsValueEnumsQuery query)
		{
			// Routes the loaded DataTable to OnQueryLoaded and gives the query this entity's
			// connection; a query must pass through here before it can load into this entity.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity copies the table into the entity before the row count is checked, so
			// the entity already holds the loaded rows when the exception below is thrown.
			bool retVal = base.PopulateEntity(table);

			// A result of zero rows is allowed and returns whatever PopulateEntity reported; two
			// or more rows throw.
			if (this.RowCount > 1)
			{
				throw new Exception("esSettingsValueEnums can only hold one record of data");
			}

			return retVal;
		}
		#endregion
	}

	[Serializable]
	[DebuggerDisplay("SettingsValueEnums ({Id})")]
	public class SettingsValueEnums : esSettingsValueEnums
	{
	
		#region GetHierarchicalProperties
	
	
		/// <summary>
		/// Returns an empty list, so no related-entity properties are exposed for hierarchical
		/// binding.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		#endregion
		
		#region ApplyPreSaveKeys
		
		
		/// <summary>
		/// This hook and the two that follow are left empty, so a save copies no keys to or from
		/// related entities.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		#endregion
	
		#region ApplyPostSaveKeys
		
		
		protected override void ApplyPostSaveKeys()
		{
		}
		#endregion
		
		#region ApplyPostOneSaveKeys
		
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion
		
		#region Constructors
		
		public SettingsValueEnums()
		{
		}
		
		public SettingsValueEnums(System.Data.DataRow row)
			: base(row)
		{
		}
		#endregion
		
		#region Meta
		
		protected override IMetadata Meta
		{
			get
			{
				// Column and provider metadata come from the static
				// SettingsValueEnumsMetadata.Meta(), not from a per-instance object.
				return SettingsValueEnumsMetadata.Meta();
			}
		}
		#endregion
	
		#region Query Logic
				
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esSettingsValueEnumsQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new SettingsValueEnumsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		/// <summary>
		/// Used to give a hook into the query to reset it or supply kickers
		/// </summary>
		[Browsable(false)]
		public SettingsValueEnumsQuery Query
		{
			get
			{
				// Unlike GetDynamicQuery, this getter keeps an existing query, so conditions added
				// through Query accumulate until QueryReset is called.
				if (this.query == null)
				{
					this.query = new SettingsValueEnumsQuery();
					InitQuery(query);
				}

				return query;
			}
		}
		
		/// <summary>
		/// Resets the Query Object for reuse
		/// </summary>
		public void QueryReset()
		{
			// After this call, the next GetDynamicQuery or Query access builds and initializes a
			// new query.
			this.query = null;
		}

		
		/// <summary>
		/// Loads all of the records that match the Where Clause.
		/// </summary>
		/// <returns>Returns true if the load succeeds, false otherwise.</returns>
		public bool Load(SettingsValueEnumsQuery query)
		{
			// The caller's query replaces the cached one and is wired to this entity's loader and
			// connection before loading, so its result fills this entity and must be at most one
			// row.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}


		
		private SettingsValueEnumsQuery query;		
		#endregion

		#region MarkedAsDeleted
		/// <summary>
		/// Marks the current entity row as deleted. 
		/// If the entity belongs to a collection,  
		/// then a tombstone will also be created for this record.
		/// </summary>
		public override void MarkAsDeleted()
		{
			// Collection is null when the entity stands alone, and in that case only the base
			// deletion runs.
			SettingsValueEnumsCollection settingsValueEnumsCollection 
							    = (SettingsValueEnumsCollection) this.Collection;
								
			if(settingsValueEnumsCollection != null)
			{	
				SettingsValueEnumsTombstonesCollection tombstones
						 = settingsValueEnumsCollection.GetTombstonesCollection();

				SettingsValueEnumsTombstonesCollection oneTombstone
						 = new SettingsValueEnumsTombstonesCollection();

				oneTombstone.es.Connection = tombstones.es.Connection;

				// Checks the database, through the tombstones collection's connection, for an
				// existing tombstone with this Id, so deleting the same record again adds no
				// second tombstone.
				oneTombstone.Query.Where(oneTombstone.Query.DeletedPK.Equal(this.Id));

				if(oneTombstone.Query.Load())
				{
					// It's already there.
				}
				else
				{
					// The new tombstone is added to the collection's tombstone set, stamped with
					// local time and this entity's Id.
					SettingsValueEnumsTombstones aTombstone = tombstones.AddNew();
					aTombstone.DeletedDate = DateTime.Now;
					aTombstone.DeletedPK   = this.Id;

					System.Console.WriteLine("Added Tombstone");
				}
			}

			// The tombstone step reads this.Id, so it runs before the base call marks the row
			// deleted.
			base.MarkAsDeleted();
		}
		#endregion
	}
}
