/*
 * Describes the Drawings table for the EntitySpaces data layer: 28 columns with their .NET types,
 * key, defaults and lengths, plus two provider maps, VISTADB and esDefault, that give each
 * column's database type and the table and stored procedure names. Static field initializers
 * register VISTADB first and esDefault second. Each register method creates the shared delegate
 * dictionary and the single instance if they are still null, adds its builder delegate and invokes
 * it once, so the map is cached in the instance. GetProviderMetadata later finds a delegate by map
 * name and returns that cached map, while Meta() hands out the single instance.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class DrawingsMetadata : esMetadata, IMetadata
	{
		#region Statics

		/// <summary>
		/// The single instance returned by Meta(); it has no initializer and is created by
		/// whichever register method runs first, which here is the VISTADB one.
		/// </summary>
		private static DrawingsMetadata meta;
		/// <summary>
		/// Map name to builder delegate; after static initialization it holds just "VISTADB" and
		/// "esDefault", and a second Add with either key would throw.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Always 0; these initializers exist only to call the register methods during type
		/// initialization. They run in declaration order, so VISTADB is registered before esDefault
		/// here, the reverse of DrawingStatesEnumMetadata. Either order works because each register
		/// method checks mapDelegates and meta for null first.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int _esDefault = RegisterDelegateesDefault();

		#endregion

        /// <summary>
        /// Runs first, from the _VISTADB initializer, so it is the call that finds mapDelegates and
        /// meta null and creates them; the esDefault register method then reuses both.
        /// </summary>
        static private int RegisterDelegateVISTADB()
        {
            // This is only executed once per the life of the application
            lock (typeof(DrawingsMetadata))
            {
                if (DrawingsMetadata.mapDelegates == null)
                {
                    DrawingsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (DrawingsMetadata.meta == null)
                {
                    DrawingsMetadata.meta = new DrawingsMetadata();
                }

                // Binding the delegate to the meta instance caches the built map in that instance;
                // invoking it here builds the map eagerly rather than on the first
                // GetProviderMetadata call.
                MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");


            }
            return 0;
        }

        /// <summary>
        /// Builds the VistaDB map on the first call and returns the cached one afterwards; the
        /// delegate always passes "VISTADB", so the key checked matches the key stored. Each of the
        /// 28 names here must match a column added in the constructor and an entry in the esDefault
        /// map.
        /// </summary>
        private esProviderSpecificMetadata VISTADB(string mapName)
        {
            if (!_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();






                meta.AddTypeMap("DrawingGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("ProjectID", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("DrawingName", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("DrawingShort", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("DrawingLong", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CurrentRevision", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("DrawingNumber", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("FSCM", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("SheetPrefix", new esTypeMap("NVarChar", "System.String"));
                // DrawingPath is the only non-Unicode text column (VarChar); every other string
                // column is NVarChar.
                meta.AddTypeMap("DrawingPath", new esTypeMap("VarChar", "System.String"));
                // Locked, CheckedOut and ExcludeFromProject are the Bit columns and are read as
                // Boolean.
                meta.AddTypeMap("Locked", new esTypeMap("Bit", "System.Boolean"));
                meta.AddTypeMap("LockedBy", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("User1", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("User2", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("User3", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("User4", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CheckedOut", new esTypeMap("Bit", "System.Boolean"));
                meta.AddTypeMap("CheckedOutBy", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("ExpectedReturnDate", new esTypeMap("DateTime", "System.DateTime"));
                meta.AddTypeMap("ExcludeFromProject", new esTypeMap("Bit", "System.Boolean"));
                meta.AddTypeMap("Status", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CurrentOwner", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("CreatedDate", new esTypeMap("DateTime", "System.DateTime"));
                meta.AddTypeMap("ModifiedDate", new esTypeMap("DateTime", "System.DateTime"));
                meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
                meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
                meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
                // ChildIndex is the only integer column, an Int read as Int32.
                meta.AddTypeMap("ChildIndex", new esTypeMap("Int", "System.Int32"));



                // Source and Destination name the same table, so reads and writes both use
                // Drawings; the five procedure names follow the pattern proc_Drawings plus the
                // operation.
                meta.Source = "Drawings";
                meta.Destination = "Drawings";

                meta.spInsert = "proc_DrawingsInsert";
                meta.spUpdate = "proc_DrawingsUpdate";
                meta.spDelete = "proc_DrawingsDelete";
                meta.spLoadAll = "proc_DrawingsLoadAll";
                meta.spLoadByPrimaryKey = "proc_DrawingsLoadByPrimaryKey";

                this._providerMetadataMaps["VISTADB"] = meta;
            }

            return this._providerMetadataMaps["VISTADB"];
        }

		/// <summary>
		/// Protected, so within this file the only instance is the one the first register method
		/// creates. It adds 28 columns with ordinals 0 to 27 in declaration order; a column
		/// inserted or moved here means renumbering the ordinals after it and adding it to both
		/// type maps.
		/// </summary>
		protected DrawingsMetadata()
		{
			#region _columns
			_columns = new esColumnMetadataCollection();
			
			esColumnMetadata col;
			
			// DrawingGUID is the sole primary-key column and the only one not marked nullable; its
			// default is kept as the SQL text "(newid())", not as a .NET value.
			col = new esColumnMetadata("DrawingGUID", 0, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = "DrawingGUID";
			col.IsInPrimaryKey = true;
			col.NumericPrecision = 0;
			col.HasDefault = true;
			col.Default = "(newid())";
			_columns.Add(col);
				
			// ProjectID is a nullable Guid with no key flag set in this metadata.
			col = new esColumnMetadata("ProjectID", 1, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = "ProjectID";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("DrawingName", 2, typeof(System.String), esSystemType.String);
			col.PropertyName = "DrawingName";
			// String lengths are 255 for DrawingName, DrawingLong and DrawingPath, and 50 for
			// every other string column.
			col.CharacterMaxLength = 255;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("DrawingShort", 3, typeof(System.String), esSystemType.String);
			col.PropertyName = "DrawingShort";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("DrawingLong", 4, typeof(System.String), esSystemType.String);
			col.PropertyName = "DrawingLong";
			col.CharacterMaxLength = 255;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("CurrentRevision", 5, typeof(System.String), esSystemType.String);
			col.PropertyName = "CurrentRevision";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			// The default is stored as the SQL text "((0))" even though the column is a string;
			// Locked uses the same text for its Boolean default.
			col.HasDefault = true;
			col.Default = "((0))";
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("DrawingNumber", 6, typeof(System.String), esSystemType.String);
			col.PropertyName = "DrawingNumber";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("FSCM", 7, typeof(System.String), esSystemType.String);
			// The column name FSCM differs from the property name Fscm, so SQL-facing code uses
			// ColumnNames.Fscm and entity code uses PropertyNames.Fscm.
			col.PropertyName = "Fscm";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("SheetPrefix", 8, typeof(System.String), esSystemType.String);
			col.PropertyName = "SheetPrefix";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("DrawingPath", 9, typeof(System.String), esSystemType.String);
			col.PropertyName = "DrawingPath";
			col.CharacterMaxLength = 255;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("Locked", 10, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = "Locked";
			col.NumericPrecision = 0;
			// Locked is the only Boolean column with a default; CheckedOut and ExcludeFromProject
			// have none set.
			col.HasDefault = true;
			col.Default = "((0))";
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("LockedBy", 11, typeof(System.String), esSystemType.String);
			col.PropertyName = "LockedBy";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("User1", 12, typeof(System.String), esSystemType.String);
			col.PropertyName = "User1";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("User2", 13, typeof(System.String), esSystemType.String);
			col.PropertyName = "User2";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("User3", 14, typeof(System.String), esSystemType.String);
			col.PropertyName = "User3";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("User4", 15, typeof(System.String), esSystemType.String);
			col.PropertyName = "User4";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("CheckedOut", 16, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = "CheckedOut";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("CheckedOutBy", 17, typeof(System.String), esSystemType.String);
			col.PropertyName = "CheckedOutBy";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("ExpectedReturnDate", 18, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = "ExpectedReturnDate";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("ExcludeFromProject", 19, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = "ExcludeFromProject";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("Status", 20, typeof(System.String), esSystemType.String);
			col.PropertyName = "Status";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("CurrentOwner", 21, typeof(System.String), esSystemType.String);
			col.PropertyName = "CurrentOwner";
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			// CreatedDate/ModifiedDate and CreatedOn/ModifiedOn are two separate pairs of nullable
			// DateTime columns, each with its own ordinal and type-map entry.
			col = new esColumnMetadata("CreatedDate", 22, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = "CreatedDate";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("ModifiedDate", 23, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = "ModifiedDate";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("CreatedOn", 24, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = "CreatedOn";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("ModifiedOn", 25, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = "ModifiedOn";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("RepGUID", 26, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = "RepGUID";
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("ChildIndex", 27, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = "ChildIndex";
			// ChildIndex is the only column whose NumericPrecision is 10; every other column sets
			// it to 0.
			col.NumericPrecision = 10;
			col.IsNullable = true;
			_columns.Add(col);
				
		}
		#endregion
		
		/// <summary>
		/// Calling this static method triggers static initialization first, so it returns the
		/// instance already built with both provider maps cached.
		/// </summary>
		static public DrawingsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
		/// <summary>
		/// Always true, in line with the two maps registered for this type.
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
		/// Database column names; they equal PropertyNames except FSCM, whose property name is
		/// Fscm.
		/// </summary>
		public class ColumnNames
		{ 
            public const string DrawingGUID = "DrawingGUID";
            public const string ProjectID = "ProjectID";
            public const string DrawingName = "DrawingName";
            public const string DrawingShort = "DrawingShort";
            public const string DrawingLong = "DrawingLong";
            public const string CurrentRevision = "CurrentRevision";
            public const string DrawingNumber = "DrawingNumber";
            public const string Fscm = "FSCM";
            public const string SheetPrefix = "SheetPrefix";
            public const string DrawingPath = "DrawingPath";
            public const string Locked = "Locked";
            public const string LockedBy = "LockedBy";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
            public const string CheckedOut = "CheckedOut";
            public const string CheckedOutBy = "CheckedOutBy";
            public const string ExpectedReturnDate = "ExpectedReturnDate";
            public const string ExcludeFromProject = "ExcludeFromProject";
            public const string Status = "Status";
            public const string CurrentOwner = "CurrentOwner";
            public const string CreatedDate = "CreatedDate";
            public const string ModifiedDate = "ModifiedDate";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
            public const string ChildIndex = "ChildIndex";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string DrawingGUID = "DrawingGUID";
            public const string ProjectID = "ProjectID";
            public const string DrawingName = "DrawingName";
            public const string DrawingShort = "DrawingShort";
            public const string DrawingLong = "DrawingLong";
            public const string CurrentRevision = "CurrentRevision";
            public const string DrawingNumber = "DrawingNumber";
            public const string Fscm = "Fscm";
            public const string SheetPrefix = "SheetPrefix";
            public const string DrawingPath = "DrawingPath";
            public const string Locked = "Locked";
            public const string LockedBy = "LockedBy";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
            public const string CheckedOut = "CheckedOut";
            public const string CheckedOutBy = "CheckedOutBy";
            public const string ExpectedReturnDate = "ExpectedReturnDate";
            public const string ExcludeFromProject = "ExcludeFromProject";
            public const string Status = "Status";
            public const string CurrentOwner = "CurrentOwner";
            public const string CreatedDate = "CreatedDate";
            public const string ModifiedDate = "ModifiedDate";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
            public const string ChildIndex = "ChildIndex";
		}
		#endregion
		
		/// <summary>
		/// Works only for "VISTADB" and "esDefault": the dictionary indexer throws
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
		
		/// <summary>
		/// Runs second, from the _esDefault initializer, and finds mapDelegates and meta already
		/// created; it only adds the esDefault delegate and builds that map.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(DrawingsMetadata))
			{
                if (DrawingsMetadata.mapDelegates == null)
				{
					DrawingsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (DrawingsMetadata.meta == null)
				{
					DrawingsMetadata.meta = new DrawingsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
				

			}
			return 0;
		}	
		
		/// <summary>
		/// Uses the same columns, table and procedures as the VISTADB map, but with SQL Server
		/// lowercase type names; for example DrawingPath is "varchar" here and "VarChar" there.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				
				
				
				meta.AddTypeMap("DrawingGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DrawingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingShort", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingLong", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CurrentRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingNumber", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FSCM", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SheetPrefix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingPath", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("Locked", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CheckedOut", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOutBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ExpectedReturnDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExcludeFromProject", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CurrentOwner", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ChildIndex", new esTypeMap("int", "System.Int32"));			
				
				
				
				meta.Source = "Drawings";
				meta.Destination = "Drawings";
				
				meta.spInsert = "proc_DrawingsInsert";
				meta.spUpdate = "proc_DrawingsUpdate";		
				meta.spDelete = "proc_DrawingsDelete";
				meta.spLoadAll = "proc_DrawingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingsLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
	}
}
