/*
 * Describes the CableNoFormatMaster table to EntitySpaces: nine columns with their ordinals,
 * types, lengths, nullability and defaults, plus per-provider maps of database type names, table
 * name and stored procedure names. Type initialization runs the two static registration methods in
 * textual order. Each one creates the single shared instance if it is missing, adds a named
 * delegate to the shared dictionary, and calls that delegate once so its map is built and cached.
 * GetProviderMetadata later looks up a map name in that dictionary and returns the cached map from
 * the shared instance.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class CableNoFormatMasterMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor

		/// <summary>
		/// Protected, so instances come only from the static registration methods. It fills
		/// _columns once, and the ordinal passed to each esColumnMetadata follows the order in
		/// which the columns are added, 0 through 8.
		/// </summary>
		protected CableNoFormatMasterMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("FormatGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.FormatGUID;
			// FormatGUID is the sole primary key column. It may be left unset on insert because
			// the database default below generates a new GUID.
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
				
			c = new esColumnMetadata("FormatName", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.FormatName;
			// FormatName and the key are the only columns not marked nullable. FormatName is
			// capped at 50 characters; FormatDescription below allows 255 characters and null.
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata("FormatDescription", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.FormatDescription;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("FormatMaskSimple", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.FormatMaskSimple;
			// Both mask columns carry this large length, and they are the same pair that the
			// VISTADB map types as NText instead of NVarChar.
			c.CharacterMaxLength = 1073741823;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("FormatMaskComplex", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.FormatMaskComplex;
			c.CharacterMaxLength = 1073741823;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("SelectedFormat", 5, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.SelectedFormat;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			// SelectedFormat is nullable but defaults to 0 in the database, which reads as false
			// for a bit column.
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("CreatedOn", 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("RepGUID", 8, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
		}
		#endregion
	
		/// <summary>
		/// Returns the shared instance that the static registration creates, so it is set once both
		/// static initializers have run.
		/// </summary>
		static public CableNoFormatMasterMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base._dataID; }
		}

		/// <summary>
		/// Reports multi-provider mode; the provider maps below are selected by name through
		/// GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

	
		/// <summary>
		/// Looks up the delegate registered for mapName and invokes it with that same name, so the
		/// builder's cache check and stored key agree. The registered names are esDefault and
		/// VISTADB; an unregistered name throws KeyNotFoundException from the Dictionary indexer.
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
		/// Runs as the initializer of _esDefault. The lock on the type object guards the lazy
		/// creation of the dictionary and the shared instance, which whichever registration runs
		/// first creates.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CableNoFormatMasterMetadata))
			{
				if (CableNoFormatMasterMetadata.mapDelegates == null)
				{
					CableNoFormatMasterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CableNoFormatMasterMetadata.meta == null)
				{
					CableNoFormatMasterMetadata.meta = new CableNoFormatMasterMetadata();
				}
				
				// Binds the builder to the shared instance, so the cache it fills is that
				// instance's _providerMetadataMaps. The immediate call below builds the map now
				// instead of on first lookup.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate name, so each map name can be registered
				// only once.
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call; later calls return the cached one. It checks
			// mapName but stores under the literal "esDefault", which matches because both callers
			// pass "esDefault".
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				// Each column is keyed by the same name as in the constructor and paired with its
				// database type name and CLR type.
				meta.AddTypeMap("FormatGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FormatName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatMaskSimple", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatMaskComplex", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SelectedFormat", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				meta.Source = "CableNoFormatMaster";
				meta.Destination = "CableNoFormatMaster";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key;
				// they are identical in both maps.
				meta.spInsert = "proc_CableNoFormatMasterInsert";				
				meta.spUpdate = "proc_CableNoFormatMasterUpdate";		
				meta.spDelete = "proc_CableNoFormatMasterDelete";
				meta.spLoadAll = "proc_CableNoFormatMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatMasterLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}	
		
		#endregion
		

		#region MAP VISTADB
		
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(CableNoFormatMasterMetadata))
			{
				if (CableNoFormatMasterMetadata.mapDelegates == null)
				{
					CableNoFormatMasterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CableNoFormatMasterMetadata.meta == null)
				{
					CableNoFormatMasterMetadata.meta = new CableNoFormatMasterMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// Same as esDefault except for the type names: PascalCase spellings, and NText instead of
		/// nvarchar for the two mask columns.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				meta.AddTypeMap("FormatGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FormatName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("FormatDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("FormatMaskSimple", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("FormatMaskComplex", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("SelectedFormat", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				
				meta.Source = "CableNoFormatMaster";
				meta.Destination = "CableNoFormatMaster";
				
				meta.spInsert = "proc_CableNoFormatMasterInsert";				
				meta.spUpdate = "proc_CableNoFormatMasterUpdate";		
				meta.spDelete = "proc_CableNoFormatMasterDelete";
				meta.spLoadAll = "proc_CableNoFormatMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatMasterLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}	
		
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, so _esDefault registers first and then
		/// _VISTADB; the int fields exist only to run those calls. meta and mapDelegates have no
		/// initializers, so the objects the calls create survive. Giving either field an
		/// initializer would reset it after registration and empty the lookup.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private CableNoFormatMasterMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		
		#region ColumnNames
		/// <summary>
		/// Database column names. They are identical to PropertyNames here, but the constructor
		/// takes property names from PropertyNames and column names from the literal strings passed
		/// to esColumnMetadata.
		/// </summary>
		public class ColumnNames
		{
			public const string FormatGUID = "FormatGUID";
			public const string FormatName = "FormatName";
			public const string FormatDescription = "FormatDescription";
			public const string FormatMaskSimple = "FormatMaskSimple";
			public const string FormatMaskComplex = "FormatMaskComplex";
			public const string SelectedFormat = "SelectedFormat";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{
			public const string FormatGUID = "FormatGUID";
			public const string FormatName = "FormatName";
			public const string FormatDescription = "FormatDescription";
			public const string FormatMaskSimple = "FormatMaskSimple";
			public const string FormatMaskComplex = "FormatMaskComplex";
			public const string SelectedFormat = "SelectedFormat";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion		
	}
}
