/*
 * Base classes for the LockCablesTombstones table: an abstract collection and an abstract
 * single-row entity with three columns, ID, DeletedPK and DeletedDate. Both bases hook a query the
 * same way. InitQuery gives the query the owner's connection and sets a callback, so that when the
 * query loads, the resulting DataTable is handed back to fill the collection or the entity. The
 * entity loads by primary key either through a dynamic query supplied by a subclass or through the
 * stored procedure named in metadata. Typed properties raise PropertyChanged only on a real
 * change. A nested string view and SetProperty convert loosely typed input into these typed
 * properties.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Typed wrapper over the framework collection; its members cast results to
	/// LockCablesTombstones.
	/// </summary>
	[Serializable]
	public abstract class esLockCablesTombstonesCollection : esEntityCollection
	{		
        #region Protected Methods
		
		protected override string GetCollectionName()
		{
			return "LockCablesTombstonesCollection";
		}

		/// <summary>
		/// INTERNAL USE ONLY. May change in future releases.
		/// </summary>
		protected void InitQuery(esLockCablesTombstonesQuery query)
		{
			// The callback makes a loaded query fill this collection; sharing the connection keeps
			// the query on the same database as its owner.
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// INTERNAL USE ONLY. May change in future releases.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// True when at least one row was loaded, false for an empty result.
			return (this.RowCount > 0) ? true : false;
		}
		
		/// <summary>
		/// Lets the framework hook a query it was handed; the cast yields null for any other query
		/// type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			InitQuery(query as esLockCablesTombstonesQuery);
		}
		
		#endregion
		
		#region Public Methods
        
		public virtual LockCablesTombstones DetachEntity(LockCablesTombstones entity)
		{
			return base.DetachEntity(entity) as LockCablesTombstones;
		}
		
		public virtual LockCablesTombstones AttachEntity(LockCablesTombstones entity)
		{
			return base.AttachEntity(entity) as LockCablesTombstones;
		}
		
		public virtual void Combine(LockCablesTombstonesCollection collection)
		{
			base.Combine(collection);
		}

		new public LockCablesTombstones this[int index]
		{
			get
			{
				return base[index] as LockCablesTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(LockCablesTombstones);
		}
		#endregion
	}
	
	/// <summary>
	/// Holds at most one row, enforced when a query loads, and notifies listeners of property
	/// changes.
	/// </summary>
	[Serializable]
	abstract public class esLockCablesTombstones : esEntity, INotifyPropertyChanged
	{
		[NonSerialized]
		private PropertyChangedEventHandler _propertyChanged;
		
		#region Protected Methods
		
		/// <summary>
		///  INTERNAL USE ONLY
		/// </summary>
		virtual protected esLockCablesTombstonesQuery GetDynamicQuery()
		{
			// Returns null here; the dynamic-SQL path of LoadByPrimaryKey needs a subclass to
			// override this with a real query.
			return null;
		}		
		
		#endregion
		
		#region Constructors
		public esLockCablesTombstones()
		{
	
		}
		
		public esLockCablesTombstones(DataRow row)
			: base(row)
		{
			
		}
		#endregion	
			
		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(
		    System.Guid id)
		{
			// The connection's access type decides the path: a dynamic Where on Id, or the
			// load-by-key stored procedure from metadata.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)	
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, 
		    System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)	
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <summary>
		///  INTERNAL USE ONLY
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(
		    System.Guid id)
		{
			// The query comes from the subclass override and is already hooked, so Load ends in
			// OnQueryLoaded.
			esLockCablesTombstonesQuery query = this.GetDynamicQuery();		
 			query.Where(query.Id == id);
			return query.Load();
		}
        
		private bool LoadByPrimaryKeyStoredProcedure(
		    System.Guid id)
		{
			esParameters parms = new esParameters();
			// The procedure parameter is named ID, matching the key column.
			parms.Add("ID", id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		
		#endregion

		#region INotifyPropertyChanged

		public event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls do not lose
			// a handler.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this._propertyChanged += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this._propertyChanged -= value;
			}
		}

		protected void OnPropertyChanged(string propertyName)
		{
			if (this._propertyChanged != null)
			{
				this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
		
		#region String Properties
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// The setter reports whether the stored value changed; the event is raised only
				// then, so assigning the same value raises nothing.
				if(base.SetSystemGuid("ID", value))
				{
					if (this._propertyChanged != null)
					{
						this._propertyChanged(this, new PropertyChangedEventArgs("Id"));
					}
				}
			}
		}
		
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
				{
					if (this._propertyChanged != null)
					{
						this._propertyChanged(this, new PropertyChangedEventArgs("DeletedPK"));
					}
				}
			}
		}
		
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
				{
					if (this._propertyChanged != null)
					{
						this._propertyChanged(this, new PropertyChangedEventArgs("DeletedDate"));
					}
				}
			}
		}
		#endregion

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily and not serialized, so after deserialization it is rebuilt on
				// first use.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		#region Query Logic
		/// <summary>
		/// INTERNAL USE ONLY. May change in future releases.
		/// </summary>
		protected void InitQuery(esLockCablesTombstonesQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// INTERNAL USE ONLY. May change in future releases.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The row is populated before the count is checked, so a query returning two rows
			// still fills the entity and then throws.
			bool val = this.PopulateEntity(table);
			if(this.RowCount > 1)
			{
				throw new Exception("esLockCablesTombstones can only hold one record of data");
			}
			return val;
		}
		#endregion

		[NonSerialized]
		private esStrings esstrings;
		
		#region esStrings
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esLockCablesTombstones entity)
			{
				this.entity = entity;
			}
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Null or empty clears the value; any other text must parse as a Guid, and new
					// Guid throws FormatException otherwise.
					if(value == null || value.Length == 0) 
						this.entity.Id = null;
					else
						this.entity.Id = new System.Guid(value);
				}
			}
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.DeletedPK = null;
					else
						this.entity.DeletedPK = new System.Guid(value);
				}
			}
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Text is parsed by Convert.ToDateTime with the current culture.
					if(value == null || value.Length == 0) 
						this.entity.DeletedDate = null;
					else
						this.entity.DeletedDate = Convert.ToDateTime(value);
				}
			}

			private esLockCablesTombstones entity;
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
			// Adds a row first, so a property can be set on an entity that has not loaded or
			// created one.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the string view, so "" clears the property and
				// text is parsed into the column type.
				if (value == null || value.GetType().ToString() == "System.String") 
				{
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
							// A value of any type other than the property's own, for example an
							// int given for DeletedDate, is skipped without error.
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
    }
}
