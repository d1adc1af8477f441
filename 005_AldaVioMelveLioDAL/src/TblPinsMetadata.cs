/*
 * Describes the tblPins table to EntitySpaces: its column layout, key and defaults, plus provider
 * maps that tie column types, table names and stored procedure names together. When the type
 * initializes, the two static field initializers call RegisterDelegateACCESS and
 * RegisterDelegateesDefault. Each one makes sure the shared mapDelegates dictionary and the single
 * meta instance exist, registers a builder under its map name and runs it once, which caches the
 * map in _providerMetadataMaps. Callers then get the instance through Meta() and call
 * GetProviderMetadata with ACCESS or esDefault to read the cached map.
 */
namespace AldaVio.MelveLio.DAL
{
	using System;
	using System.Collections.Generic;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using AldaVio.MelveLio.DAL;
	
	[Serializable]
	public class TblPinsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single instance, created by whichever RegisterDelegate method runs first; its
		/// constructor fills the column list and both provider maps are stored on it.
		/// </summary>
		static TblPinsMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate. Entries are added with Add, so registering one
		/// name twice would throw.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// The returned value is always 0; this initializer exists only for the registration it
		/// performs.
		/// </summary>
		static int _ACCESS = RegisterDelegateACCESS();

		#region ACCESS
		static private int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblPinsMetadata))
			{
				if(TblPinsMetadata.mapDelegates == null)
				{
					TblPinsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblPinsMetadata.meta == null)
				{
					TblPinsMetadata.meta = new TblPinsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				// Running the builder now fills the cache, so later GetProviderMetadata calls only
				// read it.
				mapMethod("ACCESS");
			}

			return 0;
		}	
		
		/// <summary>
		/// Builds the map on the first call and returns the cached copy after that. The check uses
		/// mapName, but the store and the return use the literal key ACCESS, so the two agree only
		/// when mapName is ACCESS, which is what every caller here passes. Inside the if block, the
		/// local meta hides the static field.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Keys are column names, not property names (s_ColLineage, not SColLineage). Each
				// esTypeMap pairs an Access type with a CLR type, e.g. Long with System.Int32 and
				// Replication ID with System.Guid.
				meta.AddTypeMap("PinOutKey", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("ConnectorKey", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("ConnectorName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ProfileName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("PinNumber", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Function", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Conductor", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("JumperedTo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			



				meta.Source = "tblPins";
				meta.Destination = "tblPins";
				
				meta.spInsert = "proc_tblPinsInsert";				
				meta.spUpdate = "proc_tblPinsUpdate";		
				meta.spDelete = "proc_tblPinsDelete";
				meta.spLoadAll = "proc_tblPinsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblPinsLoadByPrimaryKey";

				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion
		
		/// <summary>
		/// Columns are added in ordinal order from 0 to 11; each entry links a column name, a
		/// property name and a CLR type.
		/// </summary>
		protected TblPinsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// PinOutKey is the sole primary key column. It is auto-increment with the default
			// GenUniqueID(), and it is the only column not marked nullable.
			c = new esColumnMetadata(TblPinsMetadata.ColumnNames.PinOutKey, 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblPinsMetadata.PropertyNames.PinOutKey;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);

			c = new esColumnMetadata(TblPinsMetadata.ColumnNames.ConnectorKey, 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblPinsMetadata.PropertyNames.ConnectorKey;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);

			// Length caps: 50 for this column and for ProfileName, Conductor and JumperedTo, 32
			// for PinNumber, and 255 for Function.
			c = new esColumnMetadata(TblPinsMetadata.ColumnNames.ConnectorName, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPinsMetadata.PropertyNames.ConnectorName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPinsMetadata.ColumnNames.ProfileName, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPinsMetadata.PropertyNames.ProfileName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPinsMetadata.ColumnNames.PinNumber, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPinsMetadata.PropertyNames.PinNumber;
			c.CharacterMaxLength = 32;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPinsMetadata.ColumnNames.Function, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPinsMetadata.PropertyNames.Function;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPinsMetadata.ColumnNames.Conductor, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPinsMetadata.PropertyNames.Conductor;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPinsMetadata.ColumnNames.JumperedTo, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPinsMetadata.PropertyNames.JumperedTo;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPinsMetadata.ColumnNames.SColLineage, 8, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblPinsMetadata.PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPinsMetadata.ColumnNames.SGeneration, 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblPinsMetadata.PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			// s_GUID is also flagged auto-increment, with the default GenGUID(), even though it is
			// not part of the key.
			c = new esColumnMetadata(TblPinsMetadata.ColumnNames.SGUID, 10, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblPinsMetadata.PropertyNames.SGUID;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPinsMetadata.ColumnNames.SLineage, 11, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblPinsMetadata.PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		
		/// <summary>
		/// Reading meta here forces static initialization first, so the instance returned has
		/// already been built.
		/// </summary>
		static public TblPinsMetadata Meta()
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
			get	{ return base._columns; }
		}
		
		#region ColumnNames
		public class ColumnNames
		{ 
            public const string PinOutKey = "PinOutKey";
            public const string ConnectorKey = "ConnectorKey";
            public const string ConnectorName = "ConnectorName";
            public const string ProfileName = "ProfileName";
            public const string PinNumber = "PinNumber";
            public const string Function = "Function";
            public const string Conductor = "Conductor";
            public const string JumperedTo = "JumperedTo";
            public const string SColLineage = "s_ColLineage";
            public const string SGeneration = "s_Generation";
            public const string SGUID = "s_GUID";
            public const string SLineage = "s_Lineage";
		}
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// These match ColumnNames except for the s_ columns, where the underscore is dropped and
		/// the letter after s is capitalized.
		/// </summary>
		public class PropertyNames
		{ 
            public const string PinOutKey = "PinOutKey";
            public const string ConnectorKey = "ConnectorKey";
            public const string ConnectorName = "ConnectorName";
            public const string ProfileName = "ProfileName";
            public const string PinNumber = "PinNumber";
            public const string Function = "Function";
            public const string Conductor = "Conductor";
            public const string JumperedTo = "JumperedTo";
            public const string SColLineage = "SColLineage";
            public const string SGeneration = "SGeneration";
            public const string SGUID = "SGUID";
            public const string SLineage = "SLineage";
		}
		#endregion	
		
		/// <summary>
		/// Runs the builder registered for mapName. Only ACCESS and esDefault are registered; any
		/// other name throws KeyNotFoundException from the dictionary indexer.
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
		/// Follows the same pattern as RegisterDelegateACCESS. Because of the null checks, either
		/// registration can run first.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblPinsMetadata))
			{
				if(TblPinsMetadata.mapDelegates == null)
				{
					TblPinsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblPinsMetadata.meta == null)
				{
					TblPinsMetadata.meta = new TblPinsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}	

		/// <summary>
		/// Builds the same type maps, table name and procedure names as ACCESS, but caches them
		/// under the literal key esDefault.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("PinOutKey", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("ConnectorKey", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("ConnectorName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ProfileName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("PinNumber", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Function", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Conductor", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("JumperedTo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			



				meta.Source = "tblPins";
				meta.Destination = "tblPins";
				
				meta.spInsert = "proc_tblPinsInsert";				
				meta.spUpdate = "proc_tblPinsUpdate";		
				meta.spDelete = "proc_tblPinsDelete";
				meta.spLoadAll = "proc_tblPinsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblPinsLoadByPrimaryKey";

				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// This initializer comes last in the text, so it runs after _ACCESS and reuses the
		/// dictionary and instance that _ACCESS created.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
