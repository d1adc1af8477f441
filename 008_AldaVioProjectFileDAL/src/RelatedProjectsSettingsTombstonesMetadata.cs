/*
 * Describes the RelatedProjectsSettings_tombstones table: a Guid key ID, a nullable Guid DeletedPK
 * and a nullable DeletedDate, with their property names and, for each provider key, type maps,
 * table names and stored procedure names. During type initialization the two static field
 * initializers create the shared instance and delegate dictionary, register one builder each for
 * "esDefault" and "VISTADB", and call it once so its metadata is cached. GetProviderMetadata then
 * dispatches by key to those builders, which return the cached object.
 */
using System;
using AldaVio.ProjectFile.DAL;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class RelatedProjectsSettingsTombstonesMetadata : esMetadata, IMetadata
	{		

		#region Properties

		public Guid DataID
		{
			get
			{
				return base._dataID;
			}
		}

		public bool MultiProviderMode 
		{
			get
			{
				return true;
			}
		}

		public esColumnMetadataCollection Columns
		{
			get
			{
				return base._columns;
			}
		}

		public static RelatedProjectsSettingsTombstonesMetadata Meta()
		{
			return meta;	
		}
		#endregion

		#region esProviderSpecificMetadata methods

		/// <summary>
		/// Invokes the builder registered under mapName; for the two keys registered here, that
		/// returns the object cached during type initialization.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if(mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		/// <summary>
		/// Registration calls this with "esDefault", which is also the cache key written and read
		/// below, so the first call builds the metadata and later calls return the same object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!this._providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				

				// Pairs each column name with a database type name and a .NET type; the names must
				// match those added in the constructor.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
				meta.Source = "RelatedProjectsSettings_tombstones";
				meta.Destination = "RelatedProjectsSettings_tombstones";
				
				meta.spInsert = "proc_RelatedProjectsSettings_tombstonesInsert";				
				meta.spUpdate = "proc_RelatedProjectsSettings_tombstonesUpdate";		
				meta.spDelete = "proc_RelatedProjectsSettings_tombstonesDelete";
				meta.spLoadAll = "proc_RelatedProjectsSettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsSettings_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Same table, columns and procedures as esDefault, cached under "VISTADB", with
		/// differently capitalized type names.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!this._providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				

				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				
				meta.Source = "RelatedProjectsSettings_tombstones";
				meta.Destination = "RelatedProjectsSettings_tombstones";
				
				meta.spInsert = "proc_RelatedProjectsSettings_tombstonesInsert";				
				meta.spUpdate = "proc_RelatedProjectsSettings_tombstonesUpdate";		
				meta.spDelete = "proc_RelatedProjectsSettings_tombstonesDelete";
				meta.spLoadAll = "proc_RelatedProjectsSettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsSettings_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		/// <summary>
		/// Column ID maps to property Id, while the other two keep the same spelling here, in
		/// PropertyNames and in the constructor.
		/// </summary>
		public class ColumnNames
		{ 
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}

		public class PropertyNames
		{ 
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}

		#region MapDelegates

		/// <summary>
		/// Kept only for their initializers, which run in this order during type initialization;
		/// the returned 0 is not read in this class.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();

		#endregion

		static private RelatedProjectsSettingsTombstonesMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Adds each column with its ordinal; the _columns[n] lines rely on the Add order matching
		/// those ordinals 0, 1 and 2.
		/// </summary>
		protected RelatedProjectsSettingsTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			_columns.Add(new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid));
			_columns[0].PropertyName = "Id";
			_columns[0].IsInPrimaryKey = true;
			_columns[0].NumericPrecision = 0;
			// Only the key column has a database default, (newid()), and it is not marked
			// nullable.
			_columns[0].HasDefault = true;
			_columns[0].Default = @"(newid())";
			_columns.Add(new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid));
			_columns[1].PropertyName = "DeletedPK";
			_columns[1].NumericPrecision = 0;
			_columns[1].IsNullable = true;
			_columns.Add(new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime));
			_columns[2].PropertyName = "DeletedDate";
			_columns[2].NumericPrecision = 0;
			_columns[2].IsNullable = true;			
		}		

		/// <summary>
		/// Creates the shared dictionary and instance if absent, then registers and primes the
		/// esDefault builder; Dictionary.Add throws on a repeated key, so this must run once.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{			
			lock (typeof(RelatedProjectsSettingsTombstonesMetadata))
			{		
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}
				if (RelatedProjectsSettingsTombstonesMetadata.meta == null)
				{
					RelatedProjectsSettingsTombstonesMetadata.meta = new RelatedProjectsSettingsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}

		/// <summary>
		/// Runs after RegisterDelegateesDefault, so both statics already exist; the null checks
		/// would still create them if the order changed.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{			
			lock (typeof(RelatedProjectsSettingsTombstonesMetadata))
			{		
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}
				if (RelatedProjectsSettingsTombstonesMetadata.meta == null)
				{
					RelatedProjectsSettingsTombstonesMetadata.meta = new RelatedProjectsSettingsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}

			return 0;
		}	
	}
}
