/*
 * Describes the tblBOMMaster table for EntitySpaces: its seven columns with their types, keys and
 * defaults, plus per-provider maps that name the table, its stored procedures and the native
 * column types. One shared instance is built during static initialisation. The two registration
 * fields run in declaration order; each creates the delegate dictionary and the instance if they
 * are missing, adds its map delegate under its own name and calls it once to fill the cache.
 * Meta() hands that instance to callers, and GetProviderMetadata later finds a map by name.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblBOMMasterMetadata : esMetadata, IMetadata
	{
        /// <summary>
        /// The single shared instance returned by Meta(). Whichever registration method runs first
        /// creates it.
        /// </summary>
        private static TblBOMMasterMetadata meta;
        /// <summary>
        /// Keyed by provider map name (esDefault, ACCESS). Dictionary.Add throws on a duplicate
        /// name, so each name is registered only once, during static initialisation.
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// Static initialisers run in textual order, so this runs before _ACCESS. The int result
        /// exists only so the registration runs as a field initialiser.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
        static private int _ACCESS = RegisterDelegateACCESS();
		/// <summary>
		/// Database column names. The lineage, generation and GUID columns carry an s_ prefix that
		/// the property names drop.
		/// </summary>
		public class ColumnNames
		{
			public const string FileID = "FileID";
			public const string BOMFileName = "BOMFileName";
			public const string BOMDate = "BOMDate";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";

		}
		
		/// <summary>
		/// Entity property names used to find columns by property; for example, SGeneration maps to
		/// the s_Generation column.
		/// </summary>
		public class PropertyNames
		{
			public const string FileID = "FileID";
			public const string BOMFileName = "BOMFileName";
			public const string BOMDate = "BOMDate";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";

		}
		

		#region MethodInit Method

		/// <summary>
		/// Builds the column list in ordinal order 0 to 6. The constructor is protected, so the
		/// shared instance comes from the registration methods.
		/// </summary>
		protected TblBOMMasterMetadata()
		{
			
			this._columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// FileID is the only primary key column; it is auto-incremented and has a database
			// default expression.
			c = new esColumnMetadata(ColumnNames.FileID, 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.FileID;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			this._columns.Add(c);
			
			// BOMFileName holds at most 50 characters and may be null.
			c = new esColumnMetadata(ColumnNames.BOMFileName, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.BOMFileName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.BOMDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.BOMDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.SColLineage, 3, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.SGeneration, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this._columns.Add(c);
			
			// SGUID is declared with a database default expression and may be null.
			c = new esColumnMetadata(ColumnNames.SGUID, 5, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.SGUID;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			this._columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.SLineage, 6, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
				
		}
		#endregion
	
		static public TblBOMMasterMetadata Meta()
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

	    #region ProviderMetadataMaps

		/// <summary>
		/// Invokes the delegate registered under mapName, which returns the cached provider
		/// metadata for that name. A name never registered makes the dictionary indexer throw
		/// KeyNotFoundException.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
        }

		#region esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// Locks on the type object so that creating the dictionary and the instance cannot
			// interleave with the other registration.
			lock (typeof(TblBOMMasterMetadata))
			{
				if(TblBOMMasterMetadata.mapDelegates == null)
				{
					TblBOMMasterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblBOMMasterMetadata.meta == null)
				{
					TblBOMMasterMetadata.meta = new TblBOMMasterMetadata();
				}
				
				// Calling the delegate right away builds and caches the esDefault map, so later
				// lookups only read the cache.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			
			return 0;
		}	
	
		/// <summary>
		/// Builds the map once per name and stores it in _providerMetadataMaps; repeated calls
		/// return the stored object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Pairs each column with a native type name (Long, Text, OLE Object and so on) and
				// its .NET type.
				meta.AddTypeMap("FileID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("BOMFileName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("BOMDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				
				// Reads and writes go to the same table.
				meta.Source = "tblBOMMaster";
				meta.Destination = "tblBOMMaster";
				
				// Procedure names used when the connection works through stored procedures rather
				// than dynamic SQL.
				meta.spInsert = "proc_tblBOMMasterInsert";				
				meta.spUpdate = "proc_tblBOMMasterUpdate";		
				meta.spDelete = "proc_tblBOMMasterDelete";
				meta.spLoadAll = "proc_tblBOMMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblBOMMasterLoadByPrimaryKey";
				
	
				this._providerMetadataMaps["esDefault"] = meta;
			}
	
			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// Same steps as RegisterDelegateesDefault, for the ACCESS map. Running second, it finds
		/// the dictionary and instance already created.
		/// </summary>
		static private int RegisterDelegateACCESS()
		{
			lock (typeof(TblBOMMasterMetadata))
			{
				if(TblBOMMasterMetadata.mapDelegates == null)
				{
					TblBOMMasterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblBOMMasterMetadata.meta == null)
				{
					TblBOMMasterMetadata.meta = new TblBOMMasterMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			
			return 0;
		}	
	
		/// <summary>
		/// Builds the same content as esDefault; only the cache key differs.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("FileID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("BOMFileName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("BOMDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				
				meta.Source = "tblBOMMaster";
				meta.Destination = "tblBOMMaster";
				
				meta.spInsert = "proc_tblBOMMasterInsert";				
				meta.spUpdate = "proc_tblBOMMasterUpdate";		
				meta.spDelete = "proc_tblBOMMasterDelete";
				meta.spLoadAll = "proc_tblBOMMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblBOMMasterLoadByPrimaryKey";
				
	
				this._providerMetadataMaps["ACCESS"] = meta;
			}
	
			return this._providerMetadataMaps["ACCESS"];
		}

		#endregion
		
	}
}
