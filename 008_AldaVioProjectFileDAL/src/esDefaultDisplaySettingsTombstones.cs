/*
 * Serves as the abstract base for a tombstone entity that stores its data in one DataRow and
 * exposes the ID, DeletedPK and DeletedDate columns as typed properties and as string properties.
 * Loading by key goes either through a dynamic query from GetDynamicQuery, which the derived class
 * supplies, or through the metadata's load-by-key stored procedure. A dynamic query is wired by
 * InitQuery to call back into OnQueryLoaded, which throws if more than one row arrives. Typed
 * setters raise PropertyChanged only when the base setter reports true. SetProperty lets callers
 * assign columns by name from strings or typed values.
 */
using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'DefaultDisplaySettings_tombstones' table
	/// </summary>

	[Serializable]
	public abstract class esDefaultDisplaySettingsTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		public esDefaultDisplaySettingsTombstones()
		{
		}
	
		public esDefaultDisplaySettingsTombstones(DataRow row)
			: base(row)
		{			
		}
	
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Runs a dynamic query or a Stored Procedure based on the connection's SqlAccessType
		/// </remarks>
		/// <param name="id"></param>
		/// <returns><see cref="bool"/></returns>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{		
			// The connection's SqlAccessType decides the path; any value other than DynamicSQL
			// uses the stored procedure.
			if( esSqlAccessType.DynamicSQL == base.es.Connection.SqlAccessType)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);	
		}
	
		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
        /// <remarks>
		/// Runs a dynamic query or a Stored Procedure based on the given access type
        /// </remarks>
		/// <param name="sqlAccessType"><see cref="EntitySpaces.Interfaces.esSqlAccessType"/></param>
		/// <param name="id"></param>
		/// <returns><see cref="bool"/></returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{	
			if( esSqlAccessType.DynamicSQL == sqlAccessType)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);	
		}	
	
		/// <summary>
		/// Loads an entity by primary key using dynamic SQL.
		/// </summary>
		/// <param name="id"></param>
		/// <returns><see cref="bool"/></returns>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			// The base GetDynamicQuery returns null, so this path relies on the derived override;
			// in DefaultDisplaySettingsTombstones that override returns a fresh query on each
			// call.
			esDefaultDisplaySettingsTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		/// <summary>
		/// Loads an entity by primary key using the stored procedure 'proc_DefaultDisplaySettings_tombstonesLoadByPrimaryKey'.
		/// </summary>
		/// <param name="id"></param>
		/// <returns><see cref="bool"/></returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter name ID matches the key column name used in the metadata.
			parms.Add("ID",id);
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion

		#region System.ComponentModel.INotifyPropertyChanged
		/// <summary>
		/// NonSerialized keeps subscribers out of the serialized entity, so a deserialized entity
		/// starts with none.
		/// </summary>
		[NonSerialized]
		private System.ComponentModel.PropertyChangedEventHandler _PropertyChanged;
		
		/// <summary>
		/// Occurs when a property value has changed.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
			// calls do not lose handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				_PropertyChanged += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				_PropertyChanged -= value;
			}
		}

		/// <summary>
		/// Called when a value of a field is changed. Invokes the <see cref="PropertyChanged" /> event.
		/// </summary>
		/// <param name="propertyName">The name of the field in the class that represents the table.</param>
		protected void OnPropertyChanged(string propertyName)
		{
			if (_PropertyChanged != null)
			{
				_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region SetProperty Methods
		
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);				
			}
		}
				
		public override void SetProperty(string name, object value)
		{
			// Creates a row first when the entity has none, so setting a property on a blank
			// entity works.
			if(base.Row == null) this.AddNew();
	
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Null and string values go through the str wrapper, which parses text. For
				// example, DeletedPK with an empty string stores null, and a string that is not a
				// valid GUID throws FormatException from the Guid constructor.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{	
						case "Id": 				
							this.str.Id = (string) value;
							break;
						case "DeletedPK": 				
							this.str.DeletedPK = (string) value;
							break;
						case "DeletedDate": 				
							this.str.DeletedDate = (string) value;
							break;
    
					}
				}
				else
				{
					// Non-string values are assigned only when their runtime type is exactly the
					// column type; a DateTime passed for DeletedPK, or an int for any column, is
					// silently ignored.
					switch (name)
					{	
						case "Id": 				
							if ((value == null || value.GetType().ToString() == "System.Guid"))
								this.Id = (System.Guid?) value;
							break;
						case "DeletedPK": 				
							if ((value == null || value.GetType().ToString() == "System.Guid"))
								this.DeletedPK = (System.Guid?) value;
							break;
						case "DeletedDate": 				
							if ((value == null || value.GetType().ToString() == "System.DateTime"))
								this.DeletedDate = (System.DateTime?) value;
							break;
						default:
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

		#endregion

		#region Properties
	
		#region Id
		/// <summary>
		/// Maps to DefaultDisplaySettings_tombstones.ID
		/// </summary>
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.Id);
			}

			set
			{
				// PropertyChanged fires only when SetSystemGuid returns true.
				if (base.SetSystemGuid(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.Id, value))
				{
					this.OnPropertyChanged(DefaultDisplaySettingsTombstonesMetadata.PropertyNames.Id);	
				}							
			}
		}
		#endregion
		

		#region DeletedPK
		/// <summary>
		/// Maps to DefaultDisplaySettings_tombstones.DeletedPK
		/// </summary>
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedPK);
			}

			set
			{
				if (base.SetSystemGuid(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedPK, value))
				{
					this.OnPropertyChanged(DefaultDisplaySettingsTombstonesMetadata.PropertyNames.DeletedPK);	
				}							
			}
		}
		#endregion
		

		#region DeletedDate
		/// <summary>
		/// Maps to DefaultDisplaySettings_tombstones.DeletedDate
		/// </summary>
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedDate);
			}

			set
			{
				if (base.SetSystemDateTime(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedDate, value))
				{
					this.OnPropertyChanged(DefaultDisplaySettingsTombstonesMetadata.PropertyNames.DeletedDate);	
				}							
			}
		}
		#endregion
		

		#endregion
		
		#region String Properties

		#region esStrings
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			// Created once per entity on first use and not serialized, so it is rebuilt after
			// deserialization.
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
			public esStrings(esDefaultDisplaySettingsTombstones entity)
			{
				this.entity = entity;
			}

			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// An empty string stands for null; otherwise the GUID is formatted by
					// Convert.ToString.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Null and empty both clear the column, mirroring the getter's empty-string
					// output.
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
					// Both this getter and the setter below use the current culture's date format,
					// so a text round trip holds only while the culture stays the same.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}

			private esDefaultDisplaySettingsTombstones entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings;
		
		#endregion

		#region QueryReset Methods
		/// <summary>
		/// Returns null here; derived classes override it to build the query used by
		/// LoadByPrimaryKeyDynamic.
		/// </summary>
		protected virtual esDefaultDisplaySettingsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		#endregion		
		
		/// <summary>
		/// Points the query's load callback at OnQueryLoaded and gives the query this entity's
		/// connection.
		/// </summary>
		protected void InitQuery(esDefaultDisplaySettingsTombstonesQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity fills the row first and the row count is checked afterwards, so a
			// two-row result throws after the data has already been taken in.
			bool retVal = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esDefaultDisplaySettingsTombstones can only hold one record of data");
			}

			return retVal;
		}
	}
}
