/*
 * Describes the tombstone table to the data layer: its three columns, their SQL types, the source
 * and destination table, and the stored procedure names. A single static instance is built during
 * type initialization. The two static fields at the end run RegisterDelegateesDefault and then
 * RegisterDelegateVISTADB in textual order. Each registers a map delegate under its name and calls
 * it once, so that provider's metadata is built and cached in _providerMetadataMaps.
 * GetProviderMetadata later finds the delegate by map name and returns the cached metadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class WorkOrderDetailTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton created by whichever registration method runs first; Meta() hands it to
		/// entities, collections and queries.
		/// </summary>
		private static WorkOrderDetailTombstonesMetadata meta;
		/// <summary>
		/// Map name to the delegate that builds that provider's metadata; filled only by the
		/// registration methods.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Ordinals 0, 1 and 2 must match the column order. Id is the only primary key column and
		/// has a database default. DeletedPK and DeletedDate are nullable.
		/// </summary>
		protected WorkOrderDetailTombstonesMetadata()
		{
			this._columns = new esColumnMetadataCollection();
			
			esColumnMetadata col;
			
			col = new esColumnMetadata(WorkOrderDetailTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = WorkOrderDetailTombstonesMetadata.PropertyNames.Id;
			col.IsInPrimaryKey = true;
			col.NumericPrecision = 0;
			col.HasDefault = true;
 			// The text is an SQL default expression that the database evaluates, not a .NET value.
 			col.Default = "(newid())";
			this._columns.Add(col);
			
			col = new esColumnMetadata(WorkOrderDetailTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = WorkOrderDetailTombstonesMetadata.PropertyNames.DeletedPK;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			this._columns.Add(col);
			
			col = new esColumnMetadata(WorkOrderDetailTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = WorkOrderDetailTombstonesMetadata.PropertyNames.DeletedDate;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			this._columns.Add(col);
	
		}
		
		static public WorkOrderDetailTombstonesMetadata Meta()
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
		/// A mapName that was never registered makes the Dictionary indexer throw
		/// KeyNotFoundException, so the null branch only covers a key registered with a null
		/// delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// MAP esDefault is called when no other provider mapping overrides match 
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(WorkOrderDetailTombstonesMetadata))
			{
                // The first registration to run creates the dictionary and singleton. The second
                // finds them already present and reuses them.
                if (WorkOrderDetailTombstonesMetadata.mapDelegates == null)
                {
                    WorkOrderDetailTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (WorkOrderDetailTombstonesMetadata.meta == null)
                {
                    WorkOrderDetailTombstonesMetadata.meta = new WorkOrderDetailTombstonesMetadata();
                }
                
				// The delegate is bound to the singleton and called right away, so the metadata is
				// cached before any query asks for it. Dictionary.Add throws on a duplicate name,
				// which relies on this method running once.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// The cache is checked under mapName but written and read under the literal key; the
		/// registered call passes "esDefault", so both refer to the same entry.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata _providerMetadata = new esProviderSpecificMetadata();

				// SQL Server type names paired with the .NET types the columns hold.
				_providerMetadata.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				_providerMetadata.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				_providerMetadata.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				_providerMetadata.Source = "WorkOrderDetail_tombstones";
				_providerMetadata.Destination = "WorkOrderDetail_tombstones";
				
				// These procedure names are used when access goes through stored procedures, for
				// example spLoadByPrimaryKey in LoadByPrimaryKeyStoredProcedure.
				_providerMetadata.spInsert = "proc_WorkOrderDetail_tombstonesInsert";
				_providerMetadata.spUpdate = "proc_WorkOrderDetail_tombstonesUpdate";
				_providerMetadata.spDelete = "proc_WorkOrderDetail_tombstonesDelete";
				_providerMetadata.spLoadAll = "proc_WorkOrderDetail_tombstonesLoadAll";
				_providerMetadata.spLoadByPrimaryKey = "proc_WorkOrderDetail_tombstonesLoadByPrimaryKey";
				
		
				

				_providerMetadataMaps["esDefault"] = _providerMetadata;
			}
			return _providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region MAP VISTADB
		
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(WorkOrderDetailTombstonesMetadata))
			{
                if (WorkOrderDetailTombstonesMetadata.mapDelegates == null)
                {
                    WorkOrderDetailTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (WorkOrderDetailTombstonesMetadata.meta == null)
                {
                    WorkOrderDetailTombstonesMetadata.meta = new WorkOrderDetailTombstonesMetadata();
                }
                
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// Same layout as esDefault except that the type names are capitalized. It is cached under
		/// "VISTADB".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata _providerMetadata = new esProviderSpecificMetadata();

				_providerMetadata.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				_providerMetadata.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				_providerMetadata.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				_providerMetadata.Source = "WorkOrderDetail_tombstones";
				_providerMetadata.Destination = "WorkOrderDetail_tombstones";
				
				_providerMetadata.spInsert = "proc_WorkOrderDetail_tombstonesInsert";
				_providerMetadata.spUpdate = "proc_WorkOrderDetail_tombstonesUpdate";
				_providerMetadata.spDelete = "proc_WorkOrderDetail_tombstonesDelete";
				_providerMetadata.spLoadAll = "proc_WorkOrderDetail_tombstonesLoadAll";
				_providerMetadata.spLoadByPrimaryKey = "proc_WorkOrderDetail_tombstonesLoadByPrimaryKey";
				
		
				

				_providerMetadataMaps["VISTADB"] = _providerMetadata;
			}
			return _providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// The return values are unused. Declaring these fields forces both registrations to run
		/// during type initialization, before Meta() can be read.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
