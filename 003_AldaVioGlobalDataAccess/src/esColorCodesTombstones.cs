/*
 * Base for a single-row entity over Id, DeletedPK and DeletedDate columns. It provides typed
 * getters and setters on the underlying row, a string view for data binding, and loading by
 * primary key. LoadByPrimaryKey picks a dynamic query or a stored procedure. The dynamic route
 * uses the subclass's GetDynamicQuery, which InitQuery wires to OnQueryLoaded so the result table
 * fills this entity. Setters raise PropertyChanged only when the base setter reports a change.
 * SetProperty routes name and value pairs through the typed or string properties.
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
	abstract public class esColorCodesTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// LoadByPrimaryKeyDynamic relies on a subclass overriding this to return a query already
		/// set up through InitQuery.
		/// </summary>
		protected virtual esColorCodesTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esColorCodesTombstones()
		{
		}
		

		public esColorCodesTombstones(DataRow row)
			: base(row)
		{
		}
		
		/// <summary>
		/// The route comes from the access type set on the entity's connection. The overload below
		/// lets the caller choose the route instead.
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
		/// Any value other than DynamicSQL takes the stored-procedure route, not only
		/// StoredProcedure.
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
		/// The Id condition goes onto the query cached by the subclass, which is the same object
		/// Query returns. The loaded row arrives here through OnQueryLoaded.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esColorCodesTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		/// <summary>
		/// Passes the key as a parameter named ID to the procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("ID", id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
 
		#region INotifyPropertyChanged Members
		
		/// <summary>
		/// Handlers are not serialized, so a deserialized entity starts with no subscribers. The
		/// string helper is also skipped and rebuilt on the next use of str.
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
			// Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls do
			// not overwrite each other's combined delegate.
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
			// The null check skips raising the event when nothing has subscribed.
			if (this.propertyChanged != null)
			{
				this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		/// <summary>
		/// Applies each key in the dictionary's enumeration order. An unknown key throws partway
		/// through, and keys applied before it stay set.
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
			// Creating a row first lets SetProperty work on an entity that was never loaded or
			// added.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null and strings go through the str helper, which parses text. For example, null
				// or "" clears the column, while other text must parse as a Guid or DateTime or
				// the conversion throws.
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
						// A non-string value is stored only when its runtime type matches the
						// column. An int passed for Id, for instance, is ignored without an error.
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
		/// Maps to ColorCodesTombstones.ID
		/// </summary>
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// SetSystemGuid reports whether the stored value changed, so assigning the same
				// Guid again raises no event.
				if(base.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to ColorCodesTombstones.DeletedPK
		/// </summary>
		virtual public System.Nullable<System.Guid> DeletedPK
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
		/// Maps to ColorCodesTombstones.DeletedDate
		/// </summary>
		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				// DeletedDate follows the same rule: the event is raised only when
				// SetSystemDateTime reports a change.
				if(base.SetSystemDateTime("DeletedDate", value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		
		/// <summary>
		/// Gets or sets the current string formated values based on ColorCodesTombstonesMetadata.ColumnNames and ColorCodesTombstonesMetadata.PropertyNames.
		/// This is best used when databinding an UI instead of to this business object directly.
		/// </summary>
		[BrowsableAttribute(false)]
		public esStrings str
		{
			// Created on first access and kept until the entity is serialized, because the field
			// is excluded from serialization.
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
			public esStrings(esColorCodesTombstones entity)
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
					// new Guid(value) throws a FormatException for text that is not a GUID, and
					// the column then keeps its previous value.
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
					// Convert.ToDateTime parses using the current culture, so the same text can
					// produce different dates on machines with different settings.
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}
			

			private esColorCodesTombstones entity;
		}
		#endregion

		/// <summary>
		/// Initializes the dynamic query.
		/// </summary>
		/// <param name="query">The query.</param>
		protected void InitQuery(esColorCodesTombstonesQuery query)
		{
			// Sends the query's result table back into this entity and makes the query use the
			// entity's connection. A query that skips this step does not fill the entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		#region Query Logic

		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is loaded into the entity before the row count is checked. A two-row
			// result throws, while zero or one row returns PopulateEntity's result.
			bool retVal = this.PopulateEntity(table);
			if (this.RowCount > 1)
			{
				throw new Exception("esColorCodesTombstones can only hold one record of data");
			}	else
			{
				return retVal;
			}
		}
		#endregion
	}	
}
