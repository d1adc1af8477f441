/*
 * Describes the sysnames_cables_sysnames table for EntitySpaces. The constructor builds the column
 * list with positions, types, key flags, lengths and nullability. Provider maps add database type
 * names, the table name and stored procedure names. Static initializers create one shared instance
 * and register an esDefault builder and a VISTADB builder in a dictionary keyed by map name. Each
 * builder runs once at registration and caches its map. GetProviderMetadata looks up the builder
 * by name and returns the cached map.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;

namespace AldaVio.ProjectFile.DAL
{	
	/// <summary>
	/// Encapsulates the 'sysnames_cables_sysnames' table
	/// </summary>
	
	[Serializable]
	public class SysnamesCablesSysnamesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
	
		/// <summary>
		/// The constructor is protected, so only the registration methods below create the shared
		/// instance. Each column's position argument matches the order it is added, 0 through 12.
		/// </summary>
		protected SysnamesCablesSysnamesMetadata()
		{
			_columns = new esColumnMetadataCollection();
				
			esColumnMetadata c;
						
			// The primary key is composite. SysCabSysGUID, FigureHandle, CableID and SysNameID are
			// all flagged IsInPrimaryKey, so the key is made of all four values together.
			c = new esColumnMetadata("SysCabSysGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SysnamesCablesSysnamesMetadata.PropertyNames.SysCabSysGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			// HasDefault with the SQL expression newid() gives the key GUID a database default for
			// when no value is supplied.
			c.HasDefault = true;
			c.Default = @"(newid())";

			_columns.Add(c);
			
			c = new esColumnMetadata("FigureHandle", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = SysnamesCablesSysnamesMetadata.PropertyNames.FigureHandle;
			c.IsInPrimaryKey = true;
			// The 50-character limit goes with the nvarchar mapping in the provider maps, and
			// every string column here uses the same limit.
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			_columns.Add(c);
			
			c = new esColumnMetadata("CableID", 2, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SysnamesCablesSysnamesMetadata.PropertyNames.CableID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			_columns.Add(c);
			
			c = new esColumnMetadata("SysNameID", 3, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SysnamesCablesSysnamesMetadata.PropertyNames.SysNameID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			_columns.Add(c);
			
			// From here on, no column is part of the key and every column is marked nullable.
			c = new esColumnMetadata("CreatedOn", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SysnamesCablesSysnamesMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("ModifiedOn", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SysnamesCablesSysnamesMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("RepGUID", 6, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SysnamesCablesSysnamesMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("CableNumber", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = SysnamesCablesSysnamesMetadata.PropertyNames.CableNumber;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("DrawingName", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = SysnamesCablesSysnamesMetadata.PropertyNames.DrawingName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("SrcSys", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = SysnamesCablesSysnamesMetadata.PropertyNames.SrcSys;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("SrcPin", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = SysnamesCablesSysnamesMetadata.PropertyNames.SrcPin;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("DestSys", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = SysnamesCablesSysnamesMetadata.PropertyNames.DestSys;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("DestPin", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = SysnamesCablesSysnamesMetadata.PropertyNames.DestPin;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion
	
        /// <summary>
        /// Returns the shared instance. It is set by the static field initializers, which run
        /// before the field is first read.
        /// </summary>
        static public SysnamesCablesSysnamesMetadata Meta()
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
		
		static private SysnamesCablesSysnamesMetadata meta;
		
		/// <summary>
		/// Shared across the type. It maps a provider map name, esDefault or VISTADB, to the method
		/// that builds that map.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

        #region ProviderMetadataMaps

		/// <summary>
		/// An unknown map name makes the Dictionary indexer throw KeyNotFoundException. The null
		/// branch is reached only if a null delegate was stored.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if(null != mapMethod)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault

		/// <summary>
		/// Called from the _esDefault initializer. Under the lock it creates the dictionary and the
		/// shared instance if they are missing, registers the esDefault builder, and calls it once
		/// so the map is built and cached up front. A second call would throw, because
		/// Dictionary.Add rejects a duplicate key.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(SysnamesCablesSysnamesMetadata))
			{
                if(SysnamesCablesSysnamesMetadata.mapDelegates == null)
				{
					SysnamesCablesSysnamesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SysnamesCablesSysnamesMetadata.meta == null)
				{
					SysnamesCablesSysnamesMetadata.meta = new SysnamesCablesSysnamesMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is cached in
				// that instance's _providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);

				SysnamesCablesSysnamesMetadata.mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}			
		
		/// <summary>
		/// On the first call, builds the esDefault map and stores it in the inherited
		/// _providerMetadataMaps; later calls return the stored object. The map lists the database
		/// type of every column, the source and destination table, and five stored procedures:
		/// insert, update, delete, load-all and load-by-key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();			
				
                
				meta.AddTypeMap("SysCabSysGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CableNumber", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SrcSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SrcPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("nvarchar", "System.String"));
				meta.Source = "sysnames_cables_sysnames";
				meta.Destination = "sysnames_cables_sysnames";
				meta.spInsert = "proc_sysnames_cables_sysnamesInsert";				
				meta.spUpdate = "proc_sysnames_cables_sysnamesUpdate";		
				meta.spDelete = "proc_sysnames_cables_sysnamesDelete";
				meta.spLoadAll = "proc_sysnames_cables_sysnamesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_cables_sysnamesLoadByPrimaryKey";
							
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Static field initializers run in declaration order, so this one runs before _VISTADB. It
		/// creates the dictionary and the shared instance, and the VISTADB registration then finds
		/// both already present. The field exists only to trigger the call.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#region MAP VISTADB

		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(SysnamesCablesSysnamesMetadata))
			{
                if(SysnamesCablesSysnamesMetadata.mapDelegates == null)
				{
					SysnamesCablesSysnamesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SysnamesCablesSysnamesMetadata.meta == null)
				{
					SysnamesCablesSysnamesMetadata.meta = new SysnamesCablesSysnamesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);

				SysnamesCablesSysnamesMetadata.mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}			
		
		/// <summary>
		/// Same layout as esDefault, but the type names are spelled in VISTADB casing. The table
		/// and procedure names are identical.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();			
				
                
				meta.AddTypeMap("SysCabSysGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CableNumber", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DrawingName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SrcSys", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SrcPin", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("NVarChar", "System.String"));
				meta.Source = "sysnames_cables_sysnames";
				meta.Destination = "sysnames_cables_sysnames";
				meta.spInsert = "proc_sysnames_cables_sysnamesInsert";				
				meta.spUpdate = "proc_sysnames_cables_sysnamesUpdate";		
				meta.spDelete = "proc_sysnames_cables_sysnamesDelete";
				meta.spLoadAll = "proc_sysnames_cables_sysnamesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_cables_sysnamesLoadByPrimaryKey";
							
				this._providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		static private int _VISTADB = RegisterDelegateVISTADB();
		#endregion	
		
		/// <summary>
		/// Database column names. They match the literal names passed to esColumnMetadata in the
		/// constructor.
		/// </summary>
		public class ColumnNames
		{ 
			public const string SysCabSysGUID = "SysCabSysGUID";
			public const string FigureHandle = "FigureHandle";
			public const string CableID = "CableID";
			public const string SysNameID = "SysNameID";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string CableNumber = "CableNumber";
			public const string DrawingName = "DrawingName";
			public const string SrcSys = "SrcSys";
			public const string SrcPin = "SrcPin";
			public const string DestSys = "DestSys";
			public const string DestPin = "DestPin";
		}
		
		/// <summary>
		/// Entity property names, assigned to each column's PropertyName in the constructor. Here
		/// every property name equals its column name.
		/// </summary>
		public class PropertyNames
		{ 
			public const string SysCabSysGUID = "SysCabSysGUID";
			public const string FigureHandle = "FigureHandle";
			public const string CableID = "CableID";
			public const string SysNameID = "SysNameID";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string CableNumber = "CableNumber";
			public const string DrawingName = "DrawingName";
			public const string SrcSys = "SrcSys";
			public const string SrcPin = "SrcPin";
			public const string DestSys = "DestSys";
			public const string DestPin = "DestPin";
		}

	}
}
