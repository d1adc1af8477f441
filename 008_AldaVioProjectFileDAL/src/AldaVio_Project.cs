/*
 * Data-access classes for the SalesMasterData_tombstones table, built on EntitySpaces, plus a
 * collection base for SalesMasterData and a serialization stub for SettingsValueEnums collections.
 * An entity or collection creates its query lazily and wires it with InitQuery, so the loaded
 * DataTable comes back through OnQueryLoaded into PopulateEntity or PopulateCollection. Column
 * layout, the database type maps and the stored-procedure names come from a static metadata
 * singleton. That singleton is built while the metadata class's static fields initialize and
 * registers an "esDefault" and a "VISTADB" provider map. Proxy stubs wrap entities and collections
 * for XML serialization and can leave out unchanged rows and columns.
 */
using System;
using System.Data;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace AldaVio.ProjectFile.DAL
{
	#region SettingsValueEnumsCollectionProxyStub

	/// <summary>
	/// This is a proxy stub for a business object and should never
	/// be used (exists to enable serialization of esEntities)
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "SettingsValueEnumsCollectionProxyStub")]
	public class SettingsValueEnumsCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// Should never be used (exists to enable serialization of esEntities)
		/// </summary>
		[NonSerialized]
		private SettingsValueEnumsCollection _coll;

		/// <summary>
		/// Should never be used (exists to enable serialization of esEntities)
		/// </summary>
		public List<SettingsValueEnumsProxyStub> Collection = new List<SettingsValueEnumsProxyStub>();

		/// <summary>
		/// Should never be used (exists to enable serialization of esEntities)
		/// </summary>
		protected SettingsValueEnumsCollectionProxyStub()
		{
		}

		/// <summary>
		/// This constructor is required for Serialization.
		/// </summary>
		public SettingsValueEnumsCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}

		/// <summary>
		/// This constructor is required for Serialization.
		/// </summary>
		public SettingsValueEnumsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		/// <summary>
		/// Tells the serializer which entity type the stubs in Collection stand for.
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(SettingsValueEnums);
		}

		/// <summary>
		/// This constructor is required for Serialization.  When dirtyRowsOnly
		/// is set, only changed records are taken over; records marked Deleted
		/// are always included.  dirtyColumnsOnly is passed into each entity's stub.
		/// </summary>
		public SettingsValueEnumsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adds deleted rows to the view so deletions travel with the stub. With the common
			// CurrentRows filter (Unchanged|Added|ModifiedCurrent), this gives
			// Unchanged|Added|ModifiedCurrent|Deleted, and dirtyRowsOnly then toggles Unchanged
			// off, leaving Added|ModifiedCurrent|Deleted.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			// Enumeration follows the RowStateFilter set above, so only rows that pass it get a
			// stub.
			foreach (SettingsValueEnums entity in coll)
			{
				this.Collection.Add(new SettingsValueEnumsProxyStub(entity, dirtyColumnsOnly));
			}

			// XOR toggles the bits back. The filter returns to its value on entry only if Deleted
			// was clear and, with dirtyRowsOnly, Unchanged was set when the constructor began.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		/// <summary>
		/// Builds the collection on the first call by attaching each stub's entity, then caches it.
		/// Later calls return the same instance even if Collection has changed since.
		/// </summary>
		public SettingsValueEnumsCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new SettingsValueEnumsCollection();
				foreach (SettingsValueEnumsProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}

			return this._coll;
		}
	}

	#endregion

	#region esSalesMasterDataTombstonesCollection

	/// <summary>
	/// Typed base for the tombstone collection. It casts the untyped esEntityCollection members to
	/// SalesMasterDataTombstones and connects queries to this collection.
	/// </summary>
	[Serializable]
	abstract public class esSalesMasterDataTombstonesCollection : esEntityCollection
	{
		public esSalesMasterDataTombstonesCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "SalesMasterDataTombstonesCollection";
		}

		#region Query Logic
		/// <summary>
		/// Routes the query's loaded DataTable back into this collection and makes the query use
		/// this collection's connection. Every query must pass through here before Load.
		/// </summary>
		protected void InitQuery(esSalesMasterDataTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = this.Connection;
		}

		/// <summary>
		/// Fills the collection from the loaded table. It reports success only when at least one
		/// row arrived, so an empty result gives false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		/// <summary>
		/// Expects an esSalesMasterDataTombstonesQuery. The as cast turns any other query type into
		/// null before it reaches InitQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esSalesMasterDataTombstonesQuery);
		}
		#endregion

		#region Casting

		/// <summary>
		/// De-Attached the Entity from the Collection, if found.
		/// </summary>
		/// <param name="entity"></param>
		public virtual SalesMasterDataTombstones DetachEntity(SalesMasterDataTombstones entity)
		{
			return base.DetachEntity(entity) as SalesMasterDataTombstones;
		}

		/// <summary>
		/// Attaches the Entity to the Collection, if not already there - in either
		/// Added or Deleted States.
		/// </summary>
		/// <param name="entity"></param>
		public virtual SalesMasterDataTombstones AttachEntity(SalesMasterDataTombstones entity)
		{
			return base.AttachEntity(entity) as SalesMasterDataTombstones;
		}

		/// <summary>
		/// Combines this Collection with the one passed in.
		/// </summary>
		/// <param name="collection">The Collection to combine with.</param>
		public virtual void Combine(SalesMasterDataTombstonesCollection collection)
		{
			base.Combine(collection);
		}

		/// <summary>
		/// Hides the base indexer so callers get the typed entity. An item of another type comes
		/// back as null.
		/// </summary>
		new public SalesMasterDataTombstones this[int index]
		{
			get
			{
				return base[index] as SalesMasterDataTombstones;
			}
		}

		public override Type GetEntityType()
		{
			return typeof(SalesMasterDataTombstones);
		}
		#endregion
	}
	#endregion

	#region esSalesMasterDataTombstones

	/// <summary>
	/// Encapsulates the 'SalesMasterData_tombstones' table
	/// </summary>

	[Serializable]
	abstract public class esSalesMasterDataTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Kept out of serialization so subscribers are not written with the entity.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler propertyChangedHandler;
		/// <summary>
		/// Returns null here; the derived SalesMasterDataTombstones overrides it.
		/// LoadByPrimaryKeyDynamic depends on that override to get a query.
		/// </summary>
		protected virtual esSalesMasterDataTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esSalesMasterDataTombstones()
		{

		}

		public esSalesMasterDataTombstones(DataRow row)
			: base(row)
		{
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// Picks the load path from the connection's access type. Any setting other than
			// DynamicSQL goes to the stored-procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			// Gets a query from the override, adds an equality filter on the ID column, and loads.
			// The result arrives through OnQueryLoaded.
			esSalesMasterDataTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The stored-procedure path passes the key as a parameter named ID.
			parms.Add("ID", id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Custom accessors marked Synchronized lock on the instance, so concurrent subscribe and
		/// unsubscribe calls don't lose handlers when combining delegates.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged {
			[MethodImpl (MethodImplOptions.Synchronized)]
			add { propertyChangedHandler = (PropertyChangedEventHandler) Delegate.Combine (propertyChangedHandler, value); }
			[MethodImpl (MethodImplOptions.Synchronized)]
			remove { propertyChangedHandler = (PropertyChangedEventHandler) Delegate.Remove (propertyChangedHandler, value); }
		}

		/// <summary>
		/// Raises PropertyChanged with this entity as sender. It does nothing when no one has
		/// subscribed.
		/// </summary>
		protected void OnPropertyChanged (string propertyName)
		{
			if (propertyChangedHandler != null)
			{
				propertyChangedHandler (this, new PropertyChangedEventArgs (propertyName));
			}
		} 

		#region SetProperties
		/// <summary>
		/// Applies each key/value pair through SetProperty, so the whole dictionary follows the
		/// rules there, including the exception for an unknown name.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Creates a row first if the entity has none. Names found in the metadata go to typed
		/// properties: null or string values go through str, which parses them. Other values are
		/// assigned only when their runtime type matches exactly. For example, SetProperty("Id",
		/// aGuid) sets Id, but SetProperty("Id", 5) is silently ignored because the type is
		/// System.Int32. Names that are only table columns are written straight to the row.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null also takes this branch, so SetProperty("Id", null) reaches str.Id, which
				// sets Id to null.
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
					switch (name)
					{
						case "Id":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Guid?)value;
							break; 
							
						case "DeletedPK":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Guid?)value;
							break; 
							
						case "DeletedDate":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (System.DateTime?)value;
							break; 
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Covers columns in the DataTable with no property metadata, for example extra
				// columns in a loaded query. The value is stored without type checks.
				this.Row[name] = value;
			}
			else
			{
				// A name that is neither a mapped property nor a table column is an error rather
				// than being ignored.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		
		/// <summary>
		/// Maps to SalesMasterData_tombstones.ID
		/// </summary>
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(SalesMasterDataTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				// Raises PropertyChanged only when the base setter returns true. A false result
				// sends no notification.
				if (base.SetSystemGuid(SalesMasterDataTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to SalesMasterData_tombstones.DeletedPK
		/// </summary>
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(SalesMasterDataTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if (base.SetSystemGuid(SalesMasterDataTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged("DeletedPK");
			}
		}
		
		/// <summary>
		/// Maps to SalesMasterData_tombstones.DeletedDate
		/// </summary>
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(SalesMasterDataTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if (base.SetSystemDateTime(SalesMasterDataTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged("DeletedDate");
			}
		}
		
		/// <summary>
		/// Created on first use and kept. Because the field is NonSerialized, a deserialized entity
		/// builds a new one on demand.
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

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region String Properties

		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esSalesMasterDataTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// Null becomes an empty string. Otherwise the Guid is formatted by its default
					// ToString, 32 hex digits in hyphenated groups.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty clears the column. Any other text must parse as a Guid, or the
					// Guid constructor throws a FormatException.
					if (value == null || value.Length == 0)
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
					if (value == null || value.Length == 0)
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
					// Convert.ToString formats with the current culture, so the text differs
					// between cultures.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty clears the date. Otherwise Convert.ToDateTime parses with the
					// current culture and throws a FormatException on text it can't read. A string
					// written under one culture may not parse under another.
					if (value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = System.Convert.ToDateTime(value);
				}
			}
			

			/// <summary>
			/// Back-reference that every string property reads and writes through.
			/// </summary>
			private esSalesMasterDataTombstones entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Sends the query result back into this single entity and shares this entity's connection
		/// with the query.
		/// </summary>
		protected void InitQuery(esSalesMasterDataTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = this.Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode()]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Populates first, then rejects a result of more than one row. A query that matches
			// several rows ends in an exception rather than keeping the first.
			bool val = this.PopulateEntity(table);
			if (this.RowCount > 1)
			{
				throw new Exception("esSalesMasterDataTombstones can only hold one record of data");
			}

			return val;
		}
		#endregion
		

		
	}
	#endregion
	
	/// <summary>
	/// Encapsulates the 'SalesMasterData_tombstones' table
	/// </summary>
	[Serializable]

	[System.Diagnostics.DebuggerDisplay("SalesMasterDataTombstones ({Id})")]
	public class SalesMasterDataTombstones : esSalesMasterDataTombstones
	{
		#region GetHierarchicalProperties
		/// <summary>
		/// Returns an empty list: this entity exposes no hierarchical child or parent properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		#endregion
		
		#region Housekeeping methods

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
		}

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostOneSave. Don't get and set 
		/// properties using the col.PropertyName in these methods.
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion

		public SalesMasterDataTombstones()
		{
		}

		public SalesMasterDataTombstones(DataRow row)
			: base(row)
		{
		}

		#region Query Logic
		
		/// <summary>
		/// Every instance shares the one static metadata object.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return SalesMasterDataTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Clears any stored query before building one, so each call starts fresh. A Where added by
		/// LoadByPrimaryKeyDynamic therefore doesn't pile onto conditions from earlier calls,
		/// unlike the reused query behind Query.
		/// </summary>
		protected override esSalesMasterDataTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new SalesMasterDataTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
 		}
		
		/// <summary>
		/// Created on first access and then reused. Conditions added through this property persist
		/// across calls until QueryReset.
		/// </summary>
		[BrowsableAttribute( false )]
		public SalesMasterDataTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SalesMasterDataTombstonesQuery();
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
		/// Replaces the stored query with the one given and wires it to this entity. Load then runs
		/// through Query, which now returns that same query because the field is set.
		/// </summary>
		public bool Load(SalesMasterDataTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion
		
		/// <summary>
		/// Shared by Query, GetDynamicQuery, QueryReset and Load.
		/// </summary>
		private SalesMasterDataTombstonesQuery query;
	}
	

	
	#region SalesMasterDataTombstonesProxyStub

	/// <summary>
	/// This is a proxy stub for a business object and should never
	///  be used. This class exists to enable proper serialization/deserialization.
	///  It just maintains a single reference to its underlying business object.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "SalesMasterDataTombstonesProxyStub")]
	public class SalesMasterDataTombstonesProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Typed mirror of the base stub's theEntity. Every assignment in this class sets both
		/// fields so they point to the same object.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public SalesMasterDataTombstones entity;

		/// <summary>
		/// Should never be used (exists to enable serialization of esEntities)
		/// </summary>
		public SalesMasterDataTombstonesProxyStub()
		{
			this.theEntity = this.entity = new SalesMasterDataTombstones();
		}

		/// <summary>
		/// Shouldn't ever be called, here just in case.
		/// </summary>
		public SalesMasterDataTombstonesProxyStub(SalesMasterDataTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// Shouldn't ever be called, here just in case.
		/// </summary>
		public SalesMasterDataTombstonesProxyStub(SalesMasterDataTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		/// <summary>
		/// Tells the serializer which entity type this stub carries.
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(SalesMasterDataTombstones);
		}

		#region Public Properties

		public System.Guid? Id
		{
			get
			{
				// A deleted entity gives its original key value, so a deletion still carries the
				// ID it must act on. The key is also sent whatever IncludeColumn says.
				if (this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue(SalesMasterDataTombstonesMetadata.ColumnNames.Id);
				else
					return this.Entity.Id;
			}
			
			set	{ this.Entity.Id = value; }
		}
		
		public System.Guid? DeletedPK
		{
			get 
			{ 
				// When only dirty columns are wanted and this one is unchanged, IncludeColumn is
				// false and null is sent instead of the value.
				if(this.IncludeColumn(SalesMasterDataTombstonesMetadata.ColumnNames.DeletedPK)) return this.Entity.DeletedPK;
				return null;
			}
			
			set	{ this.Entity.DeletedPK = value; }
		}
		
		public System.DateTime? DeletedDate
		{
			get 
			{ 
				if(this.IncludeColumn(SalesMasterDataTombstonesMetadata.ColumnNames.DeletedDate)) return this.Entity.DeletedDate;
				return null;
			}
			
			set	{ this.Entity.DeletedDate = value; }
		}
		

		/// <summary>
		/// Carries the entity's row state as text through serialization, so an Added, Modified or
		/// Deleted state can be rebuilt on the receiving side.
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

		#endregion

		/// <summary>
		/// Ignored by the XML serializer; the typed properties above carry the data. If no entity
		/// is set, one is created on first access.
		/// </summary>
		[XmlIgnore]
		public SalesMasterDataTombstones Entity
		{
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new SalesMasterDataTombstones();
				}

				return this.entity;
			}
			
			// Both fields are updated so the base stub and this class see one entity.
			set{ this.theEntity = this.entity = value; }
		}
	}
	#endregion

	#region SalesMasterDataTombstonesCollectionProxyStub

	/// <summary>
	/// This is a proxy stub for a business object and should never
	/// be used (exists to enable serialization of esEntities)
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "SalesMasterDataTombstonesCollectionProxyStub")]
	public class SalesMasterDataTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// Should never be used (exists to enable serialization of esEntities)
		/// </summary>
		[NonSerialized]
		private SalesMasterDataTombstonesCollection _coll;

		/// <summary>
		/// Should never be used (exists to enable serialization of esEntities)
		/// </summary>
		public List<SalesMasterDataTombstonesProxyStub> Collection = new List<SalesMasterDataTombstonesProxyStub>();

		/// <summary>
		/// Should never be used (exists to enable serialization of esEntities)
		/// </summary>
		protected SalesMasterDataTombstonesCollectionProxyStub()
		{
		}

		/// <summary>
		/// This constructor is required for Serialization.
		/// </summary>
		public SalesMasterDataTombstonesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}

		/// <summary>
		/// This constructor is required for Serialization.
		/// </summary>
		public SalesMasterDataTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		/// <summary>
		/// Names the entity type held in this collection stub.
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(SalesMasterDataTombstones);
		}

		/// <summary>
		/// This constructor is required for Serialization.  When dirtyRowsOnly
		/// is set, only changed records are taken over; records marked Deleted
		/// are always included.  dirtyColumnsOnly is passed into each entity's stub.
		/// </summary>
		public SalesMasterDataTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Same filter handling as the SettingsValueEnums collection stub. Deleted rows are
			// always included, unchanged rows are dropped under dirtyRowsOnly, and the toggles are
			// reversed afterward.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach (SalesMasterDataTombstones entity in coll)
			{
				this.Collection.Add(new SalesMasterDataTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		/// <summary>
		/// Rebuilt once from the stubs' entities and cached. Later changes to Collection are not
		/// reflected.
		/// </summary>
		public SalesMasterDataTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new SalesMasterDataTombstonesCollection();
				foreach (SalesMasterDataTombstonesProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}

			return this._coll;
		}
	}

	#endregion

	#region SalesMasterDataTombstonesCollection

	/// <summary>
	/// Concrete tombstone collection. It supplies metadata, entity factories, the typed query and
	/// typed enumeration to the abstract base.
	/// </summary>
	[Serializable]

	[XmlType("SalesMasterDataTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class SalesMasterDataTombstonesCollection : esSalesMasterDataTombstonesCollection, IEnumerable<SalesMasterDataTombstones>
	{
		public SalesMasterDataTombstonesCollection()
		{

		}
	    /// <summary>
	    /// Copies the entity references into a new List. Adding to or removing from that list
	    /// leaves the collection unchanged, but the entities are the same objects.
	    /// </summary>
	    public static implicit operator List<SalesMasterDataTombstones>(SalesMasterDataTombstonesCollection coll)
		{
			List<SalesMasterDataTombstones> list = new List<SalesMasterDataTombstones>();
			
			foreach (SalesMasterDataTombstones emp in coll)
				list.Add(emp);
				
			return list;
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return SalesMasterDataTombstonesMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Unlike the entity's version, this keeps and reuses the stored query rather than
		/// resetting it first.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SalesMasterDataTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		/// <summary>
		/// Wraps a row that already exists in the collection's table; CreateEntity below makes an
		/// entity with no row.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new SalesMasterDataTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new SalesMasterDataTombstones();
		}

		#region Query Logic
		
		[BrowsableAttribute( false )]
		public SalesMasterDataTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SalesMasterDataTombstonesQuery();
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
		/// Stores and wires the given query, then loads it through Query, which returns that stored
		/// instance.
		/// </summary>
		public bool Load(SalesMasterDataTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		/// <summary>
		/// Adds a new entity through the base class and returns it typed.
		/// </summary>
		public SalesMasterDataTombstones AddNew()
		{
			SalesMasterDataTombstones entity = base.AddNewEntity() as SalesMasterDataTombstones;
			return entity;
		}

		/// <summary>
		/// Casts the base result. Anything not of this entity type comes back as null.
		/// </summary>
		public SalesMasterDataTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as SalesMasterDataTombstones;
		}
		
		#region IEnumerable<SalesMasterDataTombstones> Members

		/// <summary>
		/// Walks the non-generic sequence and casts each item with as, so a foreign item would be
		/// yielded as null.
		/// </summary>
		IEnumerator<SalesMasterDataTombstones> IEnumerable<SalesMasterDataTombstones>.GetEnumerator()
		{
			foreach (object entity in (IEnumerable)this)
				yield return entity as SalesMasterDataTombstones;
		}

		#endregion

		/// <summary>
		/// Shared by Query, GetDynamicQuery, QueryReset and Load.
		/// </summary>
		private SalesMasterDataTombstonesQuery query;
	}


	#endregion
	
	#region SalesMasterDataTombstonesMetadata

	/// <summary>
	/// Encapsulates the 'SalesMasterData_tombstones' table
	/// </summary>

	[Serializable]
	public class SalesMasterDataTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor

		/// <summary>
		/// Builds the three columns in ordinal order 0, 1, 2. Only Id is in the primary key, and it
		/// carries a database default. DeletedPK and DeletedDate are nullable. Only the
		/// registration methods below create an instance, because the constructor is protected.
		/// </summary>
		protected SalesMasterDataTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

	
			c = new esColumnMetadata(SalesMasterDataTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SalesMasterDataTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			// Database-side default expression for the key column, recorded as text in the
			// metadata.
			c.Default = @"(newid())";
			_columns.Add(c);

	
			c = new esColumnMetadata(SalesMasterDataTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SalesMasterDataTombstonesMetadata.PropertyNames.DeletedPK;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

	
			c = new esColumnMetadata(SalesMasterDataTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SalesMasterDataTombstonesMetadata.PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
		}
		#endregion
		
		/// <summary>
		/// Returns the singleton created during static initialization by the first registration
		/// method.
		/// </summary>
		static public SalesMasterDataTombstonesMetadata Meta()
		{
			return meta;
		}	
		

		public Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			get { return true; }
		}
        
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
	
		/// <summary>
		/// Dictionary lookup throws KeyNotFoundException for a name that was never registered. The
		/// null branch only applies if a null delegate was stored under that name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		

		#region MAP esDefault
			
		/// <summary>
		/// MAP esDefault delegate
		/// </summary>
		/// <param name="mapName"></param>
		/// <returns></returns>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Registration calls this with "esDefault", so the name checked and the key stored
			// agree. The map is built on the first call and returned from the cache afterward.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				
				// Maps the property-side columns to SQL Server-style type names and their .NET
				// types.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
							
				// Reads and writes use the same table.
				meta.Source = "SalesMasterData_tombstones";
				meta.Destination = "SalesMasterData_tombstones";
				
				meta.spInsert = "proc_SalesMasterData_tombstonesInsert";				
				meta.spUpdate = "proc_SalesMasterData_tombstonesUpdate";		
				meta.spDelete = "proc_SalesMasterData_tombstonesDelete";
				meta.spLoadAll = "proc_SalesMasterData_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesMasterData_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion

		#region MAP VISTADB
			
		/// <summary>
		/// MAP VISTADB delegate
		/// </summary>
		/// <param name="mapName"></param>
		/// <returns></returns>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			// Built once under "VISTADB", the same way as the default map, and cached.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				
				// Same columns as the default map, with the VistaDB spellings of the type names.
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				
							
				meta.Source = "SalesMasterData_tombstones";
				meta.Destination = "SalesMasterData_tombstones";
				
				meta.spInsert = "proc_SalesMasterData_tombstonesInsert";				
				meta.spUpdate = "proc_SalesMasterData_tombstonesUpdate";		
				meta.spDelete = "proc_SalesMasterData_tombstonesDelete";
				meta.spLoadAll = "proc_SalesMasterData_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesMasterData_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		/// <summary>
		/// Runs under a lock on the metadata type. It creates the delegate dictionary and the
		/// singleton if needed, then registers the "esDefault" map and calls it once so the map is
		/// built now rather than on first use. Dictionary.Add throws on a duplicate key, so this
		/// must run only once.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(SalesMasterDataTombstonesMetadata))
			{
				if (SalesMasterDataTombstonesMetadata.mapDelegates == null)
				{
					SalesMasterDataTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (SalesMasterDataTombstonesMetadata.meta == null)
				{
					SalesMasterDataTombstonesMetadata.meta = new SalesMasterDataTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	

		/// <summary>
		/// Same steps as the default registration, for the "VISTADB" map. It reuses the dictionary
		/// and singleton that the earlier call created.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(SalesMasterDataTombstonesMetadata))
			{
				if (SalesMasterDataTombstonesMetadata.mapDelegates == null)
				{
					SalesMasterDataTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (SalesMasterDataTombstonesMetadata.meta == null)
				{
					SalesMasterDataTombstonesMetadata.meta = new SalesMasterDataTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
		
		
		/// <summary>
		/// meta and mapDelegates have no initializers and start as null. The registration calls
		/// below create them.
		/// </summary>
		static private SalesMasterDataTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static initializers run in textual order, so these calls come after meta and
		/// mapDelegates are declared, and esDefault registers before VISTADB. The returned 0 is
		/// never used; these fields exist only to trigger registration.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	

		#region ColumnNames
		/// <summary>
		/// Database column names. Id maps to the column "ID", which differs from its property name.
		/// </summary>
		public class ColumnNames
		{ 
            public const string Id = "ID";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// .NET property names. SetProperty looks columns up by these through FindByPropertyName.
		/// </summary>
		public class PropertyNames
		{ 
            public const string Id = "Id";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
		}
		#endregion	
		
	}
	#endregion
	
		#region esSalesMasterDataCollection

	/// <summary>
	/// Typed base for the SalesMasterData collection, following the same pattern as the tombstone
	/// collection base.
	/// </summary>
	[Serializable]
	abstract public class esSalesMasterDataCollection : esEntityCollection
	{
		public esSalesMasterDataCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "SalesMasterDataCollection";
		}

		#region Query Logic
		/// <summary>
		/// Sends loaded results back into this collection and shares its connection with the query.
		/// It must run before the query is loaded.
		/// </summary>
		protected void InitQuery(esSalesMasterDataQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = this.Connection;
		}

		/// <summary>
		/// Returns true only when the load produced at least one row.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		/// <summary>
		/// An argument that is not an esSalesMasterDataQuery reaches InitQuery as null through the
		/// as cast.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esSalesMasterDataQuery);
		}
		#endregion

		#region Casting

		/// <summary>
		/// De-Attached the Entity from the Collection, if found.
		/// </summary>
		/// <param name="entity"></param>
		public virtual SalesMasterData DetachEntity(SalesMasterData entity)
		{
			return base.DetachEntity(entity) as SalesMasterData;
		}

		/// <summary>
		/// Attaches the Entity to the Collection, if not already there - in either
		/// Added or Deleted States.
		/// </summary>
		/// <param name="entity"></param>
		public virtual SalesMasterData AttachEntity(SalesMasterData entity)
		{
			return base.AttachEntity(entity) as SalesMasterData;
		}

		/// <summary>
		/// Combines this Collection with the one passed in.
		/// </summary>
		/// <param name="collection">The Collection to combine with.</param>
		public virtual void Combine(SalesMasterDataCollection collection)
		{
			base.Combine(collection);
		}

		/// <summary>
		/// Hides the base indexer and returns null for an item of another type.
		/// </summary>
		new public SalesMasterData this[int index]
		{
			get
			{
				return base[index] as SalesMasterData;
			}
		}

		public override Type GetEntityType()
		{
			return typeof(SalesMasterData);
		}
		#endregion
	}
	#endregion
}
