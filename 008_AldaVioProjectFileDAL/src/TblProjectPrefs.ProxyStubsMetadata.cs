/*
 * Makes tblProjectPrefs entities serializable and supplies their EntitySpaces metadata.
 * TblProjectPrefsProxyStub wraps one TblProjectPrefs and exposes each column as a public property,
 * so XmlSerializer can write and read it. TblProjectPrefsCollectionProxyStub turns a collection
 * into a list of these stubs, optionally only the changed rows, and can rebuild a
 * TblProjectPrefsCollection from them. TblProjectPrefsMetadata describes the thirteen columns and
 * registers the esDefault and VISTADB provider maps during static initialization, in that order.
 * The stub getters pass the metadata's ColumnNames to IncludeColumn to decide what to emit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Holds its entity in two fields: the typed entity field and the base class's theEntity. Every
	/// assignment in this class sets both, so they always refer to the same object.
	/// </summary>
	[Serializable]
	[XmlType("TblProjectPrefsProxyStub")]
	public class TblProjectPrefsProxyStub : esEntityProxyStub
	{
		#region Members
		
		/// <summary>
		/// Excluded from binary and XML serialization; column values travel through the properties
		/// below instead. After binary deserialization this field is null until Entity recreates
		/// it.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public TblProjectPrefs entity;
		
		#endregion	
		
		#region Constructors
		/// <summary>
		/// XmlSerializer needs this parameterless constructor; the fresh entity then receives the
		/// deserialized values through the property setters.
		/// </summary>
		public TblProjectPrefsProxyStub()
		{
			theEntity = this.entity = new TblProjectPrefs();
		}
		
		public TblProjectPrefsProxyStub(TblProjectPrefs obj)
		{
			theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// Stores dirtyColumnsOnly on the base stub. The collection stub passes its own flag
		/// through here for every row.
		/// </summary>
		public TblProjectPrefsProxyStub(TblProjectPrefs obj, bool dirtyColumnsOnly)
		{
			theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion
		
		#region Overrides
		public override Type GetEntityType()
		{
			return typeof(TblProjectPrefs);
		}
		#endregion

		#region Properties

		/// <summary>
		/// The key is returned without an IncludeColumn check, so it is always emitted. For a
		/// deleted entity the getter reads the original column value instead of the current one, so
		/// a deletion still carries the key of the row to remove.
		/// </summary>
		public System.Nullable<System.Guid> Id
		{
			get
			{
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(TblProjectPrefsMetadata.ColumnNames.Id);
				else  
					return this.Entity.Id;
			}
			
			set
			{
				this.Entity.Id = value;
			}
			
		}

		/// <summary>
		/// A column that IncludeColumn rejects reads as null, so an excluded column and a stored
		/// null look the same once serialized. The setter always writes through Entity, which
		/// creates an entity if none exists.
		/// </summary>
		public System.Nullable<bool> UsePinouts
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.UsePinouts))
					return this.Entity.UsePinouts;
				else  
					return null;
			}
			
			set
			{
				this.Entity.UsePinouts = value;
			}
			
		}

		public System.String PinoutConflictMode
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.PinoutConflictMode))
					return this.Entity.PinoutConflictMode;
				else  
					return null;
			}
			
			set
			{
				this.Entity.PinoutConflictMode = value;
			}
			
		}

		public System.Nullable<bool> NetlistOnOpen
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.NetlistOnOpen))
					return this.Entity.NetlistOnOpen;
				else  
					return null;
			}
			
			set
			{
				this.Entity.NetlistOnOpen = value;
			}
			
		}

		public System.Nullable<bool> NetlistOnSave
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.NetlistOnSave))
					return this.Entity.NetlistOnSave;
				else  
					return null;
			}
			
			set
			{
				this.Entity.NetlistOnSave = value;
			}
			
		}

		public System.String SysNameDelim
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.SysNameDelim))
					return this.Entity.SysNameDelim;
				else  
					return null;
			}
			
			set
			{
				this.Entity.SysNameDelim = value;
			}
			
		}

		public System.String SysLocationDelim
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.SysLocationDelim))
					return this.Entity.SysLocationDelim;
				else  
					return null;
			}
			
			set
			{
				this.Entity.SysLocationDelim = value;
			}
			
		}

		public System.String SysLocSlotDelim
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.SysLocSlotDelim))
					return this.Entity.SysLocSlotDelim;
				else  
					return null;
			}
			
			set
			{
				this.Entity.SysLocSlotDelim = value;
			}
			
		}

		public System.String SysPinDelim
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.SysPinDelim))
					return this.Entity.SysPinDelim;
				else  
					return null;
			}
			
			set
			{
				this.Entity.SysPinDelim = value;
			}
			
		}

		/// <summary>
		/// Handled like Id: it is always emitted and, when the entity is deleted, taken from the
		/// original value. This keeps the concurrency column that the metadata marks available for
		/// deleted rows.
		/// </summary>
		public System.Byte[] SSMATimeStamp
		{
			get
			{
				if(this.Entity.es.IsDeleted)
					return (System.Byte[])this.Entity.GetOriginalColumnValue(TblProjectPrefsMetadata.ColumnNames.SSMATimeStamp);
				else  
					return this.Entity.SSMATimeStamp;
			}
			
			set
			{
				this.Entity.SSMATimeStamp = value;
			}
			
		}

		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.CreatedOn))
					return this.Entity.CreatedOn;
				else  
					return null;
			}
			
			set
			{
				this.Entity.CreatedOn = value;
			}
			
		}

		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.ModifiedOn))
					return this.Entity.ModifiedOn;
				else  
					return null;
			}
			
			set
			{
				this.Entity.ModifiedOn = value;
			}
			
		}

		public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.RepGUID))
					return this.Entity.RepGUID;
				else  
					return null;
			}
			
			set
			{
				this.Entity.RepGUID = value;
			}
			
		}

		
		/// <summary>
		/// Exposes the base stub's row state as a string property, so the state travels with the
		/// column values.
		/// </summary>
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}

		
		/// <summary>
		/// Creates an entity on first access when the field is null, as it is after binary
		/// deserialization. This means the property getters and setters above never work on a null
		/// Entity.
		/// </summary>
		[XmlIgnore]
		public TblProjectPrefs Entity
		{
			get
			{
				if(this.entity == null)
				{
					theEntity = this.entity = new TblProjectPrefs();
				}
				return entity;
			}
			// Both fields are updated so the base stub and this class see one entity.
			set { this.theEntity = this.entity = value; }
		}
		#endregion
	}

	/// <summary>
	/// Serializes a TblProjectPrefsCollection as the list of entity stubs in Collection; the live
	/// collection in _coll is not serialized.
	/// </summary>
	[Serializable]
	[XmlType("TblProjectPrefsCollectionProxyStub")]
	public class TblProjectPrefsCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Local Members
		
		[NonSerialized]
		private TblProjectPrefsCollection _coll;
		public List<TblProjectPrefsProxyStub> Collection = new List<TblProjectPrefsProxyStub>();
		
		#endregion
		
		#region Constructors

		/// <summary>
		/// Parameterless constructor for serializers; it leaves Collection empty for them to fill.
		/// </summary>
		protected TblProjectPrefsCollectionProxyStub()
		{}

		public TblProjectPrefsCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{}

		public TblProjectPrefsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{}
		
		#endregion
		
		#region Overrides
		public override Type GetEntityType()
		{
			return typeof(TblProjectPrefs);
		}
		#endregion


		#region Helper Functions

		/// <summary>
		/// Deleted is OR-ed into RowStateFilter so the foreach also yields deleted rows, and with
		/// dirtyRowsOnly an XOR drops Unchanged. Both changes are undone after the loop. Example:
		/// the filter starts as Unchanged|Added|ModifiedCurrent and dirtyRowsOnly is true. The loop
		/// then sees Added|ModifiedCurrent|Deleted. Afterwards, XOR with Deleted gives
		/// Added|ModifiedCurrent, and OR with Unchanged restores Unchanged|Added|ModifiedCurrent.
		/// </summary>
		public TblProjectPrefsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter = coll.RowStateFilter ^ System.Data.DataViewRowState.Unchanged;
			}

			foreach(TblProjectPrefs entity in coll)
			{
				Collection.Add(new TblProjectPrefsProxyStub(entity, dirtyColumnsOnly));
			}

			coll.RowStateFilter = coll.RowStateFilter ^ System.Data.DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}

		}
		
		/// <summary>
		/// Builds the collection once, attaching each stub's entity, and caches it; later calls
		/// return that same object. Stubs added to Collection after the first call are therefore
		/// not attached. Because _coll is not serialized, it starts null after deserialization and
		/// is rebuilt here.
		/// </summary>
		public TblProjectPrefsCollection GetCollection()
		{
			if(this._coll == null)
			{
				_coll = new TblProjectPrefsCollection();
				foreach(TblProjectPrefsProxyStub entity in Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}
			return _coll;
		}

		#endregion

	}

	/// <summary>
	/// One shared instance is built during static initialization, and its per-provider maps are
	/// cached by name, as in the other metadata classes.
	/// </summary>
	[Serializable]
	public class TblProjectPrefsMetadata : esMetadata, IMetadata
	{
        #region Protected Constructor
        /// <summary>
        /// Ordinals 0 to 12 fix the column order. The three bit columns default to ((0)) in the
        /// database. String limits are 80 characters for PinoutConflictMode and 50 for each
        /// delimiter column. SSMA_TimeStamp is marked computed and as the concurrency column, with
        /// no IsNullable flag.
        /// </summary>
        protected TblProjectPrefsMetadata()
		{	
			_columns = new esColumnMetadataCollection();

            esColumnMetadata c;
		
			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;	
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.UsePinouts, 1, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.UsePinouts;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.PinoutConflictMode, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.PinoutConflictMode;
			c.CharacterMaxLength = 80;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.NetlistOnOpen, 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.NetlistOnOpen;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.NetlistOnSave, 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.NetlistOnSave;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.SysNameDelim, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.SysNameDelim;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.SysLocationDelim, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.SysLocationDelim;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.SysLocSlotDelim, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.SysLocSlotDelim;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.SysPinDelim, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.SysPinDelim;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.SSMATimeStamp, 9, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.SSMATimeStamp;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsComputed = true;
			c.IsConcurrency = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.CreatedOn, 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.ModifiedOn, 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblProjectPrefsMetadata.ColumnNames.RepGUID, 12, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblProjectPrefsMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion
		
		static public TblProjectPrefsMetadata Meta()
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
		/// A name other than esDefault or VISTADB makes the dictionary indexer throw
		/// KeyNotFoundException. Otherwise this returns the map that the builder cached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if(mapMethod != null)
			{
				return mapMethod(mapName);				
			}
			else
			{
				return null;
			}
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs first during static initialization, so this is the call that creates mapDelegates
		/// and the singleton. RegisterDelegateVISTADB then finds both already set.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(TblProjectPrefsMetadata))
			{
				if(TblProjectPrefsMetadata.mapDelegates == null)
				{
					TblProjectPrefsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(TblProjectPrefsMetadata.meta == null)
				{
					TblProjectPrefsMetadata.meta = new TblProjectPrefsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the default map once, using lower-case SQL type names. SSMA_TimeStamp is a
		/// timestamp read as System.Byte[], the same type as the SSMATimeStamp property.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("UsePinouts", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PinoutConflictMode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("NetlistOnOpen", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("NetlistOnSave", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SysNameDelim", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysLocationDelim", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysLocSlotDelim", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysPinDelim", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SSMA_TimeStamp", new esTypeMap("timestamp", "System.Byte[]"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			

				
				
				meta.Source = "tblProjectPrefs";
				meta.Destination = "tblProjectPrefs";
				
				meta.spInsert = "proc_tblProjectPrefsInsert";				
				meta.spUpdate = "proc_tblProjectPrefsUpdate";		
				meta.spDelete = "proc_tblProjectPrefsDelete";
				meta.spLoadAll = "proc_tblProjectPrefsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblProjectPrefsLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion

		#region MAP VISTADB
		
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(TblProjectPrefsMetadata))
			{
				if(TblProjectPrefsMetadata.mapDelegates == null)
				{
					TblProjectPrefsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(TblProjectPrefsMetadata.meta == null)
				{
					TblProjectPrefsMetadata.meta = new TblProjectPrefsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// VISTADB spells type names in mixed case and maps SSMA_TimeStamp to System.Int64, while
		/// the esDefault map and the SSMATimeStamp property use System.Byte[].
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("UsePinouts", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("PinoutConflictMode", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("NetlistOnOpen", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("NetlistOnSave", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("SysNameDelim", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SysLocationDelim", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SysLocSlotDelim", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SysPinDelim", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SSMA_TimeStamp", new esTypeMap("Timestamp", "System.Int64"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			

				
				
				meta.Source = "tblProjectPrefs";
				meta.Destination = "tblProjectPrefs";
				
				meta.spInsert = "proc_tblProjectPrefsInsert";				
				meta.spUpdate = "proc_tblProjectPrefsUpdate";		
				meta.spDelete = "proc_tblProjectPrefsDelete";
				meta.spLoadAll = "proc_tblProjectPrefsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblProjectPrefsLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// Declaration order matters here. meta and mapDelegates come before the registrar fields,
		/// so they are still null when the initializers run: _esDefault first, then _VISTADB.
		/// </summary>
		static private TblProjectPrefsMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
		
	
		#region String Property Names
		/// <summary>
		/// Property names match the stub and entity properties. ColumnNames differ for Id (ID) and
		/// SSMATimeStamp (SSMA_TimeStamp), and the type maps and IncludeColumn calls use the column
		/// spelling.
		/// </summary>
		public class PropertyNames
		{
			public const string Id = "Id";
			public const string UsePinouts = "UsePinouts";
			public const string PinoutConflictMode = "PinoutConflictMode";
			public const string NetlistOnOpen = "NetlistOnOpen";
			public const string NetlistOnSave = "NetlistOnSave";
			public const string SysNameDelim = "SysNameDelim";
			public const string SysLocationDelim = "SysLocationDelim";
			public const string SysLocSlotDelim = "SysLocSlotDelim";
			public const string SysPinDelim = "SysPinDelim";
			public const string SSMATimeStamp = "SSMATimeStamp";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}

		public class ColumnNames
		{ 
            public const string Id = "ID";
			public const string UsePinouts = "UsePinouts";
			public const string PinoutConflictMode = "PinoutConflictMode";
			public const string NetlistOnOpen = "NetlistOnOpen";
			public const string NetlistOnSave = "NetlistOnSave";
			public const string SysNameDelim = "SysNameDelim";
			public const string SysLocationDelim = "SysLocationDelim";
			public const string SysLocSlotDelim = "SysLocSlotDelim";
			public const string SysPinDelim = "SysPinDelim";
			public const string SSMATimeStamp = "SSMA_TimeStamp";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion	
	}
}
