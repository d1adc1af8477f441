/*
 * Describes the Access table tblLockSys to EntitySpaces: its seven columns, and a per-provider map
 * with type names, table names and stored procedure names. Static field initializers run in
 * textual order, so meta and mapDelegates start null, and RegisterDelegateesDefault runs first. It
 * creates the dictionary and the single instance, registers the "esDefault" builder and runs it
 * once. RegisterDelegateACCESS then reuses both and adds "ACCESS". After type initialization,
 * Meta() hands out that one instance, and GetProviderMetadata looks up a map by name and returns
 * the cached result.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblLockSysMetadata : esMetadata, IMetadata
	{
		#region Meta Construction Code
		
		/// <summary>
		/// Singleton returned by Meta(); it is assigned inside whichever Register method runs
		/// first, not at its own declaration.
		/// </summary>
		private static TblLockSysMetadata meta;
		/// <summary>
		/// Map name to builder delegate; it is filled only during static initialization, and
		/// Dictionary.Add would throw if the same name were registered twice.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		/// <summary>
		/// The returned 0 is never used; these fields exist so the registration calls run during
		/// type initialization, in this order.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
		
		/// <summary>
		/// Column ordinals 0 to 6 follow table order. LockID is the auto-increment primary key,
		/// whose default is stored as the text expression shown. Every other column except
		/// LockSystems is nullable.
		/// </summary>
		protected TblLockSysMetadata()
			:base()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata("LockID", 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "LockID";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "GenUniqueID()";
			this._columns.Add(c);
			
			c = new esColumnMetadata("LockSystems", 1, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "LockSystems";
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			this._columns.Add(c);
			
			c = new esColumnMetadata("LockedBy", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "LockedBy";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
			
			c = new esColumnMetadata("s_ColLineage", 3, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SColLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
			
			c = new esColumnMetadata("s_Generation", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "SGeneration";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this._columns.Add(c);
			
			c = new esColumnMetadata("s_GUID", 5, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SGUID";
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "GenGUID()";
			c.IsNullable = true;
			this._columns.Add(c);
			
			c = new esColumnMetadata("s_Lineage", 6, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
			
		}
		
		#endregion
		
		/// <summary>
		/// Returns the instance built during static initialization, so it is non-null once the type
		/// has been touched.
		/// </summary>
		static public TblLockSysMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base._dataID; }
		}

		/// <summary>
		/// Always false, so callers use the single set of provider maps built below.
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
		/// Database column names. The three s_ columns differ from their PropertyNames
		/// counterparts, which drop the underscore and capitalize.
		/// </summary>
		public class ColumnNames
		{ 
			public const string LockID = "LockID";
			public const string LockSystems = "LockSystems";
			public const string LockedBy = "LockedBy";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string LockID = "LockID";
			public const string LockSystems = "LockSystems";
			public const string LockedBy = "LockedBy";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}
		#endregion
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name other than "esDefault" or
		/// "ACCESS" before the null check is reached. The null branch only matters for a name
		/// registered with a null delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// Locks on the type so both registrations share one dictionary and one instance, even
			// if they raced.
			lock (typeof(TblLockSysMetadata))
			{
				if (TblLockSysMetadata.mapDelegates == null)
				{
					TblLockSysMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
	
				if (TblLockSysMetadata.meta == null)
				{
					TblLockSysMetadata.meta = new TblLockSysMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invokes the builder right away, so the map is cached in _providerMetadataMaps
				// before any caller asks for it.
				mapMethod("esDefault");
	
			}
			return 0;
		}	  
		
		/// <summary>
		/// Builds the map only on the first call and caches it under "esDefault"; later calls
		/// return the same object. Source and Destination both name tblLockSys, and the sp* names
		/// are used when the connection runs in stored procedure mode.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
		
				meta.AddTypeMap("LockID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("LockSystems", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.Source = "tblLockSys";
				meta.Destination = "tblLockSys";
				
				meta.spInsert = "proc_tblLockSysInsert";				
				meta.spUpdate = "proc_tblLockSysUpdate";		
				meta.spDelete = "proc_tblLockSysDelete";
				meta.spLoadAll = "proc_tblLockSysLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblLockSysLoadByPrimaryKey";
	
				this._providerMetadataMaps["esDefault"] = meta;
			}
	
			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP ACCESS
		
		static private int RegisterDelegateACCESS()
		{
			lock (typeof(TblLockSysMetadata))
			{
				if (TblLockSysMetadata.mapDelegates == null)
				{
					TblLockSysMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
	
				if (TblLockSysMetadata.meta == null)
				{
					TblLockSysMetadata.meta = new TblLockSysMetadata();
				}
				
				// Same steps as the esDefault registration, for the "ACCESS" key; the instance
				// already exists at this point because the esDefault initializer ran first.
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
	
			}
			return 0;
		}	  
		
		/// <summary>
		/// Builds a map with the same contents as esDefault but stores it under "ACCESS", so each
		/// key holds its own object.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
		
				meta.AddTypeMap("LockID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("LockSystems", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.Source = "tblLockSys";
				meta.Destination = "tblLockSys";
				
				meta.spInsert = "proc_tblLockSysInsert";				
				meta.spUpdate = "proc_tblLockSysUpdate";		
				meta.spDelete = "proc_tblLockSysDelete";
				meta.spLoadAll = "proc_tblLockSysLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblLockSysLoadByPrimaryKey";
	
				this._providerMetadataMaps["ACCESS"] = meta;
			}
	
			return this._providerMetadataMaps["ACCESS"];
		}

		#endregion
		
	}
}
