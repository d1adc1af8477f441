/*
 * Data access for PermissionValueEnums rows with the columns ID, ValueEnum, CreatedOn, ModifiedOn
 * and RepGUID. The abstract collection and entity bases wire a query to their owner through
 * InitQuery, so a loaded DataTable comes back through OnQueryLoaded into PopulateCollection or
 * PopulateEntity. The entity loads by key either through a dynamic query from GetDynamicQuery or
 * through the stored procedure named in the metadata. It sets values by name through the typed
 * properties or the string view str. The concrete entity caches one query object and writes a
 * tombstone row for its key in MarkAsDeleted before deleting; the query class exposes one query
 * item per column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
#region EntitySpaces.Core Collections

[Serializable]
abstract public class esPermissionValueEnumsCollection : esEntityCollection
{
	public esPermissionValueEnumsCollection()
	{
	}
    /// <summary>	
	/// Gets the Type of esEntity in the collection.
	/// </summary>
	/// <returns>Type of esEntity in the collection.</returns>
	public override Type GetEntityType()
	{
        return typeof(PermissionValueEnums);
    }

    #region Private Methods
	protected override string GetCollectionName() { return "PermissionValueEnumsCollection" ; }
	#endregion
	
	#region Query Logic
	/// <summary>
	/// Routes the query's loaded table back into this collection and makes the query share the
	/// collection's connection.
	/// </summary>
	protected void InitQuery(esPermissionValueEnumsQuery query)
	{
		query.OnLoadDelegate = this.OnQueryLoaded;
		query.es.Connection = ((IEntityCollection)this).Connection;
	}

	/// <summary>
	/// Returns false for an empty result, so Load reports whether any row arrived.
	/// </summary>
	protected bool OnQueryLoaded(DataTable table)
	{
		this.PopulateCollection(table);
		return (this.RowCount > 0);
	}
	#endregion
	
	#region Dynamic QueryLoad Hookup
	/// <summary>
	/// A query of another type becomes null through the as cast, and InitQuery then throws when it
	/// sets OnLoadDelegate.
	/// </summary>
	override protected void HookupQuery( esDynamicQuery query )
	{
		this.InitQuery(query as esPermissionValueEnumsQuery);
	}
	#endregion
	
	#region Overrides of DetachEntity and AttachEntity

	/// <summary>
	/// Typed wrappers; the as cast yields null if the base call returns something other than a
	/// PermissionValueEnums.
	/// </summary>
	public virtual PermissionValueEnums DetachEntity(PermissionValueEnums entity)
	{
		return base.DetachEntity(entity) as PermissionValueEnums;
	}
	
	public virtual PermissionValueEnums AttachEntity(PermissionValueEnums entity)
	{
		return base.AttachEntity(entity) as PermissionValueEnums;
	}

	public virtual void Combine(PermissionValueEnumsCollection collection)
	{
		base.Combine(collection);
	}

	#endregion	

	
	#region Indexers
	
	/// <summary>
	/// Read-only typed access by position; it gives null if the item is not a PermissionValueEnums.
	/// </summary>
	public PermissionValueEnums this[int index]
	{
		get { return base[index] as PermissionValueEnums; }
	}
	
	#endregion
}
#endregion

#region EntitySpaces.Core Entities

[Serializable]
abstract public class esPermissionValueEnums : esEntity, System.ComponentModel.INotifyPropertyChanged
{
	/// <summary>
	/// The base returns null, so dynamic key loading works only in a subclass that overrides this,
	/// as PermissionValueEnums does.
	/// </summary>
	protected virtual esPermissionValueEnumsQuery GetDynamicQuery()
	{
		return null;
	}

	public esPermissionValueEnums()
	{
	}
	
	public esPermissionValueEnums(DataRow row)
		: base(row)
	{
	}

	/// <summary>
	/// Any access type other than DynamicSQL goes through the stored procedure.
	/// </summary>
	public virtual bool LoadByPrimaryKey(System.Guid id)
	{		
	    if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
	        return LoadByPrimaryKeyDynamic(id);
	    else
		    return LoadByPrimaryKeyStoredProcedure(id);
	}
	
	/// <summary>
	/// Lets the caller pick the access type instead of the connection's setting.
	/// </summary>
	public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
	{
	    if (sqlAccessType == esSqlAccessType.DynamicSQL)
	        return LoadByPrimaryKeyDynamic(id);
	    else
		    return LoadByPrimaryKeyStoredProcedure(id);
	}
	
	/// <summary>
	/// Uses a fresh query from GetDynamicQuery, so only the key condition applies.
	/// </summary>
	private bool LoadByPrimaryKeyDynamic(System.Guid id)
	{
		esPermissionValueEnumsQuery query = this.GetDynamicQuery();
		// The result is true only when at least one row came back; more than one row makes
		// OnQueryLoaded throw.
		query.Where(query.Id == id);
		return query.Load();
	}

	private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
	{
	    esParameters parms = new esParameters();
		// The parameter name "ID" matches the key column and is passed to the procedure named by
		// spLoadByPrimaryKey in the metadata.
		parms.Add("ID", id);
	    return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey,  parms);
	}
	#region INotifyPropertyChanged Members
		/// <summary>
		/// Not serialized, so a deserialized entity starts with no subscribers.
		/// </summary>
		[NonSerialized]
		private System.ComponentModel.PropertyChangedEventHandler _onChanged = null;
		
		/// <summary>
		/// Raised when a property on this object has a new value.
		/// </summary>		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized add and remove lock on the instance, so concurrent subscriptions do not
			// lose a handler during Combine or Remove.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add	
			{
				_onChanged = (System.ComponentModel.PropertyChangedEventHandler)
					System.Delegate.Combine(_onChanged, value);			        
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				_onChanged = (System.ComponentModel.PropertyChangedEventHandler)
					System.Delegate.Remove(_onChanged, value);			        
			}
		}
		
		/// <summary>
		/// Raises the PropertyChanged event (see PropertyChanged).
		/// </summary>
		/// <param name="propertyName">The name of the property that has a new value.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            if (_onChanged != null)
                _onChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
	#endregion

	#region SetProperties
        /// <summary>
        /// Applies the entries in key order; a key that is not a string makes the foreach cast
        /// throw.
        /// </summary>
        public override void SetProperties(System.Collections.IDictionary values)
        {
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

        /// <summary>
        /// Resolves a property by name. With null or a string it goes through str, which parses
        /// text, so SetProperty("Id", "") sets Id to null. Otherwise the value is applied only when
        /// its runtime type matches exactly: a Guid for Id, but an int for CreatedOn is ignored. A
        /// name not in the metadata yet present as a row column is written raw; any other name
        /// throws.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
			// Creates a row first, so setting values on a fresh entity works.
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
						case "ValueEnum": this.str.ValueEnum = (string)value; break;                            
						case "CreatedOn": this.str.CreatedOn = (string)value; break;                            
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;                            
						case "RepGUID": this.str.RepGUID = (string)value; break;                            
						default: break;                            
					}
				}
				else
				{
					// ValueEnum has no case here, so only a string or null reaches it.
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
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
	#endregion
	
	/// <summary>
	/// Maps to PermissionValueEnums.ID
	/// </summary>
	virtual public System.Guid? Id
	{
		// Setters raise PropertyChanged only when the base setter returns true.
		get
		{
			return base.GetSystemGuid(PermissionValueEnumsMetadata.ColumnNames.Id);
		}
		
		set
		{
			if(base.SetSystemGuid(PermissionValueEnumsMetadata.ColumnNames.Id, value))
				this.OnPropertyChanged("Id");
		}
	}		
	
	/// <summary>
	/// Maps to PermissionValueEnums.ValueEnum
	/// </summary>
	virtual public System.String ValueEnum
	{
		get
		{
			return base.GetSystemString(PermissionValueEnumsMetadata.ColumnNames.ValueEnum);
		}
		
		set
		{
			if(base.SetSystemString(PermissionValueEnumsMetadata.ColumnNames.ValueEnum, value))
				this.OnPropertyChanged("ValueEnum");
		}
	}		
	
	/// <summary>
	/// Maps to PermissionValueEnums.CreatedOn
	/// </summary>
	virtual public System.DateTime? CreatedOn
	{
		get
		{
			return base.GetSystemDateTime(PermissionValueEnumsMetadata.ColumnNames.CreatedOn);
		}
		
		set
		{
			if(base.SetSystemDateTime(PermissionValueEnumsMetadata.ColumnNames.CreatedOn, value))
				this.OnPropertyChanged("CreatedOn");
		}
	}		
	
	/// <summary>
	/// Maps to PermissionValueEnums.ModifiedOn
	/// </summary>
	virtual public System.DateTime? ModifiedOn
	{
		get
		{
			return base.GetSystemDateTime(PermissionValueEnumsMetadata.ColumnNames.ModifiedOn);
		}
		
		set
		{
			if(base.SetSystemDateTime(PermissionValueEnumsMetadata.ColumnNames.ModifiedOn, value))
				this.OnPropertyChanged("ModifiedOn");
		}
	}		
	
	/// <summary>
	/// Maps to PermissionValueEnums.RepGUID
	/// </summary>
	virtual public System.Guid? RepGUID
	{
		get
		{
			return base.GetSystemGuid(PermissionValueEnumsMetadata.ColumnNames.RepGUID);
		}
		
		set
		{
			if(base.SetSystemGuid(PermissionValueEnumsMetadata.ColumnNames.RepGUID, value))
				this.OnPropertyChanged("RepGUID");
		}
	}		
	
	[System.ComponentModel.Browsable(false)]
	public esStrings str
	{
		// Created on first use and kept; the field is not serialized, so it is rebuilt after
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
	
	[NonSerialized]
	private esStrings esstrings;
	
	/// <summary>
	/// String view over the entity's properties: a null value reads as an empty string, and an
	/// empty or null string writes null.
	/// </summary>
	[Serializable]
	public sealed class esStrings
	{
		public esStrings(esPermissionValueEnums entity)
		{
			this.entity = entity;
		}

		#region esPermissionValueEnums Members

		private esPermissionValueEnums entity;
	
	
		public System.String Id
		{
			get
			{
				System.Nullable<System.Guid> data = entity.Id;
				return (data == null) ? String.Empty : data.ToString();
			}
			
			set
			{
				// Guid.Parse throws FormatException on text that is not a GUID.
				if(value == null || value.Length == 0) this.entity.Id = null;
				else entity.Id = System.Guid.Parse(value);
			}
		}
				
		public System.String ValueEnum
		{
			get
			{
				System.String data = entity.ValueEnum;
				return (data == null) ? String.Empty : data.ToString();
			}
			
			set
			{
				if(value == null || value.Length == 0) this.entity.ValueEnum = null;
				else entity.ValueEnum = System.Convert.ToString(value);
			}
		}
				
		public System.String CreatedOn
		{
			get
			{
				System.Nullable<System.DateTime> data = entity.CreatedOn;
				// DateTime formatting and Convert.ToDateTime both use the current culture, so text
				// written by the getter reads back correctly under the same culture.
				return (data == null) ? String.Empty : data.ToString();
			}
			
			set
			{
				if(value == null || value.Length == 0) this.entity.CreatedOn = null;
				else entity.CreatedOn = System.Convert.ToDateTime(value);
			}
		}
				
		public System.String ModifiedOn
		{
			get
			{
				System.Nullable<System.DateTime> data = entity.ModifiedOn;
				return (data == null) ? String.Empty : data.ToString();
			}
			
			set
			{
				if(value == null || value.Length == 0) this.entity.ModifiedOn = null;
				else entity.ModifiedOn = System.Convert.ToDateTime(value);
			}
		}
				
		public System.String RepGUID
		{
			get
			{
				System.Nullable<System.Guid> data = entity.RepGUID;
				return (data == null) ? String.Empty : data.ToString();
			}
			
			set
			{
				if(value == null || value.Length == 0) this.entity.RepGUID = null;
				else entity.RepGUID = System.Guid.Parse(value);
			}
		}
			

		#endregion
	}

	#region Query Logic
	/// <summary>
	/// Routes the loaded table back into this entity and gives the query the entity's connection.
	/// </summary>
	protected void InitQuery(esPermissionValueEnumsQuery query)
	{
		query.OnLoadDelegate = this.OnQueryLoaded;
		query.es.Connection = ((IEntity)this).Connection;
	}

	/// <summary>
	/// The debugger treats this as non-user code.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	protected bool OnQueryLoaded(DataTable table)
	{
		// PopulateEntity's result is returned, but more than one row throws first, because the
		// entity holds a single record.
		bool val = this.PopulateEntity(table);

				if (this.RowCount > 1)
				{
					throw new Exception("esPermissionValueEnums can only hold one record of data");
				}

		return val;

	}
	#endregion
}
#endregion

[Serializable]
[System.Diagnostics.DebuggerDisplay("PermissionValueEnums ({Id})")]
public class PermissionValueEnums : esPermissionValueEnums
{
	/// <summary>
	/// Cached query shared by Query, GetDynamicQuery and Load.
	/// </summary>
	private PermissionValueEnumsQuery query;

	/// <summary>
	/// Empty list: the entity exposes no related collections as properties.
	/// </summary>
	protected override List<esPropertyDescriptor> GetHierarchicalProperties()
	{
		List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();		

		return props;
	}	
	
	/// <summary>
	/// No related entities, so there are no keys to copy before or after saving.
	/// </summary>
	protected override void ApplyPreSaveKeys() {
	}

	protected override void ApplyPostSaveKeys(){
	}	
	protected override void ApplyPostOneSaveKeys(){
	}	
	
	/// <summary>
	/// Starts a fresh query on each call and caches it as the entity's query, so no old conditions
	/// carry over.
	/// </summary>
	protected override esPermissionValueEnumsQuery GetDynamicQuery()
	{
		this.QueryReset();
		if (this.query == null)
		{
			this.query = new PermissionValueEnumsQuery();
			// InitQuery makes the new query fill this entity and use its connection.
			this.InitQuery(this.query);
		}
		return this.query;
	}
	public PermissionValueEnums()
	{
	}
	
	public PermissionValueEnums(DataRow row)
		: base(row)
	{
	}

	#region Protected Properties
	/// <summary>
	/// Every instance shares the single static metadata object.
	/// </summary>
	override protected IMetadata Meta
	{
		get { return PermissionValueEnumsMetadata.Meta(); }
	}
	#endregion	

	/// <summary>
	/// Created lazily and kept, so Where conditions added through it stay until QueryReset or
	/// GetDynamicQuery drops it.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public PermissionValueEnumsQuery Query
	{
		get
		{
			if (this.query == null)
			{
				this.query = new PermissionValueEnumsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
	}
	
	public void QueryReset()
	{
		this.query = null;
	}
	/// <summary>
	/// Replaces the cached query with the one given; later LoadByPrimaryKey calls start a fresh
	/// query.
	/// </summary>
	public bool Load(PermissionValueEnumsQuery query)
	{
		this.query = query;
		this.InitQuery(query);
		// Query returns the query just assigned, now wired to fill this entity.
		return this.Query.Load();
	}
	/// <summary>
	/// Records a tombstone before the row is marked deleted. The explicit cast throws if the entity
	/// belongs to another kind of collection; with no collection it yields null, the is test fails
	/// and no tombstone is written. A separate query on the tombstone collection's connection looks
	/// for an existing tombstone with DeletedPK equal to this Id, so deleting the same key again
	/// adds no second one.
	/// </summary>
	public override void MarkAsDeleted()
	{
		PermissionValueEnumsCollection coll = (PermissionValueEnumsCollection)this.Collection;

		if (coll is PermissionValueEnumsCollection)
		{
			PermissionValueEnumsTombstonesCollection tsColl = coll.GetTombstonesCollection();

			PermissionValueEnumsTombstonesCollection temp = new PermissionValueEnumsTombstonesCollection();
			temp.es.Connection = tsColl.es.Connection;
			PermissionValueEnumsTombstonesQuery tempQuery = temp.Query;
			tempQuery.Where(temp.Query.DeletedPK.Equal(this.Id));

			if (!temp.Query.Load())
			{
				// The new tombstone joins the collection's tombstone collection, stamped with the
				// local clock and this row's key.
				PermissionValueEnumsTombstones tombstone = tsColl.AddNew();
				tombstone.DeletedDate = System.DateTime.Now;
				tombstone.DeletedPK = this.Id;
				Console.WriteLine("Added Tombstone");
			}
		}
		
		// Runs after the tombstone step, so the entity is marked deleted whether or not a
		// tombstone was added.
		base.MarkAsDeleted();
	}
}
/// <summary>
/// Each property returns a new query item bound to this query, so an expression such as query.Id ==
/// id becomes a condition for Where.
/// </summary>
[Serializable]
abstract public class esPermissionValueEnumsQuery : esDynamicQuery
{
	override protected IMetadata Meta
	{
		get{ return PermissionValueEnumsMetadata.Meta(); }
	}	
	
	public esQueryItem Id
	{
		get { return new esQueryItem(this, PermissionValueEnumsMetadata.ColumnNames.Id, esSystemType.Guid); }
	} 
	
	public esQueryItem ValueEnum
	{
		get { return new esQueryItem(this, PermissionValueEnumsMetadata.ColumnNames.ValueEnum, esSystemType.String); }
	} 
	
	public esQueryItem CreatedOn
	{
		get { return new esQueryItem(this, PermissionValueEnumsMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
	} 
	
	public esQueryItem ModifiedOn
	{
		get { return new esQueryItem(this, PermissionValueEnumsMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
	} 
	
	public esQueryItem RepGUID
	{
		get { return new esQueryItem(this, PermissionValueEnumsMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
	} 

	/// <summary>
	/// Protected because the class is abstract.
	/// </summary>
	protected esPermissionValueEnumsQuery()
	{
	}
	
}

}
