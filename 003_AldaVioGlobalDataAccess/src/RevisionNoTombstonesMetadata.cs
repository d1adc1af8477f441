using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Column and provider mapping for the RevisionNo_tombstones table. One shared instance is
	/// created in the static initializers and returned by Meta().
	/// </summary>
	[Serializable]
	public class RevisionNoTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructors

		protected RevisionNoTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Ordinals 0 to 2 follow the add order. The column is named "ID" and its property
			// "Id".
			c = new esColumnMetadata(RevisionNoTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = RevisionNoTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			// The key has the database default (newid()), so the database can supply Id on insert.
			c.Default = @"(newid())";
			_columns.Add(c);

			// DeletedPK and DeletedDate are nullable and may be empty.
			c = new esColumnMetadata(RevisionNoTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = RevisionNoTombstonesMetadata.PropertyNames.DeletedPK;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(RevisionNoTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RevisionNoTombstonesMetadata.PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion

		static public RevisionNoTombstonesMetadata Meta()
		{
			// Set during type initialization. The constructor is protected, so no second instance
			// is made.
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

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Only "esDefault" and "VISTADB" exist as keys. Any other name throws
			// KeyNotFoundException from the indexer.
			MapToMeta mapMethod = mapDelegates[mapName];

			if(mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault

		private static int RegisterDelegateesDefault()
		{
			// Each register method builds whatever is still missing, so neither depends on the
			// other running first.
			lock (typeof(RevisionNoTombstonesMetadata))
			{
				if(RevisionNoTombstonesMetadata.mapDelegates == null)
				{
					RevisionNoTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(RevisionNoTombstonesMetadata.meta == null)
				{
					RevisionNoTombstonesMetadata.meta = new RevisionNoTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// A second Add under the same name would throw, so each map is registered once.
				mapDelegates.Add("esDefault", mapMethod);
		        // Building the map here fills the cache while the type is being initialized.
		        mapMethod("esDefault");
			}

			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses mapName while the store uses "esDefault". They match because only
			// that name is routed here.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Type map keys must match ColumnNames. VISTADB lists the same types with
				// different casing.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				// Source and Destination are the same table, so loads and saves share it.
				meta.Source = "RevisionNo_tombstones";
				meta.Destination = "RevisionNo_tombstones";

				// Each operation runs the stored procedure of exactly this name.
				meta.spInsert = "proc_RevisionNo_tombstonesInsert";
				meta.spUpdate = "proc_RevisionNo_tombstonesUpdate";
				meta.spDelete = "proc_RevisionNo_tombstonesDelete";
				meta.spLoadAll = "proc_RevisionNo_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RevisionNo_tombstonesLoadByPrimaryKey";

				_providerMetadataMaps["esDefault"] = meta;
			}

			return _providerMetadataMaps["esDefault"];
		}
		#endregion

		#region MAP VISTADB

		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(RevisionNoTombstonesMetadata))
			{
				if(RevisionNoTombstonesMetadata.mapDelegates == null)
				{
					RevisionNoTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(RevisionNoTombstonesMetadata.meta == null)
				{
					RevisionNoTombstonesMetadata.meta = new RevisionNoTombstonesMetadata();
				}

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

				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.Source = "RevisionNo_tombstones";
				meta.Destination = "RevisionNo_tombstones";

				meta.spInsert = "proc_RevisionNo_tombstonesInsert";
				meta.spUpdate = "proc_RevisionNo_tombstonesUpdate";
				meta.spDelete = "proc_RevisionNo_tombstonesDelete";
				meta.spLoadAll = "proc_RevisionNo_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RevisionNo_tombstonesLoadByPrimaryKey";

				_providerMetadataMaps["VISTADB"] = meta;
			}

			return _providerMetadataMaps["VISTADB"];
		}
		#endregion

		static private RevisionNoTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Registration happens through these initializers when the type is initialized, esDefault
		/// first and then VISTADB.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
