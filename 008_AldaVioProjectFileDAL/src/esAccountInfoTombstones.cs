/*
 * Base entity logic for one row of the AccountInfoTombstones table, holding Id, DeletedPK and
 * DeletedDate. A primary-key load runs either as a dynamic query or as a stored procedure. For a
 * dynamic query, InitQuery routes the loaded table back to OnQueryLoaded, which fills this entity.
 * The typed properties read and write row columns and raise PropertyChanged. SetProperty and the
 * nested esStrings view set the same columns from text or untyped values.
 */
#region Using directives

using System;

using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using System.Collections;

using System.ComponentModel;

using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'AccountInfoTombstones' table
	/// </summary>

    [Serializable]
	abstract public class esAccountInfoTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here; the AccountInfoTombstones subclass overrides it and returns a fresh
		/// query that InitQuery has already wired to this entity.
		/// </summary>
		protected virtual esAccountInfoTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esAccountInfoTombstones()
		{
		}
		
		public esAccountInfoTombstones(DataRow row) : base(row)
		{
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// The connection's SqlAccessType picks the path: DynamicSQL filters a query on Id, and any
		/// other access type calls the stored procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if(base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <summary>
		/// Same choice as the overload above, but the caller supplies the access type instead of
		/// reading it from the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			// Load only fills this entity because the returned query was set up by InitQuery,
			// which sends its table to OnQueryLoaded.
			esAccountInfoTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("ID", id);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region INotifyPropertyChanged Members
		
		/// <summary>
		/// NonSerialized, so subscribers are not carried along, and a deserialized copy starts with
		/// no handlers.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler propertyChanged;
		
		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on the instance, so concurrent adds and removes cannot lose a
			// handler.
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.propertyChanged += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.propertyChanged -= value;
			}
		}
		
		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="propertyName">The property that has a new value.</param>
		protected void OnPropertyChanged(string propertyName)
		{
			if(this.propertyChanged != null)
			{
				this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion

		/// <summary>
		/// Keys are applied one by one; an unknown key throws partway through and leaves the keys
		/// before it already set.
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
			// An entity with no row gets one from AddNew before any column is written.
			if (this.Row == null)
				this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{			
				// Null and string values go through esStrings, which parses the text; for example
				// SetProperty("Id", "") stores null. Types are matched by their exact full name.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "Id": this.str.Id = (string)value; break; 						
						case "DeletedPK": this.str.DeletedPK = (string)value; break; 						
						case "DeletedDate": this.str.DeletedDate = (string)value; break; 
					}
				}
				else
				{
					// Any other value is assigned only when its runtime type is exactly the
					// column's type; a DateTime given for Id is silently ignored.
					switch (name)
					{
						case "Id":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Nullable<System.Guid>)value;							
							break;
						case "DeletedPK":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Nullable<System.Guid>)value;							
							break;
						case "DeletedDate":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (System.Nullable<System.DateTime>)value;							
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name missing from the metadata but present in the row's table is written
				// straight to the row, skipping the typed setters and PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				// A name found in neither the metadata nor the row's table is rejected.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to AccountInfoTombstones.ID
		/// </summary>
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid(AccountInfoTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				// PropertyChanged is raised only when SetSystemGuid returns true.
				if(base.SetSystemGuid(AccountInfoTombstonesMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to AccountInfoTombstones.DeletedPK
		/// </summary>
		virtual public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid(AccountInfoTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(AccountInfoTombstonesMetadata.ColumnNames.DeletedPK, value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		
		/// <summary>
		/// Maps to AccountInfoTombstones.DeletedDate
		/// </summary>
		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(AccountInfoTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(AccountInfoTombstonesMetadata.ColumnNames.DeletedDate, value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		
		#region String Properties

		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Built lazily and NonSerialized, so a deserialized entity creates a new view the first
		/// time it is used.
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
	
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esAccountInfoTombstones entity)
			{
				this.entity = entity;
			}
			
	
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Null or empty text clears the column; other text must parse as a Guid, or
					// new Guid throws a FormatException.
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new Guid(value);
				}
			}
				
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new Guid(value);
				}
			}
				
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Convert.ToDateTime parses, and Convert.ToString formats, with the current
					// culture, so a text round trip depends on the thread's culture.
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			private esAccountInfoTombstones entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(esAccountInfoTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;			
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode()]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is copied into the entity before the count check, so a result with two
			// rows populates the entity and then throws.
			bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1) 
			{
				throw new Exception("esAccountInfoTombstones can only hold one record of data");
			}
			
			return val;
		}
		#endregion
	}
}
