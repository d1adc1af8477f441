/*
 * Describes the RevisionNo table to the data framework: column names, ordinals, .NET types, key
 * and nullability, plus per-provider type names, table names and stored procedure names. The two
 * static field initializers build a single shared instance during type initialization. They also
 * register one map delegate per provider key. GetProviderMetadata looks up that delegate by key
 * and returns the cached provider map it builds, and callers reach the instance through Meta().
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class RevisionNoMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared singleton, assigned inside the registration methods rather than by its own
		/// initializer.
		/// </summary>
		private static RevisionNoMetadata meta;
		/// <summary>
		/// Maps each provider key to its map builder; filled by the registration methods during
		/// type initialization.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		protected RevisionNoMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
																				
			// Ordinals 0 to 7 give the column order. DbRevGUID is the only primary-key column, and
			// its database-side default expression is kept as text in Default.
			c = new esColumnMetadata("DbRevGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DbRevGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
				
			// Here the column name and property name differ in case: the database column is "PK"
			// and the property is "Pk", matching ColumnNames.Pk and PropertyNames.Pk.
			c = new esColumnMetadata("PK", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "Pk";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("MajorRev", 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "MajorRev";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("MinorRev", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "MinorRev";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Comments", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "Comments";
			// Comments holds at most 50 characters and maps to nvarchar in both provider maps.
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedBy", 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ModifiedBy";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CreatedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
	
		/// <summary>
		/// Reading the static field triggers the static initializers first, so the returned
		/// instance is already built and both provider maps are registered.
		/// </summary>
		public static RevisionNoMetadata Meta()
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
			// mapName must be a key registered below ("esDefault" or "VISTADB"); for any other
			// name the dictionary indexer throws KeyNotFoundException.
			esMetadata.MapToMeta mapDelegate = mapDelegates[mapName] as esMetadata.MapToMeta;
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region MAP esDefault		
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RevisionNoMetadata))
			{
                // Whichever registration runs first creates the dictionary and the singleton; the
                // null checks let the second one reuse them.
                if(RevisionNoMetadata.mapDelegates == null)
                {
					RevisionNoMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                
                if (RevisionNoMetadata.meta == null)
				{
                    RevisionNoMetadata.meta = new RevisionNoMetadata();
                }
				
                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so each provider key can be registered
				// only once.
				mapDelegates.Add("esDefault", mapDelegate);
				// Invoking the delegate right away builds and caches this provider's map during
				// type initialization instead of on the first lookup.
				mapDelegate("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built on the first call only; later calls return the map already stored
			// in _providerMetadataMaps.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("DbRevGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("PK", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("MajorRev", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("MinorRev", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("Comments", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Reads and writes both target the RevisionNo table. The procedure names are the
				// ones used for stored-procedure access.
				meta.Source = "RevisionNo";
				meta.Destination = "RevisionNo";
				
				meta.spInsert = "proc_RevisionNoInsert";				
				meta.spUpdate = "proc_RevisionNoUpdate";		
				meta.spDelete = "proc_RevisionNoDelete";
				meta.spLoadAll = "proc_RevisionNoLoadAll";
				meta.spLoadByPrimaryKey = "proc_RevisionNoLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region MAP VISTADB		
		
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(RevisionNoMetadata))
			{
                if(RevisionNoMetadata.mapDelegates == null)
                {
					RevisionNoMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                
                if (RevisionNoMetadata.meta == null)
				{
                    RevisionNoMetadata.meta = new RevisionNoMetadata();
                }
				
                MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// Same layout, table and procedure names as esDefault. Only the native type names differ,
		/// written in mixed case such as "UniqueIdentifier" and "NVarChar".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("DbRevGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("PK", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("MajorRev", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("MinorRev", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("Comments", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "RevisionNo";
				meta.Destination = "RevisionNo";
				
				meta.spInsert = "proc_RevisionNoInsert";				
				meta.spUpdate = "proc_RevisionNoUpdate";		
				meta.spDelete = "proc_RevisionNoDelete";
				meta.spLoadAll = "proc_RevisionNoLoadAll";
				meta.spLoadByPrimaryKey = "proc_RevisionNoLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, so the esDefault map is registered before
		/// VISTADB. The int results are not read; assigning them is what runs the registrations
		/// during type initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
		
		
		/// <summary>
		/// Database column names, used to index rows and provider maps. Only Pk differs from
		/// PropertyNames, being "PK" here.
		/// </summary>
		public class ColumnNames
		{ 
			public const string DbRevGUID = "DbRevGUID";
			public const string Pk = "PK";
			public const string MajorRev = "MajorRev";
			public const string MinorRev = "MinorRev";
			public const string Comments = "Comments";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
		}
		
		public class PropertyNames
		{ 
			public const string DbRevGUID = "DbRevGUID";
			public const string Pk = "Pk";
			public const string MajorRev = "MajorRev";
			public const string MinorRev = "MinorRev";
			public const string Comments = "Comments";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
		}
	} 
}
