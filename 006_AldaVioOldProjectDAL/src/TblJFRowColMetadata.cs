/*
 * Describes the columns of the tblJFRowCol table and how each one maps to database types and
 * stored procedures, all held in one shared instance. When the type is first initialized, the
 * static field initializers run RegisterDelegateesDefault and then RegisterDelegateACCESS. Each
 * one creates the shared delegate dictionary and the single instance if they are still null,
 * registers its map name, and invokes its builder once, so both provider maps are cached up front.
 * Callers get the instance from Meta(), read Columns, and fetch a provider map by name through
 * GetProviderMetadata, which dispatches to the registered builder.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Table metadata implementing IMetadata on top of esMetadata, whose _columns, _dataID and
	/// _providerMetadataMaps fields hold the state filled in here.
	/// </summary>
	[Serializable]
	public class TblJFRowColMetadata : esMetadata, IMetadata
	{
	
		#region Static Variables
		
		/// <summary>
		/// The one instance handed out by Meta(). RegisterDelegateesDefault creates it because it
		/// runs first, and the null check in the ACCESS registration keeps a second instance from
		/// replacing it.
		/// </summary>
		private static TblJFRowColMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate and is shared by all instances. Only the two
		/// register methods fill it, and because Dictionary.Add throws on a repeated key, each name
		/// can be registered just once.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Static initializers run in textual order during type initialization, so the esDefault
		/// map is registered before ACCESS. The call is what matters here; its return value is
		/// always 0.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		static int _ACCESS = RegisterDelegateACCESS();
		#endregion
		
		#region Protected Constructor	
			
		/// <summary>
		/// Protected, so instances come only from the register methods. It builds one entry per
		/// table column, with ordinals 0 through 12 in declaration order, the database name as the
		/// first argument and the entity property name in PropertyName.
		/// </summary>
		protected TblJFRowColMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// The key column is a primary key and auto-increment, with a database default
			// expression. RowColID and Assigned are the only two columns not marked nullable.
			c = new esColumnMetadata("RowColID", 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RowColID";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "GenUniqueID()";
			_columns.Add(c);
			
			c = new esColumnMetadata("JFID", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "Jfid";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "0";
			c.IsNullable = true;
			 			
			_columns.Add(c);
			
			c = new esColumnMetadata("JFRow", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "JFRow";
			c.CharacterMaxLength = 4;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			 			
			_columns.Add(c);
			
			c = new esColumnMetadata("JFCol", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "JFCol";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			 			
			_columns.Add(c);
			
			// A Boolean column with a CharacterMaxLength of 2 and no IsNullable setting, so unlike
			// most columns here it stays non-nullable.
			c = new esColumnMetadata("Assigned", 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "Assigned";
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			 			
			_columns.Add(c);
			
			c = new esColumnMetadata("JFRowNumber", 5, typeof(System.Int16), esSystemType.Int16);
			c.PropertyName = "JFRowNumber";
			c.NumericPrecision = 5;
			c.HasDefault = true;
			c.Default = "0";
			c.IsNullable = true;
			  			
			_columns.Add(c);
			
			c = new esColumnMetadata("SHEET", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "Sheet";
			c.CharacterMaxLength = 32;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			 			
			_columns.Add(c);
			
			c = new esColumnMetadata("SRC", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "Src";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			 			
			_columns.Add(c);
			
			c = new esColumnMetadata("DEST", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "Dest";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			 			
			_columns.Add(c);
			
			c = new esColumnMetadata("s_ColLineage", 9, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SColLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			 			
			_columns.Add(c);
			
			c = new esColumnMetadata("s_Generation", 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "SGeneration";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			 			
			_columns.Add(c);
			
			// s_GUID is flagged auto-increment and has a database default, while s_ColLineage,
			// s_Generation and s_Lineage have no default.
			c = new esColumnMetadata("s_GUID", 11, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SGUID";
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "GenGUID()";
			c.IsNullable = true;
			 			
			_columns.Add(c);
			
			c = new esColumnMetadata("s_Lineage", 12, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			 			
			_columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Reading the static field triggers static field initialization first, so this returns the
		/// instance built by the register methods.
		/// </summary>
		static public TblJFRowColMetadata Meta()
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

        public esColumnMetadataCollection     Columns
		{
			get { return base._columns; }
		}

	#region ColumnNames
		/// <summary>
		/// Database column names, matching the first argument of each esColumnMetadata in the
		/// constructor. Several differ from the property names, for example SHEET versus Sheet and
		/// s_GUID versus SGUID.
		/// </summary>
		public class ColumnNames
		{ 
            public const string RowColID = "RowColID";
            public const string Jfid = "JFID";
            public const string JFRow = "JFRow";
            public const string JFCol = "JFCol";
            public const string Assigned = "Assigned";
            public const string JFRowNumber = "JFRowNumber";
            public const string Sheet = "SHEET";
            public const string Src = "SRC";
            public const string Dest = "DEST";
            public const string SColLineage = "s_ColLineage";
            public const string SGeneration = "s_Generation";
            public const string SGUID = "s_GUID";
            public const string SLineage = "s_Lineage";
		}
		#endregion	
	
	#region PropertyNames
		/// <summary>
		/// Entity property names, matching each PropertyName set in the constructor. Keep these,
		/// ColumnNames and the constructor in step when a column is added or renamed.
		/// </summary>
		public class PropertyNames
		{ 
            public const string RowColID = "RowColID";
            public const string Jfid = "Jfid";
            public const string JFRow = "JFRow";
            public const string JFCol = "JFCol";
            public const string Assigned = "Assigned";
            public const string JFRowNumber = "JFRowNumber";
            public const string Sheet = "Sheet";
            public const string Src = "Src";
            public const string Dest = "Dest";
            public const string SColLineage = "SColLineage";
            public const string SGeneration = "SGeneration";
            public const string SGUID = "SGUID";
            public const string SLineage = "SLineage";
		}
		#endregion	
		
		/// <summary>
		/// Runs the builder registered under mapName. For "esDefault" or "ACCESS" it returns the
		/// cached map; for a name that was never registered, the dictionary indexer throws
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

		#region MAP esDefault
		static private int RegisterDelegateesDefault()
		{
			// Locking on the type serializes the check-and-create steps with the ACCESS
			// registration.
			lock (typeof(TblJFRowColMetadata))
			{
				if (TblJFRowColMetadata.mapDelegates == null)
				{
					TblJFRowColMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblJFRowColMetadata.meta == null)
				{
					TblJFRowColMetadata.meta = new TblJFRowColMetadata();
				}

				// The delegate is bound to the shared instance, so the builder fills that
				// instance's _providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked once right away so the esDefault map is built and cached during type
				// initialization; later calls return the cached object.
				mapMethod("esDefault");
			}

			return 0;
		}
		
		/// <summary>
		/// Builds the esDefault provider map on the first call and returns the cached map
		/// afterwards.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses mapName, but the store and the read use the literal key. They agree
			// only when this is called with "esDefault", as registered; any other name rebuilds
			// the map on every call.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry maps a database column name to its native column type and .NET type.
				// The native names are Microsoft Access types such as Yes/No and OLE Object.
				meta.AddTypeMap("RowColID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("JFID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("JFRow", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("JFCol", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Assigned", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("JFRowNumber", new esTypeMap("Integer", "System.Int16"));
				meta.AddTypeMap("SHEET", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SRC", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DEST", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				
				// Source names the table read from and Destination the table written to; both are
				// tblJFRowCol.
				meta.Source = "tblJFRowCol";
				meta.Destination = "tblJFRowCol";
				
				// Names the stored procedures for insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_tblJFRowColInsert";				
				meta.spUpdate = "proc_tblJFRowColUpdate";		
				meta.spDelete = "proc_tblJFRowColDelete";
				meta.spLoadAll = "proc_tblJFRowColLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblJFRowColLoadByPrimaryKey";
				
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP ACCESS
		/// <summary>
		/// Same steps as RegisterDelegateesDefault, but for the ACCESS map. It finds meta and
		/// mapDelegates already created and only adds its own entry.
		/// </summary>
		static private int RegisterDelegateACCESS()
		{
			lock (typeof(TblJFRowColMetadata))
			{
				if (TblJFRowColMetadata.mapDelegates == null)
				{
					TblJFRowColMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblJFRowColMetadata.meta == null)
				{
					TblJFRowColMetadata.meta = new TblJFRowColMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}

			return 0;
		}
		
		/// <summary>
		/// Builds the ACCESS provider map. Its content is identical to the esDefault map but is
		/// stored under its own key.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("RowColID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("JFID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("JFRow", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("JFCol", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Assigned", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("JFRowNumber", new esTypeMap("Integer", "System.Int16"));
				meta.AddTypeMap("SHEET", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SRC", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DEST", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				
				meta.Source = "tblJFRowCol";
				meta.Destination = "tblJFRowCol";
				
				meta.spInsert = "proc_tblJFRowColInsert";				
				meta.spUpdate = "proc_tblJFRowColUpdate";		
				meta.spDelete = "proc_tblJFRowColDelete";
				meta.spLoadAll = "proc_tblJFRowColLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblJFRowColLoadByPrimaryKey";
				
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion
	}
}
