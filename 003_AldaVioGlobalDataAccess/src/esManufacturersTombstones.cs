/*
 * Base for a single-row ManufacturersTombstones entity over Id, DeletedPK and DeletedDate. It maps
 * typed properties onto the underlying DataRow and offers a text view through str. Loading by key
 * picks between a dynamic query and a stored procedure. On the dynamic path, the subclass supplies
 * a query whose load callback, set by InitQuery, pours the result table into this entity and
 * rejects results of more than one row. Property setters notify subscribers only when a value
 * actually changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esManufacturersTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Must be overridden with a query prepared by InitQuery, because LoadByPrimaryKeyDynamic
		/// calls Where and Load on whatever this returns.
		/// </summary>
		protected virtual esManufacturersTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esManufacturersTombstones()
		{
		}
		

		public esManufacturersTombstones(DataRow row)
			: base(row)
		{
		}
		
		/// <summary>
		/// The choice follows SqlAccessType on the entity's own connection.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(id);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(id);
			}
		}

		/// <summary>
		/// Any access type other than DynamicSQL goes to the stored procedure.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(id);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(id);
			}
		}
		
		/// <summary>
		/// Adds the key condition to the subclass's cached query, the same object the Query
		/// property exposes, then loads through it.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esManufacturersTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		/// <summary>
		/// The key travels as a parameter named ID to the procedure whose name
		/// es.spLoadByPrimaryKey holds.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("ID", id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
 
		#region INotifyPropertyChanged Members
		
		/// <summary>
		/// The handler list is not serialised, so subscribers stay with this instance only.
		/// The strings helper is excluded and rebuilt on demand.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler propertyChanged;

		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized makes the add and remove accessors lock on this instance, so two
			// threads changing subscriptions cannot drop a handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.propertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(this.propertyChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.propertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(this.propertyChanged, value);
			}
		}

		/// <summary>
		/// Called when [property changed].
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		protected void OnPropertyChanged(string propertyName)
		{
			// Raising is skipped when no handler is attached.
			if (this.propertyChanged != null)
			{
				this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		/// <summary>
		/// Each key is applied in the dictionary's enumeration order. If a key is not found,
		/// SetProperty throws, and keys already applied keep their new values.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets the specified name.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="value">The value.</param>
		public override void SetProperty(string name, object value)
		{
			// Without a row there is nothing to write into, so one is added first.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null or text is routed through str for parsing. For example, "" sets the column
				// to null, and text that is not a valid Guid or date throws.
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
					// Use the strongly typed property
					switch (name)
					{
						// A typed value is assigned only when its runtime type matches. A DateTime
						// given for Id, say, is skipped without an error.
						case "Id": if (value == null || value.GetType().ToString() == "System.Guid") this.Id = (System.Nullable<System.Guid>)value; break;
						case "DeletedPK": if (value == null || value.GetType().ToString() == "System.Guid") this.DeletedPK = (System.Nullable<System.Guid>)value; break;
						case "DeletedDate": if (value == null || value.GetType().ToString() == "System.DateTime") this.DeletedDate = (System.Nullable<System.DateTime>)value; break;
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
		/// Maps to ManufacturersTombstones.ID
		/// </summary>
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// The event is raised only when SetSystemGuid reports a change, so assigning an
				// equal value notifies no one.
				if(base.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to ManufacturersTombstones.DeletedPK
		/// </summary>
		virtual public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				// Same rule for DeletedPK: no event unless the stored Guid changed.
				if(base.SetSystemGuid("DeletedPK", value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		
		/// <summary>
		/// Maps to ManufacturersTombstones.DeletedDate
		/// </summary>
		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				// SetSystemDateTime's result controls the event, so assigning an equal date raises
				// none.
				if(base.SetSystemDateTime("DeletedDate", value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		
		/// <summary>
		/// Gets or sets the current string formated values based on ManufacturersTombstonesMetadata.ColumnNames and ManufacturersTombstonesMetadata.PropertyNames.
		/// This is best used when databinding an UI instead of to this business object directly.
		/// </summary>
		[BrowsableAttribute(false)]
		public esStrings str
		{
			// Built lazily; because the field is not serialized, a deserialized entity rebuilds
			// the helper on first use.
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		#region String Properties

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esManufacturersTombstones entity)
			{
				this.entity = entity;
			}
			
	
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				set
				{
					// The Guid constructor throws on malformed text, and the column is left
					// unchanged in that case.
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				set
				{
					// Text is parsed with Convert.ToDateTime under the current culture, so a
					// string such as "03/04/2020" can mean different dates under different
					// settings.
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}
			

			private esManufacturersTombstones entity;
		}
		#endregion

		/// <summary>
		/// Initializes the dynamic query.
		/// </summary>
		/// <param name="query">The query.</param>
		protected void InitQuery(esManufacturersTombstonesQuery query)
		{
			// Without this wiring, a query's result table would not reach this entity and the
			// query would not use the entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		#region Query Logic

		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The rows are loaded before the check. If two or more rows come back, the entity
			// throws after taking them in; otherwise PopulateEntity's result is returned.
			bool retVal = this.PopulateEntity(table);
			if (this.RowCount > 1)
			{
				throw new Exception("esManufacturersTombstones can only hold one record of data");
			}	else
			{
				return retVal;
			}
		}
		#endregion
	}	
}
