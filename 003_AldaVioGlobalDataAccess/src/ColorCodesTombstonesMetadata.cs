/*
 * Describes the ColorCodes_tombstones table (a Guid key, the Guid of a deleted row and the
 * deletion time) to the EntitySpaces framework through one shared metadata instance. When the
 * class is first used, its static initializers run one registration method per provider map
 * ("VISTADB", then "esDefault"). Each registration stores a delegate under the map name and calls
 * it once, so the provider-specific metadata is built and cached before any caller asks for it.
 * GetProviderMetadata later finds the delegate by name and returns that cached object, while the
 * column list built in the constructor is shared by both maps.
 */
using System;

using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class ColorCodesTombstonesMetadata : esMetadata, IMetadata
	{
		
		/// <summary>
		/// The single instance, created by whichever registration method runs first and returned by
		/// Meta(); the constructor is protected, so this is the only instance the class makes.
		/// </summary>
		static ColorCodesTombstonesMetadata meta;

		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Static initializers run in textual order, so VISTADB is registered before esDefault. The
		/// int results are always 0 and exist only so the registration calls can run as field
		/// initializers.
		/// </summary>
		static int _VISTADB = RegisterDelegateVISTADB();
		static int _esDefault = RegisterDelegateesDefault();

		#region Static Meta Properties

		public static ColorCodesTombstonesMetadata Meta()
		{
			return meta;
		}
		#endregion

		#region MapDelegates

		/// <summary>
		/// Runs under a lock on the type. It creates the delegate dictionary and the singleton if
		/// they are still null, so either registration method can run first. Dictionary.Add throws
		/// on a duplicate key, so each map name can be registered only once. Calling the delegate
		/// right away fills the inherited _providerMetadataMaps cache.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(ColorCodesTombstonesMetadata))
			{
		 		if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (meta == null)
				{
					meta = new ColorCodesTombstonesMetadata();
				}
			 
				MapToMeta del = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", del);
				del("VISTADB");
			}
			return 0;
        }

        /// <summary>
        /// Tests for mapName but always stores and returns the "VISTADB" entry. Registration and
        /// GetProviderMetadata both pass "VISTADB" as mapName, so the test and the stored key
        /// agree, and later calls return the cached object.
        /// </summary>
        private esProviderSpecificMetadata VISTADB(string mapName)
        {
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
		
				esProviderSpecificMetadata ps = new esProviderSpecificMetadata();
				ps.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				ps.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				ps.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				ps.Source = "ColorCodes_tombstones";
				ps.Destination = "ColorCodes_tombstones";
				ps.spInsert = "proc_ColorCodes_tombstonesInsert";
				ps.spUpdate = "proc_ColorCodes_tombstonesUpdate";
				ps.spDelete = "proc_ColorCodes_tombstonesDelete";
				ps.spLoadAll = "proc_ColorCodes_tombstonesLoadAll";
				ps.spLoadByPrimaryKey = "proc_ColorCodes_tombstonesLoadByPrimaryKey";
								
				_providerMetadataMaps["VISTADB"] = ps;
			}
			return _providerMetadataMaps["VISTADB"];
        }
			
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ColorCodesTombstonesMetadata))
			{
		 		if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new ColorCodesTombstonesMetadata();
				}
			
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
	    }	

        /// <summary>
        /// Builds the same mapping as the VISTADB method, except that the database type names are
        /// lower case; the result is cached under "esDefault".
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{		
				esProviderSpecificMetadata ps = new esProviderSpecificMetadata();
				ps.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				ps.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				ps.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				ps.Source = "ColorCodes_tombstones";
				ps.Destination = "ColorCodes_tombstones";
				ps.spInsert = "proc_ColorCodes_tombstonesInsert";
				ps.spUpdate = "proc_ColorCodes_tombstonesUpdate";
				ps.spDelete = "proc_ColorCodes_tombstonesDelete";
				ps.spLoadAll = "proc_ColorCodes_tombstonesLoadAll";
				ps.spLoadByPrimaryKey = "proc_ColorCodes_tombstonesLoadByPrimaryKey";
								
				_providerMetadataMaps["esDefault"] = ps;
			}
			return _providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region ColumnNames
		public class ColumnNames
		{ 
            public const string Id = "ID";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string Id = "Id";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
		}
		#endregion
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name that was never registered.
		/// The cast to object makes the null test a plain reference comparison.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

            if ((object)mapDelegate != null)
            {
                return mapDelegate(mapName);
            }
            else
            {
                return null;
            }
		}
		
		#region MultiProviderMode
		public bool MultiProviderMode
		{
			get { return true; }
		}
		#endregion

		#region Data Properties
        public System.Guid DataID
        {
            get { return _dataID; }
        }
		#endregion
		
		#region Properties		
		public esColumnMetadataCollection Columns
		{
			get	{ return _columns; }
		}
		#endregion		
		
		#region Protected Constructor
		/// <summary>
		/// Builds the column list that every provider map shares. Ordinals 0 to 2 follow the
		/// table's column order, and each column name comes from ColumnNames, which also keys the
		/// type maps.
		/// </summary>
		protected ColorCodesTombstonesMetadata()
		{
			// Shared with all providers
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// "ID" is the primary key. Its database default is newid(), so an insert that leaves
			// it unset gets a GUID generated by the database.
			c = new esColumnMetadata(ColumnNames.Id,
                                     0,
                                     typeof(System.Guid),
                                     esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeletedPK,
                                     1,
                                     typeof(System.Guid),
                                     esSystemType.Guid);
			c.PropertyName = "DeletedPK";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeletedDate,
                                     2,
                                     typeof(System.DateTime),
                                     esSystemType.DateTime);
			c.PropertyName = "DeletedDate";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion
	}
}
