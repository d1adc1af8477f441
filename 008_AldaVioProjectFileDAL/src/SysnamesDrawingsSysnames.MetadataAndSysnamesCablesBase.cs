/*
 * Holds the EntitySpaces data-access layer for two link tables: the column schema and per-provider
 * mappings for the drawing/sysname table, and the abstract collection and entity bases for the
 * cable/sysname table. On the metadata side, static field initialisers create one shared metadata
 * instance and register a delegate per map name, and each delegate builds its provider map as soon
 * as it is registered. GetProviderMetadata later finds that delegate by name. On the entity side,
 * a loaded query's DataTable is handed back through OnQueryLoaded to fill the collection or the
 * single entity. Typed properties read and write the underlying row and raise PropertyChanged only
 * when a value really changes. String-based input is routed through the esStrings view, which
 * parses or clears each column.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Describes the table: its twelve columns and, per provider name, its table and procedure
	/// names. A single instance is created by the static registration methods and is returned by
	/// Meta().
	/// </summary>
	[Serializable]
	public class SysnamesDrawingsSysnamesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		/// <summary>
		/// Column ordinals 0 to 11 follow the order of the Add calls. The four columns flagged
		/// IsInPrimaryKey together form a composite key, so all four are needed to identify one
		/// row.
		/// </summary>
		protected SysnamesDrawingsSysnamesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(SysnamesDrawingsSysnamesMetadata.ColumnNames.SysDrawSysGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SysnamesDrawingsSysnamesMetadata.PropertyNames.SysDrawSysGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			// The key column gets a database-side default, so a new row can be inserted without
			// the client supplying this GUID.
			c.HasDefault = true;
			c.Default = "(newid())";
			_columns.Add(c);

			c = new esColumnMetadata(SysnamesDrawingsSysnamesMetadata.ColumnNames.FigureHandle, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = SysnamesDrawingsSysnamesMetadata.PropertyNames.FigureHandle;
			c.IsInPrimaryKey = true;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			_columns.Add(c);

			c = new esColumnMetadata(SysnamesDrawingsSysnamesMetadata.ColumnNames.DrawingID, 2, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SysnamesDrawingsSysnamesMetadata.PropertyNames.DrawingID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			_columns.Add(c);

			c = new esColumnMetadata(SysnamesDrawingsSysnamesMetadata.ColumnNames.SysNameID, 3, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SysnamesDrawingsSysnamesMetadata.PropertyNames.SysNameID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			_columns.Add(c);

			c = new esColumnMetadata(SysnamesDrawingsSysnamesMetadata.ColumnNames.SysName, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = SysnamesDrawingsSysnamesMetadata.PropertyNames.SysName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysnamesDrawingsSysnamesMetadata.ColumnNames.DrawingName, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = SysnamesDrawingsSysnamesMetadata.PropertyNames.DrawingName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysnamesDrawingsSysnamesMetadata.ColumnNames.EntityType, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = SysnamesDrawingsSysnamesMetadata.PropertyNames.EntityType;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysnamesDrawingsSysnamesMetadata.ColumnNames.CreatedOn, 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SysnamesDrawingsSysnamesMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysnamesDrawingsSysnamesMetadata.ColumnNames.ModifiedOn, 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SysnamesDrawingsSysnamesMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysnamesDrawingsSysnamesMetadata.ColumnNames.RepGUID, 9, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SysnamesDrawingsSysnamesMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysnamesDrawingsSysnamesMetadata.ColumnNames.SysNameDrawingGUID, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = SysnamesDrawingsSysnamesMetadata.PropertyNames.SysNameDrawingGUID;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysnamesDrawingsSysnamesMetadata.ColumnNames.DrawingPath, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = SysnamesDrawingsSysnamesMetadata.PropertyNames.DrawingPath;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion

		/// <summary>
		/// Returns the shared instance that RegisterDelegateVISTADB or RegisterDelegateesDefault
		/// created during static initialisation. It is therefore not null once the type has been
		/// initialised.
		/// </summary>
		static public SysnamesDrawingsSysnamesMetadata Meta()
		{
			return meta;
		}

		public Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			// Tells the framework that this metadata serves several providers, each chosen by a
			// map name through GetProviderMetadata.
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return base._columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names used as keys in the column metadata. Here they are identical to
		/// the PropertyNames values, one for one.
		/// </summary>
		public class ColumnNames
		{
			public const string SysDrawSysGUID = "SysDrawSysGUID";
			public const string FigureHandle = "FigureHandle";
			public const string DrawingID = "DrawingID";
			public const string SysNameID = "SysNameID";
			public const string SysName = "SysName";
			public const string DrawingName = "DrawingName";
			public const string EntityType = "EntityType";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string SysNameDrawingGUID = "SysNameDrawingGUID";
			public const string DrawingPath = "DrawingPath";
		}
		#endregion

		#region PropertyNames
		/// <summary>
		/// Entity property names that map to the columns above. A lookup such as FindByPropertyName
		/// relies on these values.
		/// </summary>
		public class PropertyNames
		{
			public const string SysDrawSysGUID = "SysDrawSysGUID";
			public const string FigureHandle = "FigureHandle";
			public const string DrawingID = "DrawingID";
			public const string SysNameID = "SysNameID";
			public const string SysName = "SysName";
			public const string DrawingName = "DrawingName";
			public const string EntityType = "EntityType";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string SysNameDrawingGUID = "SysNameDrawingGUID";
			public const string DrawingPath = "DrawingPath";
		}
		#endregion

		/// <summary>
		/// Looks up the delegate registered for mapName, which is "esDefault" or "VISTADB" here,
		/// and lets it build or return the cached provider map. The Dictionary indexer throws
		/// KeyNotFoundException for a name that was never registered, so the null branch is reached
		/// only if a null delegate was stored under that name.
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
		/// Runs once, as the initialiser of _esDefault. It takes a lock on the type, creates the
		/// delegate dictionary and the shared instance if the other registration has not already
		/// done so, then adds the "esDefault" delegate. Dictionary.Add would throw if the same key
		/// were registered twice.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(SysnamesDrawingsSysnamesMetadata))
			{
				if (SysnamesDrawingsSysnamesMetadata.mapDelegates == null)
				{
					SysnamesDrawingsSysnamesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (SysnamesDrawingsSysnamesMetadata.meta == null)
				{
					SysnamesDrawingsSysnamesMetadata.meta = new SysnamesDrawingsSysnamesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate right away builds and caches the esDefault provider map
				// eagerly, rather than on the first GetProviderMetadata call.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map for the default provider once and caches it in the base class's
		/// _providerMetadataMaps. The delegate is registered under "esDefault", so mapName matches
		/// the fixed key written below, and later calls return the cached map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static meta field for the rest of the block.
				// Every assignment below goes to the new provider map, not to the shared metadata
				// instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Pairs each column with a lower-case native type name and its .NET type. The
				// entries cover the same twelve columns as the constructor.
				meta.AddTypeMap("SysDrawSysGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EntityType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysNameDrawingGUID", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingPath", new esTypeMap("nvarchar", "System.String"));

				// Reads and writes both use the same table name. Insert, update, delete and load
				// go through the named stored procedures when stored-procedure access is used.
				meta.Source = "sysnames_drawings_sysnames";
				meta.Destination = "sysnames_drawings_sysnames";

				meta.spInsert = "proc_sysnames_drawings_sysnamesInsert";
				meta.spUpdate = "proc_sysnames_drawings_sysnamesUpdate";
				meta.spDelete = "proc_sysnames_drawings_sysnamesDelete";
				meta.spLoadAll = "proc_sysnames_drawings_sysnamesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_drawings_sysnamesLoadByPrimaryKey";

				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion

		#region MAP VISTADB

		/// <summary>
		/// Same registration pattern as RegisterDelegateesDefault, but for the "VISTADB" map.
		/// Because _VISTADB is declared before _esDefault, and static initialisers run in textual
		/// order, this method runs first and is the one that creates the dictionary and the shared
		/// instance.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(SysnamesDrawingsSysnamesMetadata))
			{
				if (SysnamesDrawingsSysnamesMetadata.mapDelegates == null)
				{
					SysnamesDrawingsSysnamesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (SysnamesDrawingsSysnamesMetadata.meta == null)
				{
					SysnamesDrawingsSysnamesMetadata.meta = new SysnamesDrawingsSysnamesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// Builds the "VISTADB" provider map with the same cache-once pattern as esDefault. Only
		/// the casing of the native type names differs, for example "UniqueIdentifier" instead of
		/// "uniqueidentifier".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("SysDrawSysGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DrawingID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SysName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DrawingName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EntityType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SysNameDrawingGUID", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DrawingPath", new esTypeMap("NVarChar", "System.String"));

				meta.Source = "sysnames_drawings_sysnames";
				meta.Destination = "sysnames_drawings_sysnames";

				meta.spInsert = "proc_sysnames_drawings_sysnamesInsert";
				meta.spUpdate = "proc_sysnames_drawings_sysnamesUpdate";
				meta.spDelete = "proc_sysnames_drawings_sysnamesDelete";
				meta.spLoadAll = "proc_sysnames_drawings_sysnamesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_drawings_sysnamesLoadByPrimaryKey";

				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		#endregion

		/// <summary>
		/// Shared instance and delegate table. They must be declared above the two int fields, so
		/// that they still hold their default null when the registration initialisers test them.
		/// </summary>
		static private SysnamesDrawingsSysnamesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// These fields exist only so that the registration methods run during static
		/// initialisation. The stored return value, always 0, is not used anywhere else in the
		/// shown code.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _esDefault = RegisterDelegateesDefault();
	}



	/// <summary>
	/// Typed collection base for cable/sysname link rows. It wires queries to fill the collection
	/// and casts base results to SysnamesCablesSysnames.
	/// </summary>
	[Serializable]
	abstract public class esSysnamesCablesSysnamesCollection : esEntityCollection
	{
		public esSysnamesCablesSysnamesCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "SysnamesCablesSysnamesCollection";
		}

		#region Query Logic
		/// <summary>
		/// Makes a query report back to this collection and run on the collection's own connection.
		/// The query must have been created as an esSysnamesCablesSysnamesQuery.
		/// </summary>
		protected void InitQuery(esSysnamesCablesSysnamesQuery query)
		{
				query.OnLoadDelegate = OnQueryLoaded;
				query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Called with the query result: the rows fill the collection, and the return value is true
		/// only when at least one row arrived.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The as cast yields null for any other query type, and InitQuery would then throw a
			// NullReferenceException when it sets OnLoadDelegate.
			this.InitQuery(query as esSysnamesCablesSysnamesQuery);
		}
		#endregion
				
		virtual public SysnamesCablesSysnames DetachEntity(SysnamesCablesSysnames entity)
		{
			return base.DetachEntity(entity) as SysnamesCablesSysnames;
		}
		
		virtual public SysnamesCablesSysnames AttachEntity(SysnamesCablesSysnames entity)
		{
			return base.AttachEntity(entity) as SysnamesCablesSysnames;
		}
		
		virtual public void Combine(SysnamesCablesSysnamesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer to return the typed entity. The as cast gives null if the stored
		/// element is of another type.
		/// </summary>
		new public SysnamesCablesSysnames this[int index]
		{
			get
			{
				return base[index] as SysnamesCablesSysnames;
			}
		}

		override public Type GetEntityType()
		{
			return typeof(SysnamesCablesSysnames);
		}
	}



	/// <summary>
	/// Abstract entity base for one cable/sysname link row. Typed properties read and write the
	/// underlying DataRow, change notifications fire only on real changes, and a four-part key
	/// loads one row.
	/// </summary>
	[Serializable]
	abstract public class esSysnamesCablesSysnames : esEntity, INotifyPropertyChanged
	{

		/// <summary>
		/// Base version returns null. LoadByPrimaryKeyDynamic calls Where on the result, so the
		/// dynamic path needs a derived class that overrides this.
		/// </summary>
		protected virtual esSysnamesCablesSysnamesQuery GetDynamicQuery()
		{
			return null;
		}

		public esSysnamesCablesSysnames()
		{
		}

		public esSysnamesCablesSysnames(DataRow row)
			: base(row)
		{
		}

		#region LoadByPrimaryKey
		/// <summary>
		/// Provides direct access to the stored procedure named proc_sysnames_cables_sysnamesLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Guid sysCabSysGUID, string figureHandle, Guid cableID, Guid sysNameID)
		{
				// The access type in the connection settings decides the path. DynamicSQL builds a
				// WHERE query, and any other value calls the stored procedure named by
				// es.spLoadByPrimaryKey.
				if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
					return LoadByPrimaryKeyDynamic(sysCabSysGUID, figureHandle, cableID, sysNameID);
				else
					return LoadByPrimaryKeyStoredProcedure(sysCabSysGUID, figureHandle, cableID, sysNameID);
		}

		/// <summary>
		/// Provides direct access to the stored procedure named proc_sysnames_cables_sysnamesLoadByPrimaryKey.
		/// </summary>
		/// <param name="sqlAccessType">Overrides the ConnectionInfo.SqlAccessType specified in EntitySpaces.config.</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Guid sysCabSysGUID, string figureHandle, Guid cableID, Guid sysNameID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(sysCabSysGUID, figureHandle, cableID, sysNameID);
			else
				return LoadByPrimaryKeyStoredProcedure(sysCabSysGUID, figureHandle, cableID, sysNameID);
		}

		/// <summary>
		/// This override of LoadByPrimaryKey is used when ConnectionInfo.SqlAccessType = "Dynamic SQL"
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Guid sysCabSysGUID, string figureHandle, Guid cableID, Guid sysNameID)
		{
			// All four key parts are ANDed in one Where call, so at most one row should match a
			// complete key.
			esSysnamesCablesSysnamesQuery query = GetDynamicQuery();		
			query.Where(query.SysCabSysGUID == sysCabSysGUID, query.FigureHandle == figureHandle, query.CableID == cableID, query.SysNameID == sysNameID);
			return query.Load();
		}

		/// <summary>
		/// This override of LoadByPrimaryKey is used when ConnectionInfo.SqlAccessType = "STORED PROCEDURE"
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(Guid sysCabSysGUID, string figureHandle, Guid cableID, Guid sysNameID)
		{
			// Parameter names match the column names. The procedure is expected to declare
			// parameters with these names.
			esParameters parms = new esParameters();
			parms.Add("SysCabSysGUID", sysCabSysGUID);
			parms.Add("FigureHandle", figureHandle);
			parms.Add("CableID", cableID);
			parms.Add("SysNameID", sysNameID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region Properties


		public virtual Guid? SysCabSysGUID
		{
			get
			{
				return base.GetSystemGuid("SysCabSysGUID");
			}
			
			set
			{
				// SetSystemGuid returns true only when the stored value changed. Assigning the
				// same GUID again therefore raises no event.
				if(base.SetSystemGuid("SysCabSysGUID", value))
				{
					this.OnPropertyChanged("SysCabSysGUID");
				}
			}
		}
		
		public virtual String FigureHandle
		{
			get
			{
				return base.GetSystemString("FigureHandle");
			}
			
			set
			{
				if(base.SetSystemString("FigureHandle", value))
				{
					this.OnPropertyChanged("FigureHandle");
				}
			}
		}
		
		public virtual Guid? CableID
		{
			get
			{
				return base.GetSystemGuid("CableID");
			}
			
			set
			{
				// On a real change, the cached related Cables object is dropped so it no longer
				// refers to the old ID, and listeners are told about that navigation property
				// before CableID itself.
				if(base.SetSystemGuid("CableID", value))
				{
					this._UpToCablesByCableID = null;
					this.OnPropertyChanged("UpToCablesByCableID");
					this.OnPropertyChanged("CableID");
				}
			}
		}
		
		public virtual Guid? SysNameID
		{
			get
			{
				return base.GetSystemGuid("SysNameID");
			}
			
			set
			{
				// Same pattern as CableID: changing the foreign key clears the cached Systems
				// object and signals it first.
				if(base.SetSystemGuid("SysNameID", value))
				{
					this._UpToSystemsBySysNameID = null;
					this.OnPropertyChanged("UpToSystemsBySysNameID");
					this.OnPropertyChanged("SysNameID");
				}
			}
		}
		
		public virtual DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
				{
					this.OnPropertyChanged("CreatedOn");
				}
			}
		}
		
		public virtual DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
				{
					this.OnPropertyChanged("ModifiedOn");
				}
			}
		}
		
		public virtual Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
				{
					this.OnPropertyChanged("RepGUID");
				}
			}
		}
		
		public virtual String CableNumber
		{
			get
			{
				return base.GetSystemString("CableNumber");
			}
			
			set
			{
				if(base.SetSystemString("CableNumber", value))
				{
					this.OnPropertyChanged("CableNumber");
				}
			}
		}
		
		public virtual String DrawingName
		{
			get
			{
				return base.GetSystemString("DrawingName");
			}
			
			set
			{
				if(base.SetSystemString("DrawingName", value))
				{
					this.OnPropertyChanged("DrawingName");
				}
			}
		}
		
		public virtual String SrcSys
		{
			get
			{
				return base.GetSystemString("SrcSys");
			}
			
			set
			{
				if(base.SetSystemString("SrcSys", value))
				{
					this.OnPropertyChanged("SrcSys");
				}
			}
		}
		
		public virtual String SrcPin
		{
			get
			{
				return base.GetSystemString("SrcPin");
			}
			
			set
			{
				if(base.SetSystemString("SrcPin", value))
				{
					this.OnPropertyChanged("SrcPin");
				}
			}
		}
		
		public virtual String DestSys
		{
			get
			{
				return base.GetSystemString("DestSys");
			}
			
			set
			{
				if(base.SetSystemString("DestSys", value))
				{
					this.OnPropertyChanged("DestSys");
				}
			}
		}
		
		public virtual String DestPin
		{
			get
			{
				return base.GetSystemString("DestPin");
			}
			
			set
			{
				if(base.SetSystemString("DestPin", value))
				{
					this.OnPropertyChanged("DestPin");
				}
			}
		}
		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Created lazily on first use and then reused. The backing field is NonSerialized, so
		/// after deserialisation the view is simply rebuilt on the next access.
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

		/// <summary>
		/// String view of the entity. Getters turn null into an empty string, and setters turn null
		/// or empty input into null and parse anything else into the column's type.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esSysnamesCablesSysnames entity)
			{
				this.entity = entity;
			}
				
			public System.String SysCabSysGUID
			{
				get
				{
					System.Guid? data = entity.SysCabSysGUID;
					// Convert.ToString on the boxed GUID gives its standard hyphenated form. A
					// null value gives "".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty string clears the value. Any other text must be a valid GUID
					// format, or the Guid constructor throws a FormatException.
					if(value == null || value.Length == 0) 
						entity.SysCabSysGUID = null;
					else
						entity.SysCabSysGUID = new Guid(value);
				}
			}
				
			public System.String FigureHandle
			{
				get
				{
					System.String data = entity.FigureHandle;
					return (data == null || data.Length == 0) ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.FigureHandle = null;
					else
						entity.FigureHandle = System.Convert.ToString(value);
				}
			}
				
			public System.String CableID
			{
				get
				{
					System.Guid? data = entity.CableID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CableID = null;
					else
						entity.CableID = new Guid(value);
				}
			}
				
			public System.String SysNameID
			{
				get
				{
					System.Guid? data = entity.SysNameID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SysNameID = null;
					else
						entity.SysNameID = new Guid(value);
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Formats with the current culture, so the text depends on the thread's
					// culture settings.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture and throws a
					// FormatException on text it cannot read. An empty string clears the date
					// instead.
					if(value == null || value.Length == 0) 
						entity.CreatedOn = null;
					else
						entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.RepGUID = null;
					else
						entity.RepGUID = new Guid(value);
				}
			}
				
			public System.String CableNumber
			{
				get
				{
					System.String data = entity.CableNumber;
					return (data == null || data.Length == 0) ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CableNumber = null;
					else
						entity.CableNumber = System.Convert.ToString(value);
				}
			}
				
			public System.String DrawingName
			{
				get
				{
					System.String data = entity.DrawingName;
					return (data == null || data.Length == 0) ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DrawingName = null;
					else
						entity.DrawingName = System.Convert.ToString(value);
				}
			}
				
			public System.String SrcSys
			{
				get
				{
					System.String data = entity.SrcSys;
					return (data == null || data.Length == 0) ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SrcSys = null;
					else
						entity.SrcSys = System.Convert.ToString(value);
				}
			}
				
			public System.String SrcPin
			{
				get
				{
					System.String data = entity.SrcPin;
					return (data == null || data.Length == 0) ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SrcPin = null;
					else
						entity.SrcPin = System.Convert.ToString(value);
				}
			}
				
			public System.String DestSys
			{
				get
				{
					System.String data = entity.DestSys;
					return (data == null || data.Length == 0) ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DestSys = null;
					else
						entity.DestSys = System.Convert.ToString(value);
				}
			}
				
			public System.String DestPin
			{
				get
				{
					System.String data = entity.DestPin;
					return (data == null || data.Length == 0) ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DestPin = null;
					else
						entity.DestPin = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// The entity whose typed properties each string property reads and writes. Every set
			/// therefore goes through the typed setter and raises its change events.
			/// </summary>
			private esSysnamesCablesSysnames entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Same wiring as the collection's InitQuery, but the connection comes from this single
		/// entity.
		/// </summary>
		protected void InitQuery(esSysnamesCablesSysnamesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The row is loaded before the count is checked. A result with two or more rows has
			// already been placed in the entity when the exception is thrown.
			bool dataFound = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esSysnamesCablesSysnames can only hold one record of data");
			}

			return dataFound;
		}
		#endregion
		
		[NonSerialized]
		private esSysnamesCablesSysnames.esStrings esstrings = null;		

		#region INotifyPropertyChanged Members
		
		[NonSerialized]
		private System.ComponentModel.PropertyChangedEventHandler fi;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged 
		{ 
            // Synchronized makes add and remove lock on the instance, so concurrent subscribe and
            // unsubscribe calls do not lose handlers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{ 
				fi += value;
			}
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]			
			remove
			{ 
				fi -= value;
			}
		}
		
		protected void OnPropertyChanged(string propertyName)
		{
			// With no subscribers the delegate is null, and the notification is skipped.
			if (fi != null)
			{
				fi(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion	

		#region SetProperties, SetProperty, and SetSystemProperty
		
		/// <summary>
		/// Applies each key and value pair through SetProperty, one key at a time. An unknown key
		/// throws partway through, after the earlier keys have already been applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets a value by property name. It creates a new row first if none exists, then routes by
		/// the column metadata, falls back to a raw column write, and throws if the name is neither
		/// a property nor a column of the row's table.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null and strings take the string branch, where str setters clear or parse them.
				// For example, SetProperty("CableID", "") sets CableID to null. DBNull.Value and
				// typed objects such as a Guid go to the typed branch.
				if ((value == null || value.GetType().ToString() == "System.String") &&
					 value != System.DBNull.Value
				   )
				{
					switch (name)
					{
						case "SysCabSysGUID": this.str.SysCabSysGUID = (string)value; break;
						case "FigureHandle": this.str.FigureHandle = (string)value; break;
						case "CableID": this.str.CableID = (string)value; break;
						case "SysNameID": this.str.SysNameID = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "RepGUID": this.str.RepGUID = (string)value; break;
						case "CableNumber": this.str.CableNumber = (string)value; break;
						case "DrawingName": this.str.DrawingName = (string)value; break;
						case "SrcSys": this.str.SrcSys = (string)value; break;
						case "SrcPin": this.str.SrcPin = (string)value; break;
						case "DestSys": this.str.DestSys = (string)value; break;
						case "DestPin": this.str.DestPin = (string)value; break;
					}
				}
				else
				{
					// Only GUID and DateTime columns are handled here, and only when the runtime
					// type matches exactly. For example, SetProperty("CableID", 5) or DBNull.Value
					// for CreatedOn leaves the value unchanged without any error.
					switch (name)
					{
						case "SysCabSysGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SysCabSysGUID = (System.Guid?)value;
							break;
						case "CableID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.CableID = (System.Guid?)value;
							break;
						case "SysNameID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SysNameID = (System.Guid?)value;
							break;
						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						case "RepGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (System.Guid?)value;
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A column that has no property metadata is written straight into the row, so no
				// PropertyChanged event is raised for it.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		/// <summary>
		/// Cached related objects for the two foreign keys. The CableID and SysNameID setters reset
		/// them to null when the key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Cables _UpToCablesByCableID;
		[CLSCompliant(false)]
		protected internal Systems _UpToSystemsBySysNameID;
	}
}
