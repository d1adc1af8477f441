/*
 * Describes a seven-column table for EntitySpaces: a locking flag, the user who holds the lock, a
 * primary-key id and four replication columns, each with its database name, .NET type, property
 * name and flags. One static instance is created while the static fields at the bottom of the
 * class initialize. Those initializers run in textual order, first the esDefault registration and
 * then the ACCESS registration. Each registration stores a MapToMeta delegate under its map name
 * and calls it at once, so the provider-specific metadata (type maps, table name, stored procedure
 * names) is built and cached before any lookup. GetProviderMetadata later finds the delegate by
 * map name and returns that cached object.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblLockCablesMetadata : esMetadata, IMetadata
	{

		#region Singleton

		// To honor the Singleton pattern the instance of this Meta class is
		// scoped to the Data Access Layer and returned through the 
		// static Meta() method below.
		//
		private static TblLockCablesMetadata meta;
		/// <summary>
		/// Maps a map name ("esDefault" or "ACCESS") to the delegate that builds its provider
		/// metadata. It is created under the lock by whichever registration method runs first.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#endregion

		#region Protected Constructor


		/// <summary>
		/// Columns are added with ordinals 0 to 6. For the replication columns the PropertyName
		/// differs from the column name, for example s_GUID becomes SGUID. Lookups by property name
		/// depend on these values matching the entity's property names.
		/// </summary>
		protected TblLockCablesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	

			c = new esColumnMetadata("LockID", 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "LockID";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);
				
			c = new esColumnMetadata("LockCables", 1, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "LockCables";
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata("LockedBy", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "LockedBy";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("s_GUID", 3, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SGUID";
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("s_ColLineage", 4, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SColLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("s_Generation", 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "SGeneration";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("s_Lineage", 6, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				

		}
		#endregion
		
		/// <summary>
		/// Reading the static field makes the runtime run the static field initializers first, so
		/// the registrations have already created the instance.
		/// </summary>
		public static TblLockCablesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base._dataID; }
		}

		/// <summary>
		/// Always false, so provider metadata is looked up only through the fixed map names
		/// registered below.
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
        /// Database column names. Compare PropertyNames, where the s_ prefix is dropped.
        /// </summary>
        public class ColumnNames
        {
            public const string LockID = "LockID";
            public const string LockCables = "LockCables";
            public const string LockedBy = "LockedBy";
            public const string SGUID = "s_GUID";
            public const string SColLineage = "s_ColLineage";
            public const string SGeneration = "s_Generation";
            public const string SLineage = "s_Lineage";
        }
        #endregion	
	
		#region PropertyNames
        public class PropertyNames
        {
            public const string LockID = "LockID";
            public const string LockCables = "LockCables";
            public const string LockedBy = "LockedBy";
            public const string SGUID = "SGUID";
            public const string SColLineage = "SColLineage";
            public const string SGeneration = "SGeneration";
            public const string SLineage = "SLineage";
        }
        #endregion		
		
		/// <summary>
		/// If the name was never registered, the Dictionary indexer throws KeyNotFoundException.
		/// Null comes back only when a null delegate was stored under that name.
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
		/// Both registration methods take the same lock, create the shared dictionary and instance
		/// only if they are still null, and then add their own key. Dictionary.Add throws
		/// ArgumentException if the same key is added twice.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblLockCablesMetadata))
			{
                if (TblLockCablesMetadata.mapDelegates == null)
                {
                    TblLockCablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
			
				if (TblLockCablesMetadata.meta == null)
				{
					TblLockCablesMetadata.meta = new TblLockCablesMetadata();
				}
				
				// The delegate is bound to the singleton instance, so the cache it fills lives in
				// that instance's _providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate here builds and caches the esDefault map during static
				// initialization instead of on first lookup.
				mapMethod("esDefault");
			}
			// The return value exists only so the method can initialize a static field.
			return 0;
		}
		
		/// <summary>
		/// The map is built only on the first call. Later calls return the same cached
		/// esProviderSpecificMetadata.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a column name with its database type name and .NET type name.
				meta.AddTypeMap("LockID", new esTypeMap("Long", "System.Int32"));					
				meta.AddTypeMap("LockCables", new esTypeMap("Yes/No", "System.Boolean"));					
				meta.AddTypeMap("LockedBy", new esTypeMap("Text", "System.String"));					
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));					
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));					
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));					
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));					
	
				// The table read from and written to, and the stored procedures used when
				// stored-procedure access is chosen.
				meta.Source = "tblLockCables";
				meta.Destination = "tblLockCables";
				meta.spInsert = "proc_tblLockCablesInsert";				
				meta.spUpdate = "proc_tblLockCablesUpdate";		
				meta.spDelete = "proc_tblLockCablesDelete";
				meta.spLoadAll = "proc_tblLockCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblLockCablesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP ACCESS
		/// <summary>
		/// Works the same way as the esDefault registration, but under the key "ACCESS".
		/// </summary>
		private static int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblLockCablesMetadata))
			{
                if (TblLockCablesMetadata.mapDelegates == null)
                {
                    TblLockCablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
			
				if (TblLockCablesMetadata.meta == null)
				{
					TblLockCablesMetadata.meta = new TblLockCablesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds a map with the same contents as esDefault and caches it under "ACCESS".
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("LockID", new esTypeMap("Long", "System.Int32"));					
				meta.AddTypeMap("LockCables", new esTypeMap("Yes/No", "System.Boolean"));					
				meta.AddTypeMap("LockedBy", new esTypeMap("Text", "System.String"));					
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));					
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));					
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));					
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));					
	
				meta.Source = "tblLockCables";
				meta.Destination = "tblLockCables";
				meta.spInsert = "proc_tblLockCablesInsert";				
				meta.spUpdate = "proc_tblLockCablesUpdate";		
				meta.spDelete = "proc_tblLockCablesDelete";
				meta.spLoadAll = "proc_tblLockCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblLockCablesLoadByPrimaryKey";
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}
			
			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion
		
		/// <summary>
		/// Static initializers run in declaration order, so esDefault is registered before ACCESS.
		/// These two fields are what trigger the registrations.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
	}
}
