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
	public class TodoListTombstonesMetadata : esMetadata, IMetadata
	{
		#region TodoListTombstonesMetadata()

		/// <summary>
		/// Protected, so the only instance is the one the registration methods create, and Meta()
		/// hands that instance out.
		/// </summary>
		protected TodoListTombstonesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;		
					
			// ID is the sole primary key and has the server default newid(), so the database can
			// supply it on insert; the other two columns are nullable and have no default.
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
	
		static public TodoListTombstonesMetadata Meta()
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
			// An unregistered map name makes the Dictionary indexer throw KeyNotFoundException, so
			// the null test only covers a delegate that was registered as null.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault

		static private int RegisterDelegateesDefault()
		{
			// Locking on the type object keeps the null checks and the dictionary Add from
			// interleaving across the two registrations.
			lock (typeof(TodoListTombstonesMetadata))
			{
				if(TodoListTombstonesMetadata.mapDelegates == null)
				{
					TodoListTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TodoListTombstonesMetadata.meta == null)
				{
					TodoListTombstonesMetadata.meta = new TodoListTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate here builds the provider map during type initialization
				// instead of on the first lookup.
				mapMethod("esDefault");
			}

			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call and returns the cached object afterwards. The
			// check uses mapName but the store uses the literal "esDefault"; these agree because
			// this delegate is only registered and called under that name.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				
				// Each column is paired with its SQL Server type name and its CLR type.
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				

				
				// Reads and writes both target the same table.
				meta.Source = "TodoList_tombstones";
				meta.Destination = "TodoList_tombstones";
				
				// Names of the stored procedures for insert, update, delete, load-all and
				// load-by-primary-key on this table.
				meta.spInsert = "proc_TodoList_tombstonesInsert";				
				meta.spUpdate = "proc_TodoList_tombstonesUpdate";		
				meta.spDelete = "proc_TodoList_tombstonesDelete";
				meta.spLoadAll = "proc_TodoList_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_TodoList_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP VISTADB

		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(TodoListTombstonesMetadata))
			{
				if(TodoListTombstonesMetadata.mapDelegates == null)
				{
					TodoListTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TodoListTombstonesMetadata.meta == null)
				{
					TodoListTombstonesMetadata.meta = new TodoListTombstonesMetadata();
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
					
				
				// The same columns as in esDefault, with VistaDB's casing of the type names.
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				

				
				meta.Source = "TodoList_tombstones";
				meta.Destination = "TodoList_tombstones";
				
				meta.spInsert = "proc_TodoList_tombstonesInsert";				
				meta.spUpdate = "proc_TodoList_tombstonesUpdate";		
				meta.spDelete = "proc_TodoList_tombstonesDelete";
				meta.spLoadAll = "proc_TodoList_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_TodoList_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		static TodoListTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static initializers run in textual order, so VISTADB registers before esDefault. Both
		/// run after meta and mapDelegates hold their default null, which is why each registration
		/// method creates them on demand.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
