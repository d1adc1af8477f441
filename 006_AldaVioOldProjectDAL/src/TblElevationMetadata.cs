/*
 * Describes the tblElevation table to EntitySpaces. The constructor lists twelve columns with
 * their ordinals, CLR types, keys, defaults and lengths, and per-provider maps give each column's
 * native type name, the source and destination table and the stored procedure names. The single
 * instance lives in the static meta field. Two static field initialisers run in declaration order
 * when the type is first touched: they create that instance, register the esDefault and ACCESS map
 * builders in mapDelegates, and call each builder at once so its map is cached in
 * _providerMetadataMaps. GetProviderMetadata later looks a builder up by name and returns its
 * cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL {
	[Serializable]
	public class TblElevationMetadata : esMetadata, IMetadata {
		#region Private Constructors
		#region esDefault
		/// <summary>
		/// Static initialisers run in textual order, so this one runs first and creates meta. The
		/// fields meta and mapDelegates, declared further down, have no initialisers, so nothing
		/// resets them after these calls assign them.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Protected, so instances come only from the registration methods. The second argument of
		/// each esColumnMetadata is the column ordinal, 0 through 11 here, in the same order as the
		/// provider type maps.
		/// </summary>
		protected TblElevationMetadata() {
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(TblElevationMetadata.ColumnNames.ElID, 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblElevationMetadata.PropertyNames.ElID;
			// ElID is the only primary key column, which matches the single int parameter of
			// TblElevationCollection.FindByPrimaryKey.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			// The default is stored as raw expression text and is not evaluated here.
			c.Default = @"GenUniqueID()";
			c.Description = "key";
			_columns.Add(c);

			c = new esColumnMetadata(TblElevationMetadata.ColumnNames.RackID, 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblElevationMetadata.PropertyNames.RackID;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.Description = "reference to tblRack";
			// RackID and EquipmentID default to 0 but are also nullable, so a reader can meet
			// either null or zero.
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblElevationMetadata.ColumnNames.Elevation, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = TblElevationMetadata.PropertyNames.Elevation;
			// Elevation, SysName, Height, Width and Depth are all strings of at most 50
			// characters, so the dimensions are held as text.
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblElevationMetadata.ColumnNames.SysName, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = TblElevationMetadata.PropertyNames.SysName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblElevationMetadata.ColumnNames.Height, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = TblElevationMetadata.PropertyNames.Height;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblElevationMetadata.ColumnNames.Width, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = TblElevationMetadata.PropertyNames.Width;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblElevationMetadata.ColumnNames.Depth, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = TblElevationMetadata.PropertyNames.Depth;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblElevationMetadata.ColumnNames.EquipmentID, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblElevationMetadata.PropertyNames.EquipmentID;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.Description = "reference to the equipment database";
			c.IsNullable = true;
			_columns.Add(c);

			// The s_ columns keep the underscore in their column name but drop it in their
			// property name (s_ColLineage becomes SColLineage). Query items use the ColumnNames
			// spelling, and property lookups use the PropertyNames spelling.
			c = new esColumnMetadata(TblElevationMetadata.ColumnNames.SColLineage, 8, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblElevationMetadata.PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblElevationMetadata.ColumnNames.SGeneration, 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblElevationMetadata.PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblElevationMetadata.ColumnNames.SGUID, 10, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblElevationMetadata.PropertyNames.SGUID;
			// SGUID is also flagged auto-increment, although it is not part of the key.
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblElevationMetadata.ColumnNames.SLineage, 11, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblElevationMetadata.PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}

		public static TblElevationMetadata Meta() {
			return meta;
		}

		/// <summary>
		/// Locks on the type object and creates mapDelegates and meta only if an earlier registrar
		/// has not already done so. It then adds this builder under its name and calls it
		/// immediately, so the map is built eagerly. Dictionary.Add would throw on a second add of
		/// the same name; static initialisation runs once, so that does not happen.
		/// </summary>
		static int RegisterDelegateesDefault() {
			// This is only executed once per the life of the application
			lock (typeof(TblElevationMetadata)) {
                if(TblElevationMetadata.mapDelegates == null) {
					TblElevationMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (meta == null) {
					meta = new TblElevationMetadata();
				}

				// The delegate is bound to the singleton meta, so every later GetProviderMetadata
				// call reads that instance's _providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}		
	
		private esProviderSpecificMetadata esDefault(string mapName) {			
			// Builds the map only on the first call and caches it; later calls return the cached
			// object.
			if(!_providerMetadataMaps.ContainsKey(mapName)) {
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each entry pairs a column name with the provider's native type name and the CLR
				// type.
				meta.AddTypeMap(@"ElID", new esTypeMap(@"Long", @"System.Int32"));
				meta.AddTypeMap(@"RackID", new esTypeMap(@"Long", @"System.Int32"));
				meta.AddTypeMap(@"Elevation", new esTypeMap(@"Text", @"System.String"));
				meta.AddTypeMap(@"SysName", new esTypeMap(@"Text", @"System.String"));
				meta.AddTypeMap(@"Height", new esTypeMap(@"Text", @"System.String"));
				meta.AddTypeMap(@"Width", new esTypeMap(@"Text", @"System.String"));
				meta.AddTypeMap(@"Depth", new esTypeMap(@"Text", @"System.String"));
				meta.AddTypeMap(@"EquipmentID", new esTypeMap(@"Long", @"System.Int32"));
				meta.AddTypeMap(@"s_ColLineage", new esTypeMap(@"OLE Object", @"System.Byte[]"));
				meta.AddTypeMap(@"s_Generation", new esTypeMap(@"Long", @"System.Int32"));
				meta.AddTypeMap(@"s_GUID", new esTypeMap(@"Replication ID", @"System.Guid"));
				meta.AddTypeMap(@"s_Lineage", new esTypeMap(@"OLE Object", @"System.Byte[]"));			


				// Source and Destination both name tblElevation, so reads and writes target the
				// same table. The sp names below are the stored procedures for insert, update,
				// delete, load-all and load-by-key.
				meta.Source = @"tblElevation";
				meta.Destination = @"tblElevation";
				
				meta.spInsert = @"proc_tblElevationInsert";				
				meta.spUpdate = @"proc_tblElevationUpdate";		
				meta.spDelete = @"proc_tblElevationDelete";
				meta.spLoadAll = @"proc_tblElevationLoadAll";
				meta.spLoadByPrimaryKey = @"proc_tblElevationLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region ACCESS
		/// <summary>
		/// Runs second, after _esDefault, and reuses the meta and mapDelegates it created. The
		/// ACCESS map has the same content as esDefault but is stored under its own key.
		/// </summary>
		private static int _ACCESS = RegisterDelegateACCESS();

		static int RegisterDelegateACCESS() {
			// This is only executed once per the life of the application
			lock (typeof(TblElevationMetadata)) {
                if(TblElevationMetadata.mapDelegates == null) {
					TblElevationMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (meta == null) {
					meta = new TblElevationMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			
			return 0;
		}		
	
		private esProviderSpecificMetadata ACCESS(string mapName) {
			if(!this._providerMetadataMaps.ContainsKey(mapName)) {
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap(@"ElID", new esTypeMap(@"Long", @"System.Int32"));
				meta.AddTypeMap(@"RackID", new esTypeMap(@"Long", @"System.Int32"));
				meta.AddTypeMap(@"Elevation", new esTypeMap(@"Text", @"System.String"));
				meta.AddTypeMap(@"SysName", new esTypeMap(@"Text", @"System.String"));
				meta.AddTypeMap(@"Height", new esTypeMap(@"Text", @"System.String"));
				meta.AddTypeMap(@"Width", new esTypeMap(@"Text", @"System.String"));
				meta.AddTypeMap(@"Depth", new esTypeMap(@"Text", @"System.String"));
				meta.AddTypeMap(@"EquipmentID", new esTypeMap(@"Long", @"System.Int32"));
				meta.AddTypeMap(@"s_ColLineage", new esTypeMap(@"OLE Object", @"System.Byte[]"));
				meta.AddTypeMap(@"s_Generation", new esTypeMap(@"Long", @"System.Int32"));
				meta.AddTypeMap(@"s_GUID", new esTypeMap(@"Replication ID", @"System.Guid"));
				meta.AddTypeMap(@"s_Lineage", new esTypeMap(@"OLE Object", @"System.Byte[]"));			
				
				
				
				meta.Source = @"tblElevation";
				meta.Destination = @"tblElevation";
				
				meta.spInsert = @"proc_tblElevationInsert";				
				meta.spUpdate = @"proc_tblElevationUpdate";		
				meta.spDelete = @"proc_tblElevationDelete";
				meta.spLoadAll = @"proc_tblElevationLoadAll";
				meta.spLoadByPrimaryKey = @"proc_tblElevationLoadByPrimaryKey";
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion
		#endregion

        private static TblElevationMetadata meta;
		/// <summary>
		/// Maps each name to its builder and is filled by the two registrars. Because it is static,
		/// every instance shares it.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		#region Properties
		public Guid DataID {
			get { return base._dataID; }
		}

		/// <summary>
		/// Always false for this metadata.
		/// </summary>
		public bool MultiProviderMode {
			get { return false; }
		}

		public esColumnMetadataCollection Columns {
			get { return base._columns; }
		}
		#endregion

		#region MAP esDefault
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName) {
			// An unregistered name makes the dictionary indexer throw KeyNotFoundException instead
			// of returning null. The only registered names are esDefault and ACCESS.
			MapToMeta mapMethod = mapDelegates[mapName];
			return (mapMethod != null) ? mapMethod(mapName) : null;
		}
		#endregion
		
		#region ColumnNames
		/// <summary>
		/// Database column names. They differ from PropertyNames only for the four s_ columns.
		/// </summary>
		public class ColumnNames {
			 public const string ElID = "ElID";
			 public const string RackID = "RackID";
			 public const string Elevation = "Elevation";
			 public const string SysName = "SysName";
			 public const string Height = "Height";
			 public const string Width = "Width";
			 public const string Depth = "Depth";
			 public const string EquipmentID = "EquipmentID";
			 public const string SColLineage = "s_ColLineage";
			 public const string SGeneration = "s_Generation";
			 public const string SGUID = "s_GUID";
			 public const string SLineage = "s_Lineage";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames {
			 public const string ElID = "ElID";
			 public const string RackID = "RackID";
			 public const string Elevation = "Elevation";
			 public const string SysName = "SysName";
			 public const string Height = "Height";
			 public const string Width = "Width";
			 public const string Depth = "Depth";
			 public const string EquipmentID = "EquipmentID";
			 public const string SColLineage = "SColLineage";
			 public const string SGeneration = "SGeneration";
			 public const string SGUID = "SGUID";
			 public const string SLineage = "SLineage";
		}
		#endregion
	}
}
