/*
 * Describes the tblRackUnits table to EntitySpaces. It lists the six columns with their types and
 * flags, the database and property names, and per-provider maps of column types, table names and
 * stored procedures. One shared instance is built during static initialization. Each of the two
 * static field initializers creates the dictionary and the instance if they are absent, registers
 * a delegate under its map name and calls it once, so its provider map is cached.
 * GetProviderMetadata then finds the delegate by name and returns that cached map.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public class TblRackUnitsMetadata : esMetadata, IMetadata
	{	
		#region Protected Constructor
	
		/// <summary>
		/// Protected, so outside code reaches the shared instance through Meta(). Column entries
		/// get ordinals 0 to 5 in the order they are added.
		/// </summary>
		protected TblRackUnitsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
		
			c = new esColumnMetadata("Rack Units", 0, typeof(System.String), esSystemType.String);
			c.PropertyName = "RackUnits";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			// The primary key: an auto-increment Int32 with the GenUniqueID() default, and the
			// value that FindByPrimaryKey on the collection searches by.
			c = new esColumnMetadata("auto", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "Auto";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "GenUniqueID()";
			_columns.Add(c);
			
			c = new esColumnMetadata("s_ColLineage", 2, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SColLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("s_Generation", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "SGeneration";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
			
			// Marked auto-increment with a GenGUID() default like the key, yet it is not part of
			// the key and may be null.
			c = new esColumnMetadata("s_GUID", 4, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SGUID";
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("s_Lineage", 5, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}		
		#endregion
		
		/// <summary>
		/// Returns the instance set during static initialization; the registration methods create
		/// it before any map is built.
		/// </summary>
		static public TblRackUnitsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID { get { return base._dataID; } }
		public bool MultiProviderMode { get { return false; } }
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names, which can contain spaces, as used in the type maps and query
		/// items.
		/// </summary>
		public class ColumnNames
		{ 
			public const string RackUnits = "Rack Units";
			public const string Auto = "auto";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// The matching .NET property names, the same strings set as PropertyName on each column
		/// entry.
		/// </summary>
		public class PropertyNames
		{ 
			public const string RackUnits = "RackUnits";
			public const string Auto = "Auto";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}
		#endregion		
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// mapName must be a registered key, esDefault or ACCESS; the dictionary indexer throws
			// KeyNotFoundException for any other name.
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Maps to tblRackUnits
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// Locking on the type puts the check-and-create of the dictionary and the instance
			// under the same lock that the other registration method uses.
			lock (typeof(TblRackUnitsMetadata))
			{
				if (TblRackUnitsMetadata.mapDelegates == null)
				{
					TblRackUnitsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblRackUnitsMetadata.meta == null)
				{
					TblRackUnitsMetadata.meta = new TblRackUnitsMetadata();
				}
				
				// The delegate is bound to the shared instance, and calling it at once builds and
				// caches the provider map during type initialization. Add throws if the key is
				// already present.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
	
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call; later calls return the cached one.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a database column name with the provider type name and the CLR
				// type its values are read into.
				meta.AddTypeMap("Rack Units", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("auto", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				// The same table is the source for loads and the destination for saves. The
				// procedure names are the ones used for insert, update, delete, load-all and
				// load-by-key.
				meta.Source = "tblRackUnits";
				meta.Destination = "tblRackUnits";
				
				meta.spInsert = "proc_tblRackUnitsInsert";				
				meta.spUpdate = "proc_tblRackUnitsUpdate";		
				meta.spDelete = "proc_tblRackUnitsDelete";
				meta.spLoadAll = "proc_tblRackUnitsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblRackUnitsLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region MAP ACCESS
		
		/// <summary>
		/// Maps to tblRackUnits
		/// </summary>
		private static int RegisterDelegateACCESS()
		{
			lock (typeof(TblRackUnitsMetadata))
			{
				if (TblRackUnitsMetadata.mapDelegates == null)
				{
					TblRackUnitsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblRackUnitsMetadata.meta == null)
				{
					TblRackUnitsMetadata.meta = new TblRackUnitsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}
	
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			// Same layout as esDefault, cached under the ACCESS key.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("Rack Units", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("auto", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				meta.Source = "tblRackUnits";
				meta.Destination = "tblRackUnits";
				
				meta.spInsert = "proc_tblRackUnitsInsert";				
				meta.spUpdate = "proc_tblRackUnitsUpdate";		
				meta.spDelete = "proc_tblRackUnitsDelete";
				meta.spLoadAll = "proc_tblRackUnitsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblRackUnitsLoadByPrimaryKey";
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		
		#endregion
		
		/// <summary>
		/// Static initializers run in text order, so esDefault registers before ACCESS. meta and
		/// mapDelegates have no initializers, so the values the registration methods assign to them
		/// are kept.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
		
		static private TblRackUnitsMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
	}
}
