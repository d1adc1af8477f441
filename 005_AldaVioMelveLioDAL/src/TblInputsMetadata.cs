/*
 * Describes the tblInputs table to EntitySpaces through one shared static instance. That instance
 * holds eleven column definitions and, for each provider map name, the type mappings, table name
 * and stored procedure names. Static field initializers register the ACCESS and esDefault map
 * builders in a shared delegate dictionary, creating the instance on first need. Each builder runs
 * at once so its map is cached. GetProviderMetadata looks a name up in that dictionary and calls
 * the builder, which returns the cached map on later calls.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public class TblInputsMetadata : esMetadata, IMetadata
	{
        #region ACCESS
		/// <summary>
		/// Static initializers run in textual order, so this registration runs before _esDefault's;
		/// mapDelegates and meta have no initializers of their own, so they keep what these methods
		/// put in them.
		/// </summary>
		private static int _ACCESS = RegisterDelegateACCESS();

		private static int RegisterDelegateACCESS() 
		{ 
			// Both registration methods lock on the type and create the dictionary and the
			// instance only if they are still null, so whichever runs first sets them up and the
			// other reuses them.
			lock (typeof(TblInputsMetadata))
			{
				if (TblInputsMetadata.mapDelegates == null) 
				{
					TblInputsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (TblInputsMetadata.meta == null)
				{
					TblInputsMetadata.meta = new TblInputsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				// Dictionary.Add throws on a duplicate key, so each map name can be registered
				// only once.
				mapDelegates.Add("ACCESS", mapMethod);
				// Calling the builder right away fills _providerMetadataMaps, so the map exists
				// before any caller asks for it.
				mapMethod("ACCESS");
			}
			return 0; 		
		}

		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			// Builds the map only on the first call for this name; later calls go straight to the
			// cached entry.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each entry pairs a column with its provider type and CLR type, for example
				// DisplayOrder as Integer mapped to Int16.
				meta.AddTypeMap("EquipmentID", new esTypeMap("Long",  "System.Int32"));
				meta.AddTypeMap("Name", new esTypeMap("Text",  "System.String"));
				meta.AddTypeMap("Type", new esTypeMap("Text",  "System.String"));
				meta.AddTypeMap("Conn", new esTypeMap("Text",  "System.String"));
				meta.AddTypeMap("InputID", new esTypeMap("Long",  "System.Int32"));
				meta.AddTypeMap("DisplayOrder", new esTypeMap("Integer",  "System.Int16"));
				meta.AddTypeMap("PinType", new esTypeMap("Text",  "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object",  "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long",  "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID",  "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object",  "System.Byte[]"));			
				
				meta.Source = "tblInputs";
				meta.Destination = "tblInputs";
				
				meta.spInsert = "proc_tblInputsInsert";
				meta.spUpdate = "proc_tblInputsUpdate";
				meta.spDelete = "proc_tblInputsDelete";
				meta.spLoadAll = "proc_tblInputsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblInputsLoadByPrimaryKey";
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion

		
		static public TblInputsMetadata Meta()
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
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so only ACCESS and esDefault work here; the null branch is reached only
			// for a registered null delegate.
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region esDefault
		
		
		private static int _esDefault = RegisterDelegateesDefault();
		private static int RegisterDelegateesDefault() 
		{ 
			lock (typeof(TblInputsMetadata))
			{
				if (TblInputsMetadata.mapDelegates == null) 
				{
					TblInputsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (TblInputsMetadata.meta == null)
				{
					TblInputsMetadata.meta = new TblInputsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0; 		
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{		
			if(!_providerMetadataMaps.ContainsKey(mapName))				
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();						
				// Same column mappings, table name and procedure names as the ACCESS map, cached
				// under esDefault.
				meta.AddTypeMap("EquipmentID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("Name", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Type", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Conn", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("InputID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("DisplayOrder", new esTypeMap("Integer", "System.Int16"));
				meta.AddTypeMap("PinType", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.Source = "tblInputs";
				meta.Destination = "tblInputs";
				
				meta.spInsert = "proc_tblInputsInsert";
				meta.spUpdate = "proc_tblInputsUpdate";
				meta.spDelete = "proc_tblInputsDelete";
				meta.spLoadAll = "proc_tblInputsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblInputsLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}	

		#endregion

		protected static Dictionary<string, MapToMeta> mapDelegates;
		static private TblInputsMetadata meta;

		/// <summary>
		/// Protected so that only the registration methods create the one shared instance; column
		/// ordinals 0 to 10 follow the order of the Add calls.
		/// </summary>
		protected TblInputsMetadata()
		{
            _columns = new esColumnMetadataCollection();
			esColumnMetadata m;
						
			// EquipmentID is nullable with a database default of 0; precision 10 matches the ten
			// digits of an Int32.
			m = new esColumnMetadata("EquipmentID", 0, typeof(System.Int32), esSystemType.Int32);
			m.PropertyName = "EquipmentID";
			m.NumericPrecision = 10;
			m.HasDefault = true;
            m.Default = @"0";
			m.IsNullable = true;
			
			
			_columns.Add(m);	
			
			m = new esColumnMetadata("Name", 1, typeof(System.String), esSystemType.String);
			m.PropertyName = "Name";
			m.CharacterMaxLength = 32;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			
			
			_columns.Add(m);	
			
			m = new esColumnMetadata("Type", 2, typeof(System.String), esSystemType.String);
			m.PropertyName = "Type";
			m.CharacterMaxLength = 10;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			
			
			_columns.Add(m);	
			
			m = new esColumnMetadata("Conn", 3, typeof(System.String), esSystemType.String);
			m.PropertyName = "Conn";
			m.CharacterMaxLength = 10;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			
			
			_columns.Add(m);	
			
			m = new esColumnMetadata("InputID", 4, typeof(System.Int32), esSystemType.Int32);
			m.PropertyName = "InputID";
			// InputID is the only primary key column and is auto-increment with GenUniqueID() as
			// its default; unlike the other columns, IsNullable is not set for it.
			m.IsInPrimaryKey = true;
			m.IsAutoIncrement = true;
			m.NumericPrecision = 10;
			m.HasDefault = true;
            m.Default = @"GenUniqueID()";
			
			
			
			_columns.Add(m);	
			
			m = new esColumnMetadata("DisplayOrder", 5, typeof(System.Int16), esSystemType.Int16);
			m.PropertyName = "DisplayOrder";
			m.NumericPrecision = 5;
			m.HasDefault = true;
            m.Default = @"0";
			m.IsNullable = true;
			
			
			_columns.Add(m);	
			
			m = new esColumnMetadata("PinType", 6, typeof(System.String), esSystemType.String);
			m.PropertyName = "PinType";
			m.CharacterMaxLength = 10;
			m.NumericPrecision = 0;
			m.IsNullable = true;
			
			
			_columns.Add(m);	
			
			m = new esColumnMetadata("s_ColLineage", 7, typeof(System.Byte[]), esSystemType.ByteArray);
			// Replication columns keep their s_ column names but get property names without the
			// underscore, so s_ColLineage is exposed as SColLineage.
			m.PropertyName = "SColLineage";
			m.NumericPrecision = 0;
			m.IsNullable = true;
			
			
			_columns.Add(m);	
			
			m = new esColumnMetadata("s_Generation", 8, typeof(System.Int32), esSystemType.Int32);
			m.PropertyName = "SGeneration";
			m.NumericPrecision = 10;
			m.IsNullable = true;
			
			
			_columns.Add(m);	
			
			m = new esColumnMetadata("s_GUID", 9, typeof(System.Guid), esSystemType.Guid);
			m.PropertyName = "SGUID";
			m.IsAutoIncrement = true;
			m.NumericPrecision = 0;
			m.HasDefault = true;
            m.Default = @"GenGUID()";
			m.IsNullable = true;
			
			
			_columns.Add(m);	
			
			m = new esColumnMetadata("s_Lineage", 10, typeof(System.Byte[]), esSystemType.ByteArray);
			m.PropertyName = "SLineage";
			m.NumericPrecision = 0;
			m.IsNullable = true;
			
			
			_columns.Add(m);				

		}		
		
		#region ColumnNames
		/// <summary>
		/// Database column names; the four replication columns keep their s_ prefix.
		/// </summary>
		public class ColumnNames
		{
			public const string EquipmentID = "EquipmentID";
			public const string Name = "Name";
			public const string Type = "Type";
			public const string Conn = "Conn";
			public const string InputID = "InputID";
			public const string DisplayOrder = "DisplayOrder";
			public const string PinType = "PinType";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";

		}
		#endregion

        #region PropertyNames
		/// <summary>
		/// Property names for the same columns; they match ColumnNames except for the four
		/// replication columns, where for example s_GUID becomes SGUID.
		/// </summary>
		public class PropertyNames
		{
			public const string EquipmentID = "EquipmentID";
			public const string Name = "Name";
			public const string Type = "Type";
			public const string Conn = "Conn";
			public const string InputID = "InputID";
			public const string DisplayOrder = "DisplayOrder";
			public const string PinType = "PinType";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";

		}	
		#endregion

	}
}
