/*
 * Base for the cable pairs tombstone entity. It provides typed nullable properties over the Id,
 * DeletedPK and DeletedDate columns, primary key loading by dynamic SQL or stored procedure, and
 * string-based setters used by SetProperty. Property setters raise PropertyChanged only when the
 * base setter returns true. A query bound by InitQuery hands its table to OnQueryLoaded, which
 * fills this entity and throws on more than one row. The dynamic path relies on a subclass
 * override of GetDynamicQuery, since this base returns null.
 */
using System;
using System.Collections;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;


namespace AldaVio.GlobalDataAccess
{	
	[Serializable]
	public abstract class esCablePairsTombstones : esEntity, INotifyPropertyChanged
	{
		#region Virtual Methods
		protected virtual esCablePairsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		#endregion

		public esCablePairsTombstones()
		{

		}

		public esCablePairsTombstones(DataRow row)
			: base(row)
		{

		}

		#region Load by Primary Key
		/// <summary>
		/// Picks the path from the connection's SqlAccessType. DynamicSQL builds a Where on Id, and
		/// any other type calls the configured load-by-key stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Makes the same choice, but the caller names the access type instead of the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esCablePairsTombstonesQuery query = this.GetDynamicQuery();
			// Filters on Id equal to the key. Load returns what OnQueryLoaded returns, so more
			// than one matching row throws.
			query.Where(query.Id == id);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The stored procedure receives the key as a parameter named ID.
			parms.Add("ID", id);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties

			#region Id
			public virtual System.Nullable<System.Guid> Id
			{
				get
				{
					return base.GetSystemGuid(CablePairsTombstonesMetadata.ColumnNames.Id);
				}
				
				set
				{
					// The notification follows SetSystemGuid's result, so listeners hear only of
					// writes it reports as done.
					if(base.SetSystemGuid(CablePairsTombstonesMetadata.ColumnNames.Id, value))
						OnPropertyChanged(CablePairsTombstonesMetadata.PropertyNames.Id);
				}
			}
			#endregion
			
			#region DeletedPK
			public virtual System.Nullable<System.Guid> DeletedPK
			{
				get
				{
					return base.GetSystemGuid(CablePairsTombstonesMetadata.ColumnNames.DeletedPK);
				}
				
				set
				{
					if(base.SetSystemGuid(CablePairsTombstonesMetadata.ColumnNames.DeletedPK, value))
						OnPropertyChanged(CablePairsTombstonesMetadata.PropertyNames.DeletedPK);
				}
			}
			#endregion
			
			#region DeletedDate
			public virtual System.Nullable<System.DateTime> DeletedDate
			{
				get
				{
					return base.GetSystemDateTime(CablePairsTombstonesMetadata.ColumnNames.DeletedDate);
				}
				
				set
				{
					if(base.SetSystemDateTime(CablePairsTombstonesMetadata.ColumnNames.DeletedDate, value))
						OnPropertyChanged(CablePairsTombstonesMetadata.PropertyNames.DeletedDate);
				}
			}
			#endregion
			
		#endregion

		#region String Properties
		
		#region esCablePairsTombstones
		
		/// <summary>
		/// Created on first use and not serialized, so it is rebuilt after deserialization.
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
		#endregion
		
		#region esStrings
	
		/// <summary>
		/// Text view of the entity's columns. Getters give an empty string for null, and setters
		/// treat null or empty text as null and parse anything else.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esCablePairsTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
					{
						// new Guid throws FormatException on text that is not a GUID, and Id then
						// stays unchanged.
						System.Nullable<System.Guid> data = new System.Nullable<System.Guid>(new System.Guid(value));
						entity.Id = data;
					}
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
					{
						System.Nullable<System.Guid> data = new System.Nullable<System.Guid>(new System.Guid(value));
						entity.DeletedPK = data;
					}
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
					{
						// Convert.ToDateTime parses with the current culture, so the accepted text
						// format depends on the thread's culture.
						System.Nullable<System.DateTime> data = new System.Nullable<System.DateTime>( System.Convert.ToDateTime(value));
						entity.DeletedDate = data;
					}
				}
			}
			
			private esCablePairsTombstones entity;
		}
		#endregion
	
		/// <summary>
		/// Applies each key as a property name, in the dictionary's key order.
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
			// If you don't use the Entity.AddNew() or FromCurrentRow() to make a new
			// entity, but rather just instatiate one from new, it won't have the
			// currentRecord row in place. This detects that and silently adds it
			if (this.Row == null)
			{
				this.AddNew();
			}

			// Names known to the metadata go through the typed properties. Unknown names fall back
			// to a raw column of the row's table, and any other name throws.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null and strings go through str, which parses them; for example,
				// SetProperty("Id", "") sets Id to null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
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
					// Other values are set only when their runtime type name matches exactly. A
					// Guid for Id reaches the property, while an int passed for DeletedDate is
					// dropped without error.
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
						

						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Writes straight to the DataRow, skipping PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		

		#region Protected Members

		protected void InitQuery(esCablePairsTombstonesQuery query)
		{
			// Routes the query's loaded table to this entity and gives the query this entity's
			// connection.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = this.Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);
			
			// PopulateEntity runs first, so the table has already been applied when this count
			// check throws.
			if (this.RowCount > 1)
			{
				throw new Exception("esCablePairsTombstones can only hold one record of data");
			}

			return val;
		}
		#endregion	
	

		#region IPropertyChanged Members
		
		
		
		#region PropertyChanged EventHandler
			
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;   
		
		protected void OnPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		#endregion	

		[NonSerialized]
		private esStrings esstrings;
	}
}
