/*
 * Wraps SignalTypes entities and collections in serializable stubs and describes the SignalTypes
 * table to the data layer. Each SignalTypesProxyStub forwards its properties to one entity and
 * returns null for columns that IncludeColumn leaves out; the key SigGUID always comes through,
 * and once the entity is deleted it is read from the original row value.
 * SignalTypesCollectionProxyStub widens the collection's row filter to include deleted rows while
 * copying entities into stubs, and GetCollection rebuilds a collection from those stubs.
 * SignalTypesMetadata is built once during type initialization, with 17 columns and two provider
 * maps, esDefault and VISTADB, which the static registration fields create eagerly.
 */
namespace AldaVio.GlobalDataAccess
{
using System;
using System.Data;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;


	[Serializable]
	[System.Xml.Serialization.XmlType("SignalTypesProxyStub")]
	public class SignalTypesProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// The typed entity this stub forwards to. It is kept out of both binary and XML
		/// serialization, so a deserialized stub starts with a fresh entity, created either by the
		/// parameterless constructor or lazily by the Entity getter. Only the public column
		/// properties carry data across.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
	    public SignalTypes entity;

		/// <summary>
		/// XML deserialization uses this constructor, so the stub starts with a new empty
		/// SignalTypes that each property setter then writes into.
		/// </summary>
		public SignalTypesProxyStub()
		{
			this.theEntity = this.entity = new SignalTypes();
		}

