namespace AldaVio.MelveLio.DAL
{
	using System;
	using System.Collections.Generic;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using AldaVio.MelveLio.DAL;
	
	[Serializable]
	public class TblRevisionNoMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single instance, shared by both registrations and returned by Meta().
		/// </summary>
		static TblRevisionNoMetadata meta;
		/// <summary>
		/// Maps a map name to its builder; names are added once each, during type initialization.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		static int _ACCESS = RegisterDelegateACCESS();
		
		#region ACCESS
		static private int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblRevisionNoMetadata))
			{
				if(TblRevisionNoMetadata.mapDelegates == null)
				{
					TblRevisionNoMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblRevisionNoMetadata.meta == null)
				{
					TblRevisionNoMetadata.meta = new TblRevisionNoMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				// Building the map eagerly means GetProviderMetadata only reads the cache.
				mapMethod("ACCESS");
			}

			return 0;
		}	
		
		/// <summary>
		/// Builds and caches the ACCESS map on the first call. The check uses mapName, while the
		/// store and the return use the fixed key ACCESS, which is the name every caller passes.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// The type map keys are the database column names, so the first one is the
				// lowercase key, not the Key property.
				meta.AddTypeMap("key", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("MajorRev", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("MinorRev", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("Comments", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			



				meta.Source = "tblRevisionNo";
				meta.Destination = "tblRevisionNo";
				
				meta.spInsert = "proc_tblRevisionNoInsert";				
				meta.spUpdate = "proc_tblRevisionNoUpdate";		
				meta.spDelete = "proc_tblRevisionNoDelete";
				meta.spLoadAll = "proc_tblRevisionNoLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblRevisionNoLoadByPrimaryKey";

				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion
		
		/// <summary>
		/// Fills the column list in ordinal order from 0 to 7.
		/// </summary>
		protected TblRevisionNoMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The column key is the only primary key column. It is auto-increment with the default
			// GenUniqueID(), and it is the only column not marked nullable.
			c = new esColumnMetadata(TblRevisionNoMetadata.ColumnNames.Key, 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblRevisionNoMetadata.PropertyNames.Key;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);

			// MajorRev and MinorRev both default to 0 yet stay nullable, so null remains a valid
			// value next to the default.
			c = new esColumnMetadata(TblRevisionNoMetadata.ColumnNames.MajorRev, 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblRevisionNoMetadata.PropertyNames.MajorRev;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblRevisionNoMetadata.ColumnNames.MinorRev, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblRevisionNoMetadata.PropertyNames.MinorRev;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblRevisionNoMetadata.ColumnNames.Comments, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = TblRevisionNoMetadata.PropertyNames.Comments;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblRevisionNoMetadata.ColumnNames.SColLineage, 4, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblRevisionNoMetadata.PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblRevisionNoMetadata.ColumnNames.SGeneration, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblRevisionNoMetadata.PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			// s_GUID is flagged auto-increment with the default GenGUID(), even though it is not
			// part of the key.
			c = new esColumnMetadata(TblRevisionNoMetadata.ColumnNames.SGUID, 6, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblRevisionNoMetadata.PropertyNames.SGUID;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblRevisionNoMetadata.ColumnNames.SLineage, 7, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblRevisionNoMetadata.PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		
		/// <summary>
		/// Reading meta forces static initialization first, so the instance returned has already
		/// been built.
		/// </summary>
		static public TblRevisionNoMetadata Meta()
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
            public const string Key = "key";
            public const string MajorRev = "MajorRev";
            public const string MinorRev = "MinorRev";
            public const string Comments = "Comments";
            public const string SColLineage = "s_ColLineage";
            public const string SGeneration = "s_Generation";
            public const string SGUID = "s_GUID";
            public const string SLineage = "s_Lineage";
		}
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// These match ColumnNames except for Key, which is capitalized, and the s_ columns, which
		/// drop the underscore.
		/// </summary>
		public class PropertyNames
		{ 
            public const string Key = "Key";
            public const string MajorRev = "MajorRev";
            public const string MinorRev = "MinorRev";
            public const string Comments = "Comments";
            public const string SColLineage = "SColLineage";
            public const string SGeneration = "SGeneration";
            public const string SGUID = "SGUID";
            public const string SLineage = "SLineage";
		}
		#endregion	
		
		/// <summary>
		/// Only ACCESS and esDefault are registered; any other name throws KeyNotFoundException
		/// from the dictionary indexer.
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
		/// Its null checks find the dictionary and instance already made by the ACCESS
		/// registration, which runs first.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblRevisionNoMetadata))
			{
				if(TblRevisionNoMetadata.mapDelegates == null)
				{
					TblRevisionNoMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblRevisionNoMetadata.meta == null)
				{
					TblRevisionNoMetadata.meta = new TblRevisionNoMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}	

		/// <summary>
		/// Same content as ACCESS, cached under the literal key esDefault.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("key", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("MajorRev", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("MinorRev", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("Comments", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			



				meta.Source = "tblRevisionNo";
				meta.Destination = "tblRevisionNo";
				
				meta.spInsert = "proc_tblRevisionNoInsert";				
				meta.spUpdate = "proc_tblRevisionNoUpdate";		
				meta.spDelete = "proc_tblRevisionNoDelete";
				meta.spLoadAll = "proc_tblRevisionNoLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblRevisionNoLoadByPrimaryKey";

				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Runs after _ACCESS because static initializers run in textual order.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
