/*
 * Holds two EntitySpaces types for the Circuits_tombstones table. The proxy stub copies a live
 * collection into a serializable list of per-entity stubs. It widens the collection's row-state
 * filter for that copy so deleted rows are included, and it can rebuild a collection from the list
 * on demand. The metadata class describes the table's three columns and its per-provider maps. Its
 * static initializers register esDefault first and then VISTADB; each creates the shared singleton
 * and delegate dictionary if needed and builds its map at once under a type lock.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "CircuitsTombstonesCollectionProxyStub")]
	public class CircuitsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Private Methods

		/// <summary>
		/// Not serialized, so after a round trip it is null and GetCollection rebuilds it from
		/// Collection.
		/// </summary>
		[NonSerialized]
		private CircuitsTombstonesCollection _coll;

		/// <summary>
		/// The serialized payload: one stub per entity, taken at construction.
		/// </summary>
		public List<CircuitsTombstonesProxyStub> Collection = new List<CircuitsTombstonesProxyStub>();

		/// <summary>
		/// Leaves Collection empty.
		/// </summary>
		protected CircuitsTombstonesCollectionProxyStub()
		{
		}
		
		public CircuitsTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}

		public override Type GetEntityType()
		{
			return typeof(CircuitsTombstones);
		}
			
		public CircuitsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		/// <summary>
		/// The Deleted flag is added so enumeration also yields deleted rows. With dirtyRowsOnly
		/// the Unchanged flag is toggled off by XOR. For example, a CurrentRows filter (Unchanged,
		/// Added, ModifiedCurrent) becomes Added, ModifiedCurrent, Deleted during the loop.
		/// </summary>
		public CircuitsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}
			
			foreach (CircuitsTombstones entity in coll)
			{
				// dirtyColumnsOnly is passed through to each entity stub.
				Collection.Add(new CircuitsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			// After the loop both flags are toggled back by XOR, undoing the changes made before
			// it.
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}
		}

		/// <summary>
		/// Built once, on the first call, by attaching each stub's Entity. Later calls return that
		/// same collection, so stubs added to Collection afterwards do not appear in it.
		/// </summary>
		public CircuitsTombstonesCollection GetCollection()
		{
			if(_coll == null)
			{
				_coll = new CircuitsTombstonesCollection();
				
				foreach (CircuitsTombstonesProxyStub entity in Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}
			
			return _coll;
		}
		
		#endregion
		
	}

	[Serializable]
	public class CircuitsTombstonesMetadata : esMetadata, IMetadata
	{
		private static CircuitsTombstonesMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;

		#region Protected Constructor
	
        /// <summary>
        /// Column ID maps to property Id and is the sole key, with the server default (newid()).
        /// DeletedPK and DeletedDate are nullable.
        /// </summary>
        protected CircuitsTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
	
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;	
			c.NumericPrecision = 0;	
			c.HasDefault = true;	
			c.Default = @"(newid())";	
			_columns.Add(c);

			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DeletedPK";	
			c.NumericPrecision = 0;	
			c.IsNullable = true;	
			_columns.Add(c);

			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DeletedDate";	
			c.NumericPrecision = 0;	
			c.IsNullable = true;	
			_columns.Add(c);
		}
	
		#endregion

		#region Methods

		public static CircuitsTombstonesMetadata Meta()
		{
			return meta;
		}

		#endregion
		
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
			get { return base._columns; }
		}

		/// <summary>
		/// Looks up the builder by name; an unregistered name throws KeyNotFoundException from the
		/// indexer.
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
		/// Runs first here, from the _esDefault initializer, so it is the one that creates meta and
		/// mapDelegates. Add throws ArgumentException on a repeated key.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CircuitsTombstonesMetadata))
			{
                if (CircuitsTombstonesMetadata.mapDelegates == null)
                {
                    CircuitsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (CircuitsTombstonesMetadata.meta == null)
                {
                    CircuitsTombstonesMetadata.meta = new CircuitsTombstonesMetadata();
                }

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}

		/// <summary>
		/// Built on the first call and cached after that; the local meta hides the static
		/// singleton. Type names are lower case in this map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", typeof(System.Guid).FullName));

			
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", typeof(System.Guid).FullName));

			
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", typeof(System.DateTime).FullName));

						
				meta.Source = "Circuits_tombstones";
				meta.Destination = "Circuits_tombstones";
				
				meta.spInsert = "proc_Circuits_tombstonesInsert";				
				meta.spUpdate = "proc_Circuits_tombstonesUpdate";		
				meta.spDelete = "proc_Circuits_tombstonesDelete";
				meta.spLoadAll = "proc_Circuits_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Circuits_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region MAP VISTADB
		
		/// <summary>
		/// Second registration: it finds the shared state already made and only adds the "VISTADB"
		/// builder.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(CircuitsTombstonesMetadata))
			{
                if (CircuitsTombstonesMetadata.mapDelegates == null)
                {
                    CircuitsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (CircuitsTombstonesMetadata.meta == null)
                {
                    CircuitsTombstonesMetadata.meta = new CircuitsTombstonesMetadata();
                }

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}

			return 0;
		}

		/// <summary>
		/// Same table and procedure names as the esDefault map, but with mixed-case type names.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", typeof(System.Guid).FullName));

			
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", typeof(System.Guid).FullName));

			
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", typeof(System.DateTime).FullName));

						
				meta.Source = "Circuits_tombstones";
				meta.Destination = "Circuits_tombstones";
				
				meta.spInsert = "proc_Circuits_tombstonesInsert";				
				meta.spUpdate = "proc_Circuits_tombstonesUpdate";		
				meta.spDelete = "proc_Circuits_tombstonesDelete";
				meta.spLoadAll = "proc_Circuits_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Circuits_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		/// <summary>
		/// Initializers run in textual order, so esDefault registers before VISTADB. The int values
		/// only trigger the calls.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();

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
	}
}
