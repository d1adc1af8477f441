/*
 * Abstract base for a SystemsTombstones entity that holds at most one row with the columns Id,
 * DeletedPK and DeletedDate. The typed properties read and write those columns through the base
 * entity, and the nested esStrings class offers text versions of them. LoadByPrimaryKey sends the
 * key either through a dynamic query from a subclass's GetDynamicQuery or through a stored
 * procedure. InitQuery makes each query report its rows to OnQueryLoaded, which fills the entity.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'SystemsTombstones' table
	/// </summary>

	[Serializable]
	public abstract class esSystemsTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// The base yields no query, so dynamic loading by key requires a subclass override such as
		/// the one SystemsTombstones provides.
		/// </summary>
		protected virtual esSystemsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esSystemsTombstones()
		{
		}
		
		public esSystemsTombstones(DataRow row)
			: base(row)
		{
		}
		
		#region Properties with Dirty and Events

		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return this.GetSystemGuid(SystemsTombstonesMetadata.ColumnNames.Id);
			}
		
			set
			{
				// Listeners hear about the change only if SetSystemGuid returns true.
				if(this.SetSystemGuid(SystemsTombstonesMetadata.ColumnNames.Id, value))
				{

					if(PropertyChanged != null)
					{
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Id"));
					}
				}
			}
		}		

		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return this.GetSystemGuid(SystemsTombstonesMetadata.ColumnNames.DeletedPK);
			}
		
			set
			{
				if(this.SetSystemGuid(SystemsTombstonesMetadata.ColumnNames.DeletedPK, value))
				{

					if(PropertyChanged != null)
					{
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DeletedPK"));
					}
				}
			}
		}		

		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return this.GetSystemDateTime(SystemsTombstonesMetadata.ColumnNames.DeletedDate);
			}
		
			set
			{
				if(this.SetSystemDateTime(SystemsTombstonesMetadata.ColumnNames.DeletedDate, value))
				{

					if(PropertyChanged != null)
					{
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DeletedDate"));
					}
				}
			}
		}

		#endregion


		#region String Properties

		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Created once per entity and not serialized. It wraps this entity and converts each
		/// column to and from text.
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
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esSystemsTombstones entity)
			{
				this.entity = entity;
			}

			public string Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// An empty string stands for null when reading, and the setter treats null and
					// empty text the same, so an unset value round-trips.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Any non-empty text must parse as a Guid; otherwise the Guid constructor
					// throws FormatException.
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}

			public string DeletedPK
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
						entity.DeletedPK = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}

			public string DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Non-empty text is converted with Convert.ToDateTime under the current
					// culture, so a string like 03/04 may mean March or April depending on
					// settings.
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}

			private esSystemsTombstones entity;
		}
		#endregion

		#region es Query Methods
		
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Makes the same choice as above, but the access type comes from the caller rather than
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
			// In SystemsTombstones, GetDynamicQuery resets and returns a new query, so the Id
			// condition is the only one. Load then returns its bool result.
			esSystemsTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();

			// The key is passed as a single parameter named ID to the procedure named by
			// spLoadByPrimaryKey.
			parms.Add("ID", id);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region INotifyPropertyChanged Members

		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Setting a property on an empty entity creates its row first.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
				
			if (col != null)
			{
				// Null and strings are routed to the esStrings setters, so "" clears a column and
				// other text is parsed to a Guid or DateTime.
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
					switch (name)
					{
						case "Id":
						
							// A typed value must match the column's type exactly. For example, a
							// long given for Id is skipped silently.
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
				// A column that exists in the table but not in the metadata takes the value as is.
				this.Row[name] = value;
			}
			else
			{
				// Unknown names throw, with the name in the message.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		protected void InitQuery(esSystemsTombstonesQuery query)
		{
			// The query hands loaded tables to OnQueryLoaded and runs on this entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);
			
			// Populating happens first, so when more than one row comes back, the entity already
			// holds them before it throws. One row or none passes, returning PopulateEntity's
			// result.
			if (this.RowCount > 1)
			{
				throw new Exception("esSystemsTombstones can only hold one record of data");
			}
			
			return retVal;
		}
	}
}
