/*
 * Describes the table's three columns and holds, for each provider, the database types, the source
 * and destination table and the stored procedure names. One shared instance is created by the
 * static registration methods, which run as static field initializers in declaration order:
 * esDefault, then VISTADB. Each registration stores a delegate in mapDelegates and calls it once
 * to build and cache its map. GetProviderMetadata then looks up that delegate by map name.
 */
using System;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile;

using System.Collections.Generic;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class ProjectRevisionsTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor

		/// <summary>
		/// Protected, so only the static registration creates the shared instance.
		/// </summary>
		protected ProjectRevisionsTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();

			esColumnMetadata c;
			

			#region ID
			c = new esColumnMetadata(
				"ID", 
				0, 
				typeof(System.Guid), 
				esSystemType.Guid
				);

			c.PropertyName = "Id";
			// ID is the only key column and has the server default (newid()), so inserts may leave
			// it unset.
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
		#endregion

		#region DeletedPK
			c = new esColumnMetadata(
				"DeletedPK", 
				1, 
				typeof(System.Guid), 
				esSystemType.Guid
				);

			c.PropertyName = "DeletedPK";
			c.NumericPrecision = 0;
			// DeletedPK and DeletedDate are nullable, which matches the nullable entity
			// properties.
			c.IsNullable = true;
			_columns.Add(c);
		#endregion

		#region DeletedDate
			c = new esColumnMetadata(
				"DeletedDate", 
				2, 
				typeof(System.DateTime), 
				esSystemType.DateTime
				);

			c.PropertyName = "DeletedDate";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		#endregion
				
		}
		#endregion
		
		/// <summary>
		/// Never null once the type is initialized, because the static initializers set it.
		/// </summary>
		static public ProjectRevisionsTombstonesMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base._dataID; }
		}

		/// <summary>
		/// Always true, for every caller.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names; these differ from PropertyNames only for ID versus Id.
		/// </summary>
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
		
		#region ColumnProperties

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for an unregistered name; the
			// null branch covers only a null delegate.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region esDefault
		
		/// <summary>
		/// Either registration may run first, so each one creates the dictionary and the shared
		/// instance if they are missing, under a lock on the type.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectRevisionsTombstonesMetadata))
			{
                if(ProjectRevisionsTombstonesMetadata.mapDelegates == null)
                {
                    ProjectRevisionsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
				if (meta == null)
				{
					meta = new ProjectRevisionsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws ArgumentException if "esDefault" is registered twice.
				mapDelegates.Add("esDefault", mapMethod);
				// Calls the delegate once so the map is built and cached at startup.
				mapMethod("esDefault");
			}
			return 0;
		}	

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Each map is built once and then served from _providerMetadataMaps.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				
					
				// Type names use the uniqueidentifier and datetime spelling of SQL Server.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				
					
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				
					
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
				
				// Reads and writes both target the same table.
				meta.Source = "ProjectRevisions_tombstones";
				meta.Destination = "ProjectRevisions_tombstones";
				
				// These procedures are used when the access type is not DynamicSQL, as in
				// LoadByPrimaryKeyStoredProcedure.
				meta.spInsert = "proc_ProjectRevisions_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectRevisions_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectRevisions_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectRevisions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectRevisions_tombstonesLoadByPrimaryKey";
				
				// Stored under the literal "esDefault" while the entry check uses mapName; the two
				// agree only because registration calls this with "esDefault".
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region VISTADB
		
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectRevisionsTombstonesMetadata))
			{
                if(ProjectRevisionsTombstonesMetadata.mapDelegates == null)
                {
                    ProjectRevisionsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
				if (meta == null)
				{
					meta = new ProjectRevisionsTombstonesMetadata();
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

				
				
					
				// Same layout as esDefault, with the VISTADB capitalization of the type names.
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
					
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
					
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				
				
				meta.Source = "ProjectRevisions_tombstones";
				meta.Destination = "ProjectRevisions_tombstones";
				
				meta.spInsert = "proc_ProjectRevisions_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectRevisions_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectRevisions_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectRevisions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectRevisions_tombstonesLoadByPrimaryKey";
				
				// Stored under the literal "VISTADB", which matches the name registration passes
				// in.
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		/// <summary>
		/// These initializers run the registrations during type initialization in textual order, so
		/// esDefault is registered before VISTADB.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
		#endregion	
				
		static private ProjectRevisionsTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
	}
}
