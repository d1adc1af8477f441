/*
 * Describes the NamedPaths table to the data layer: fourteen columns with their ordinal, .NET
 * type, key, default, length and nullability, plus per-provider maps that tie each column to a
 * database type and name the table source, destination and five stored procedures. A single shared
 * instance is built during static initialization, when the two registration methods run in the
 * order their fields are declared. Each one creates the shared dictionary and instance if they are
 * still null, adds its delegate under its map name and calls it once, so its map is built eagerly.
 * Callers then get the instance through Meta and a provider map through GetProviderMetadata.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class NamedPathsMetadata : esMetadata, IMetadata
	{

		#region Protected Constructor

		/// <summary>
		/// Protected, so instances come only from the static registration methods, which keep one
		/// in meta. The ordinals passed to the columns run 0 to 13 in the order the columns are
		/// added.
		/// </summary>
		protected NamedPathsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The primary key has a newid() database default, so SQL Server can supply a fresh
			// GUID on insert when none is given.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.NamedPathGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = NamedPathsMetadata.PropertyNames.NamedPathGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			// String columns here cap at 50 characters, and CharacterMaxLength carries that limit
			// alongside the type.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.NamedPath, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.NamedPath;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Int32 columns carry precision 10 and a ((0)) database default while still allowing
			// null.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.PathLength, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.PathLength;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.PathLengthValue, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.PathLengthValue;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// SlopFactor is a double with precision 15, mapped to the float database type in both
			// provider maps.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.SlopFactor, 4, typeof(System.Double), esSystemType.Double);
			c.PropertyName = NamedPathsMetadata.PropertyNames.SlopFactor;
			c.NumericPrecision = 15;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.End1EntryPosition, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.End1EntryPosition;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.End2EntryPosition, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.End2EntryPosition;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.ServiceLoopLength, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.ServiceLoopLength;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.End1RackSpaces, 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.End1RackSpaces;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.End2RackSpaces, 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.End2RackSpaces;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			// The timestamp column is flagged as computed and as the concurrency check column,
			// with an 8-byte length. Its column name SSMA_TimeStamp differs from its property name
			// SSMATimeStamp, and it is the only entry where the two names disagree.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.SSMATimeStamp, 10, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = NamedPathsMetadata.PropertyNames.SSMATimeStamp;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsComputed = true;
			c.IsConcurrency = true;
			_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.CreatedOn, 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = NamedPathsMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.ModifiedOn, 12, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = NamedPathsMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// RepGUID is a nullable Guid with no database default, unlike the key column.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.RepGUID, 13, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = NamedPathsMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);


		}
		#endregion	
		
		/// <summary>
		/// Returns the shared instance built by the static registration. The static field
		/// initializers run before any static member is first used, so it is already set here.
		/// </summary>
		static public NamedPathsMetadata Meta()
		{
			return meta;
		}
		
		
		/// <summary>
		/// Exposes the identifier held by the esMetadata base.
		/// </summary>
		public Guid DataID
		{
			get { return base._dataID; }
		}

        /// <summary>
        /// Fixed at true; the class registers two provider maps, esDefault and VISTADB.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return true; }
        }

		/// <summary>
		/// Returns the collection the constructor filled.
		/// </summary>
		public esColumnMetadataCollection  Columns
		{
			get { return base._columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names; these are the keys used in the column metadata and in the
		/// provider type maps.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string NamedPathGUID = "NamedPathGUID";
			 public const string NamedPath = "NamedPath";
			 public const string PathLength = "PathLength";
			 public const string PathLengthValue = "PathLengthValue";
			 public const string SlopFactor = "SlopFactor";
			 public const string End1EntryPosition = "End1EntryPosition";
			 public const string End2EntryPosition = "End2EntryPosition";
			 public const string ServiceLoopLength = "ServiceLoopLength";
			 public const string End1RackSpaces = "End1RackSpaces";
			 public const string End2RackSpaces = "End2RackSpaces";
			 public const string SSMATimeStamp = "SSMA_TimeStamp";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string RepGUID = "RepGUID";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Property names paired with the column names above; all are identical except
		/// SSMATimeStamp.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string NamedPathGUID = "NamedPathGUID";
			 public const string NamedPath = "NamedPath";
			 public const string PathLength = "PathLength";
			 public const string PathLengthValue = "PathLengthValue";
			 public const string SlopFactor = "SlopFactor";
			 public const string End1EntryPosition = "End1EntryPosition";
			 public const string End2EntryPosition = "End2EntryPosition";
			 public const string ServiceLoopLength = "ServiceLoopLength";
			 public const string End1RackSpaces = "End1RackSpaces";
			 public const string End2RackSpaces = "End2RackSpaces";
			 public const string SSMATimeStamp = "SSMATimeStamp";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string RepGUID = "RepGUID";
		}
		#endregion

		/// <summary>
		/// Looks up the registered delegate for mapName and calls it, which returns that provider's
		/// cached map. A name that was never registered makes the Dictionary indexer throw
		/// KeyNotFoundException.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		/// <summary>
		/// Neither field has an initializer, so both start null; the registration methods create
		/// them.
		/// </summary>
		static private NamedPathsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		
		#region MAP esDefault
		/// <summary>
		/// Called by the static initializer of _esDefault. Under a lock on the type, it creates the
		/// shared dictionary and instance if they are still null, registers the esDefault delegate
		/// and invokes it once so the map exists before any lookup. Dictionary.Add would throw if
		/// the name were already registered.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(NamedPathsMetadata))
			{
                if (NamedPathsMetadata.mapDelegates == null)
                {
                    NamedPathsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (NamedPathsMetadata.meta == null)
				{
					NamedPathsMetadata.meta = new NamedPathsMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}		
	
		/// <summary>
		/// Builds the default map on the first call and caches it in _providerMetadataMaps; later
		/// calls return the cached map. It is registered and invoked under esDefault, the same
		/// fixed key it stores and returns.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta hides the static field of the same name inside this block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
                meta.AddTypeMap("NamedPathGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("NamedPath", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("PathLength", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("PathLengthValue", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("SlopFactor", new esTypeMap("float", "System.Double"));
                meta.AddTypeMap("End1EntryPosition", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("End2EntryPosition", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("ServiceLoopLength", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("End1RackSpaces", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("End2RackSpaces", new esTypeMap("int", "System.Int32"));
                // The default map pairs the timestamp column with System.Byte[], which matches the
                // column metadata type.
                meta.AddTypeMap("SSMA_TimeStamp", new esTypeMap("timestamp", "System.Byte[]"));
                meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			

				
				// Source and Destination both name the NamedPaths table.
				meta.Source = "NamedPaths";
				meta.Destination = "NamedPaths";
				
				// Stored procedure names for insert, update, delete and the two load operations,
				// which the framework reads from this map.
				meta.spInsert = "proc_NamedPathsInsert";				
				meta.spUpdate = "proc_NamedPathsUpdate";		
				meta.spDelete = "proc_NamedPathsDelete";
				meta.spLoadAll = "proc_NamedPathsLoadAll";
				meta.spLoadByPrimaryKey = "proc_NamedPathsLoadByPrimaryKey";
								
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP VISTADB

        /// <summary>
        /// Same steps as RegisterDelegateesDefault, for the VISTADB map. It runs second, so the
        /// dictionary and instance already exist and only the new entry is added.
        /// </summary>
        private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(NamedPathsMetadata))
			{
                if (NamedPathsMetadata.mapDelegates == null)
                {
                    NamedPathsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (NamedPathsMetadata.meta == null)
				{
					NamedPathsMetadata.meta = new NamedPathsMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}		
	
		/// <summary>
		/// Same caching pattern as esDefault. It differs in the casing of type names and maps the
		/// timestamp column to System.Int64, while the column metadata still declares
		/// System.Byte[].
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
                meta.AddTypeMap("NamedPathGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("NamedPath", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("PathLength", new esTypeMap("Int", "System.Int32"));
                meta.AddTypeMap("PathLengthValue", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("SlopFactor", new esTypeMap("Float", "System.Double"));
                meta.AddTypeMap("End1EntryPosition", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("End2EntryPosition", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("ServiceLoopLength", new esTypeMap("Int", "System.Int32"));
                meta.AddTypeMap("End1RackSpaces", new esTypeMap("Int", "System.Int32"));
                meta.AddTypeMap("End2RackSpaces", new esTypeMap("Int", "System.Int32"));
                meta.AddTypeMap("SSMA_TimeStamp", new esTypeMap("Timestamp", "System.Int64"));
                meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
                meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
                meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			

				
				meta.Source = "NamedPaths";
				meta.Destination = "NamedPaths";
				
				meta.spInsert = "proc_NamedPathsInsert";				
				meta.spUpdate = "proc_NamedPathsUpdate";		
				meta.spDelete = "proc_NamedPathsDelete";
				meta.spLoadAll = "proc_NamedPathsLoadAll";
				meta.spLoadByPrimaryKey = "proc_NamedPathsLoadByPrimaryKey";
								
				this._providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		/// <summary>
		/// Static field initializers run in textual order, so esDefault registers before VISTADB,
		/// and both finish before Meta or GetProviderMetadata can be reached. The stored return
		/// values are not used.
		/// </summary>
		static private int _esDefault = NamedPathsMetadata.RegisterDelegateesDefault();
		static private int _VISTADB = NamedPathsMetadata.RegisterDelegateVISTADB();
	}
}
