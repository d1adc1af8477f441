/*
 * Describes the WorkOrder table to EntitySpaces: eight columns with ordinals, CLR types, lengths,
 * key and null rules, plus two provider maps with the database type names, the table name and the
 * CRUD stored procedure names. When the type initializes, the static initializers register an
 * esDefault delegate and then a VISTADB delegate in a shared dictionary. Each registration also
 * creates the singleton if needed and invokes the delegate once, so both maps are cached before
 * any lookup. GetProviderMetadata returns a cached map by its provider name.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class WorkOrderMetadata : esMetadata, IMetadata
	{
		#region WorkOrderMetadata()

		/// <summary>
		/// Builds the eight column descriptions; the ordinal passed as the second argument follows
		/// the column order, 0 through 7.
		/// </summary>
		protected WorkOrderMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;		
					
			// FK_ProjectGUID is nullable and has no default. Its property name drops the
			// underscore, which is the only place where ColumnNames and PropertyNames differ.
			c = new esColumnMetadata("FK_ProjectGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FKProjectGUID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The primary key sits at ordinal 1 rather than first; its server default newid() lets
			// an insert omit it.
			c = new esColumnMetadata("WorkOrderGUID", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "WorkOrderGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata("OrderDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "OrderDate";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CompletionDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CompletionDate";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Description", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "Description";
			// 2147483647 is Int32.MaxValue, matching the unbounded text type used for this column
			// in the provider maps.
			c.CharacterMaxLength = 2147483647;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("AssignedTo", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "AssignedTo";
			// Limited to ten characters and mapped to nchar below, which is a fixed-length type in
			// SQL Server.
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// CreatedOn and ModifiedOn are plain nullable dates; nothing in this metadata gives
			// them a default.
			c = new esColumnMetadata("CreatedOn", 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("ModifiedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion
	
		/// <summary>
		/// Returns the singleton built during type initialization. Any access to a static member of
		/// this class runs the registrations first, so the result is already set.
		/// </summary>
		static public WorkOrderMetadata Meta()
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
			public const string FKProjectGUID = "FK_ProjectGUID";
			public const string WorkOrderGUID = "WorkOrderGUID";
			public const string OrderDate = "OrderDate";
			public const string CompletionDate = "CompletionDate";
			public const string Description = "Description";
			public const string AssignedTo = "AssignedTo";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{ 
			public const string FKProjectGUID = "FKProjectGUID";
			public const string WorkOrderGUID = "WorkOrderGUID";
			public const string OrderDate = "OrderDate";
			public const string CompletionDate = "CompletionDate";
			public const string Description = "Description";
			public const string AssignedTo = "AssignedTo";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
		}
		#endregion

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unknown map name throws KeyNotFoundException from the indexer before the null
			// test is reached.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault

		static private int RegisterDelegateesDefault()
		{
			// The lock covers the lazy creation of the shared dictionary and singleton as well as
			// the Add. Registering the same name twice would make Add throw.
			lock (typeof(WorkOrderMetadata))
			{
				if(WorkOrderMetadata.mapDelegates == null)
				{
					WorkOrderMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (WorkOrderMetadata.meta == null)
				{
					WorkOrderMetadata.meta = new WorkOrderMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate once here builds and caches the esDefault map while the
				// type initializes.
				mapMethod("esDefault");
			}

			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map on the first call only and stores it under the fixed key "esDefault",
			// which is the only name this delegate is registered with.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				
				// SQL Server type names paired with the CLR types of the properties.
				meta.AddTypeMap("FK_ProjectGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				meta.AddTypeMap("WorkOrderGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				meta.AddTypeMap("OrderDate", new esTypeMap("datetime", "System.DateTime"));
				
				meta.AddTypeMap("CompletionDate", new esTypeMap("datetime", "System.DateTime"));
				
				meta.AddTypeMap("Description", new esTypeMap("text", "System.String"));
				
				meta.AddTypeMap("AssignedTo", new esTypeMap("nchar", "System.String"));				
				
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				

				
				// The same table is used as the read source and the write destination.
				meta.Source = "WorkOrder";
				meta.Destination = "WorkOrder";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key.
				meta.spInsert = "proc_WorkOrderInsert";				
				meta.spUpdate = "proc_WorkOrderUpdate";		
				meta.spDelete = "proc_WorkOrderDelete";
				meta.spLoadAll = "proc_WorkOrderLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP VISTADB

		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(WorkOrderMetadata))
			{
				if(WorkOrderMetadata.mapDelegates == null)
				{
					WorkOrderMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (WorkOrderMetadata.meta == null)
				{
					WorkOrderMetadata.meta = new WorkOrderMetadata();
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
					
				
				// Mirrors the esDefault map using VistaDB's casing of the type names.
				meta.AddTypeMap("FK_ProjectGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				meta.AddTypeMap("WorkOrderGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				meta.AddTypeMap("OrderDate", new esTypeMap("DateTime", "System.DateTime"));
				
				meta.AddTypeMap("CompletionDate", new esTypeMap("DateTime", "System.DateTime"));
				
				meta.AddTypeMap("Description", new esTypeMap("Text", "System.String"));
				
				meta.AddTypeMap("AssignedTo", new esTypeMap("NChar", "System.String"));				
				
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				

				
				meta.Source = "WorkOrder";
				meta.Destination = "WorkOrder";
				
				meta.spInsert = "proc_WorkOrderInsert";				
				meta.spUpdate = "proc_WorkOrderUpdate";		
				meta.spDelete = "proc_WorkOrderDelete";
				meta.spLoadAll = "proc_WorkOrderLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		static WorkOrderMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
