/*
 * Describes the columns of the tblCablePairs table for the EntitySpaces framework: their ordinal,
 * .NET type, key and auto-increment flags, defaults, lengths and nullability. It also builds
 * provider-specific maps that pair each column with a database type name, the table name and
 * stored procedure names. The static field initializers create a single instance and register the
 * "esDefault" and "ACCESS" map builders in a shared delegate dictionary. Each builder is run once
 * at registration, so its map is cached before any caller asks for it. GetProviderMetadata then
 * looks up the builder by map name and returns that cached map.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public class TblCablePairsMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor

		/// <summary>
		/// Protected, so instances come only from the static registration code; the ordinal given
		/// to each column (0 to 11) must match its position in the row.
		/// </summary>
		protected TblCablePairsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
		
			// The primary key is auto-increment and also carries a default expression, so inserts
			// can leave PairID unset and read it back after saving.
			c = new esColumnMetadata("PairID", 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "PairID";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);
				
			// CableTypeID and PairNumber are nullable but default to 0 when the database fills
			// them in.
			c = new esColumnMetadata("CableTypeID", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "CableTypeID";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("PairNumber", 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "PairNumber";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			// String columns carry CharacterMaxLength (50 here, 255 for Note), and
			// NumericPrecision is 0 because it does not apply to them.
			c = new esColumnMetadata("PairColorCode", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "PairColorCode";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ConductorNumber", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConductorNumber";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ConductorColor", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConductorColor";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ConductorGauge", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConductorGauge";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Note", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "Note";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// For the s_ columns the property name drops the underscore (s_ColLineage becomes
			// SColLineage), which is why ColumnNames and PropertyNames differ for these four
			// entries.
			c = new esColumnMetadata("s_ColLineage", 8, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SColLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("s_Generation", 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "SGeneration";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			// s_GUID is the only column besides PairID marked auto-increment; its value comes from
			// the GenGUID() default expression.
			c = new esColumnMetadata("s_GUID", 10, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SGUID";
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("s_Lineage", 11, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
		}
		#endregion
	
		/// <summary>
		/// Returns the shared instance created during static initialization; it is not null once
		/// the type's static fields have run.
		/// </summary>
		static public TblCablePairsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base._dataID; }
		}

		/// <summary>
		/// Always false, so a single set of provider maps serves every connection.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
	
		#region ColumnNames
		/// <summary>
		/// Database column names, used as keys in the column collection and in the provider type
		/// maps.
		/// </summary>
		public class ColumnNames
		{ 
			public const string PairID = "PairID";
			public const string CableTypeID = "CableTypeID";
			public const string PairNumber = "PairNumber";
			public const string PairColorCode = "PairColorCode";
			public const string ConductorNumber = "ConductorNumber";
			public const string ConductorColor = "ConductorColor";
			public const string ConductorGauge = "ConductorGauge";
			public const string Note = "Note";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Entity property names, used when a column is looked up by property name instead of by
		/// column name.
		/// </summary>
		public class PropertyNames
		{ 
			public const string PairID = "PairID";
			public const string CableTypeID = "CableTypeID";
			public const string PairNumber = "PairNumber";
			public const string PairColorCode = "PairColorCode";
			public const string ConductorNumber = "ConductorNumber";
			public const string ConductorColor = "ConductorColor";
			public const string ConductorGauge = "ConductorGauge";
			public const string Note = "Note";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}
		#endregion
		
		/// <summary>
		/// Unknown names make the Dictionary indexer throw KeyNotFoundException, so the null branch
		/// runs only if a null delegate was stored under that name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Runs as a static field initializer, creating the shared dictionary and instance if they
		/// do not exist yet; the lock keeps a second registration from racing on them.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblCablePairsMetadata))
			{				
				if(TblCablePairsMetadata.mapDelegates == null)
				{
					TblCablePairsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblCablePairsMetadata.meta == null)
				{
					TblCablePairsMetadata.meta = new TblCablePairsMetadata();
				}
			
				// The delegate is bound to the shared instance, so every map is cached in that one
				// object's _providerMetadataMaps.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				// Calling the delegate here builds and caches the map straight away;
				// Dictionary.Add would throw ArgumentException if "esDefault" were registered
				// twice.
				mapDelegate("esDefault");
			}
			return 0;
		}	
					
		/// <summary>
		/// Builds the map only when mapName has no entry yet, but stores and returns it under the
		/// literal "esDefault"; the two agree because this delegate is registered and called only
		/// with "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each entry pairs a column name with a database type name and the .NET type it is
				// read as, e.g. s_GUID maps to "Replication ID" and System.Guid.
				meta.AddTypeMap("PairID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("CableTypeID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("PairNumber", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("PairColorCode", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ConductorNumber", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ConductorColor", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ConductorGauge", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Note", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));		
				
				

				// Reads and writes both go to the same table.
				meta.Source = "tblCablePairs";
				meta.Destination = "tblCablePairs";
				
				// These procedure names are used when the connection is set to stored-procedure
				// access rather than dynamic SQL.
				meta.spInsert = "proc_tblCablePairsInsert";				
				meta.spUpdate = "proc_tblCablePairsUpdate";		
				meta.spDelete = "proc_tblCablePairsDelete";
				meta.spLoadAll = "proc_tblCablePairsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblCablePairsLoadByPrimaryKey";
				
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion

		#region MAP TblCablePairs
		
		/// <summary>
		/// Same registration pattern as RegisterDelegateesDefault; it runs second and reuses the
		/// dictionary and instance that were already created.
		/// </summary>
		static private int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblCablePairsMetadata))
			{				
				if(TblCablePairsMetadata.mapDelegates == null)
				{
					TblCablePairsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblCablePairsMetadata.meta == null)
				{
					TblCablePairsMetadata.meta = new TblCablePairsMetadata();
				}
			
				MapToMeta mapDelegate = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapDelegate);
				mapDelegate("ACCESS");
			}
			return 0;
		}	
					
		/// <summary>
		/// Produces the same type map, table and procedures as esDefault, cached under "ACCESS".
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("PairID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("CableTypeID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("PairNumber", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("PairColorCode", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ConductorNumber", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ConductorColor", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ConductorGauge", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Note", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));		
				
				

				meta.Source = "tblCablePairs";
				meta.Destination = "tblCablePairs";
				
				meta.spInsert = "proc_tblCablePairsInsert";				
				meta.spUpdate = "proc_tblCablePairsUpdate";		
				meta.spDelete = "proc_tblCablePairsDelete";
				meta.spLoadAll = "proc_tblCablePairsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblCablePairsLoadByPrimaryKey";
				
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order: meta and mapDelegates start null, then
		/// _esDefault and _ACCESS call the registration methods that fill them. The two int fields
		/// exist only to trigger those calls.
		/// </summary>
		static private TblCablePairsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
	}
}
