/*
 * Describes the KitsRelations_tombstones table for EntitySpaces. It has three columns: a GUID
 * primary key with a database default, a nullable GUID DeletedPK and a nullable DeletedDate.
 * Per-provider maps name the table, the column database types and the stored procedures. One
 * shared instance is built by the static field initializers, which register one map builder per
 * provider name under a type lock and call each builder once so its map is cached.
 * GetProviderMetadata then finds a builder by name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public class KitsRelationsTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructors
	
		protected KitsRelationsTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

	
			// Ordinals 0 to 2 fix column order; ID is the sole primary key, and its declared
			// newid() default lets the database generate it.
			c = new esColumnMetadata(KitsRelationsTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = KitsRelationsTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata(KitsRelationsTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = KitsRelationsTombstonesMetadata.PropertyNames.DeletedPK;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(KitsRelationsTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = KitsRelationsTombstonesMetadata.PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Never null once the type is initialized, because the static initializers below create
		/// the instance before any static member can be used.
		/// </summary>
		static public KitsRelationsTombstonesMetadata Meta()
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
	
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name never registered, so
			// only esDefault and VISTADB resolve.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if(mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		private static int RegisterDelegateesDefault()
		{
			// Each registration runs once from a static initializer; Add would throw if the same
			// name were registered twice.
			lock (typeof(KitsRelationsTombstonesMetadata))
			{
				if(KitsRelationsTombstonesMetadata.mapDelegates == null)
				{
					KitsRelationsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(KitsRelationsTombstonesMetadata.meta == null)
				{
					KitsRelationsTombstonesMetadata.meta = new KitsRelationsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
		        // Invoking the builder immediately caches its map, so later lookups return that
		        // same object.
		        mapMethod("esDefault");
				
			}	
			
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Only the esDefault name is registered for this builder, so the checked key and the
			// stored key refer to the same entry.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
											
				// Types use the uniqueidentifier and datetime names; the VISTADB map below uses
				// its own casing for the same columns.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));						
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));						
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				// Source is read from and Destination written to; both name the same table.
				meta.Source = "KitsRelations_tombstones";
				meta.Destination = "KitsRelations_tombstones";
				
				meta.spInsert = "proc_KitsRelations_tombstonesInsert";				
				meta.spUpdate = "proc_KitsRelations_tombstonesUpdate";		
				meta.spDelete = "proc_KitsRelations_tombstonesDelete";
				meta.spLoadAll = "proc_KitsRelations_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_KitsRelations_tombstonesLoadByPrimaryKey";
				
	
				_providerMetadataMaps["esDefault"] = meta;
			}
			
			return _providerMetadataMaps["esDefault"];
		}
		#endregion		
		
		#region MAP VISTADB
		
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(KitsRelationsTombstonesMetadata))
			{
				if(KitsRelationsTombstonesMetadata.mapDelegates == null)
				{
					KitsRelationsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(KitsRelationsTombstonesMetadata.meta == null)
				{
					KitsRelationsTombstonesMetadata.meta = new KitsRelationsTombstonesMetadata();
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
											
				// Same columns, table and procedures as esDefault; only the type name casing
				// differs.
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));						
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));						
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.Source = "KitsRelations_tombstones";
				meta.Destination = "KitsRelations_tombstones";
				
				meta.spInsert = "proc_KitsRelations_tombstonesInsert";				
				meta.spUpdate = "proc_KitsRelations_tombstonesUpdate";		
				meta.spDelete = "proc_KitsRelations_tombstonesDelete";
				meta.spLoadAll = "proc_KitsRelations_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_KitsRelations_tombstonesLoadByPrimaryKey";
				
	
				_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return _providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		/// <summary>
		/// These have no initializers and are declared first; static initializers run in text
		/// order, so _esDefault and then _VISTADB create and fill them during type initialization.
		/// </summary>
		static private KitsRelationsTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
