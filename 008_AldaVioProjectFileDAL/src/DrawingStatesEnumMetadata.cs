/*
 * Describes the DrawingStatesEnum table for the EntitySpaces data layer: five columns, plus two
 * provider maps, esDefault and VISTADB, that give each column's database type and the table and
 * stored procedure names. Static initialization runs the two register methods in field order. Each
 * one creates the shared dictionary and the single instance if they are still null, then adds its
 * builder delegate and invokes it at once, so the map is cached in the instance. Later,
 * GetProviderMetadata looks up a delegate by map name and returns the cached map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class DrawingStatesEnumMetadata : esMetadata, IMetadata
	{
		#region Statics

		/// <summary>
		/// The single instance returned by Meta(); it has no initializer, so it stays null until
		/// the first register method creates it under the lock.
		/// </summary>
		private static DrawingStatesEnumMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate and holds exactly the keys "esDefault" and
		/// "VISTADB" once static initialization ends; Dictionary.Add throws if a key is added
		/// twice.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// These fields are always 0 and exist only so their initializers call the register
		/// methods. Initializers run in declaration order, so esDefault is registered before
		/// VISTADB, and both run before any static member such as Meta() can be reached.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _VISTADB = RegisterDelegateVISTADB();

		#endregion

		/// <summary>
		/// Protected, so within this file the only instance is the one the register methods create;
		/// it fills _columns with five entries whose ordinals 0 to 4 follow the declared order.
		/// </summary>
		protected DrawingStatesEnumMetadata()
		{
			#region _columns
			_columns = new esColumnMetadataCollection();
			
			esColumnMetadata col;
			
			// ID is the sole primary-key column and the only one not marked nullable; its default
			// is recorded as the SQL text "(newid())" rather than a .NET value.
			col = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = "Id";
			col.IsInPrimaryKey = true;
			col.NumericPrecision = 0;
			col.HasDefault = true;
			col.Default = "(newid())";
			_columns.Add(col);
				
			col = new esColumnMetadata("Value", 1, typeof(System.String), esSystemType.String);
			col.PropertyName = "Value";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("CreatedOn", 2, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = "CreatedOn";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("ModifiedOn", 3, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = "ModifiedOn";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("RepGUID", 4, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = "RepGUID";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
		}
		#endregion
		
		static public DrawingStatesEnumMetadata Meta()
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
		/// <summary>
		/// Database column names; they match PropertyNames except that column "ID" maps to property
		/// "Id".
		/// </summary>
		public class ColumnNames
		{ 
            public const string Id = "ID";
            public const string Value = "Value";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string Id = "Id";
            public const string Value = "Value";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion
		
		/// <summary>
		/// Works only for the two registered names: the dictionary indexer throws
		/// KeyNotFoundException for any other name, so the null branch is reached only if a null
		/// delegate was stored, which the register methods here never do.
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
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(DrawingStatesEnumMetadata))
			{
                if (DrawingStatesEnumMetadata.mapDelegates == null)
				{
					DrawingStatesEnumMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (DrawingStatesEnumMetadata.meta == null)
				{
					DrawingStatesEnumMetadata.meta = new DrawingStatesEnumMetadata();
				}
				
				// The delegate is bound to the meta instance, so the map it builds is cached in
				// that instance's _providerMetadataMaps; calling it right away builds the map
				// during type initialization instead of on the first lookup.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
				

			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the map on the first call and returns the cached one afterwards; since the
		/// delegate is always called with "esDefault", the key checked matches the key stored. Type
		/// names here are in SQL Server lowercase form.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				
				
				
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Value", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				
				meta.Source = "DrawingStatesEnum";
				meta.Destination = "DrawingStatesEnum";
				
				meta.spInsert = "proc_DrawingStatesEnumInsert";
				meta.spUpdate = "proc_DrawingStatesEnumUpdate";		
				meta.spDelete = "proc_DrawingStatesEnumDelete";
				meta.spLoadAll = "proc_DrawingStatesEnumLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingStatesEnumLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region MAP VISTADB
		
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(DrawingStatesEnumMetadata))
			{
                if (DrawingStatesEnumMetadata.mapDelegates == null)
				{
					DrawingStatesEnumMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (DrawingStatesEnumMetadata.meta == null)
				{
					DrawingStatesEnumMetadata.meta = new DrawingStatesEnumMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
				

			}
			return 0;
		}	
		
		/// <summary>
		/// Uses the same table, columns and stored procedure names as esDefault; only the type
		/// names differ in case, e.g. ID maps to "UniqueIdentifier" here and to "uniqueidentifier"
		/// there.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				
				
				
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Value", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				
				
				meta.Source = "DrawingStatesEnum";
				meta.Destination = "DrawingStatesEnum";
				
				meta.spInsert = "proc_DrawingStatesEnumInsert";
				meta.spUpdate = "proc_DrawingStatesEnumUpdate";		
				meta.spDelete = "proc_DrawingStatesEnumDelete";
				meta.spLoadAll = "proc_DrawingStatesEnumLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingStatesEnumLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
	}
}
