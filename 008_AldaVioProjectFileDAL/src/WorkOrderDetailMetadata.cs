/*
 * Describes the WorkOrderDetail table to EntitySpaces: nine columns with their types, key,
 * nullability and default, plus one provider-specific map per registered map name giving SQL type
 * names, source and destination table and stored procedure names. The static field initializers at
 * the end call the two registration methods while the type initializes. Each of them locks on the
 * type, creates the shared delegate dictionary and the single metadata instance if they are still
 * null, adds its builder delegate and calls it once, so its map is built and cached in that
 * instance. GetProviderMetadata later finds a builder by map name and returns the cached map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class WorkOrderDetailMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single instance handed out by Meta; created by whichever registration method runs
		/// first and shared by both builder delegates.
		/// </summary>
		private static WorkOrderDetailMetadata meta;
		/// <summary>
		/// Map name to builder delegate, filled with "esDefault" and "VISTADB" by the registration
		/// methods; static, so every instance sees the same entries.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Protected so instances come from the registration methods; columns are added in ordinal
		/// order 0 to 8, and the ordinal passed to each one matches its position in the collection.
		/// </summary>
		protected WorkOrderDetailMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
	
			// The only primary key column and the only one with a default, stored as the database
			// expression text; it is also the only column not marked nullable.
			c = new esColumnMetadata("WorkDetGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "WorkDetGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "(newid())";
			_columns.Add(c);
				
			// Item and Description are the only length-limited columns, 50 characters each.
			c = new esColumnMetadata("Item", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "Item";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Description", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "Description";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CableID", 3, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "CableID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("SysNameID", 4, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SysNameID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CktID", 5, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "CktID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// The only column whose database name (FK_WorkOrder) differs from its property name
			// (FKWorkOrder); the type maps below key on the database name.
			c = new esColumnMetadata("FK_WorkOrder", 6, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FKWorkOrder";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CreatedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
		}
		
		static public WorkOrderDetailMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{ 
			get { return base._dataID; }
		}	

		/// <summary>
		/// Always true; two maps are registered for this type.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
		
		public esColumnMetadataCollection Columns 
		{
			get	{ return base._columns; }
		}
		
		/// <summary>
		/// An unregistered name makes the dictionary indexer throw KeyNotFoundException; a
		/// registered name returns the map its builder cached at registration.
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
		/// Returns 0 only so it can initialize a static field. The lock and both null checks let
		/// either registration method be the first to run and still leave one dictionary and one
		/// instance. Dictionary.Add throws on a repeated key, so each registration can succeed only
		/// once.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(WorkOrderDetailMetadata))
			{
                if(WorkOrderDetailMetadata.mapDelegates == null)
                {
					WorkOrderDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

				if (WorkOrderDetailMetadata.meta == null)
				{
					WorkOrderDetailMetadata.meta = new WorkOrderDetailMetadata();
				}

				// Bound to the singleton, so the map it builds is cached in that instance's
				// _providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Builds and caches the map now, so later lookups only read the cache.
				mapMethod("esDefault");
			}
			return 0;
		}
	
		/// <summary>
		/// The first call builds the map and stores it under "esDefault"; later calls with that
		/// name return the same object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Keys are database column names; the SQL type names here are lower case, which is
				// the only difference from the VISTADB map.
				meta.AddTypeMap("WorkDetGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("Item", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("CableID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("SysNameID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("CktID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("FK_WorkOrder", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				meta.Source = "WorkOrderDetail";
				meta.Destination = "WorkOrderDetail";
				
				// Stored procedures for insert, update, delete, load-all and load-by-key, used
				// when the entity works through stored procedures.
				meta.spInsert = "proc_WorkOrderDetailInsert";				
				meta.spUpdate = "proc_WorkOrderDetailUpdate";		
				meta.spDelete = "proc_WorkOrderDetailDelete";
				meta.spLoadAll = "proc_WorkOrderDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderDetailLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP VISTADB

		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(WorkOrderDetailMetadata))
			{
                if(WorkOrderDetailMetadata.mapDelegates == null)
                {
					WorkOrderDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

				if (WorkOrderDetailMetadata.meta == null)
				{
					WorkOrderDetailMetadata.meta = new WorkOrderDetailMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
	
		/// <summary>
		/// Same table, columns and procedure names as esDefault; only the casing of the SQL type
		/// names differs.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("WorkDetGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("Item", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("Description", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("CableID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("SysNameID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("CktID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("FK_WorkOrder", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
				

                
				meta.Source = "WorkOrderDetail";
				meta.Destination = "WorkOrderDetail";

				meta.spInsert = "proc_WorkOrderDetailInsert";				
				meta.spUpdate = "proc_WorkOrderDetailUpdate";		
				meta.spDelete = "proc_WorkOrderDetailDelete";
				meta.spLoadAll = "proc_WorkOrderDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderDetailLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		#endregion

		/// <summary>
		/// Static initializers run in textual order, so esDefault is registered before VISTADB, and
		/// both run before Meta can return the instance.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();

		/// <summary>
		/// Database column names; PropertyNames below holds entity property names, and the two
		/// differ only for FKWorkOrder.
		/// </summary>
		public class ColumnNames
		{
			public const string WorkDetGUID = "WorkDetGUID";
			public const string Item = "Item";
			public const string Description = "Description";
			public const string CableID = "CableID";
			public const string SysNameID = "SysNameID";
			public const string CktID = "CktID";
			public const string FKWorkOrder = "FK_WorkOrder";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
		}
		
		public class PropertyNames
		{
			public const string WorkDetGUID = "WorkDetGUID";
			public const string Item = "Item";
			public const string Description = "Description";
			public const string CableID = "CableID";
			public const string SysNameID = "SysNameID";
			public const string CktID = "CktID";
			public const string FKWorkOrder = "FKWorkOrder";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
		}
	}
}
