/*
 * Describes the KitsItems table to the EntitySpaces layer: five columns keyed on two GUIDs, plus
 * per-provider type names, the source table and stored procedure names. The static initializers at
 * the end run once, in textual order, when the type is first used. Each one creates the shared
 * singleton and delegate dictionary if they are still missing, registers one provider map under
 * its name, and calls it once so the map is cached eagerly. GetProviderMetadata later looks up the
 * delegate by map name and returns the cached metadata from the singleton.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class KitsItemsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Maps a map name ("VISTADB", "esDefault") to its builder delegate; it is filled only by
		/// the two Register methods during static initialization.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		#region MapToMeta Delegates
		/// <summary>
		/// Runs first of the two registrations because _VISTADB is declared before _esDefault.
		/// Dictionary.Add throws on a duplicate key, so this must run only once, and its single
		/// call from a static initializer ensures that.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(KitsItemsMetadata))
			{
				if(KitsItemsMetadata.mapDelegates == null)
				{
					KitsItemsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(KitsItemsMetadata.meta == null)
				{
					KitsItemsMetadata.meta = new KitsItemsMetadata();
				}
				
				// The delegate is bound to the singleton instance, so every later lookup reads
				// that one instance's cache.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				// Calling it here builds and caches the map at once; the returned metadata is
				// discarded.
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the map on the first call and afterwards returns the same object from the
		/// inherited _providerMetadataMaps cache. Inside this method 'meta' is the local variable,
		/// not the static singleton.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{	
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Database type names in the casing this provider map uses; the esDefault map uses
				// lowercase forms of the same types.
				meta.AddTypeMap("PkKitGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("PkEquipGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("Quantity", new esTypeMap("Int", "System.Int32"));
				
				
				
				meta.Source = "KitsItems";
				meta.Destination = "KitsItems";
				
				// Stored procedure names recorded for insert, update, delete and the two load
				// operations on this table.
				meta.spInsert = "proc_KitsItemsInsert";				
				meta.spUpdate = "proc_KitsItemsUpdate";		
				meta.spDelete = "proc_KitsItemsDelete";
				meta.spLoadAll = "proc_KitsItemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_KitsItemsLoadByPrimaryKey";
				
				
				_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return _providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		#region Private Constructor
		
		private static KitsItemsMetadata meta;

		/// <summary>
		/// Protected, so instances come only from the static registration or from derived types.
		/// Column ordinals run 0 to 4 in the order the columns are added.
		/// </summary>
		protected KitsItemsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// PkKitGUID and PkEquipGUID are both flagged as key columns, so a row is identified by
			// the pair, not by either one alone.
			c = new esColumnMetadata("PkKitGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "PkKitGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			_columns.Add(c);
			
			c = new esColumnMetadata("PkEquipGUID", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "PkEquipGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			_columns.Add(c);
			
			c = new esColumnMetadata("CreatedOn", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("ModifiedOn", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			// This is the only column with a non-zero precision: 10 digits, which is the width of
			// the largest 32-bit int.
			c = new esColumnMetadata("Quantity", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "Quantity";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
			
		}
		#endregion

		/// <summary>
		/// Returns the singleton built by the static initializers; reading it triggers those
		/// initializers, so it is set by the time this returns.
		/// </summary>
		static public KitsItemsMetadata Meta()
		{
			return meta;
		}	
		
		
		public System.Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			// Always true, which makes the framework resolve metadata per provider map name.
			get { return true; }
		}
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
		
		/// <summary>
		/// Database column names; PropertyNames holds the .NET property names, which are identical
		/// for this table.
		/// </summary>
		public class ColumnNames
		{
			public const string PkKitGUID = "PkKitGUID";
			public const string PkEquipGUID = "PkEquipGUID";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string Quantity = "Quantity";
		}

		public class PropertyNames
		{
			public const string PkKitGUID = "PkKitGUID";
			public const string PkEquipGUID = "PkEquipGUID";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string Quantity = "Quantity";
		}
		
		#region IMetadata Members
		/// <summary>
		/// A map name that was never registered throws KeyNotFoundException from the indexer. A
		/// null return happens only if a null delegate was stored.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#endregion
		
		#region MapToMeta Delegates
		/// <summary>
		/// Runs second and finds the dictionary and singleton already made by the VISTADB
		/// registration, so it only adds its own entry.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(KitsItemsMetadata))
			{
				if(KitsItemsMetadata.mapDelegates == null)
				{
					KitsItemsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(KitsItemsMetadata.meta == null)
				{
					KitsItemsMetadata.meta = new KitsItemsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Same shape as the VISTADB builder but cached under "esDefault", with lowercase type
		/// names.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{	
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("PkKitGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("PkEquipGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("Quantity", new esTypeMap("int", "System.Int32"));
				
				
				
				meta.Source = "KitsItems";
				meta.Destination = "KitsItems";
				
				meta.spInsert = "proc_KitsItemsInsert";				
				meta.spUpdate = "proc_KitsItemsUpdate";		
				meta.spDelete = "proc_KitsItemsDelete";
				meta.spLoadAll = "proc_KitsItemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_KitsItemsLoadByPrimaryKey";
				
				
				_providerMetadataMaps["esDefault"] = meta;
			}
			
			return _providerMetadataMaps["esDefault"];
		}
		
		#endregion

		/// <summary>
		/// These two lines fix the order of registration; the int values exist only to force the
		/// calls.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int _esDefault = RegisterDelegateesDefault();
	}
}
