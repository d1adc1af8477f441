/*
 * Describes the revision counter table for the EntitySpaces layer: ten columns with their types,
 * keys and defaults, plus per-provider maps holding native type names, the table name and the
 * stored procedure names. A single instance is created during type initialization, when the two
 * static field initializers run the registration methods. Each registration stores a delegate
 * under its provider name and calls it at once, so its map is built and cached.
 * GetProviderMetadata later looks up the delegate by name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblRevCounterMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Sole instance, created by whichever registration runs first; Meta() returns it.
		/// </summary>
		static private TblRevCounterMetadata meta;
		/// <summary>
		/// Maps each provider name to its map-building delegate; filled only by the registration
		/// methods.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#region Protected Constructor
		
		/// <summary>
		/// Protected so that instances come only from the registration methods. Ordinals 0 to 9
		/// follow the order of the column list. A column's property name differs from its column
		/// name only for the four s_ columns, for example s_GUID becomes SGUID.
		/// </summary>
		protected TblRevCounterMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// Primary key and auto-increment, with its default held as the text of a database
			// expression rather than as a value.
			c = new esColumnMetadata("RevID", 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RevID";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			c.Description = "Primary key";
			_columns.Add(c);

			
			c = new esColumnMetadata("Date", 1, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "Date";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			
			c = new esColumnMetadata("ProjectID", 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ProjectID";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.Description = "to reference the project";
			c.IsNullable = true;
			_columns.Add(c);

			
			c = new esColumnMetadata("RevNo", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RevNo";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.Description = "The revision Number";
			c.IsNullable = true;
			_columns.Add(c);

			
			// RevShort allows 255 characters, while RevLong below allows 50.
			c = new esColumnMetadata("RevShort", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "RevShort";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.Description = "Description";
			c.IsNullable = true;
			_columns.Add(c);

			
			c = new esColumnMetadata("RevLong", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "RevLong";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.Description = "Long Description";
			c.IsNullable = true;
			_columns.Add(c);

			
			// Flagged auto-increment with a default expression, like RevID, though it is not part
			// of the key.
			c = new esColumnMetadata("s_GUID", 6, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SGUID";
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);

			
			c = new esColumnMetadata("s_ColLineage", 7, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SColLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			
			c = new esColumnMetadata("s_Generation", 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "SGeneration";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			
			c = new esColumnMetadata("s_Lineage", 9, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion

		/// <summary>
		/// Always non-null once reached, because calling a static member first runs the static
		/// field initializers, which create the instance.
		/// </summary>
		static public TblRevCounterMetadata Meta()
		{
			return meta;
		}	
		
				
		#region ProviderMetadataMaps
			
		/// <summary>
		/// Runs once, from the _esDefault initializer. The lock serializes it with the ACCESS
		/// registration, and Dictionary.Add would throw if the esDefault name were registered
		/// twice.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(TblRevCounterMetadata))
			{
				if(TblRevCounterMetadata.mapDelegates == null)
				{
					TblRevCounterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new TblRevCounterMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked immediately, so the map is built and cached during type initialization
				// instead of on first lookup.
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the map on the first call and caches it in the inherited map dictionary. The
		/// check uses mapName while the store uses the fixed key; these agree because both callers
		/// pass esDefault.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
		
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Native type names paired with CLR types, one per column, keyed by column name
				// rather than property name.
				meta.AddTypeMap("RevID", new esTypeMap("Long", "System.Int32"));
				
				meta.AddTypeMap("Date", new esTypeMap("DateTime", "System.DateTime"));
				
				meta.AddTypeMap("ProjectID", new esTypeMap("Long", "System.Int32"));
				
				meta.AddTypeMap("RevNo", new esTypeMap("Long", "System.Int32"));
				
				meta.AddTypeMap("RevShort", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("RevLong", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));
				

				// Source and Destination name the table that is read and written; the sp fields
				// hold the procedure names used for stored-procedure access.
				meta.Source = "tblRevCounter";
				meta.Destination = "tblRevCounter";
				
				meta.spInsert = "proc_tblRevCounterInsert";
				meta.spUpdate = "proc_tblRevCounterUpdate";
				meta.spDelete = "proc_tblRevCounterDelete";
				meta.spLoadAll = "proc_tblRevCounterLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblRevCounterLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
		
			return this._providerMetadataMaps["esDefault"];
		}
			
		private static int RegisterDelegateACCESS()
		{
			lock (typeof(TblRevCounterMetadata))
			{
				if(TblRevCounterMetadata.mapDelegates == null)
				{
					TblRevCounterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new TblRevCounterMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}	
		
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
		
			// Produces a map with the same contents as esDefault, cached under the ACCESS key.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("RevID", new esTypeMap("Long", "System.Int32"));
				
				meta.AddTypeMap("Date", new esTypeMap("DateTime", "System.DateTime"));
				
				meta.AddTypeMap("ProjectID", new esTypeMap("Long", "System.Int32"));
				
				meta.AddTypeMap("RevNo", new esTypeMap("Long", "System.Int32"));
				
				meta.AddTypeMap("RevShort", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("RevLong", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));
				

				meta.Source = "tblRevCounter";
				meta.Destination = "tblRevCounter";
				
				meta.spInsert = "proc_tblRevCounterInsert";
				meta.spUpdate = "proc_tblRevCounterUpdate";
				meta.spDelete = "proc_tblRevCounterDelete";
				meta.spLoadAll = "proc_tblRevCounterLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblRevCounterLoadByPrimaryKey";
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}
		
			return this._providerMetadataMaps["ACCESS"];
		}
			
		#endregion
		
		/// <summary>
		/// Evaluated in textual order during type initialization, so esDefault registers before
		/// ACCESS; both methods return 0.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
		

		#region Class Property Names
		
		
		/// <summary>
		/// Entity property names. They equal the column names except for the four s_ columns, which
		/// ColumnNames lists in their physical form.
		/// </summary>
		public class PropertyNames
		{
			
			public const string RevID = "RevID";
			
			public const string Date = "Date";
			
			public const string ProjectID = "ProjectID";
			
			public const string RevNo = "RevNo";
			
			public const string RevShort = "RevShort";
			
			public const string RevLong = "RevLong";
			
			public const string SGUID = "SGUID";
			
			public const string SColLineage = "SColLineage";
			
			public const string SGeneration = "SGeneration";
			
			public const string SLineage = "SLineage";
			
		}		
		#endregion
		
		#region Column Property Names
		
		public class ColumnNames
		{
            
			public const string RevID = "RevID";
			
			public const string Date = "Date";
			
			public const string ProjectID = "ProjectID";
			
			public const string RevNo = "RevNo";
			
			public const string RevShort = "RevShort";
			
			public const string RevLong = "RevLong";
			
			public const string SGUID = "s_GUID";
			
			public const string SColLineage = "s_ColLineage";
			
			public const string SGeneration = "s_Generation";
			
			public const string SLineage = "s_Lineage";
			
		}
		#endregion
		
		/// <summary>
		/// Looks up the delegate by provider name and lets it return its cached map. A name that
		/// was never registered throws KeyNotFoundException from the indexer before the null check
		/// is reached.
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

		public Guid DataID
		{
			get { return this._dataID; }
		}

		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// Returns the inherited collection filled in the constructor.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return this._columns; }
		}

		#endregion		
		
	}
}
