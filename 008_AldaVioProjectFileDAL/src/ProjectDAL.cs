/*
 * Maps tombstone-style records, each with an Id, a DeletedPK guid and a DeletedDate, onto
 * EntitySpaces entities, queries, typed collections and serializable proxy stubs. Loading runs
 * through a query whose OnLoadDelegate is wired by InitQuery to the owning entity or collection,
 * so a query must pass through InitQuery before Load for its DataTable to reach that owner. Single
 * entities refuse more than one row, while collections take any number. Proxy stubs wrap entities
 * and collections for serialization and rebuild the live objects from their data on demand.
 */
using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{

	/// <summary>
	/// Typed collection of CableConductorsTombstones. It keeps one lazily built query in a field
	/// that is shared by Query, GetDynamicQuery and Load.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("CableConductorsTombstonesCollection")]
	public class CableConductorsTombstonesCollection : esCableConductorsTombstonesCollection, System.Collections.Generic.IEnumerable<CableConductorsTombstones>
	{
		/// <summary>
		/// Null until Query or GetDynamicQuery first builds it, replaced by Load, and set back to
		/// null by QueryReset.
		/// </summary>
		CableConductorsTombstonesQuery query;
		public CableConductorsTombstonesCollection()
		{
		}

		/// <summary>
		/// Copies the item references into a new List. Changes to the list afterwards do not add
		/// rows to or remove rows from the collection.
		/// </summary>
		public static implicit operator System.Collections.Generic.List<CableConductorsTombstones>(CableConductorsTombstonesCollection coll)
		{
			System.Collections.Generic.List<CableConductorsTombstones> list = new System.Collections.Generic.List<CableConductorsTombstones>();
			
			// The cast selects the explicitly implemented typed enumerator below rather than the
			// base's untyped one.
			foreach (CableConductorsTombstones emp in (System.Collections.Generic.IEnumerable<CableConductorsTombstones>)coll)
				list.Add(emp);
			
			return list;
		}

		#region Virtual/Abstract Stubs

		protected override EntitySpaces.Interfaces.IMetadata Meta 
		{ 
			get { return CableConductorsTombstonesMetadata.Meta(); } 
		}
		
		/// <summary>
		/// Returns the same cached instance as the Query property, so conditions added through
		/// either accumulate on one query.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null) { this.query = new CableConductorsTombstonesQuery(); this.InitQuery(query); }
			return this.query;
		}


		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(System.Data.DataRow row)
		{
			return new CableConductorsTombstones(row);
		}

		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new CableConductorsTombstones();
		}

		#endregion

		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public CableConductorsTombstonesQuery Query 
		{ 
			get 
			{ 
				if (this.query == null) 
				{ 
					this.query = new CableConductorsTombstonesQuery(); 
					InitQuery(this.query); 
				} 

				return this.query; 
			
			} 
		}
		
		/// <summary>
		/// The next Query or GetDynamicQuery access builds a fresh query with no earlier Where
		/// clauses.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Adopts the caller's query as the stored one and runs InitQuery on it, so its results
		/// populate this collection. The load then goes through Query, which now returns that same
		/// query.
		/// </summary>
		public bool Load(CableConductorsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion
		
		#region IEnumerable<CableConductorsTombstones>
		
		/// <summary>
		/// The 'as' cast turns any item that is not a CableConductorsTombstones into null rather
		/// than throwing.
		/// </summary>
		System.Collections.Generic.IEnumerator<CableConductorsTombstones> System.Collections.Generic.IEnumerable<CableConductorsTombstones>.GetEnumerator()
		{
			foreach (object entity in (System.Collections.IEnumerable)this)
				yield return entity as CableConductorsTombstones;
		}
		
		#endregion
		
		#region AddNew
		/// <summary>
		/// Hides the base AddNew only to give back the typed entity that AddNewEntity created.
		/// </summary>
		public new CableConductorsTombstones AddNew()
		{
			return this.AddNewEntity() as CableConductorsTombstones;
		}
		#endregion

		#region FindByPrimaryKey
		/// <summary>
		/// 'Finds' an entity in the collection by looking up it's primary key.
		/// </summary>
		public CableConductorsTombstones FindByPrimaryKey(System.Guid id)
		{
			// Boxing to object stops the call from binding back to this Guid overload, so the base
			// lookup runs.
			return this.FindByPrimaryKey((System.Object)id) as CableConductorsTombstones;
		}
		#endregion
}

	/// <summary>
	/// Serializable wrapper around one CableConductorsTombstones. Its properties read from and
	/// write to the wrapped entity, so they can be serialized in place of the entity itself.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="CableConductorsTombstonesProxyStub")]
	public class CableConductorsTombstonesProxyStub : EntitySpaces.Core.esEntityProxyStub
	{
		#region Constructors

		/// <summary>
		/// Not serialized. The base's theEntity field is assigned together with it in every
		/// constructor and in the Entity setter, so both always refer to the same object.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public CableConductorsTombstones entity;
		
		public CableConductorsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new CableConductorsTombstones();
		}

		public CableConductorsTombstonesProxyStub(CableConductorsTombstones obj)
		{
			this.theEntity = this.entity= obj;
		}

		/// <summary>
		/// With dirtyColumnsOnly set, the base IncludeColumn check decides which column getters
		/// below return a value and which return null.
		/// </summary>
		public CableConductorsTombstonesProxyStub(CableConductorsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		#endregion

		#region Public Methods / Properties

		public override System.Type GetEntityType()
		{
			return typeof(CableConductorsTombstones);
		}	

		/// <summary>
		/// A deleted DataRow has no current version in ADO.NET, so for a deleted entity the key is
		/// read from the original column value.
		/// </summary>
		public System.Nullable<System.Guid> Id
		{
			get 	
			{ 
				return this.Entity.es.IsDeleted ? 
				(System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(CableConductorsTombstonesMetadata.ColumnNames.Id) :
				this.Entity.Id; 
			}

			set 
			{ 
				this.Entity.Id = value;
			}
		}


		/// <summary>
		/// Yields null instead of the entity's value whenever IncludeColumn rules this column out.
		/// The setter always writes through.
		/// </summary>
		public System.Nullable<System.Guid> DeletedPK
		{
			get 	
			{ 	 
				return this.IncludeColumn(CableConductorsTombstonesMetadata.ColumnNames.DeletedPK) ? 
					this.Entity.DeletedPK : default(System.Nullable<System.Guid>);
			}
		
			set 
			{ 		
				this.Entity.DeletedPK = value;
			}
		}


		public System.Nullable<System.DateTime> DeletedDate
		{
			get 	
			{ 	 
				return this.IncludeColumn(CableConductorsTombstonesMetadata.ColumnNames.DeletedDate) ? 
					this.Entity.DeletedDate : default(System.Nullable<System.DateTime>);
			}
		
			set 
			{ 		
				this.Entity.DeletedDate = value;
			}
		}


		/// <summary>
		/// Passes the base's row-state text through, so the state travels with the stub's other
		/// values.
		/// </summary>
		public string esRowState
		{
			get 	
			{ 	 
				return this.TheRowState;
			}
		
			set 
			{ 		
				this.TheRowState = value;
			}
		}

		/// <summary>
		/// Creates an empty entity when the field is null, as it is after deserialization because
		/// the field is not serialized. The entity fields are then kept aligned with theEntity.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CableConductorsTombstones Entity
		{
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new CableConductorsTombstones();
				}

				return this.entity;
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}

		#endregion

	}

	/// <summary>
	/// Serializable list of entity stubs for a CableConductorsTombstones collection. Deleted rows
	/// are included, and the stubs can optionally be limited to changed rows.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="CableConductorsTombstonesCollectionProxyStub")]
	public class CableConductorsTombstonesCollectionProxyStub : EntitySpaces.Core.esEntityCollectionProxyStub
	{
		#region Constructors

		/// <summary>
		/// Cache for GetCollection. It is not serialized, so after deserialization the collection
		/// is rebuilt from Collection.
		/// </summary>
		[NonSerialized]
		private CableConductorsTombstonesCollection _coll;

		protected CableConductorsTombstonesCollectionProxyStub() : base()
		{
		}

		public CableConductorsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		public CableConductorsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		public override System.Type GetEntityType()
		{
			return typeof(CableConductorsTombstones);
		}	

		/// <summary>
		/// Widens the source collection's RowStateFilter while it builds the stubs, then undoes the
		/// change. For example, a filter of Unchanged|Added|ModifiedCurrent with dirtyRowsOnly
		/// becomes Added|ModifiedCurrent|Deleted during the loop and ends as
		/// Unchanged|Added|ModifiedCurrent again.
		/// </summary>
		public CableConductorsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted rows are hidden by a current-rows filter, so Deleted is added to let their
			// stubs carry deletions.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted; 

			if (dirtyRowsOnly)
			{
				// XOR toggles Unchanged off here because it is in the filter, which leaves only
				// added, modified and deleted rows.
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			foreach (CableConductorsTombstones esEntity in coll)
			{
				this.Collection.Add(new CableConductorsTombstonesProxyStub(esEntity, dirtyColumnsOnly));
			}

			// Deleted was just OR-ed in, so XOR here always clears it.
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				// Puts back the Unchanged flag that was toggled off above.
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}

		}

		#endregion

		#region Public Methods / Properties

		/// <summary>
		/// Builds the live collection once by attaching each stub's entity, then returns the cached
		/// instance. Stubs added to Collection after the first call are not picked up.
		/// </summary>
		public CableConductorsTombstonesCollection GetCollection()
		{
			if (null == this._coll)
			{
				this._coll = new CableConductorsTombstonesCollection();
		
				foreach (CableConductorsTombstonesProxyStub esProxy in this.Collection)
				{
					this._coll.AttachEntity(esProxy.Entity);
				}
			}
			
			return this._coll;
		}

		#endregion

		#region Data Elements
		
		/// <summary>
		/// The serialized stub list. The constructors fill it from a source collection, and
		/// GetCollection reads it back.
		/// </summary>
		public System.Collections.Generic.List<AldaVio.ProjectFile.DAL.CableConductorsTombstonesProxyStub> Collection = new System.Collections.Generic.List<CableConductorsTombstonesProxyStub>();
		
		#endregion
	}
	
	/// <summary>
	/// Column accessors for building WorkOrderTombstones queries. Each property access creates a
	/// new query item bound to this query and to the column's name and type.
	/// </summary>
	[Serializable]
	abstract public class esWorkOrderTombstonesQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		override protected EntitySpaces.Interfaces.IMetadata Meta { get { return WorkOrderTombstonesMetadata.Meta(); } }
		
		/// <summary>
		/// Returns a new <see cref="EntitySpaces.Interfaces.esQueryItem"/> for this query using the passed in column.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem Id {  get { return new EntitySpaces.Interfaces.esQueryItem(this, WorkOrderTombstonesMetadata.ColumnNames.Id, EntitySpaces.Interfaces.esSystemType.Guid); } }  
		
		/// <summary>
		/// Returns a new <see cref="EntitySpaces.Interfaces.esQueryItem"/> for this query using the passed in column.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem DeletedPK {  get { return new EntitySpaces.Interfaces.esQueryItem(this, WorkOrderTombstonesMetadata.ColumnNames.DeletedPK, EntitySpaces.Interfaces.esSystemType.Guid); } }  
		
		/// <summary>
		/// Returns a new <see cref="EntitySpaces.Interfaces.esQueryItem"/> for this query using the passed in column.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem DeletedDate {  get { return new EntitySpaces.Interfaces.esQueryItem(this, WorkOrderTombstonesMetadata.ColumnNames.DeletedDate, EntitySpaces.Interfaces.esSystemType.DateTime); } }  
		
	}


	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class WorkOrderTombstonesQuery : esWorkOrderTombstonesQuery
	{
		public WorkOrderTombstonesQuery()
		{
		}
		
		/// <summary>
		/// Sets the alias under which this query is referred to when it takes part in a join.
		/// </summary>
		public WorkOrderTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

	/// <summary>
	/// Base for WorkOrderTombstonesCollection. It connects queries to the collection and wraps the
	/// base members with typed versions.
	/// </summary>
	[Serializable]
	abstract public class esWorkOrderTombstonesCollection : EntitySpaces.Core.esEntityCollection
	{
		public esWorkOrderTombstonesCollection()
		{			
		}

		#region Array Functionality

		#region Find By Primary Key
		#endregion
		#endregion
		
		override protected string GetCollectionName()
		{
			return "WorkOrderTombstonesCollection";
		}
		
		#region Query Logic
		/// <summary>
		/// Routes the query's loaded DataTable into OnQueryLoaded and gives the query this
		/// collection's connection. This has to happen before the query loads.
		/// </summary>
		protected void InitQuery(esWorkOrderTombstonesQuery query)
		{
			query.OnLoadDelegate = new EntitySpaces.Interfaces.esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		#endregion
		/// <summary>
		/// Fills the collection from the table and reports true only when at least one row arrived.
		/// An empty result gives false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		/// <summary>
		/// Any query that is not an esWorkOrderTombstonesQuery reaches InitQuery as null through
		/// the 'as' cast.
		/// </summary>
		override protected void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery(query as esWorkOrderTombstonesQuery);
		}	
		#region Custom Methods
		public virtual WorkOrderTombstones DetachEntity(WorkOrderTombstones entity)
		{
			return base.DetachEntity(entity) as WorkOrderTombstones;
		}
			
		public virtual WorkOrderTombstones AttachEntity(WorkOrderTombstones entity)
		{
			return base.AttachEntity(entity) as WorkOrderTombstones;
		}	
			
		public virtual void Combine(WorkOrderTombstonesCollection collection)
		{
			base.Combine(collection);
		}

		/// <summary>
		/// Typed read-only view of the base indexer. Out-of-range behavior is whatever the base
		/// indexer does.
		/// </summary>
		new public WorkOrderTombstones this[int index]
		{
			get
			{
				return base[index] as WorkOrderTombstones;
			}
		}

		public override System.Type GetEntityType()
		{
			return typeof(WorkOrderTombstones);
		}
		
		#endregion
	}

	/// <summary>
	/// Single WorkOrderTombstones record over one DataRow. It holds typed properties, string
	/// conversions, primary-key loading by dynamic SQL or stored procedure, and change notification
	/// for property setters.
	/// </summary>
	[Serializable]
	abstract public class esWorkOrderTombstones : EntitySpaces.Core.esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		#region INotifyPropertyChanged Members
		
		[NonSerialized]
		private PropertyChangedEventHandler propertyChanged;

        /// <summary>
        /// Returns null in this base. WorkOrderTombstones overrides it with a real query, which
        /// LoadByPrimaryKeyDynamic depends on.
        /// </summary>
        virtual protected esWorkOrderTombstonesQuery GetDynamicQuery()
        {
			return null;
        }
        
		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add 
			{ 
				this.propertyChanged += value; 
			}
			
			remove 
			{ 
				this.propertyChanged -= value; 
			}
		}

		/// <summary>
		/// Called when a property value changes.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			// Raises the event only when at least one handler is subscribed.
			if(this.propertyChanged != null)
			{	
				this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));		
			}
		}
		
		#endregion

		#region Static Quick Access Methods
		
		#endregion

		#region Overidables
		
		#endregion
		
		#region Extra Methods
		
		public esWorkOrderTombstones() 
		{
		}
	
		public esWorkOrderTombstones(DataRow row) 
			: base(row) 
		{
		}
    
		/// <summary>
		/// Chooses dynamic SQL or the stored procedure from the connection's SqlAccessType. Any
		/// value other than DynamicSQL goes to the stored procedure.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Same choice as above, but the caller names the access type instead of the connection.
		/// </summary>
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <summary>
		/// Filters on Id and loads. Whether it returns true depends on PopulateEntity, and
		/// OnQueryLoaded throws if more than one row matches.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esWorkOrderTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		/// <summary>
		/// Passes the key as the parameter "ID" to the procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
		    EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("ID",id);

			return this.Load(EntitySpaces.Interfaces.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region Set Properties

		/// <summary>
		/// Applies each dictionary entry through SetProperty, in the dictionary's key order. An
		/// unknown key throws partway through, leaving the earlier entries already applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets a value by property name. A string or null is parsed through str, a typed value is
		/// assigned directly, and a name that is only a column in the table is written straight to
		/// the row.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Creates a row first, so a fresh entity can be filled by name.
			if (this.Row == null) this.AddNew();

			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings both go through the str setters, which turn null or "" into a
				// null column value. For example, "" for DeletedDate stores null.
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
					switch (name)
					{
						// A value of the wrong type, such as an int for Id, matches no check and
						// leaves the property unchanged without an error.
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
				// Covers columns that are in the loaded table but have no property metadata, for
				// example extra columns returned by a query.
				this.Row[name] = value;
			}
			else
			{
				// Thrown when the name is neither a mapped property nor a table column.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion

		#region Properties
		
		/// <summary>
		/// Reads the column as a nullable Guid. The setter raises PropertyChanged("Id") only when
		/// SetSystemGuid returns true.
		/// </summary>
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid(WorkOrderTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				if(base.SetSystemGuid(WorkOrderTombstonesMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged("Id");
			}
		}
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid(WorkOrderTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(WorkOrderTombstonesMetadata.ColumnNames.DeletedPK, value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(WorkOrderTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(WorkOrderTombstonesMetadata.ColumnNames.DeletedDate, value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Created on first use and not serialized. It reads and writes the typed properties as
		/// text.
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
		
		[NonSerialized]
		private esStrings esstrings;
				
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esWorkOrderTombstones entity)
			{
				this.entity = entity;
			}
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// A null value becomes the empty string. Otherwise the Guid uses its default
					// hyphenated format.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty clears the key. Any other text must be a valid Guid string, or
					// the Guid constructor throws FormatException.
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new System.Nullable<System.Guid>(new Guid(value));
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
						entity.DeletedPK = new System.Nullable<System.Guid>(new Guid(value));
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
					// Parsing uses the current culture, so the same text can give different dates
					// on machines with different settings, and text that cannot be parsed throws.
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
			
			private esWorkOrderTombstones entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Points the query's loaded callback at this entity and gives it this entity's connection.
		/// </summary>
		protected void InitQuery(esWorkOrderTombstonesQuery query)
		{
			query.OnLoadDelegate = new EntitySpaces.Interfaces.esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Loads the table into this entity first and only then rejects a result of two or more
			// rows by throwing. An empty table returns whatever PopulateEntity reports.
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esWorkOrderTombstones can only hold one record of data");
			}
			
			return val;
		}
		#endregion
	}



	/// <summary>
	/// Concrete WorkOrderTombstones entity. It has no hierarchical child properties, so the
	/// pre-save and post-save key hooks have nothing to update.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("WorkOrderTombstones ({Id})")]
	public class WorkOrderTombstones : esWorkOrderTombstones
	{

		
		#region Custom Methods
		
		/// <summary>
		/// Always returns an empty list, because this entity exposes no hierarchical properties.
		/// </summary>
		override protected System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor> props = new System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor>();
			
		    return props;
		}

		/// <summary>
		/// Called by ApplyPreSave before the save, this virtual method enables
		/// hierarchical properties to have their keys updated prior to saving
		/// the collection.  Also called by Load() methods.
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{
		}

		/// <summary>
		/// Called by ApplyPostSave only when a record has been added to
		/// the collection and we are in our override for ApplyPostSave(). 
		///	This virtual method enables	hierarchical properties to have their 
		/// keys updated after the collection has been saved.
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{
		}

		/// <summary>
		/// Called by ApplyPostOneSave after the one save, this virtual method enables
		/// hierarchical properties to have their keys updated after to saving
		/// an individual entity.
		/// </summary>
		override protected void ApplyPostOneSaveKeys()
		{
		}

		#endregion
		
		#region Extra Methods
		public WorkOrderTombstones()
		{			
		}
	
		public WorkOrderTombstones(DataRow row)
			: base(row)
		{			
		}
		#endregion

		#region Static Quick Access Methods

		#endregion

		#region Overrides
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return WorkOrderTombstonesMetadata.Meta(); }
		}

		/// <summary>
		/// Calls QueryReset before building, so every call returns a brand-new query. Primary-key
		/// loads therefore never inherit Where clauses from an earlier query.
		/// </summary>
		override protected esWorkOrderTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new WorkOrderTombstonesQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		#endregion

		#region Query Logic
		/// <summary>
		/// Shared by Query, Load and GetDynamicQuery. Only GetDynamicQuery discards it on every
		/// call.
		/// </summary>
		private WorkOrderTombstonesQuery query;
		
		[System.ComponentModel.Browsable(false)]
		public WorkOrderTombstonesQuery Query
		{
		    get
		    {
		        if (this.query == null)
		        {
		            this.query = new WorkOrderTombstonesQuery();
					this.InitQuery(this.query);
		        }
		        
		        return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces the stored query with the caller's one, wires it to this entity, and loads it.
		/// More than one matching row throws in OnQueryLoaded.
		/// </summary>
		public bool Load(WorkOrderTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion
	}



	/// <summary>
	/// Typed collection of WorkOrderTombstones. It keeps one lazily created query that is reused
	/// across calls until QueryReset clears it.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("WorkOrderTombstonesCollection")]
	public class WorkOrderTombstonesCollection : esWorkOrderTombstonesCollection, System.Collections.Generic.IEnumerable<WorkOrderTombstones>
	{
		#region WorkOrderTombstonesCollection_WorkOrderTombstones_Delegates
		
		#endregion
	
		#region Static Quick Access Methods
		#endregion

		#region Extra Methods
		#endregion

		#region Overrides
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return WorkOrderTombstonesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Unlike the entity's version, this reuses the cached query, so conditions added through
		/// Query stay in effect.
		/// </summary>
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new WorkOrderTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		#endregion

		#region Query Logic
		private WorkOrderTombstonesQuery query;

		[System.ComponentModel.Browsable(false)]
		public WorkOrderTombstonesQuery Query
		{
		    get
		    {
		        if (this.query == null)
		        {
		            this.query = new WorkOrderTombstonesQuery();
					this.InitQuery(this.query);
		        }
		        
		        return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(WorkOrderTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion
		

		public WorkOrderTombstonesCollection() : base()
		{
		}

		/// <summary>
		/// Copies the item references into a new List. Items that are not WorkOrderTombstones
		/// appear as null because of the typed enumerator's 'as' cast.
		/// </summary>
		public static implicit operator System.Collections.Generic.List<WorkOrderTombstones>(WorkOrderTombstonesCollection coll)
		{
			System.Collections.Generic.List<WorkOrderTombstones> list = new System.Collections.Generic.List<WorkOrderTombstones>();
			
			foreach (WorkOrderTombstones emp in (System.Collections.Generic.IEnumerable<WorkOrderTombstones>)coll)
				list.Add(emp);
			
			return list;
		}

		override protected EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new WorkOrderTombstones(row);
		}

		override protected EntitySpaces.Core.esEntity CreateEntity()
		{
			return new WorkOrderTombstones();
		}

		#region IEnumerable<WorkOrderTombstones>
		
		System.Collections.Generic.IEnumerator<WorkOrderTombstones> System.Collections.Generic.IEnumerable<WorkOrderTombstones>.GetEnumerator()
		{
			foreach (object entity in (System.Collections.IEnumerable)this)
				yield return entity as WorkOrderTombstones;
		}
		
		#endregion

		#region AddNew
		public new WorkOrderTombstones AddNew()
		{
			return this.AddNewEntity() as WorkOrderTombstones;
		}
		#endregion

		#region FindByPrimaryKey
		/// <summary>
		/// 'Finds' an entity in the collection by looking it up by it's primary key.  We override it here
		/// to give back a 'properly typed' object rather than the base object.
		/// </summary>

		public WorkOrderTombstones FindByPrimaryKey(System.Guid id)
		{
			// Calling through base binds to the base lookup, so this overload does not call
			// itself. A key that is not found makes the result whatever the base returns, cast
			// with 'as'.
			return base.FindByPrimaryKey(id) as WorkOrderTombstones;
		}
		#endregion
}

	
	
	/// <summary>
	/// Serializable wrapper around one WorkOrderTombstones, laid out the same way as the cable
	/// conductor stub above.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="WorkOrderTombstonesProxyStub")]
	public class WorkOrderTombstonesProxyStub : EntitySpaces.Core.esEntityProxyStub
	{
		#region Constructors

		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public WorkOrderTombstones entity;
		
		public WorkOrderTombstonesProxyStub()
		{
			this.theEntity = this.entity = new WorkOrderTombstones();
		}

		public WorkOrderTombstonesProxyStub(WorkOrderTombstones obj)
		{
			this.theEntity = this.entity= obj;
		}

		public WorkOrderTombstonesProxyStub(WorkOrderTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		#endregion

		#region Public Methods / Properties

		public override System.Type GetEntityType()
		{
			return typeof(WorkOrderTombstones);
		}	

		public System.Nullable<System.Guid> Id
		{
			get 	
			{ 
				// A deleted row has no current values, so for a deleted entity the original Id is
				// used.
				return this.Entity.es.IsDeleted ? 
				(System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(WorkOrderTombstonesMetadata.ColumnNames.Id) :
				this.Entity.Id; 
			}

			set 
			{ 
				this.Entity.Id = value;
			}
		}


		public System.Nullable<System.Guid> DeletedPK
		{
			get 	
			{ 	 
				// Returns null when IncludeColumn excludes the column, for example in a
				// dirty-columns-only stub where the column is unchanged.
				return this.IncludeColumn(WorkOrderTombstonesMetadata.ColumnNames.DeletedPK) ? 
					this.Entity.DeletedPK : default(System.Nullable<System.Guid>);
			}
		
			set 
			{ 		
				this.Entity.DeletedPK = value;
			}
		}


		public System.Nullable<System.DateTime> DeletedDate
		{
			get 	
			{ 	 
				return this.IncludeColumn(WorkOrderTombstonesMetadata.ColumnNames.DeletedDate) ? 
					this.Entity.DeletedDate : default(System.Nullable<System.DateTime>);
			}
		
			set 
			{ 		
				this.Entity.DeletedDate = value;
			}
		}


		public string esRowState
		{
			get 	
			{ 	 
				return this.TheRowState;
			}
		
			set 
			{ 		
				this.TheRowState = value;
			}
		}

		/// <summary>
		/// Not serialized. If the entity is missing, for example after deserialization, an empty
		/// entity is created and stored in both fields.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public WorkOrderTombstones Entity
		{
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new WorkOrderTombstones();
				}

				return this.entity;
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}

		#endregion

	}

	/// <summary>
	/// Serializable stub list for a WorkOrderTombstones collection. GetCollection turns it back
	/// into a live collection.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="WorkOrderTombstonesCollectionProxyStub")]
	public class WorkOrderTombstonesCollectionProxyStub : EntitySpaces.Core.esEntityCollectionProxyStub
	{
		#region Constructors

		[NonSerialized]
		private WorkOrderTombstonesCollection _coll;

		protected WorkOrderTombstonesCollectionProxyStub()
			: base()
		{
		}

		public WorkOrderTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		public WorkOrderTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		public override System.Type GetEntityType()
		{
			return typeof(WorkOrderTombstones);
		}	

		/// <summary>
		/// Adds Deleted to the source filter, and also drops Unchanged when dirtyRowsOnly is set.
		/// It wraps each visible row, then reverses both changes, so the caller's filter is as it
		/// was except for any Deleted flag it already held.
		/// </summary>
		public WorkOrderTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted; 

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			foreach (WorkOrderTombstones esEntity in coll)
			{
				this.Collection.Add(new WorkOrderTombstonesProxyStub(esEntity, dirtyColumnsOnly));
			}

			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}

		}

		#endregion

		#region Public Methods / Properties

		/// <summary>
		/// Attaches each stub's entity to a new collection only on the first call. Later calls
		/// return that cached collection.
		/// </summary>
		public WorkOrderTombstonesCollection GetCollection()
		{
			if (null == this._coll)
			{
				this._coll = new WorkOrderTombstonesCollection();
		
				foreach (WorkOrderTombstonesProxyStub esProxy in this.Collection)
				{
					this._coll.AttachEntity(esProxy.Entity);
				}
			}
			
			return this._coll;
		}

		#endregion

		#region Data Elements
		
		public System.Collections.Generic.List<AldaVio.ProjectFile.DAL.WorkOrderTombstonesProxyStub> Collection = new System.Collections.Generic.List<WorkOrderTombstonesProxyStub>();
		
		#endregion
	}

	/// <summary>
	/// Base for UnassignedSystemsTombstonesCollection. Like the work order base, it wires queries
	/// to PopulateCollection and exposes typed attach, detach, combine and index members.
	/// </summary>
	[Serializable]
	public abstract class esUnassignedSystemsTombstonesCollection : EntitySpaces.Core.esEntityCollection
	{
		public esUnassignedSystemsTombstonesCollection()
		{			
		}

		#region Array Functionality

		#region Find By Primary Key
		#endregion
		#endregion
		
		override protected string GetCollectionName()
		{
			return "UnassignedSystemsTombstonesCollection";
		}
		
		#region Query Logic
		protected void InitQuery(esUnassignedSystemsTombstonesQuery query)
		{
			query.OnLoadDelegate = new EntitySpaces.Interfaces.esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		#endregion
		/// <summary>
		/// Fills the collection from the loaded table and returns true only when RowCount is above
		/// zero.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		override protected void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery(query as esUnassignedSystemsTombstonesQuery);
		}	
		#region Custom Methods
		public virtual UnassignedSystemsTombstones DetachEntity(UnassignedSystemsTombstones entity)
		{
			return base.DetachEntity(entity) as UnassignedSystemsTombstones;
		}
			
		public virtual UnassignedSystemsTombstones AttachEntity(UnassignedSystemsTombstones entity)
		{
			return base.AttachEntity(entity) as UnassignedSystemsTombstones;
		}	
			
		/// <summary>
		/// Passes the typed collection to the base Combine, which takes the other collection's
		/// entities into this one.
		/// </summary>
		public virtual void Combine(UnassignedSystemsTombstonesCollection collection)
		{
			base.Combine(collection);
		}

		new public UnassignedSystemsTombstones this[int index]
		{
			get
			{
				return base[index] as UnassignedSystemsTombstones;
			}
		}

		public override System.Type GetEntityType()
		{
			return typeof(UnassignedSystemsTombstones);
		}
		
		#endregion
	}
}
