/*
 * Describes table tblSystems for the EntitySpaces data layer: the constructor builds column
 * metadata for 23 columns, and two provider maps describe column types, table names and stored
 * procedures. One shared instance is created during type initialization. The static initializers
 * at the end of the class call RegisterDelegateesDefault and then RegisterDelegateACCESS. Each one
 * creates the shared dictionary and instance if missing, registers a MapToMeta delegate under its
 * map name, and calls it once to build and cache that map in _providerMetadataMaps. Afterwards
 * GetProviderMetadata looks up a delegate by map name and returns the cached map, while Meta()
 * hands out the shared instance.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Marked serializable; the column list and provider maps live in base-class fields, filled by
	/// the constructor and by the map methods.
	/// </summary>
	[Serializable]
	public class TblSystemsMetadata : esMetadata, IMetadata
	{			

		/// <summary>
		/// The one shared instance, returned by Meta(); it is null only until the first
		/// registration method creates it.
		/// </summary>
		private static TblSystemsMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate under the keys "esDefault" and "ACCESS"; only
		/// the two registration methods fill it, and all callers share it.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		


		
		#region "Constructor"
		/// <summary>
		/// Protected, so instances come only from the registration methods; it adds 23 columns with
		/// ordinals 0 to 22 in the order they are added.
		/// </summary>
		protected TblSystemsMetadata()
		{
			// Replaces the base column collection, so everything read through Columns comes from
			// this list.
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// String columns here get precision 0 and a 50-character limit; Conflict alone allows
			// 100.
			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.Sysname, 0, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.Sysname;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.SysNum, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.SysNum;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The default is kept as the literal text "0" describing the database default; this
			// constructor never assigns it to an entity.
			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.EquipID, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblSystemsMetadata.PropertyNames.EquipID;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.Location, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.Location;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.Elevation, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.Elevation;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// SysID is the only primary-key column and is flagged auto-increment with a default
			// expression; unlike the other columns it never sets IsNullable, so it keeps
			// esColumnMetadata's own default for that flag.
			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.SysID, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblSystemsMetadata.PropertyNames.SysID;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.Alias, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.Alias;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The column name "ag" and the property name "Ag" differ only in case, so pick
			// ColumnNames or PropertyNames to suit the lookup.
			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.Ag, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.Ag;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.Manufacturer, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.Manufacturer;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.EquipmentName, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.EquipmentName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.IsSequencial, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.IsSequencial;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.Conflict, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.Conflict;
			c.CharacterMaxLength = 100;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Date columns set no CharacterMaxLength; only their precision and nullability are
			// given.
			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.DateAdded, 12, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = TblSystemsMetadata.PropertyNames.DateAdded;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.DateModified, 13, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = TblSystemsMetadata.PropertyNames.DateModified;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.CurrentProjectRevision, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.CurrentProjectRevision;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.User1, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.User1;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.User2, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.User2;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.User3, 17, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.User3;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.User4, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = TblSystemsMetadata.PropertyNames.User4;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Byte-array columns such as s_ColLineage and s_Lineage get no length limit in this
			// metadata.
			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.SColLineage, 19, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblSystemsMetadata.PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.SGeneration, 20, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblSystemsMetadata.PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			// s_GUID is also flagged auto-increment and has a default expression, so two columns,
			// SysID and s_GUID, are marked that way.
			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.SGUID, 21, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblSystemsMetadata.PropertyNames.SGUID;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblSystemsMetadata.ColumnNames.SLineage, 22, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblSystemsMetadata.PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Reading the static field first runs the class's static initializers, so both
		/// registrations have finished before this returns.
		/// </summary>
		static public TblSystemsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// Returns the collection built in the constructor.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names, passed to esColumnMetadata and used as keys in the provider type
		/// maps; five differ from their property names: ag and the four s_ columns.
		/// </summary>
		public class ColumnNames
		{ 
			public const string Sysname = "Sysname";
			public const string SysNum = "SysNum";
			public const string EquipID = "EquipID";
			public const string Location = "Location";
			public const string Elevation = "Elevation";
			public const string SysID = "SysID";
			public const string Alias = "Alias";
			public const string Ag = "ag";
			public const string Manufacturer = "Manufacturer";
			public const string EquipmentName = "EquipmentName";
			public const string IsSequencial = "IsSequencial";
			public const string Conflict = "Conflict";
			public const string DateAdded = "DateAdded";
			public const string DateModified = "DateModified";
			public const string CurrentProjectRevision = "CurrentProjectRevision";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string User4 = "User4";
			/// <summary>
			/// The property names drop the s_ prefix, so s_ColLineage becomes SColLineage.
			/// </summary>
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Entity property names, stored on each column's PropertyName and used when columns are
		/// looked up by property.
		/// </summary>
		public class PropertyNames
		{ 
			public const string Sysname = "Sysname";
			public const string SysNum = "SysNum";
			public const string EquipID = "EquipID";
			public const string Location = "Location";
			public const string Elevation = "Elevation";
			public const string SysID = "SysID";
			public const string Alias = "Alias";
			public const string Ag = "Ag";
			public const string Manufacturer = "Manufacturer";
			public const string EquipmentName = "EquipmentName";
			public const string IsSequencial = "IsSequencial";
			public const string Conflict = "Conflict";
			public const string DateAdded = "DateAdded";
			public const string DateModified = "DateModified";
			public const string CurrentProjectRevision = "CurrentProjectRevision";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string User4 = "User4";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}
		#endregion
		
		/// <summary>
		/// Looks up the builder by map name and runs it, which returns the map cached at
		/// registration. A name that was never registered throws KeyNotFoundException from the
		/// dictionary indexer before reaching the null check, so the null branch is taken only for
		/// a null delegate stored under a known key.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if(mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Runs once, from the _esDefault initializer. It creates the dictionary and shared
		/// instance if absent, registers the esDefault builder, and calls it so the map is built
		/// during type initialization.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Locking on the type object serialises the two registration methods over the shared
			// static fields.
			lock (typeof(TblSystemsMetadata))
			{
				// Whichever registration runs first creates these objects; the later one finds
				// them non-null and reuses them.
				if(TblSystemsMetadata.mapDelegates == null)
				{
					TblSystemsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(TblSystemsMetadata.meta == null)
				{
					TblSystemsMetadata.meta = new TblSystemsMetadata();
				}
				
				// Binds the delegate to the shared instance, so the cached maps live on meta.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException for a duplicate key; each name is added
				// once, when the type loads.
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			// The int result exists only so this call can initialise a static field.
			return 0;
		}
			
		/// <summary>
		/// Maps to tblSystems
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map on the first call and caches it; later calls return the same object,
			// so any change to it is seen by every caller.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each type map pairs a Microsoft Access column type name with a CLR type, keyed
				// by database column name, which is why "ag" is lowercase here.
				meta.AddTypeMap("Sysname", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SysNum", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("EquipID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("Location", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Elevation", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SysID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("Alias", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ag", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("EquipmentName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("IsSequencial", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Conflict", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DateAdded", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				// s_GUID uses the Access Replication ID type and is read as System.Guid.
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				
				// Reads and writes both target tblSystems.
				meta.Source = "tblSystems";
				meta.Destination = "tblSystems";
				
				// Names of the stored procedures used for insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_tblSystemsInsert";				
				meta.spUpdate = "proc_tblSystemsUpdate";		
				meta.spDelete = "proc_tblSystemsDelete";
				meta.spLoadAll = "proc_tblSystemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblSystemsLoadByPrimaryKey";
				
				// Stored under the fixed key "esDefault", and the return below reads the same
				// fixed key.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion

		#region MAP ACCESS
		
		/// <summary>
		/// Same pattern as RegisterDelegateesDefault, run second from the _ACCESS initializer, when
		/// the dictionary and instance already exist.
		/// </summary>
		static private int RegisterDelegateACCESS()
		{
			lock (typeof(TblSystemsMetadata))
			{
				if(TblSystemsMetadata.mapDelegates == null)
				{
					TblSystemsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(TblSystemsMetadata.meta == null)
				{
					TblSystemsMetadata.meta = new TblSystemsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}
		
		/// <summary>
		/// Maps to tblSystems
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			// Holds the same type maps, table and procedure names as esDefault, but as a separate
			// object cached under "ACCESS".
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("Sysname", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SysNum", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("EquipID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("Location", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Elevation", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SysID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("Alias", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ag", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("EquipmentName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("IsSequencial", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Conflict", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DateAdded", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				
				
				
				meta.Source = "tblSystems";
				meta.Destination = "tblSystems";
				
				meta.spInsert = "proc_tblSystemsInsert";				
				meta.spUpdate = "proc_tblSystemsUpdate";		
				meta.spDelete = "proc_tblSystemsDelete";
				meta.spLoadAll = "proc_tblSystemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblSystemsLoadByPrimaryKey";
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion

		/// <summary>
		/// Static field initializers run in textual order, so esDefault is registered before
		/// ACCESS; the int fields exist only to make these calls run when the type is initialized.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
	}
}
