/*
 * Describes the tblTodo table for the data layer: the constructor lists its eight columns with
 * position, CLR type and flags, and per-provider maps give native type names, the table name and
 * stored procedure names. The static field initializers run once per type and build a single
 * shared instance, which Meta() hands to the entity, collection and query classes. Each
 * registration method stores a delegate in mapDelegates under a map name and calls it once so the
 * provider map is built and cached; GetProviderMetadata later looks the delegate up by that name
 * and returns the cached map.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblTodoMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		/// <summary>
		/// Ordinals 0 to 7 follow the order in which columns are added; each column is keyed by its
		/// ColumnNames value and exposed under its PropertyNames value, for example column "key" as
		/// property "Key".
		/// </summary>
		protected TblTodoMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The key is the sole primary key column and is marked auto-increment with a default
			// expression; its Int32 type matches the int taken by FindByPrimaryKey in the
			// collection.
			c = new esColumnMetadata(TblTodoMetadata.ColumnNames.Key, 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblTodoMetadata.PropertyNames.Key;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);

			c = new esColumnMetadata(TblTodoMetadata.ColumnNames.Description, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = TblTodoMetadata.PropertyNames.Description;
			// CharacterMaxLength caps Description at 255 characters, while Status and AssignedTo
			// below allow 50.
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblTodoMetadata.ColumnNames.Status, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = TblTodoMetadata.PropertyNames.Status;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblTodoMetadata.ColumnNames.AssignedTo, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = TblTodoMetadata.PropertyNames.AssignedTo;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblTodoMetadata.ColumnNames.SColLineage, 4, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblTodoMetadata.PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblTodoMetadata.ColumnNames.SGeneration, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblTodoMetadata.PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			// Like the key, s_GUID is marked auto-increment with a default expression, but unlike
			// the key it is nullable.
			c = new esColumnMetadata(TblTodoMetadata.ColumnNames.SGUID, 6, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblTodoMetadata.PropertyNames.SGUID;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblTodoMetadata.ColumnNames.SLineage, 7, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblTodoMetadata.PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion

		#region Protected Delegates
		/// <summary>
		/// Runs from a static field initializer; the lock on the type serializes registration, and
		/// the null checks let whichever of the two registration methods runs first create the
		/// dictionary and the shared instance. Dictionary.Add throws on a duplicate name, so each
		/// map name can be registered only once.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(TblTodoMetadata))
			{
                if (TblTodoMetadata.mapDelegates == null)
                {
                    TblTodoMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (TblTodoMetadata.meta == null)
                {
                    TblTodoMetadata.meta = new TblTodoMetadata();
                }

 				// Calling the delegate right away builds and caches the esDefault map during type
 				// initialization.
 				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
	
		/// <summary>
		/// Builds the map only on the first call and caches it in _providerMetadataMaps, so later
		/// calls return the same object; native type names such as "Long" or "Text" are paired with
		/// the CLR type of each column.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				

				meta.AddTypeMap("key", new esTypeMap("Long", "System.Int32"));				
				meta.AddTypeMap("Description", new esTypeMap("Text", "System.String"));				
				meta.AddTypeMap("Status", new esTypeMap("Text", "System.String"));				
				meta.AddTypeMap("AssignedTo", new esTypeMap("Text", "System.String"));				
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));				
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));				
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));				
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				// Reads and writes both target the tblTodo table, and each CRUD operation has a
				// named stored procedure for stored-procedure access.
				meta.Source = "tblTodo";
				meta.Destination = "tblTodo";
				meta.spInsert = "proc_tblTodoInsert";		
				meta.spUpdate = "proc_tblTodoUpdate";		
				meta.spDelete = "proc_tblTodoDelete";
				meta.spLoadAll = "proc_tblTodoLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblTodoLoadByPrimaryKey";

				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		static private int RegisterDelegateACCESS()
		{
			lock (typeof(TblTodoMetadata))
			{
				if (TblTodoMetadata.mapDelegates == null)
				{
					TblTodoMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (TblTodoMetadata.meta == null)
				{
					TblTodoMetadata.meta = new TblTodoMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}

		/// <summary>
		/// Same content as esDefault, cached under "ACCESS"; the two maps are separate objects, so
		/// changing one leaves the other as built.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("key", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("Description", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AssignedTo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));

				meta.Source = "tblTodo";
				meta.Destination = "tblTodo";
				meta.spInsert = "proc_tblTodoInsert";
				meta.spUpdate = "proc_tblTodoUpdate";
				meta.spDelete = "proc_tblTodoDelete";
				meta.spLoadAll = "proc_tblTodoLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblTodoLoadByPrimaryKey";

				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion
		
		static public TblTodoMetadata Meta()
		{
			return meta;
		}	
		

		public Guid DataID
		{
			get { return base._dataID; }
		}

		/// <summary>
		/// Always false, reporting that this metadata doesn't run in multi-provider mode.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string Key = "key";
			 public const string Description = "Description";
			 public const string Status = "Status";
			 public const string AssignedTo = "AssignedTo";
			 public const string SColLineage = "s_ColLineage";
			 public const string SGeneration = "s_Generation";
			 public const string SGUID = "s_GUID";
			 public const string SLineage = "s_Lineage";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string Key = "Key";
			 public const string Description = "Description";
			 public const string Status = "Status";
			 public const string AssignedTo = "AssignedTo";
			 public const string SColLineage = "SColLineage";
			 public const string SGeneration = "SGeneration";
			 public const string SGUID = "SGUID";
			 public const string SLineage = "SLineage";
		}
		#endregion

		#region Properties
		/// <summary>
		/// An unregistered mapName makes the dictionary indexer throw KeyNotFoundException, so the
		/// null branch is reached only if a null delegate was stored.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{		
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#endregion
		
		/// <summary>
		/// C# runs static initializers in textual order, so meta and mapDelegates start null and
		/// are then filled by RegisterDelegateesDefault followed by RegisterDelegateACCESS; the two
		/// int fields just receive the 0 each call returns.
		/// </summary>
		static private TblTodoMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
	}
}
