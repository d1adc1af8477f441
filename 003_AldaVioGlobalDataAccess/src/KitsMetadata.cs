/*
 * Describes the Kits table to the data framework: ten columns with ordinals, .NET types,
 * nullability and string lengths, plus per-provider type maps, table names and stored procedure
 * names. The static initializers create one shared instance, register two map builders (esDefault
 * and VISTADB) in a dictionary keyed by map name, and run each builder once so its map is cached.
 * Callers reach the shared instance through Meta and fetch a provider map by name through
 * GetProviderMetadata.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess{
	[Serializable]
	public class KitsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Being protected, it is reached here only through the static registration methods, which
		/// create the single shared instance.
		/// </summary>
		protected KitsMetadata()
		{
			_columns = new esColumnMetadataCollection();			esColumnMetadata c;
			
			// KitsGUID is the only primary-key column, the only one with a default and the only
			// one not marked nullable; the default is the SQL Server expression newid(), so the
			// database supplies a new GUID when none is given.
			c = new esColumnMetadata("KitsGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "KitsGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
			
			c = new esColumnMetadata("FKManuID", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FKManuID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("KitName", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "KitName";
			// KitName, PartNumber and SKU each allow at most 50 characters.
			c.CharacterMaxLength = 50;
			
			
			
			
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("Description", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "Description";
			c.CharacterMaxLength = 1073741823;
			
			
			
			
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("PartNumber", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "PartNumber";
			c.CharacterMaxLength = 50;
			
			
			
			
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("SKU", 5, typeof(System.String), esSystemType.String);
			// The column is named SKU but its property is Sku; it is the only column whose two
			// names differ.
			c.PropertyName = "Sku";
			c.CharacterMaxLength = 50;
			
			
			
			
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("Approved", 6, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "Approved";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("ModifiedBy", 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ModifiedBy";
			// ModifiedBy is the only column with a nonzero numeric precision, 10 digits for its
			// Int32 values.
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("ModifiedOn", 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("CreatedOn", 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}		

		#region ColumnNames
		/// <summary>
		/// Database column names, used as the keys for column metadata and type maps.
		/// </summary>
		public class ColumnNames
		{ 
			public const string KitsGUID = "KitsGUID";
			public const string FKManuID = "FKManuID";
			public const string KitName = "KitName";
			public const string Description = "Description";
			public const string PartNumber = "PartNumber";
			public const string Sku = "SKU";
			public const string Approved = "Approved";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
		}
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// Entity property names; they match ColumnNames except for Sku.
		/// </summary>
		public class PropertyNames
		{ 
			public const string KitsGUID = "KitsGUID";
			public const string FKManuID = "FKManuID";
			public const string KitName = "KitName";
			public const string Description = "Description";
			public const string PartNumber = "PartNumber";
			public const string Sku = "Sku";
			public const string Approved = "Approved";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
		}
		#endregion	
		
		/// <summary>
		/// Returns the shared instance, which the static field initializers have already set by the
		/// time any static member of the type can be called.
		/// </summary>
		public static KitsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base._dataID; }
		}	

		public bool MultiProviderMode
		{
			get { return true; }
		}			
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// mapName must be a registered key, esDefault or VISTADB; for any other name the
			// Dictionary indexer throws KeyNotFoundException.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;		
		}
	
		static private int RegisterDelegateesDefault()
		{
			// Locks on the type while creating the dictionary and the shared instance, each only
			// if still null, so both registration methods end up using the same objects.
			lock (typeof(KitsMetadata))
			{
				if(KitsMetadata.mapDelegates == null)
				{
					KitsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (KitsMetadata.meta == null)
				{
					KitsMetadata.meta = new KitsMetadata();
				}
	
				// The delegate is bound to the shared instance, and calling it right away builds
				// and caches the default map. Add throws on a duplicate key, which the single run
				// of static initializers avoids.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map on the first call and stores it; later calls return the same cached
			// object.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// Inside this block the local meta hides the static field of the same name.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Type map keys are column names, not property names, which is why SKU is used
				// below.
				meta.AddTypeMap("KitsGUID", new esTypeMap("uniqueidentifier", "System.Guid")); 

				
				meta.AddTypeMap("FKManuID", new esTypeMap("uniqueidentifier", "System.Guid")); 

				
				meta.AddTypeMap("KitName", new esTypeMap("nvarchar", "System.String")); 

				
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String")); 

				
				meta.AddTypeMap("PartNumber", new esTypeMap("nvarchar", "System.String")); 

				
				meta.AddTypeMap("SKU", new esTypeMap("nvarchar", "System.String")); 

				
				meta.AddTypeMap("Approved", new esTypeMap("bit", "System.Boolean")); 

				
				meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32")); 

				
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime")); 

				
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime")); 

				
				
				// Source is the table read from and Destination the table written to; both are
				// Kits.
				meta.Source = "Kits";
				meta.Destination = "Kits";
				
				// These stored procedure names are the same in the VISTADB map.
				meta.spInsert = "proc_KitsInsert";				
				meta.spUpdate = "proc_KitsUpdate";		
				meta.spDelete = "proc_KitsDelete";
				meta.spLoadAll = "proc_KitsLoadAll";
				meta.spLoadByPrimaryKey = "proc_KitsLoadByPrimaryKey";
				
				
				
				
				// Stored under esDefault, the key that later calls check and return.
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}
		
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(KitsMetadata))
			{
				if(KitsMetadata.mapDelegates == null)
				{
					KitsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (KitsMetadata.meta == null)
				{
					KitsMetadata.meta = new KitsMetadata();
				}
	
				// Registers and immediately builds the VISTADB map on the same shared instance,
				// after the default map.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("KitsGUID", new esTypeMap("UniqueIdentifier", "System.Guid")); 
				meta.AddTypeMap("FKManuID", new esTypeMap("UniqueIdentifier", "System.Guid")); 
				meta.AddTypeMap("KitName", new esTypeMap("NVarChar", "System.String")); 
				// The VISTADB map differs from the default only in type names: Description is
				// NText here but nvarchar there, and the names are capitalized.
				meta.AddTypeMap("Description", new esTypeMap("NText", "System.String")); 
				meta.AddTypeMap("PartNumber", new esTypeMap("NVarChar", "System.String")); 
				meta.AddTypeMap("SKU", new esTypeMap("NVarChar", "System.String")); 
				meta.AddTypeMap("Approved", new esTypeMap("Bit", "System.Boolean")); 
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32")); 
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime")); 
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime")); 
				
				
				meta.Source = "Kits";
				meta.Destination = "Kits";
				
				meta.spInsert = "proc_KitsInsert";				
				meta.spUpdate = "proc_KitsUpdate";		
				meta.spDelete = "proc_KitsDelete";
				meta.spLoadAll = "proc_KitsLoadAll";
				meta.spLoadByPrimaryKey = "proc_KitsLoadByPrimaryKey";
				
				
				
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}
		
		/// <summary>
		/// Static initializers run in textual order, so meta and mapDelegates start out null and
		/// the two registration calls below fill them, with the default map first.
		/// </summary>
		static private KitsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Each initializer runs its registration method once, when the type is initialized; the
		/// stored value is always 0.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
