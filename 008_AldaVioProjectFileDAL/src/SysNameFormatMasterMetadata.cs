/*
 * Describes the SysNameFormatMaster table for EntitySpaces: eight columns plus one mapping per
 * provider, held in a single static instance. The static field initializers at the bottom run
 * RegisterDelegateesDefault and then RegisterDelegateVISTADB. Each one creates the shared
 * dictionary and instance if they are missing, registers a builder delegate under its map name,
 * and calls it once so the map is built at that point. GetProviderMetadata later finds the
 * delegate by name and returns the cached map.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class SysNameFormatMasterMetadata : esMetadata, IMetadata
	{
		#region SysNameFormatMasterMetadata Methods

		/// <summary>
		/// The shared instance returned by Meta(); it is null until the first registration method
		/// creates it.
		/// </summary>
		private static SysNameFormatMasterMetadata meta;

		/// <summary>
		/// Maps a provider name to the delegate that builds its metadata. The two registration
		/// methods fill it with one entry each.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Protected, so instances are made here or in subclasses. Columns are added in order 0 to
		/// 7, and each ordinal given to esColumnMetadata matches the column's position.
		/// </summary>
		protected SysNameFormatMasterMetadata()
		{
			_columns = new esColumnMetadataCollection();

			esColumnMetadata c;


			// FormatGUID is the only primary-key column. HasDefault with the newid() expression
			// text records that the table supplies a value when none is given.
			c = new esColumnMetadata("FormatGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FormatGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata("FormatName", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "FormatName";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("FormatDescription", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "FormatDescription";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The two mask columns take the largest length limit in this table. The default map
			// types them as nvarchar and the VISTADB map as NText.
			c = new esColumnMetadata("FormatMaskSimple", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "FormatMaskSimple";
			c.CharacterMaxLength = 1073741823;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("FormatMaskComplex", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "FormatMaskComplex";
			c.CharacterMaxLength = 1073741823;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// SelectedFormat is nullable and also carries a table default, given as the expression
			// text ((0)).
			c = new esColumnMetadata("SelectedFormat", 5, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "SelectedFormat";
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CreatedOn", 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("ModifiedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion

		/// <summary>
		/// Reading the static meta field makes the static initializers run first, so both
		/// registrations have already built the instance by the time this returns.
		/// </summary>
		static public SysNameFormatMasterMetadata Meta()
		{
			return meta;
		}

		#region IMetadata Members

		public Guid DataID
		{
			get { return base._dataID; }
		}

		/// <summary>
		/// Always true: the provider mapping is chosen by name through GetProviderMetadata rather
		/// than being fixed.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return base._columns; }
		}

		/// <summary>
		/// The Dictionary indexer throws KeyNotFoundException for a name that was never registered.
		/// Only "esDefault" and "VISTADB" are registered here.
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

		#region ColumnNames
		/// <summary>
		/// Database column names for use as constants. Each equals its property name below, because
		/// every property is named after its column.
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
		}
		#endregion

		/// <summary>
		/// The type lock serializes access to the shared statics by the two registration methods.
		/// Dictionary.Add throws ArgumentException on a repeated name, so a second call would fail
		/// instead of replacing the entry.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(SysNameFormatMasterMetadata))
			{
                if (SysNameFormatMasterMetadata.mapDelegates == null)
                {
                    SysNameFormatMasterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (SysNameFormatMasterMetadata.meta == null)
				{
					SysNameFormatMasterMetadata.meta = new SysNameFormatMasterMetadata();
				}

                // Calling the delegate right away builds and caches the default map now instead of
                // at the first lookup.
                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				SysNameFormatMasterMetadata.mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");

			}
			return 0;
		}
		
		/// <summary>
		/// Builds the map at most once, because the check on _providerMetadataMaps makes later
		/// calls return the stored object. Each type map pairs a column with a SQL type and a CLR
		/// type. Source and Destination name the table that is read and written, and the sp fields
		/// name the procedures for insert, update, delete, load-all and load-by-key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{ 
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("FormatGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FormatName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatMaskSimple", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatMaskComplex", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SelectedFormat", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				meta.Source = "SysNameFormatMaster";
				meta.Destination = "SysNameFormatMaster";
				
				meta.spInsert = "proc_SysNameFormatMasterInsert";				
				meta.spUpdate = "proc_SysNameFormatMasterUpdate";		
				meta.spDelete = "proc_SysNameFormatMasterDelete";
				meta.spLoadAll = "proc_SysNameFormatMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatMasterLoadByPrimaryKey";
				

				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Follows the same steps as the default registration, under the name VISTADB.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(SysNameFormatMasterMetadata))
			{
                if (SysNameFormatMasterMetadata.mapDelegates == null)
                {
                    SysNameFormatMasterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (SysNameFormatMasterMetadata.meta == null)
				{
					SysNameFormatMasterMetadata.meta = new SysNameFormatMasterMetadata();
				}

                MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				SysNameFormatMasterMetadata.mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");

			}
			return 0;
		}
		
		/// <summary>
		/// Uses the same table and procedures as the default map; only the SQL type names differ,
		/// for example NText rather than nvarchar for the two mask columns.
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
				
				
				
				meta.Source = "SysNameFormatMaster";
				meta.Destination = "SysNameFormatMaster";
				
				meta.spInsert = "proc_SysNameFormatMasterInsert";				
				meta.spUpdate = "proc_SysNameFormatMasterUpdate";		
				meta.spDelete = "proc_SysNameFormatMasterDelete";
				meta.spLoadAll = "proc_SysNameFormatMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatMasterLoadByPrimaryKey";
				

				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

 		/// <summary>
 		/// Static initializers run in textual order, so the default map registers before VISTADB.
 		/// The int fields exist to make these calls run during type initialization, and each call
 		/// returns 0.
 		/// </summary>
 		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();		
	}
}
