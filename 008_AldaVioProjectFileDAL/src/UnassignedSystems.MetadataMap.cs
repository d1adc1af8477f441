/*
 * Describes the UnassignedSystems table for EntitySpaces: ten columns with their .NET types, key,
 * default, nullability and lengths, plus per-provider maps giving each column's database type, the
 * table name and the stored procedure names. The two static int fields run
 * RegisterDelegateesDefault and then RegisterDelegateVISTADB during type initialization. Whichever
 * runs first creates the shared instance. Each adds its map method to mapDelegates under its key
 * and calls it once to build and cache its provider map. GetProviderMetadata later looks up that
 * key and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class UnassignedSystemsMetadata : esMetadata, IMetadata
	{
		#region UnassignedSystemsMetadata Methods

		/// <summary>
		/// The single shared instance returned by Meta(); created under the type lock by the first
		/// registration.
		/// </summary>
		private static UnassignedSystemsMetadata meta;

		/// <summary>
		/// Maps the provider keys esDefault and VISTADB to the instance methods that build their
		/// provider metadata.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		protected UnassignedSystemsMetadata()
		{
			// Columns are added in table order with ordinals 0 to 9, and each column name equals
			// its property name.
			_columns = new esColumnMetadataCollection();

			esColumnMetadata col;

			#region SysNameGUID
			col = new esColumnMetadata(ColumnNames.SysNameGUID, 0, typeof(System.Guid), esSystemType.Guid );
			col.PropertyName = PropertyNames.SysNameGUID;
			// SysNameGUID is the only key column, and its database default newid() supplies a
			// value when none is given.
			col.IsInPrimaryKey = true;
			col.NumericPrecision = 0;
			col.HasDefault = true;
			col.Default = @"(newid())";
			_columns.Add(col);
				
			#endregion
				
			#region FKDrawing
			col = new esColumnMetadata(ColumnNames.FKDrawing, 1, typeof(System.Guid), esSystemType.Guid );
			col.PropertyName = PropertyNames.FKDrawing;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			#endregion
				
			#region FigureHandle
			col = new esColumnMetadata(ColumnNames.FigureHandle, 2, typeof(System.String), esSystemType.String );
			col.PropertyName = PropertyNames.FigureHandle;
			// Text columns are limited to 50 characters and may be null.
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			#endregion
				
			#region Manufacturer
			col = new esColumnMetadata(ColumnNames.Manufacturer, 3, typeof(System.String), esSystemType.String );
			col.PropertyName = PropertyNames.Manufacturer;
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			#endregion
				
			#region EquipmentName
			col = new esColumnMetadata(ColumnNames.EquipmentName, 4, typeof(System.String), esSystemType.String );
			col.PropertyName = PropertyNames.EquipmentName;
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			#endregion
				
			#region EntityType
			col = new esColumnMetadata(ColumnNames.EntityType, 5, typeof(System.String), esSystemType.String );
			col.PropertyName = PropertyNames.EntityType;
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			#endregion
				
			#region CurrentProjectRevision
			col = new esColumnMetadata(ColumnNames.CurrentProjectRevision, 6, typeof(System.String), esSystemType.String );
			col.PropertyName = PropertyNames.CurrentProjectRevision;
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			#endregion
				
			#region CreatedOn
			col = new esColumnMetadata(ColumnNames.CreatedOn, 7, typeof(System.DateTime), esSystemType.DateTime );
			col.PropertyName = PropertyNames.CreatedOn;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			#endregion
				
			#region ModifiedOn
			col = new esColumnMetadata(ColumnNames.ModifiedOn, 8, typeof(System.DateTime), esSystemType.DateTime );
			col.PropertyName = PropertyNames.ModifiedOn;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);

			col = new esColumnMetadata(ColumnNames.FigureID, 9, typeof(System.Guid), esSystemType.Guid );
			col.PropertyName = PropertyNames.FigureID;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			#endregion
			
		}
		
		/// <summary>
		/// Returns the instance created during static registration, so it is non-null once the type
		/// is initialized.
		/// </summary>
		static public UnassignedSystemsMetadata Meta()
		{
			return meta;
		}	

		public Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			// Always true; two provider maps are registered below.
			get { return true; }
		}			

		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
	
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// mapName must be a registered key; the dictionary indexer throws KeyNotFoundException
			// for any other name.
			MapToMeta mapMethod = mapDelegates[mapName];
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		

		#region esDefault
	
		/// <summary>
		/// Runs once from the _esDefault static initializer; the lock and null checks let whichever
		/// registration runs first create mapDelegates and meta. A second call would throw from
		/// Dictionary.Add on the duplicate key.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(UnassignedSystemsMetadata))
			{
                if (mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, MapToMeta>();
                }
			
                if (meta == null)
                {
                    meta = new UnassignedSystemsMetadata();
                }
                
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the map method right away builds and caches the esDefault provider map
                // during type initialization.
                mapMethod("esDefault");
            }
			return 0;
		}	
	
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map once; later calls return the cached entry. The local meta here
			// shadows the static singleton field.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// This map uses the lowercase database type names uniqueidentifier, nvarchar and
				// datetime.
				meta.AddTypeMap("SysNameGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				
				
				
				meta.AddTypeMap("FKDrawing", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				
				
				
				meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));
				
				
				
				
				meta.AddTypeMap("Manufacturer", new esTypeMap("nvarchar", "System.String"));
				
				
				
				
				meta.AddTypeMap("EquipmentName", new esTypeMap("nvarchar", "System.String"));
				
				
				
				
				meta.AddTypeMap("EntityType", new esTypeMap("nvarchar", "System.String"));
				
				
				
				
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));
				
				
				
				
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				
				
				
				
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("FigureID", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				
				
				
				// Source and Destination both name the UnassignedSystems table, for reading and
				// for writing.
				meta.Source = "UnassignedSystems";
				meta.Destination = "UnassignedSystems";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key;
				// they are identical in both provider maps.
				meta.spInsert = "proc_UnassignedSystemsInsert";				
				meta.spUpdate = "proc_UnassignedSystemsUpdate";		
				meta.spDelete = "proc_UnassignedSystemsDelete";
				meta.spLoadAll = "proc_UnassignedSystemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedSystemsLoadByPrimaryKey";
				
	
				
				// Cached under the literal key esDefault, which matches mapName because this
				// method is registered only under that key.
				_providerMetadataMaps["esDefault"] = meta;
			}
			
			return _providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// The assignment runs the registration during type initialization; static fields
		/// initialize in textual order, so esDefault is registered before VISTADB.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#region VISTADB
	
		/// <summary>
		/// Same steps as the esDefault registration, under the key VISTADB; meta already exists by
		/// then and is reused.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(UnassignedSystemsMetadata))
			{
                if (mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, MapToMeta>();
                }
			
                if (meta == null)
                {
                    meta = new UnassignedSystemsMetadata();
                }
                
                MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
            }
			return 0;
		}	
	
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Same columns as esDefault, with the type names UniqueIdentifier, NVarChar and
				// DateTime cased as VistaDB expects.
				meta.AddTypeMap("SysNameGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
					
				
				
				
				meta.AddTypeMap("FKDrawing", new esTypeMap("UniqueIdentifier", "System.Guid"));			
					
				
				
				
				meta.AddTypeMap("FigureHandle", new esTypeMap("NVarChar", "System.String"));			
					
				
				
				
				meta.AddTypeMap("Manufacturer", new esTypeMap("NVarChar", "System.String"));			
					
				
				
				
				meta.AddTypeMap("EquipmentName", new esTypeMap("NVarChar", "System.String"));			
					
				
				
				
				meta.AddTypeMap("EntityType", new esTypeMap("NVarChar", "System.String"));			
					
				
				
				
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("NVarChar", "System.String"));			
					
				
				
				
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
					
				
				
				
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("FigureID", new esTypeMap("UniqueIdentifier", "System.Guid"));
					
				
				
				
				meta.Source = "UnassignedSystems";
				meta.Destination = "UnassignedSystems";
				
				meta.spInsert = "proc_UnassignedSystemsInsert";				
				meta.spUpdate = "proc_UnassignedSystemsUpdate";		
				meta.spDelete = "proc_UnassignedSystemsDelete";
				meta.spLoadAll = "proc_UnassignedSystemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedSystemsLoadByPrimaryKey";
				
	
				
				// Cached under VISTADB alongside the esDefault entry in the same
				// _providerMetadataMaps.
				_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return _providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		static private int _VISTADB = RegisterDelegateVISTADB();

		#endregion
		
		/// <summary>
		/// Database column names, used as the keys in the column metadata and the type maps.
		/// </summary>
		public class ColumnNames
		{
			public const string SysNameGUID = "SysNameGUID";
			public const string FKDrawing = "FKDrawing";
			public const string FigureHandle = "FigureHandle";
			public const string Manufacturer = "Manufacturer";
			public const string EquipmentName = "EquipmentName";
			public const string EntityType = "EntityType";
			public const string CurrentProjectRevision = "CurrentProjectRevision";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string FigureID = "FigureID";
		}
		
		/// <summary>
		/// Property names stored on each column's metadata; here identical to the column names.
		/// </summary>
		public class PropertyNames
		{
			public const string SysNameGUID = "SysNameGUID";
			public const string FKDrawing = "FKDrawing";
			public const string FigureHandle = "FigureHandle";
			public const string Manufacturer = "Manufacturer";
			public const string EquipmentName = "EquipmentName";
			public const string EntityType = "EntityType";
			public const string CurrentProjectRevision = "CurrentProjectRevision";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string FigureID = "FigureID";
		}
		
	}
}
