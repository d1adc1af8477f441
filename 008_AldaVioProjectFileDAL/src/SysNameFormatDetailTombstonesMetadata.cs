/*
 * Describes the SysNameFormatDetail_tombstones table to EntitySpaces and carries its rows through
 * XML serialization. The metadata class keeps one shared instance, whose constructor lists the
 * three columns. Static field initializers run the registration methods in textual order,
 * esDefault first and VISTADB second. Each one stores a delegate in mapDelegates and calls it
 * once, which builds and caches that provider's table, stored procedure and type map.
 * GetProviderMetadata later reaches a map by name through those delegates, and the proxy stub
 * turns an entity collection into a serializable list of stubs and back.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
#region EntitySpaces.Core XML Serialization Proxy Collections

#region SysNameFormatDetailTombstonesCollectionProxyStub
/// <summary>
/// XML-serializable form of an entity collection: the constructor copies entities into Collection
/// as per-entity stubs, and GetCollection turns those stubs back into entities.
/// </summary>
[Serializable]
[System.Xml.Serialization.XmlType("SysNameFormatDetailTombstonesCollectionProxyStub")]
public class SysNameFormatDetailTombstonesCollectionProxyStub : esEntityCollectionProxyStub
{
	#region Constructors
	protected SysNameFormatDetailTombstonesCollectionProxyStub() { }
    
	/// <summary>
	/// Copies every row visible under the filter, keeping all columns of each.
	/// </summary>
	public SysNameFormatDetailTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) { }
	
	public SysNameFormatDetailTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }
	#endregion

	#region Exposed Properties
	public override Type GetEntityType() { return typeof(SysNameFormatDetailTombstones); }
	#endregion
	
	#region Internal Constructors

	/// <summary>
	/// Widens the collection's RowStateFilter so deleted rows are copied too and, with
	/// dirtyRowsOnly, drops unchanged rows, then restores it. For example, from
	/// Unchanged|Added|ModifiedCurrent with dirtyRowsOnly true, the loop sees
	/// Added|ModifiedCurrent|Deleted and the filter ends at its starting value. The restore uses
	/// XOR, so it returns to the start only when Deleted was off and Unchanged on before the call.
	/// </summary>
	public SysNameFormatDetailTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
	{
		coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;
		
		if (dirtyRowsOnly)
		{
		    coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
		}
		
		// Iterates under the filter just set and hands dirtyColumnsOnly to each stub.
		foreach (SysNameFormatDetailTombstones e in coll)
		{
		    this.Collection.Add(new SysNameFormatDetailTombstonesProxyStub(e, dirtyColumnsOnly));
		}
		
		coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;
		
		if (dirtyRowsOnly)
		{
		    coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
		}
	}
	
	#endregion
	
	/// <summary>
	/// Not serialized, so after deserialization GetCollection builds it again from Collection.
	/// </summary>
	[System.NonSerialized]
	private SysNameFormatDetailTombstonesCollection _coll;
	/// <summary>
	/// The serialized content: one stub per copied entity.
	/// </summary>
	public List<SysNameFormatDetailTombstonesProxyStub> Collection = new List<SysNameFormatDetailTombstonesProxyStub>();
	
	/// <summary>
	/// Attaches each stub's entity on the first call and returns that same instance afterwards, so
	/// stubs added to Collection later are not picked up.
	/// </summary>
	public SysNameFormatDetailTombstonesCollection GetCollection()
	{
		if(_coll == null)
		{
			_coll = new SysNameFormatDetailTombstonesCollection();

			foreach (SysNameFormatDetailTombstonesProxyStub entity in this.Collection)
			{
				_coll.AttachEntity(entity.Entity);
			}
		}
		
		return _coll;
	}

}
#endregion

#endregion

#region EntitySpaces.Core MetadataSource
/// <summary>
/// Column and provider mapping for SysNameFormatDetail_tombstones; one static instance is shared
/// through Meta().
/// </summary>
[Serializable]
public class SysNameFormatDetailTombstonesMetadata : esMetadata, IMetadata
{
	#region Protected Static Members	
	/// <summary>
	/// The shared instance, created by whichever registration method runs first.
	/// </summary>
	private static SysNameFormatDetailTombstonesMetadata meta;
	/// <summary>
	/// Map name to delegate that builds that provider's metadata; filled with "esDefault" and
	/// "VISTADB".
	/// </summary>
	protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
	/// <summary>
	/// The value is always 0; the initializer serves to run the esDefault registration during
	/// static initialization.
	/// </summary>
	static int _esDefault = RegisterDelegateesDefault();
	#endregion	

	protected SysNameFormatDetailTombstonesMetadata()
	{
		_columns = new esColumnMetadataCollection();
		esColumnMetadata c;

		// Ordinal 0, the primary key; Default records the database-side newid() default used when
		// no value is given.
		c = new esColumnMetadata(SysNameFormatDetailTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
		c.PropertyName = SysNameFormatDetailTombstonesMetadata.PropertyNames.Id;
		c.IsInPrimaryKey = true;
		c.NumericPrecision = 0;
		c.HasDefault = true;
		c.Default = @"(newid())";
		_columns.Add(c);

		// DeletedPK and DeletedDate, ordinals 1 and 2, may be null.
		c = new esColumnMetadata(SysNameFormatDetailTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
		c.PropertyName = SysNameFormatDetailTombstonesMetadata.PropertyNames.DeletedPK;
		c.NumericPrecision = 0;
		c.IsNullable = true;
		_columns.Add(c);

		c = new esColumnMetadata(SysNameFormatDetailTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
		c.PropertyName = SysNameFormatDetailTombstonesMetadata.PropertyNames.DeletedDate;
		c.NumericPrecision = 0;
		c.IsNullable = true;
		_columns.Add(c);
	}
	
	static public SysNameFormatDetailTombstonesMetadata Meta()
	{
		return meta;
	}	
	
	public Guid DataID
	{
		get { return base._dataID; }
	}	
	
	/// <summary>
	/// True, so callers choose provider metadata by map name through GetProviderMetadata.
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
	/// A name that was never registered throws KeyNotFoundException from the dictionary indexer
	/// rather than returning null.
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
	/// Maps to SysNameFormatDetail_tombstones
	/// </summary>
	private static int RegisterDelegateesDefault()
	{
		// This is only executed once per the life of the application
		lock (typeof(SysNameFormatDetailTombstonesMetadata))
		{
			// Either registration method may run first, so each creates the dictionary and the
			// shared instance when still missing.
			if (SysNameFormatDetailTombstonesMetadata.mapDelegates == null)
			{
				SysNameFormatDetailTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
			}
			
			if (SysNameFormatDetailTombstonesMetadata.meta == null)
			{
				SysNameFormatDetailTombstonesMetadata.meta = new SysNameFormatDetailTombstonesMetadata();
			}

			MapToMeta mapMethod = new MapToMeta(meta.esDefault);			
			// Add throws on a duplicate key, so each name is registered once; calling the delegate
			// right away builds and caches the map.
			mapDelegates.Add("esDefault", mapMethod);
			mapMethod("esDefault");

		}
		return 0;
	}				
	
	private esProviderSpecificMetadata esDefault(string mapName)
	{
		// Checks mapName but stores and returns under the fixed key esDefault; both agree because
		// this delegate is invoked only with that name.
		if(!_providerMetadataMaps.ContainsKey(mapName))
		{
			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
			
			
			
			// Database type and CLR type for each column name.
			meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
			
			
			meta.Source = "SysNameFormatDetail_tombstones";
			meta.Destination = "SysNameFormatDetail_tombstones";
			
			// Procedure names used when the connection loads and saves through stored procedures.
			meta.spInsert = "proc_SysNameFormatDetail_tombstonesInsert";				
			meta.spUpdate = "proc_SysNameFormatDetail_tombstonesUpdate";		
			meta.spDelete = "proc_SysNameFormatDetail_tombstonesDelete";
			meta.spLoadAll = "proc_SysNameFormatDetail_tombstonesLoadAll";
			meta.spLoadByPrimaryKey = "proc_SysNameFormatDetail_tombstonesLoadByPrimaryKey";
				
			
			this._providerMetadataMaps["esDefault"] = meta;
		}

		return this._providerMetadataMaps["esDefault"];
	}

	#endregion

/// <summary>
/// Declared after _esDefault, so it runs second and finds meta and mapDelegates already created.
/// </summary>
static private int _VISTADB = RegisterDelegateVISTADB();
	
	#region MAP VISTADB
	
	/// <summary>
	/// Maps to SysNameFormatDetail_tombstones
	/// </summary>
	private static int RegisterDelegateVISTADB()
	{
		// This is only executed once per the life of the application
		lock (typeof(SysNameFormatDetailTombstonesMetadata))
		{
			if(SysNameFormatDetailTombstonesMetadata.mapDelegates == null)
			{
				SysNameFormatDetailTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
			}
			
			if(SysNameFormatDetailTombstonesMetadata.meta == null)
			{
				SysNameFormatDetailTombstonesMetadata.meta = new SysNameFormatDetailTombstonesMetadata();
			}
			
			MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
			mapDelegates.Add("VISTADB", mapMethod);
			mapMethod("VISTADB");
		}
		return 0;
	}	

	private esProviderSpecificMetadata VISTADB(string mapName)
	{
		// Same steps as esDefault, differing only in the type name spelling and the cache key.
		if(!_providerMetadataMaps.ContainsKey(mapName))
		{
			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
			
			
			
			meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
			meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
			meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
			
			
			meta.Source = "SysNameFormatDetail_tombstones";
			meta.Destination = "SysNameFormatDetail_tombstones";
			
			meta.spInsert = "proc_SysNameFormatDetail_tombstonesInsert";				
			meta.spUpdate = "proc_SysNameFormatDetail_tombstonesUpdate";		
			meta.spDelete = "proc_SysNameFormatDetail_tombstonesDelete";
			meta.spLoadAll = "proc_SysNameFormatDetail_tombstonesLoadAll";
			meta.spLoadByPrimaryKey = "proc_SysNameFormatDetail_tombstonesLoadByPrimaryKey";
				
			this._providerMetadataMaps["VISTADB"] = meta;
		}

		return this._providerMetadataMaps["VISTADB"];
	}
	
	#endregion
		
}
#endregion

}