		public SignalTypesProxyStub(SignalTypes obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// Stores dirtyColumnsOnly on the base stub next to the entity reference. The column
		/// getters below ask IncludeColumn before returning a value.
		/// </summary>
		public SignalTypesProxyStub(SignalTypes obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType()
		{
			return typeof(SignalTypes);
		}

        /// <summary>
        /// The key does not consult IncludeColumn, so it is present for every stub. For a deleted
        /// entity it reads the original column value, because a deleted row's current version
        /// cannot be read; this still lets a deleted stub identify its row.
        /// </summary>
        public System.Guid? SigGUID
        {
            get
            {
				if(this.Entity.es.IsDeleted)
				{
					return (System.Guid?)this.Entity.GetOriginalColumnValue(SignalTypesMetadata.ColumnNames.SigGUID);
				}
				else
				{
					return this.Entity.SigGUID;
				}
            }
            set { this.Entity.SigGUID = value; }
        }	
        /// <summary>
        /// Like every non-key column below, PK returns null when IncludeColumn excludes it, so a
        /// null here can mean either a database NULL or an omitted column. The setter always writes
        /// through to the entity.
        /// </summary>
        public System.Int32? Pk
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.Pk))
				{
					return this.Entity.Pk;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.Pk = value; }
        }	
        /// <summary>
        /// Strings pass through as they are; the 50-character nvarchar size appears in the metadata
        /// below.
        /// </summary>
        public System.String Type
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.Type))
				{
					return this.Entity.Type;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.Type = value; }
        }	
        public System.String Color
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.Color))
				{
					return this.Entity.Color;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.Color = value; }
        }	
        public System.String LineType
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.LineType))
				{
					return this.Entity.LineType;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.LineType = value; }
        }	
        public System.String SignalType
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.SignalType))
				{
					return this.Entity.SignalType;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.SignalType = value; }
        }	
        public System.String OnLayer
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.OnLayer))
				{
					return this.Entity.OnLayer;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.OnLayer = value; }
        }	
        public System.String CableManu
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.CableManu))
				{
					return this.Entity.CableManu;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.CableManu = value; }
        }	
        public System.String CableType
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.CableType))
				{
					return this.Entity.CableType;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.CableType = value; }
        }	
        public System.String CableNoPrefix
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.CableNoPrefix))
				{
					return this.Entity.CableNoPrefix;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.CableNoPrefix = value; }
        }	
        public System.String CableNoRange
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.CableNoRange))
				{
					return this.Entity.CableNoRange;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.CableNoRange = value; }
        }	
        public System.Int32? ModifiedBy
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.ModifiedBy))
				{
					return this.Entity.ModifiedBy;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.ModifiedBy = value; }
        }	
        public System.DateTime? ModifiedOn
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.ModifiedOn))
				{
					return this.Entity.ModifiedOn;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.ModifiedOn = value; }
        }	
        public System.DateTime? CreatedOn
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.CreatedOn))
				{
					return this.Entity.CreatedOn;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.CreatedOn = value; }
        }	
        public System.Int32? MaxLength
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.MaxLength))
				{
					return this.Entity.MaxLength;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.MaxLength = value; }
        }	
        public System.Int32? MinLength
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.MinLength))
				{
					return this.Entity.MinLength;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.MinLength = value; }
        }	
        public System.String ConnectionName
        {
            get
            {
				if(this.IncludeColumn(SignalTypesMetadata.ColumnNames.ConnectionName))
				{
					return this.Entity.ConnectionName;
				}
				else
				{
					return null;
				}
            }
            set { this.Entity.ConnectionName = value; }
        }	

        /// <summary>
        /// Exposes the base stub's TheRowState as a public read-write property. XML serialization
        /// therefore writes the row state alongside the columns and sets it back through the setter
        /// when deserializing.
        /// </summary>
        public  string esRowState
        {
            get { return base.TheRowState; }
            set { base.TheRowState = value; }
        }

        /// <summary>
        /// Creates an entity on first access when none is attached, for example after binary
        /// deserialization leaves the non-serialized field null, and points theEntity at the same
        /// object. The setter assigns the typed field entity.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public SignalTypes Entity
		{
			get
			{
				if(this.entity == null)
				{
					this.theEntity = this.entity = new SignalTypes();
				}
					
				return this.entity;
			}
			
			set
			{
				this.entity = value;
			}
		}
	}

	/// <summary>
	/// A serializable list of SignalTypesProxyStub objects built from an entity collection, which
	/// GetCollection turns back into a SignalTypesCollection.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("SignalTypesCollectionProxyStub")]
	public class SignalTypesCollectionProxyStub : esEntityCollectionProxyStub
	{
		protected SignalTypesCollectionProxyStub() {}

		public SignalTypesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) {}

		public SignalTypesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }

        public override Type GetEntityType()
        {
            return typeof(SignalTypes);
        }

		/// <summary>
		/// Temporarily widens the collection's RowStateFilter so enumeration also yields deleted
		/// rows, and with dirtyRowsOnly also clears the Unchanged bit. Example: CurrentRows is
		/// Unchanged 2 | Added 4 | ModifiedCurrent 16 = 22. Adding Deleted 8 gives 30, and removing
		/// Unchanged gives 28, so only added, modified and deleted entities become stubs.
		/// </summary>
		public SignalTypesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			// Each entity becomes its own stub with the same dirtyColumnsOnly choice, in the
			// collection's enumeration order.
			foreach(SignalTypes entity in coll)
			{
				this.Collection.Add(new SignalTypesProxyStub(entity, dirtyColumnsOnly));
			}

			// Undoes the two earlier changes in reverse order. Continuing the example, 28 ^ 8 =
			// 20, then 20 | 2 = 22, which is CurrentRows again.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		/// <summary>
		/// Builds the collection once, attaching each stub's entity in list order. The result is
		/// cached in the non-serialized _coll, so stubs added after the first call are not
		/// included, while a freshly deserialized instance rebuilds the collection on its first
		/// call.
		/// </summary>
		public SignalTypesCollection GetCollection()
		{
			if(this._coll == null)
			{
				this._coll = new SignalTypesCollection();
			
				foreach(SignalTypesProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}
			
			return this._coll;
		}
		
		/// <summary>
		/// Public so the serializer writes and reads the stubs. The constructors fill it and
		/// GetCollection reads it.
		/// </summary>
		public List<SignalTypesProxyStub> Collection = new List<SignalTypesProxyStub>();
        
		[NonSerialized]
		private SignalTypesCollection _coll = null;
	}

	[Serializable]
	public class SignalTypesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		/// <summary>
		/// Fills the column list in ordinal order, 0 to 16. Each entry pairs a database column name
		/// with its property name, .NET type and size settings. SigGUID is the only primary-key
		/// column, and every other column is marked nullable.
		/// </summary>
		protected SignalTypesMetadata()
		{	
			_columns = new esColumnMetadataCollection();
				
			esColumnMetadata c;

			// The key column has the SQL Server default newid(), so a row inserted without a value
			// gets a server-generated GUID.
			c = new esColumnMetadata("SigGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SigGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
				
			// The database column is named PK while the property is Pk, and the ColumnNames and
			// PropertyNames classes below keep both spellings. Column lookups need PK and property
			// lookups need Pk.
			c = new esColumnMetadata("PK", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "Pk";
			// A precision of 10 is the digit count of the largest 32-bit int, 2147483647, as on
			// the other Int32 columns. String columns instead carry CharacterMaxLength 50 and
			// precision 0.
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Type", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "Type";
			c.CharacterMaxLength = 50L;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Color", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "Color";
			c.CharacterMaxLength = 50L;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("LineType", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "LineType";
			c.CharacterMaxLength = 50L;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("SignalType", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "SignalType";
			c.CharacterMaxLength = 50L;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("OnLayer", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "OnLayer";
			c.CharacterMaxLength = 50L;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableManu", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableManu";
			c.CharacterMaxLength = 50L;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableType", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableType";
			c.CharacterMaxLength = 50L;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableNoPrefix", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableNoPrefix";
			c.CharacterMaxLength = 50L;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableNoRange", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableNoRange";
			c.CharacterMaxLength = 50L;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedBy", 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ModifiedBy";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 12, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CreatedOn", 13, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("MaxLength", 14, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "MaxLength";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("MinLength", 15, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "MinLength";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ConnectionName", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConnectionName";
			c.CharacterMaxLength = 50L;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Returns the single instance created by the static registration fields during type
		/// initialization. Reading the meta field triggers that initialization, so the result is
		/// already set on the first call.
		/// </summary>
		static public SignalTypesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
		/// <summary>
		/// Always reports true; this metadata offers two provider maps, esDefault and VISTADB.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}	
		
		#region ColumnNames
		/// <summary>
		/// Database column names, used as keys for column lookups such as IncludeColumn and
		/// GetOriginalColumnValue in the proxy stub above. They differ from PropertyNames only in
		/// PK versus Pk.
		/// </summary>
		public class ColumnNames
		{ 
			public const string SigGUID = "SigGUID";
			public const string Pk = "PK";
			public const string Type = "Type";
			public const string Color = "Color";
			public const string LineType = "LineType";
			public const string SignalType = "SignalType";
			public const string OnLayer = "OnLayer";
			public const string CableManu = "CableManu";
			public const string CableType = "CableType";
			public const string CableNoPrefix = "CableNoPrefix";
			public const string CableNoRange = "CableNoRange";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
			public const string MaxLength = "MaxLength";
			public const string MinLength = "MinLength";
			public const string ConnectionName = "ConnectionName";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// The property names, matching the PropertyName values set in the constructor.
		/// </summary>
		public class PropertyNames
		{ 
			public const string SigGUID = "SigGUID";
			public const string Pk = "Pk";
			public const string Type = "Type";
			public const string Color = "Color";
			public const string LineType = "LineType";
			public const string SignalType = "SignalType";
			public const string OnLayer = "OnLayer";
			public const string CableManu = "CableManu";
			public const string CableType = "CableType";
			public const string CableNoPrefix = "CableNoPrefix";
			public const string CableNoRange = "CableNoRange";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
			public const string MaxLength = "MaxLength";
			public const string MinLength = "MinLength";
			public const string ConnectionName = "ConnectionName";
		}
		#endregion		
		
		/// <summary>
		/// Looks up the map delegate by name and runs it; the delegate builds the provider metadata
		/// on first use and returns the cached copy after that. The registered names are esDefault
		/// and VISTADB. Any other name raises KeyNotFoundException from the dictionary indexer
		/// before the null check is reached.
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
		/// Runs once, from the static field initializer _esDefault. It creates the delegate table
		/// and the shared metadata instance if they are still null, registers esDefault and calls
		/// it right away, so that map is built during type initialization. The int return value
		/// exists only so the call can initialize a field.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(SignalTypesMetadata))
			{
				// meta and mapDelegates have no initializers, so they are still null when the
				// first registration runs, and that method creates them.
				if(SignalTypesMetadata.mapDelegates == null)
				{
					SignalTypesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SignalTypesMetadata.meta == null)
				{
					SignalTypesMetadata.meta = new SignalTypesMetadata();
				}
				
				// The delegate is bound to the shared instance, so the built map is cached in that
				// instance's _providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException for a repeated name, so each map name
				// can be registered only once.
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	

		/// <summary>
		/// Builds the default provider map on the first call. It sets a database type for each
		/// column, the table used for reading and writing, and the stored procedure names for
		/// insert, update, delete, load-all and load-by-key. The map is then stored under
		/// esDefault, and later calls return that stored copy.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// Inside this block the local meta hides the static meta field; it holds only the
				// new provider map.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				
				// Type maps are keyed by database column name, such as PK rather than Pk, matching
				// ColumnNames.
				meta.AddTypeMap("SigGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("PK", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("Type", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Color", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LineType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SignalType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("OnLayer", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableManu", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNoRange", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("MaxLength", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("MinLength", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConnectionName", new esTypeMap("nvarchar", "System.String"));
				

				
				// Source and Destination both name the SignalTypes table, so reads and writes go
				// to the same table.
				meta.Source = "SignalTypes";
				meta.Destination = "SignalTypes";
				
				meta.spInsert = "proc_SignalTypesInsert";				
				meta.spUpdate = "proc_SignalTypesUpdate";		
				meta.spDelete = "proc_SignalTypesDelete";
				meta.spLoadAll = "proc_SignalTypesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SignalTypesLoadByPrimaryKey";	
				
				// Stored under the literal key esDefault, the same key the return statement reads.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP VISTADB
		
		/// <summary>
		/// Follows the same registration pattern as RegisterDelegateesDefault but runs second, from
		/// the _VISTADB initializer. mapDelegates and meta already exist by then, so only the
		/// VISTADB entry is added and built.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(SignalTypesMetadata))
			{
				if(SignalTypesMetadata.mapDelegates == null)
				{
					SignalTypesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SignalTypesMetadata.meta == null)
				{
					SignalTypesMetadata.meta = new SignalTypesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	

		/// <summary>
		/// Same layout as esDefault, differing only in the casing of the database type names. Both
		/// maps use the same table and procedure names.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				
				meta.AddTypeMap("SigGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("PK", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("Type", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Color", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("LineType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SignalType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("OnLayer", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableManu", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableNoRange", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("MaxLength", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("MinLength", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("ConnectionName", new esTypeMap("NVarChar", "System.String"));
				

				
				meta.Source = "SignalTypes";
				meta.Destination = "SignalTypes";
				
				meta.spInsert = "proc_SignalTypesInsert";				
				meta.spUpdate = "proc_SignalTypesUpdate";		
				meta.spDelete = "proc_SignalTypesDelete";
				meta.spLoadAll = "proc_SignalTypesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SignalTypesLoadByPrimaryKey";	
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		/// <summary>
		/// The single metadata instance shared by Meta() and both map delegates, created by
		/// whichever registration method runs first.
		/// </summary>
		static private SignalTypesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// These two int fields exist only to run the registration methods during type
		/// initialization, in declaration order: esDefault first, then VISTADB.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
