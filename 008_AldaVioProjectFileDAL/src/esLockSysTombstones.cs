/*
 * Base entity for a single LockSysTombstones row, which holds an ID key, a nullable DeletedPK and
 * a nullable DeletedDate. LoadByPrimaryKey chooses between a dynamic query and the
 * spLoadByPrimaryKey stored procedure. The dynamic path relies on a derived class overriding
 * GetDynamicQuery, because this version returns null. Typed properties read and write row columns
 * and raise PropertyChanged. SetProperty and the esStrings wrapper let callers set values from
 * strings or boxed objects. InitQuery routes query results back into OnQueryLoaded, which refuses
 * to keep more than one row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esLockSysTombstones : esEntity, INotifyPropertyChanged
	{
		protected virtual esLockSysTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esLockSysTombstones()
		{
		}

		public esLockSysTombstones(DataRow row)
			: base(row)
		{
		}

		/// <summary>
		/// Picks the path from the current connection's SqlAccessType. Any value other than
		/// DynamicSQL uses the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Adds a filter on the ID column equal to the key and loads. The query object comes from
		/// the overridden GetDynamicQuery, which is expected to be hooked through InitQuery.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esLockSysTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}

		/// <summary>
		/// Passes the key as parameter "ID" to the procedure named in es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("ID", id);
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}
		#region Notify PropertyChanged
		[NonSerialized]
		PropertyChangedEventHandler propertyChanged;

		/// <summary>
		/// Synchronized accessors lock on this instance, so concurrent subscribe and unsubscribe
		/// calls do not lose handlers.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.propertyChanged += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.propertyChanged -= value;
			}
		}

		protected void OnPropertyChanged(string propertyName)
		{
			if (this.propertyChanged != null)
			{
				this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		/// <summary>
		/// Each key is cast to string by the foreach, so a non-string key throws
		/// InvalidCastException. Entries are applied in the dictionary's enumeration order.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Creates a row first if none exists. A known property name set to null or a string goes
		/// through the esStrings parsers; for example, "" clears DeletedDate to null. Any other
		/// value is assigned only if its runtime type matches exactly, so an int passed for
		/// DeletedDate is ignored. A name that is not a property but is a table column is written
		/// raw into the row; any other name throws.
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
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// The property Id maps to column "ID". PropertyChanged is raised only when SetSystemGuid
		/// returns true.
		/// </summary>
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}

			set
			{
				if (base.SetSystemGuid("ID", value))
				{
					OnPropertyChanged("Id");
				}
			}
		}

		virtual public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}

			set
			{
				if (base.SetSystemGuid("DeletedPK", value))
				{
					OnPropertyChanged("DeletedPK");
				}
			}
		}

		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}

			set
			{
				if (base.SetSystemDateTime("DeletedDate", value))
				{
					OnPropertyChanged("DeletedDate");
				}
			}
		}

		/// <summary>
		/// Created on first access; because esstrings is not serialized, a deserialized entity
		/// builds a new wrapper the next time this is read.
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
	
		#region esStrings
        [Serializable]
		public sealed class esStrings
		{
			public esStrings(esLockSysTombstones entity)
			{
				this.entity = entity;
			}
		
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// A null value becomes string.Empty rather than null, so readers cannot tell
					// an empty column from a missing one by the string alone.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					// A null or empty string clears the column. Any other text must parse as a
					// Guid, or the Guid constructor throws FormatException.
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
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? string.Empty : System.Convert.ToString(data);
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
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}

			private esLockSysTombstones entity;
		}
		#endregion
		
		[System.NonSerialized]
		private esStrings esstrings = null;
		
		/// <summary>
		/// Routes the query's loaded DataTable into OnQueryLoaded and makes the query use this
		/// entity's connection.
		/// </summary>
		protected void InitQuery(esLockSysTombstonesQuery query)
		{ 
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is loaded into the entity before the row count is checked. For example, a
			// result of 2 rows is populated and then rejected with an exception.
			bool dataFound = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esLockSysTombstones can only hold one record of data");
			}
			return dataFound;
		}
	}
}
