/*
 * Defines the query, collection, serialization-stub and metadata classes for a table with a Guid
 * key ID, a Guid DeletedPK and a DeletedDate. The query exposes each column as an expression item.
 * The collection lazily builds a typed query tied to itself and wraps each DataRow as an entity.
 * The proxy stubs copy an entity or collection into a serializable form and back. Every class
 * reaches column and provider details through the single metadata instance returned by
 * SignalTypesTombstonesMetadata.Meta(), which static field initializers create when that type is
 * first initialized.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esSignalTypesTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return SignalTypesTombstonesMetadata.Meta();
			}
		}
	
		/// <summary>
		/// Each access builds a new esQueryItem bound to this query and the column name, so
		/// expressions such as query.Id == id can be written against it.
		/// </summary>
		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, SignalTypesTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		} 
		
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, SignalTypesTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		} 
		
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, SignalTypesTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		} 

		
	}
	

	[Serializable]
	[System.Xml.Serialization.XmlType("SignalTypesTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class SignalTypesTombstonesCollection : esSignalTypesTombstonesCollection, IEnumerable<SignalTypesTombstones>
	{
		public SignalTypesTombstonesCollection() : base()
		{
		}
	
		/// <summary>
		/// Copies every entity the collection enumerates into a new list; adding or removing
		/// entities later does not change the list, and a null collection throws in the foreach.
		/// </summary>
		public static implicit operator List<SignalTypesTombstones>(SignalTypesTombstonesCollection coll)
		{
			List<SignalTypesTombstones> list = new List<SignalTypesTombstones>();
				
			foreach (SignalTypesTombstones emp in coll)
			{
				list.Add(emp);
			}
				
			return list;
		}
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get
			{
				return SignalTypesTombstonesMetadata.Meta();
			}
		}
	
		/// <summary>
		/// Shares the query field with the Query property, so both return the same instance;
		/// InitQuery runs only when that instance is first created.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SignalTypesTombstonesQuery();
				this.InitQuery(query);			
			}
			return this.query;
		}
		#endregion
		
		#region Overrides
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new SignalTypesTombstones(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new SignalTypesTombstones();
		}
		#endregion

		#region Query Properties
		
		/// <summary>
		/// Each Where or Load call made through this property works on the one cached query until
		/// QueryReset clears it.
		/// </summary>
		[Browsable(false)]
		public SignalTypesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SignalTypesTombstonesQuery();
					this.InitQuery(query);
				}
				
                return this.query;
			}
		}
		
		/// <summary>
		/// The next read of Query builds a fresh query, so any conditions added to the old one are
		/// dropped.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
	  
		/// <summary>
		/// Replaces the cached query with the caller's and initializes it against this collection,
		/// so the Query.Load call below runs that same object.
		/// </summary>
		public bool Load(SignalTypesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();			
		}
		
		private SignalTypesTombstonesQuery query;
		#endregion
		
		/// <summary>
		/// The "as" cast yields null rather than throwing if the base creates some other entity
		/// type.
		/// </summary>
		public SignalTypesTombstones AddNew()
		{
			SignalTypesTombstones entity = base.AddNewEntity() as SignalTypesTombstones;
			
			return entity;
		}

		public SignalTypesTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as SignalTypesTombstones;
		}

		/// <summary>
		/// Adapts the non-generic enumerator to the typed interface; an item that is not a
		/// SignalTypesTombstones comes out as null instead of throwing.
		/// </summary>
		IEnumerator<SignalTypesTombstones> IEnumerable<SignalTypesTombstones>.GetEnumerator()
		{
			IEnumerable enumer = this;
			IEnumerator iter = enumer.GetEnumerator();

			while (iter.MoveNext())
			{
				yield return iter.Current as SignalTypesTombstones;
			}
		}

	}
	



	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SignalTypesTombstonesQuery : esSignalTypesTombstonesQuery
	{
		public SignalTypesTombstonesQuery()
		{
		}
		
		/// <summary>
		/// Sets the join alias on the query's es settings, for use when this query takes part in a
		/// join.
		/// </summary>
		public SignalTypesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}


	[Serializable]
	[XmlType(TypeName="SignalTypesTombstonesProxyStub")]
	public class SignalTypesTombstonesProxyStub : esEntityProxyStub
	{
		public SignalTypesTombstonesProxyStub()
		{
			// Both fields point at one new entity, so the base class and the typed Entity property
			// see the same object.
			this.theEntity = this.entity = new SignalTypesTombstones();
		}
		
		public SignalTypesTombstonesProxyStub(SignalTypesTombstones obj)
		{
			this.theEntity = this.entity =  obj;
		}

		/// <summary>
		/// Stores dirtyColumnsOnly for the base class; the DeletedPK and DeletedDate getters below
		/// ask IncludeColumn whether to emit their value.
		/// </summary>
		public SignalTypesTombstonesProxyStub(SignalTypesTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity =  obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType()
		{
			return typeof(SignalTypesTombstones);			
		}

		/// <summary>
		/// A deleted DataRow's current values can't be read in ADO.NET, so for a deleted entity the
		/// key comes from the original "ID" value; Id is never filtered by IncludeColumn, so the
		/// key is always carried.
		/// </summary>
		public System.Nullable<System.Guid> Id
		{
			get
			{
				if(Entity.es.IsDeleted)
					return (System.Guid?)Entity.GetOriginalColumnValue("ID");
				else
					return Entity.Id;
			}
			set { Entity.Id = value; }
		}
				
		/// <summary>
		/// Returns null whenever IncludeColumn excludes the column, so the entity's value is not
		/// emitted.
		/// </summary>
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				if(this.IncludeColumn("DeletedPK"))
					return Entity.DeletedPK;
				else
					return null;
			}
			
			set { Entity.DeletedPK = value; }
		}
		
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if(this.IncludeColumn("DeletedDate"))
					return Entity.DeletedDate;
				else
					return null;
			}
			
			set { Entity.DeletedDate = value; }
		}
		
		public string esRowState
		{
			get
			{
				return base.TheRowState;
			}
			set
			{
				base.TheRowState = value;
			}
		}
		
		/// <summary>
		/// Creates a blank entity on first read if none was given, setting both fields as the
		/// constructors do.
		/// </summary>
		[XmlIgnore]
		public SignalTypesTombstones Entity { 
			get 
			{
				if(this.entity == null)
					this.theEntity = this.entity = new SignalTypesTombstones();
				
				return this.entity; 
			}
			set { this.entity = value; }
		}

		/// <summary>
		/// Excluded from both binary and XML serialization; only the column properties and
		/// esRowState carry the data.
		/// </summary>
		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public SignalTypesTombstones entity;
	}
	

	[Serializable]
	[XmlType(TypeName="SignalTypesTombstonesCollectionProxyStub")]
	public class SignalTypesTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{	
		public List<SignalTypesTombstonesProxyStub> Collection = new List<SignalTypesTombstonesProxyStub>();
		
		#region Constructors

		protected SignalTypesTombstonesCollectionProxyStub() {}

        public SignalTypesTombstonesCollectionProxyStub(esEntityCollection coll) 
					: this(coll, false, false) {}
			
		public SignalTypesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) 
					: this(coll, dirtyRowsOnly, false) {}

		public override Type GetEntityType()
		{
			return typeof(SignalTypesTombstones);			
		}
				
		/// <summary>
		/// Widens the collection's RowStateFilter so deleted rows are copied too, and with
		/// dirtyRowsOnly drops unchanged rows. For example, CurrentRows
		/// (Unchanged|Added|ModifiedCurrent) becomes Added|ModifiedCurrent|Deleted. The two XOR and
		/// OR steps at the end return the filter to its starting value only when it began with
		/// Unchanged set and Deleted clear, as CurrentRows does.
		/// </summary>
		public SignalTypesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) 
		{ 
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			
			foreach (SignalTypesTombstones entity in coll)
			{
				Collection.Add(new SignalTypesTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
			
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
				coll.RowStateFilter |= DataViewRowState.Unchanged;
		}
		#endregion
		
		[NonSerialized]
		private SignalTypesTombstonesCollection _coll;
		/// <summary>
		/// Builds the live collection once by attaching each stub's entity and caches it; stubs
		/// added to Collection after the first call are not picked up. _coll is not serialized, so
		/// a deserialized stub rebuilds it.
		/// </summary>
		public SignalTypesTombstonesCollection GetCollection()  
		{ 
			if (_coll == null)
			{
				_coll = new SignalTypesTombstonesCollection();
				foreach (SignalTypesTombstonesProxyStub e in this.Collection )
				{
					_coll.AttachEntity(e.Entity);
				}
			}
			return _coll;
		}
	}

	[Serializable]
	public class SignalTypesTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Variables

		/// <summary>
		/// ColumnNames are database column names and PropertyNames are entity property names; only
		/// the key differs ("ID" against "Id"). SetProperty looks up property names, and
		/// GetOriginalColumnValue takes column names.
		/// </summary>
		public class ColumnNames
		{
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}		
		
		public class PropertyNames
		{
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		
		#endregion
		
		#region MultiProviderMapping delegates
		
		/// <summary>
		/// The static initializer runs registration during type initialization; the returned 0 only
		/// lets the call be written as an initializer.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Creates the delegate dictionary and the singleton if needed, registers esDefault, then
		/// calls it once to build and cache the map. Dictionary.Add throws on a duplicate key, so
		/// this must run only once.
		/// </summary>
		static int RegisterDelegateesDefault() 
		{
			// This is only executed once per the life of the application
			lock (typeof(SignalTypesTombstonesMetadata))
			{			
				if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new SignalTypesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}		
		
		/// <summary>
		/// Builds the provider map once and caches it in _providerMetadataMaps; it is registered
		/// and called only with "esDefault", so the ContainsKey check and the fixed key match.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Maps each column to the database type name and the .NET type used for it.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				

				// Source
				meta.Source = "SignalTypes_tombstones";
				meta.Destination = "SignalTypes_tombstones";
                
                // These stored procedure names are the ones used when loads and saves run through
                // stored procedures rather than dynamic SQL.
                meta.spInsert = "proc_SignalTypes_tombstonesInsert";
                meta.spUpdate = "proc_SignalTypes_tombstonesUpdate";
                meta.spDelete = "proc_SignalTypes_tombstonesDelete";
                meta.spLoadAll = "proc_SignalTypes_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_SignalTypes_tombstonesLoadByPrimaryKey";

				_providerMetadataMaps["esDefault"] = meta;
			}
			
			return _providerMetadataMaps["esDefault"];
		}
		
		static int _VISTADB = RegisterDelegateVISTADB();
		
		static int RegisterDelegateVISTADB() 
		{
			// This is only executed once per the life of the application
			lock (typeof(SignalTypesTombstonesMetadata))
			{			
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (meta == null)
				{
					meta = new SignalTypesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			
			return 0;
		}		
		
		/// <summary>
		/// Same map as esDefault, cached under "VISTADB", differing only in the capitalization of
		/// the database type names.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				

				// Source
				meta.Source = "SignalTypes_tombstones";
				meta.Destination = "SignalTypes_tombstones";
                
                meta.spInsert = "proc_SignalTypes_tombstonesInsert";
                meta.spUpdate = "proc_SignalTypes_tombstonesUpdate";
                meta.spDelete = "proc_SignalTypes_tombstonesDelete";
                meta.spLoadAll = "proc_SignalTypes_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_SignalTypes_tombstonesLoadByPrimaryKey";

				_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return _providerMetadataMaps["VISTADB"];
		}
		
		#endregion

		/// <summary>
		/// Not null once type initialization has run, because both registration initializers assign
		/// meta.
		/// </summary>
		static public SignalTypesTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
		/// <summary>
		/// Returning true makes provider-specific details come from GetProviderMetadata by map
		/// name.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns 
		{
			get	{ return base._columns; }
		}

		static private SignalTypesTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		#region Properties
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for any name other than "esDefault"
		/// or "VISTADB"; the null branch is reached only if a null delegate were stored, which
		/// registration never does.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}		
		#endregion
		
		#region Constructor
		
		/// <summary>
		/// Describes the three columns at ordinals 0 to 2. ID is the primary key with the database
		/// default newid(), so a new row can rely on the server for its key. The other two columns
		/// are nullable. The constructor is protected, so only the static registration creates the
		/// instance.
		/// </summary>
		protected SignalTypesTombstonesMetadata()
		{	
			base._columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(SignalTypesTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);		
			c.PropertyName = SignalTypesTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			base._columns.Add(c);
				
			c = new esColumnMetadata(SignalTypesTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);		
			c.PropertyName = SignalTypesTombstonesMetadata.PropertyNames.DeletedPK;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			base._columns.Add(c);
				
			c = new esColumnMetadata(SignalTypesTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);		
			c.PropertyName = SignalTypesTombstonesMetadata.PropertyNames.DeletedDate;		
			c.NumericPrecision = 0;
			c.IsNullable = true;
			base._columns.Add(c);
			
		}
		#endregion	
	}
}
