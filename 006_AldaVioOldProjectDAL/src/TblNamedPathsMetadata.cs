/*
 * Describes the named-paths table to EntitySpaces. A constructor builds the fourteen column
 * descriptions. Static initialisation builds one shared instance and registers two provider maps,
 * "esDefault" and "ACCESS". Registration stores a MapToMeta delegate for each map name in
 * mapDelegates and calls it at once, so each provider map is built and cached in
 * _providerMetadataMaps before any caller asks for it. Meta() hands out the shared instance, and
 * GetProviderMetadata finds a map by name through the delegate table. Both maps hold the same
 * Access type names, the same table as source and destination, and the same stored procedure
 * names.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblNamedPathsMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		
		/// <summary>
		/// Protected, so instances come from the static registration code, which keeps one shared
		/// copy in meta. Each construction builds a fresh column collection.
		/// </summary>
		protected TblNamedPathsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
		
			// The second argument is the column ordinal, 0 through 13 in table order. The key
			// column is the only one flagged IsInPrimaryKey and the only one not marked nullable.
			// It is also auto-increment with a database default expression.
			c = new esColumnMetadata(TblNamedPathsMetadata.ColumnNames.NamedPathID, 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblNamedPathsMetadata.PropertyNames.NamedPathID;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);
				
			// Text columns here are capped at 50 characters through CharacterMaxLength.
			c = new esColumnMetadata(TblNamedPathsMetadata.ColumnNames.NamedPath, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = TblNamedPathsMetadata.PropertyNames.NamedPath;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblNamedPathsMetadata.ColumnNames.PathLength, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblNamedPathsMetadata.PropertyNames.PathLength;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblNamedPathsMetadata.ColumnNames.PathLengthValue, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = TblNamedPathsMetadata.PropertyNames.PathLengthValue;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// SlopFactor is the only floating-point column, with precision 15 and a default of 0.
			c = new esColumnMetadata(TblNamedPathsMetadata.ColumnNames.SlopFactor, 4, typeof(System.Double), esSystemType.Double);
			c.PropertyName = TblNamedPathsMetadata.PropertyNames.SlopFactor;
			c.NumericPrecision = 15;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblNamedPathsMetadata.ColumnNames.End1EntryPosition, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = TblNamedPathsMetadata.PropertyNames.End1EntryPosition;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblNamedPathsMetadata.ColumnNames.End2EntryPosition, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = TblNamedPathsMetadata.PropertyNames.End2EntryPosition;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblNamedPathsMetadata.ColumnNames.ServiceLoopLength, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblNamedPathsMetadata.PropertyNames.ServiceLoopLength;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblNamedPathsMetadata.ColumnNames.End1RackSpaces, 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblNamedPathsMetadata.PropertyNames.End1RackSpaces;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblNamedPathsMetadata.ColumnNames.End2RackSpaces, 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblNamedPathsMetadata.PropertyNames.End2RackSpaces;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			// Column names with the s_ prefix map to property names without the underscore; for
			// example, s_ColLineage becomes SColLineage. This is why ColumnNames and PropertyNames
			// differ for these four entries.
			c = new esColumnMetadata(TblNamedPathsMetadata.ColumnNames.SColLineage, 10, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblNamedPathsMetadata.PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblNamedPathsMetadata.ColumnNames.SGeneration, 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblNamedPathsMetadata.PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			// SGUID is flagged auto-increment like the key and has its own default expression, but
			// unlike the key it stays nullable.
			c = new esColumnMetadata(TblNamedPathsMetadata.ColumnNames.SGUID, 12, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblNamedPathsMetadata.PropertyNames.SGUID;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblNamedPathsMetadata.ColumnNames.SLineage, 13, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblNamedPathsMetadata.PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion
	
		#region Static Meta Properties
		
		/// <summary>
		/// Returns the instance created during static initialisation. Static field initialisers run
		/// before any static member is used, so callers get the shared object that registration
		/// built.
		/// </summary>
		public static TblNamedPathsMetadata Meta()
		{
			return meta;
		}
		
		
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get { return base._columns; }
		}
		
		#endregion
		
		#region Get Delegates
		
		/// <summary>
		/// Finds the delegate registered for mapName and invokes it, which returns the cached
		/// provider map. Only "esDefault" and "ACCESS" are registered. Any other name makes the
		/// Dictionary indexer throw KeyNotFoundException before the null check is reached.
		/// </summary>
		new public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
			{
				return mapDelegate(mapName);
			}
			else
			{
				return null;
			}
		}		
		
		#endregion
		
		#region Private Methods
		
		/// <summary>
		/// Runs once, from the _esDefault initialiser. Under a lock on the type it creates the
		/// delegate table and the shared instance if they are absent, registers esDefault under its
		/// own name, and calls the delegate so the map is built now. Dictionary.Add throws on a
		/// duplicate key, so registering the same name twice fails.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblNamedPathsMetadata))
			{
				if(TblNamedPathsMetadata.mapDelegates == null)
				{
					TblNamedPathsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblNamedPathsMetadata.meta == null)
				{
					TblNamedPathsMetadata.meta = new TblNamedPathsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the provider map on first use and caches it; later calls return the cached
		/// object. Type maps are keyed by database column name, not property name, and pair each
		/// column with an Access type name and a .NET type.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
				
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("NamedPathID", new esTypeMap("Long", "System.Int32"));			
				
				meta.AddTypeMap("NamedPath", new esTypeMap("Text", "System.String"));			
				
				meta.AddTypeMap("PathLength", new esTypeMap("Long", "System.Int32"));			
				
				meta.AddTypeMap("PathLengthValue", new esTypeMap("Text", "System.String"));			
				
				meta.AddTypeMap("SlopFactor", new esTypeMap("Double", "System.Double"));			
				
				meta.AddTypeMap("End1EntryPosition", new esTypeMap("Text", "System.String"));			
				
				meta.AddTypeMap("End2EntryPosition", new esTypeMap("Text", "System.String"));			
				
				meta.AddTypeMap("ServiceLoopLength", new esTypeMap("Long", "System.Int32"));			
				
				meta.AddTypeMap("End1RackSpaces", new esTypeMap("Long", "System.Int32"));			
				
				meta.AddTypeMap("End2RackSpaces", new esTypeMap("Long", "System.Int32"));			
				
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));			
				
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));			
				
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				


				// Source and Destination name the same table, so reads and writes both target it.
				// The sp names are used when operations run as stored procedures instead of
				// dynamic SQL.
				meta.Source = "tblNamedPaths";
				meta.Destination = "tblNamedPaths";
				
				meta.spInsert = "proc_tblNamedPathsInsert";				
				meta.spUpdate = "proc_tblNamedPathsUpdate";		
				meta.spDelete = "proc_tblNamedPathsDelete";
				meta.spLoadAll = "proc_tblNamedPathsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblNamedPathsLoadByPrimaryKey";
				

				
				// Stored under the same literal key the delegate was registered with, so the
				// ContainsKey check above finds it when mapName is that key.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Same steps as RegisterDelegateesDefault, for the "ACCESS" name. It runs second, finds
		/// the delegate table and the shared instance already made, and adds one more entry.
		/// </summary>
		private static int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblNamedPathsMetadata))
			{
				if(TblNamedPathsMetadata.mapDelegates == null)
				{
					TblNamedPathsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblNamedPathsMetadata.meta == null)
				{
					TblNamedPathsMetadata.meta = new TblNamedPathsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds a map identical to the esDefault one, cached under "ACCESS".
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
				
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("NamedPathID", new esTypeMap("Long", "System.Int32"));			
				
				meta.AddTypeMap("NamedPath", new esTypeMap("Text", "System.String"));			
				
				meta.AddTypeMap("PathLength", new esTypeMap("Long", "System.Int32"));			
				
				meta.AddTypeMap("PathLengthValue", new esTypeMap("Text", "System.String"));			
				
				meta.AddTypeMap("SlopFactor", new esTypeMap("Double", "System.Double"));			
				
				meta.AddTypeMap("End1EntryPosition", new esTypeMap("Text", "System.String"));			
				
				meta.AddTypeMap("End2EntryPosition", new esTypeMap("Text", "System.String"));			
				
				meta.AddTypeMap("ServiceLoopLength", new esTypeMap("Long", "System.Int32"));			
				
				meta.AddTypeMap("End1RackSpaces", new esTypeMap("Long", "System.Int32"));			
				
				meta.AddTypeMap("End2RackSpaces", new esTypeMap("Long", "System.Int32"));			
				
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));			
				
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));			
				
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				


				meta.Source = "tblNamedPaths";
				meta.Destination = "tblNamedPaths";
				
				meta.spInsert = "proc_tblNamedPathsInsert";				
				meta.spUpdate = "proc_tblNamedPathsUpdate";		
				meta.spDelete = "proc_tblNamedPathsDelete";
				meta.spLoadAll = "proc_tblNamedPathsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblNamedPathsLoadByPrimaryKey";
				

				
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		
		/// <summary>
		/// Static initialisers run in textual order, and these two calls fill meta and
		/// mapDelegates. The fields declared below have no initialiser, so they keep the values set
		/// here. Giving them an explicit = null would run after these lines and erase the
		/// registration.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
		#endregion	
		
		static private TblNamedPathsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		
		#region Public Properties
		
		/// <summary>
		/// Database column names, used for the column metadata; they match the keys of the provider
		/// type maps.
		/// </summary>
		new public class ColumnNames
		{
			public const string NamedPathID = "NamedPathID";
			public const string NamedPath = "NamedPath";
			public const string PathLength = "PathLength";
			public const string PathLengthValue = "PathLengthValue";
			public const string SlopFactor = "SlopFactor";
			public const string End1EntryPosition = "End1EntryPosition";
			public const string End2EntryPosition = "End2EntryPosition";
			public const string ServiceLoopLength = "ServiceLoopLength";
			public const string End1RackSpaces = "End1RackSpaces";
			public const string End2RackSpaces = "End2RackSpaces";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}
		
		/// <summary>
		/// Entity property names. They match ColumnNames except for the four s_ columns, whose
		/// underscore is dropped.
		/// </summary>
		new public class PropertyNames
		{
			public const string NamedPathID = "NamedPathID";
			public const string NamedPath = "NamedPath";
			public const string PathLength = "PathLength";
			public const string PathLengthValue = "PathLengthValue";
			public const string SlopFactor = "SlopFactor";
			public const string End1EntryPosition = "End1EntryPosition";
			public const string End2EntryPosition = "End2EntryPosition";
			public const string ServiceLoopLength = "ServiceLoopLength";
			public const string End1RackSpaces = "End1RackSpaces";
			public const string End2RackSpaces = "End2RackSpaces";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}
		#endregion
	}
}
