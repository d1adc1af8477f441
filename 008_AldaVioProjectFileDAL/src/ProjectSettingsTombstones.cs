/*
 * Represents one row of the ProjectSettingsTombstones table as an EntitySpaces entity with three
 * columns: a GUID key, the GUID of a deleted record and the time of deletion. The abstract base
 * loads a row by key, either through a dynamic query or through a stored procedure, and offers
 * each column in typed and string form. Its typed setters raise PropertyChanged when the base
 * setter returns true. The concrete class supplies the metadata and the query object. The query's
 * load delegate is wired back to OnQueryLoaded, which fills this entity from the returned table
 * and throws when more than one row comes back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esProjectSettingsTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// This base version returns no query, and LoadByPrimaryKeyDynamic uses the result
		/// directly, so dynamic loading depends on a subclass override such as the one in
		/// ProjectSettingsTombstones.
		/// </summary>
		protected virtual esProjectSettingsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
	
		public esProjectSettingsTombstones()
		{
		}
		
		public esProjectSettingsTombstones(DataRow row) : base(row)
		{
		}
			
		#region LoadByPrimaryKey
			
		/// <summary>
		/// The access type comes from the connection; any value other than DynamicSQL takes the
		/// stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
	
		/// <summary>
		/// Works like the single-argument overload, but the caller picks the access type instead of
		/// the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			// Each call gets a freshly reset query from the subclass, so the Where below does not
			// add to conditions left from an earlier call.
			esProjectSettingsTombstonesQuery query = GetDynamicQuery();		
			// Filters on the ID column; the load then runs through OnQueryLoaded, which throws if
			// more than one row matches.
			query.Where(query.Id == id);
			return query.Load();
		}
			
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter is named "ID", after the column, not after the property Id.
			parms.Add("ID", id);
			
			return this.Load(esQueryType.StoredProcedure, 
					this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion

		/// <summary>
		/// Not serialized, so a deserialized copy starts with no PropertyChanged subscribers.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler _propertyChanged;

		#region INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged
		{
			// Delegate.Combine and Delegate.Remove return new delegate instances, so a delegate a
			// caller already holds never changes when handlers are added or removed.
			add { _propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_propertyChanged, value); }
			remove { _propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_propertyChanged, value); }
		}

		protected void OnPropertyChanged(string propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}		
		#endregion
				
		/// <summary>
		/// Each key is applied in turn through SetProperty, so an unknown name throws and leaves
		/// the keys before it already set.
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
			// A fresh entity gets a new row first, so setting a value adds a record instead of
			// failing on a missing row.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings go through the str wrappers, which parse text; for example a
				// string for "DeletedDate" is converted by Convert.ToDateTime, and null or ""
				// clears the column.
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
					// Other values are applied only when their runtime type matches exactly; for
					// example an int passed for DeletedDate matches no condition and is silently
					// ignored.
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
				// Names missing from the metadata but present as table columns are written
				// straight to the row, bypassing the typed setters and PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				// Names found in neither the metadata nor the table columns throw.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
					
		#region Properties
		
			/// <summary>
			/// Maps to ProjectSettingsTombstones.ID
			/// </summary>
			virtual public System.Guid? Id
			{
				get
				{
					// The column is named "ID" while the property is Id; SetProperty matches on
					// property names, and the row access here uses column names.
					return base.GetSystemGuid("ID");
				}
				
				set
				{
					// PropertyChanged fires only when SetSystemGuid returns true.
					if(base.SetSystemGuid("ID", value))
						this.OnPropertyChanged("Id");
				}
			}		
			
			/// <summary>
			/// Maps to ProjectSettingsTombstones.DeletedPK
			/// </summary>
			virtual public System.Guid? DeletedPK
			{
				get
				{
					return base.GetSystemGuid("DeletedPK");
				}
				
				set
				{
					if(base.SetSystemGuid("DeletedPK", value))
						this.OnPropertyChanged("DeletedPK");
				}
			}		
			
			/// <summary>
			/// Maps to ProjectSettingsTombstones.DeletedDate
			/// </summary>
			virtual public System.DateTime? DeletedDate
			{
				get
				{
					return base.GetSystemDateTime("DeletedDate");
				}
				
				set
				{
					if(base.SetSystemDateTime("DeletedDate", value))
						this.OnPropertyChanged("DeletedDate");
				}
			}		
			
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Not serialized; the str getter recreates the wrapper on first use after deserialization.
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
		/// Gives text views of the entity's columns, reading and writing through the typed
		/// properties so that PropertyChanged still fires.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esProjectSettingsTombstones entity)
			{
				this.entity = entity;
			}
		
		
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A null key reads as an empty string, so null and "" look the same through
					// this view.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or "" clears the key; any other text must parse as a Guid, or the Guid
					// constructor throws FormatException.
					if (value == null || value.Length == 0)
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
					if (value == null || value.Length == 0)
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
					// Convert.ToString formats with the current culture and the setter parses with
					// it too, so the text round-trips only under the same culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = System.Convert.ToDateTime(value);
				}
			}
			

			private esProjectSettingsTombstones entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Routes the query's loaded table to OnQueryLoaded and gives the query this entity's
		/// connection; it must run before the query loads.
		/// </summary>
		protected void InitQuery(esProjectSettingsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is copied into the entity before the count is checked; for example a
			// two-row result is loaded and then the exception below is thrown.
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esProjectSettingsTombstones can only hold one record of data");
			}

			return val;
		}
		#endregion
		
	}
}

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// A concrete entity that supplies metadata and query objects; it exposes no child collections,
	/// and its key hooks before and after saving do nothing.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("ProjectSettingsTombstones ({Id})")]
	public class ProjectSettingsTombstones : esProjectSettingsTombstones
	{
		#region GetHierarchicalProperties
		/// <summary>
		/// Returns an empty list, so no hierarchical child properties are exposed.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		#endregion
		
		#region ApplyPreSaveKeys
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
		
		public ProjectSettingsTombstones()
		{
		}
	 
		public ProjectSettingsTombstones(DataRow row)
			: base(row)
		{
		}
		
		protected override IMetadata Meta
		{
			get
			{
				// Metadata comes from ProjectSettingsTombstonesMetadata.Meta(), the same source
				// the collection and query classes use.
				return ProjectSettingsTombstonesMetadata.Meta();
			}
		}
		
		#region Dynamic Linq Helpers
	    /// <summary>
	    /// Starts a fresh query on each call and caches it as the entity's query, so no old
	    /// conditions carry over.
	    /// </summary>
	    override protected esProjectSettingsTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new ProjectSettingsTombstonesQuery();
				InitQuery(query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Creates and wires the query lazily and then keeps it, unlike GetDynamicQuery, so
		/// conditions added here remain until QueryReset.
		/// </summary>
		[BrowsableAttribute( false )]
		public ProjectSettingsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectSettingsTombstonesQuery();
					InitQuery(query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces the cached query with the caller's and wires it to this entity before loading,
		/// so the result arrives here through OnQueryLoaded.
		/// </summary>
		public bool Load(ProjectSettingsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}	
		
		private ProjectSettingsTombstonesQuery query;	
		#endregion
		
	}
}
