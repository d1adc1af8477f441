/*
 * Describes the tblPID table to the EntitySpaces runtime: nine columns with ordinals, CLR types,
 * lengths, key and nullability flags, plus per-provider type maps, table names and stored
 * procedure names. Loading the type runs the two static initializers at the bottom in textual
 * order. Each registration method creates the shared delegate dictionary and the singleton if they
 * are still null, adds its map under one key, and calls it at once so that provider's metadata is
 * built eagerly. Callers then reach the singleton through Meta() and fetch a map by name through
 * GetProviderMetadata.
 */
using System;

using System.Collections.Generic;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblPIDMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared by both registration methods; keys are the map names "esDefault" and "ACCESS",
		/// and values are instance methods bound to the singleton. It stays null until the first
		/// static initializer runs.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		private static TblPIDMetadata meta;

		/// <summary>
		/// Protected, so instances come only from the registration methods. Columns are added in
		/// ordinal order 0 to 8. The first constructor argument is the database column name, and
		/// PropertyName is the CLR name; the two differ for PID/Pid and for the s_ columns.
		/// </summary>
		protected TblPIDMetadata()
		{
			_columns = new esColumnMetadataCollection();

			esColumnMetadata c = new esColumnMetadata(TblPIDMetadata.ColumnNames.SRCSheet, 0, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPIDMetadata.PropertyNames.SRCSheet;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPIDMetadata.ColumnNames.DSTSheet, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPIDMetadata.PropertyNames.DSTSheet;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPIDMetadata.ColumnNames.Pid, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblPIDMetadata.PropertyNames.Pid;
			// PID is the only primary key column and is flagged auto-increment, so its value is
			// expected from the database rather than supplied on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			_columns.Add(c);

			c = new esColumnMetadata(TblPIDMetadata.ColumnNames.SRCHandle, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPIDMetadata.PropertyNames.SRCHandle;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPIDMetadata.ColumnNames.DSTHandle, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPIDMetadata.PropertyNames.DSTHandle;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPIDMetadata.ColumnNames.SColLineage, 5, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblPIDMetadata.PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPIDMetadata.ColumnNames.SGeneration, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblPIDMetadata.PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			// s_GUID has a database default expression and is also flagged auto-increment, so it
			// is treated as generated by the database.
			c = new esColumnMetadata(TblPIDMetadata.ColumnNames.SGUID, 7, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblPIDMetadata.PropertyNames.SGUID;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPIDMetadata.ColumnNames.SLineage, 8, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblPIDMetadata.PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}

		#region ColumnNames
		/// <summary>
		/// Database column names; the provider maps below key their type maps by these strings.
		/// </summary>
		public class ColumnNames {
			public const string SRCSheet = "SRCSheet";
			public const string DSTSheet = "DSTSheet";
			public const string Pid = "PID";
			public const string SRCHandle = "SRCHandle";
			public const string DSTHandle = "DSTHandle";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}
		#endregion		
		
		#region PropertyNames
		public class PropertyNames {
			public const string SRCSheet = "SRCSheet";
			public const string DSTSheet = "DSTSheet";
			public const string Pid = "Pid";
			public const string SRCHandle = "SRCHandle";
			public const string DSTHandle = "DSTHandle";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}
		#endregion		

		/// <summary>
		/// Returns the singleton built during static initialization, so it is already set before
		/// any outside code can call this.
		/// </summary>
		public static TblPIDMetadata Meta()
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


		/// <summary>
		/// Uses the dictionary indexer, so a map name that was never registered throws
		/// KeyNotFoundException instead of returning null. A registered name returns that map's
		/// cached provider metadata.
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
		/// Runs from the _esDefault initializer. Calling the delegate right after registering it
		/// builds and caches the esDefault metadata up front. A second call would throw from
		/// Dictionary.Add because the key already exists.
		/// </summary>
		static private int RegisterDelegateesDefault() 
		{
			// This is only executed once per the life of the application
			lock (typeof(TblPIDMetadata))
			{
				if(TblPIDMetadata.mapDelegates == null)
				{
					TblPIDMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblPIDMetadata.meta == null)
				{
					TblPIDMetadata.meta = new TblPIDMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider metadata on the first call, stores it in _providerMetadataMaps under
		/// "esDefault", and returns that cached object afterwards. Each type map pairs a database
		/// column name with a native type name and a CLR type.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static singleton field of the same name inside this
				// block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();	
								 
				meta.AddTypeMap("SRCSheet", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("DSTSheet", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("PID", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("SRCHandle", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("DSTHandle", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));			
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				


				meta.Source = "tblPID";
				meta.Destination = "tblPID";
				
				meta.spInsert = "proc_tblPIDInsert";				
				meta.spUpdate = "proc_tblPIDUpdate";		
				meta.spDelete = "proc_tblPIDDelete";
				meta.spLoadAll = "proc_tblPIDLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblPIDLoadByPrimaryKey";
				
	
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion	

		#region MAP ACCESS
		
		/// <summary>
		/// Runs second because static field initializers execute in textual order. By then the
		/// dictionary and the singleton already exist, so only the ACCESS entry is added.
		/// </summary>
		static private int RegisterDelegateACCESS() 
		{
			// This is only executed once per the life of the application
			lock (typeof(TblPIDMetadata))
			{
				if(TblPIDMetadata.mapDelegates == null)
				{
					TblPIDMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblPIDMetadata.meta == null)
				{
					TblPIDMetadata.meta = new TblPIDMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}

		/// <summary>
		/// Same content as esDefault, cached under "ACCESS"; both maps name tblPID and the
		/// proc_tblPID stored procedures.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();	
								 
				meta.AddTypeMap("SRCSheet", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("DSTSheet", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("PID", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("SRCHandle", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("DSTHandle", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));			
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				


				meta.Source = "tblPID";
				meta.Destination = "tblPID";
				
				meta.spInsert = "proc_tblPIDInsert";				
				meta.spUpdate = "proc_tblPIDUpdate";		
				meta.spDelete = "proc_tblPIDDelete";
				meta.spLoadAll = "proc_tblPIDLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblPIDLoadByPrimaryKey";
				
	
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion	
		
		/// <summary>
		/// Kept only for their side effects; the returned zero is unused. Their order decides which
		/// registration creates the shared state.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
	}
}
