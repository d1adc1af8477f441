/*
 * Describes the SysNameFormatDetail table for EntitySpaces. One shared instance lists the table's
 * seventeen columns with their type, ordinal, key, default and nullability. Per-provider maps give
 * database type names, the source and destination table, and the stored procedure names. The
 * static field initializers build that instance and register two map builders, esDefault and
 * VISTADB, in a shared dictionary; each builder runs once during registration, so its map is
 * cached before any caller asks. GetProviderMetadata looks up a builder by name and returns the
 * cached map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class SysNameFormatDetailMetadata : esMetadata, IMetadata
	{

		/// <summary>
		/// Single shared instance, created during static registration and returned by Meta().
		/// </summary>
		private static SysNameFormatDetailMetadata meta;


		/// <summary>
		/// Maps a provider map name to the method that builds its provider metadata; the static
		/// registration methods below fill it.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;


		/// <summary>
		/// Protected, so instances come only from the static registration; columns are added in
		/// ordinal order 0 to 16, matching each second constructor argument.
		/// </summary>
		protected SysNameFormatDetailMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The primary key has a database default of newid(), so the database generates a GUID
			// when an insert leaves the column out.
			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.SysFmtDetGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.SysFmtDetGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.Id, 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.Id;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.FormatName, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.FormatName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.Field, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.Field;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The boolean flag columns here default to 0 (false) in the database and are also
			// nullable.
			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.Sequential, 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.Sequential;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.SeqOn, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.SeqOn;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.Format, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.Format;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.AllowNull, 7, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.AllowNull;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.UserEdit, 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.UserEdit;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.AlwaysDisplay, 9, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.AlwaysDisplay;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.Order, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.Order;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			// An 8-byte timestamp column that the database computes; it is flagged for
			// concurrency, so it is the value compared for optimistic concurrency.
			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.SSMATimeStamp, 11, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.SSMATimeStamp;
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			c.IsComputed = true;
			c.IsConcurrency = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.CreatedOn, 12, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.ModifiedOn, 13, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.RepGUID, 14, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Nullable GUID column stored as FK_SysNameFormatDetail; its property name drops the
			// underscore.
			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.FKSysNameFormatDetail, 15, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.FKSysNameFormatDetail;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(SysNameFormatDetailMetadata.ColumnNames.Delimiter, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = SysNameFormatDetailMetadata.PropertyNames.Delimiter;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}


		#region Properties

		public System.Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			get { return true; }
		}
		/// <summary>
		/// Provides access to the collection of <see cref="esColumnMetadata"/> objects that
		/// define the columns of the table SysNameFormatDetail.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get { return base._columns; }
		}

		#endregion

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Uses the dictionary indexer, so the name must be one registered below, either
			// esDefault or VISTADB.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region ColumnNames

		/// <summary>
		/// Database column names, used as keys for row access and the type maps; ID, SSMA_TimeStamp
		/// and FK_SysNameFormatDetail differ from their property names.
		/// </summary>
		public class ColumnNames
		{
			public const string SysFmtDetGUID = "SysFmtDetGUID";
			public const string Id = "ID";
			public const string FormatName = "FormatName";
			public const string Field = "Field";
			public const string Sequential = "Sequential";
			public const string SeqOn = "SeqOn";
			public const string Format = "Format";
			public const string AllowNull = "AllowNull";
			public const string UserEdit = "UserEdit";
			public const string AlwaysDisplay = "AlwaysDisplay";
			public const string Order = "Order";
			public const string SSMATimeStamp = "SSMA_TimeStamp";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string FKSysNameFormatDetail = "FK_SysNameFormatDetail";
			public const string Delimiter = "Delimiter";
		}
		#endregion

		#region PropertyNames

		/// <summary>
		/// Entity property names, used wherever a column is addressed by property rather than by
		/// column.
		/// </summary>
		public class PropertyNames
		{
			public const string SysFmtDetGUID = "SysFmtDetGUID";
			public const string Id = "Id";
			public const string FormatName = "FormatName";
			public const string Field = "Field";
			public const string Sequential = "Sequential";
			public const string SeqOn = "SeqOn";
			public const string Format = "Format";
			public const string AllowNull = "AllowNull";
			public const string UserEdit = "UserEdit";
			public const string AlwaysDisplay = "AlwaysDisplay";
			public const string Order = "Order";
			public const string SSMATimeStamp = "SSMATimeStamp";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string FKSysNameFormatDetail = "FKSysNameFormatDetail";
			public const string Delimiter = "Delimiter";
		}
		#endregion

		static public SysNameFormatDetailMetadata Meta()
		{
			return meta;
		}

		#region MapDelegates

		/// <summary>
		/// Static initializers run in textual order, so this registration runs before the VISTADB
		/// one; the returned 0 only gives the initializer a value to store.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int RegisterDelegateesDefault()
		{
			// Both registration methods create the dictionary and the singleton if they are
			// missing, so whichever runs first sets them up.
			lock (typeof(SysNameFormatDetailMetadata))
			{
				if (SysNameFormatDetailMetadata.mapDelegates == null)
				{
					SysNameFormatDetailMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (SysNameFormatDetailMetadata.meta == null)
				{
					SysNameFormatDetailMetadata.meta = new SysNameFormatDetailMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);

				// Dictionary.Add throws on a repeated key, so each map name can be registered only
				// once.
				mapDelegates.Add("esDefault", mapDelegate);

				// Invoking the delegate immediately builds and caches the esDefault map during
				// type initialization.
				mapDelegate("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call for a name; later calls return the cached
			// entry.
			if (!this._providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each database column name maps to its database type name and its .NET type.
				meta.AddTypeMap("SysFmtDetGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormatName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Field", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Sequential", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SeqOn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Format", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AllowNull", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserEdit", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AlwaysDisplay", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Order", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("SSMA_TimeStamp", new esTypeMap("timestamp", "System.Byte[]"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FK_SysNameFormatDetail", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("Delimiter", new esTypeMap("nvarchar", "System.String"));
				
				
				
				// Reads and writes both target the SysNameFormatDetail table, and the procedure
				// names below serve the stored-procedure access path.
				meta.Source = "SysNameFormatDetail";
				meta.Destination = "SysNameFormatDetail";
				
				meta.spInsert = "proc_SysNameFormatDetailInsert";				
				meta.spUpdate = "proc_SysNameFormatDetailUpdate";		
				meta.spDelete = "proc_SysNameFormatDetailDelete";
				meta.spLoadAll = "proc_SysNameFormatDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatDetailLoadByPrimaryKey";
				
	
				
				// Stored under the fixed key esDefault, the only name this builder is registered
				// under.
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Registers the VISTADB map the same way, after esDefault.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(SysNameFormatDetailMetadata))
			{
				if (SysNameFormatDetailMetadata.mapDelegates == null)
				{
					SysNameFormatDetailMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (SysNameFormatDetailMetadata.meta == null)
				{
					SysNameFormatDetailMetadata.meta = new SysNameFormatDetailMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);

				mapDelegates.Add("VISTADB", mapDelegate);

				mapDelegate("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// Same layout as esDefault but with VistaDB type names; here the timestamp column maps to
		/// Int64 instead of Byte[].
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!this._providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("SysFmtDetGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("ID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("FormatName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Field", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Sequential", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("SeqOn", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Format", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AllowNull", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UserEdit", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("AlwaysDisplay", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("Order", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("Delimiter", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SSMA_TimeStamp", new esTypeMap("Timestamp", "System.Int64"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FK_SysNameFormatDetail", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("Delimiter", new esTypeMap("NVarChar", "System.String"));
				
				
				
				meta.Source = "SysNameFormatDetail";
				meta.Destination = "SysNameFormatDetail";
				
				meta.spInsert = "proc_SysNameFormatDetailInsert";				
				meta.spUpdate = "proc_SysNameFormatDetailUpdate";		
				meta.spDelete = "proc_SysNameFormatDetailDelete";
				meta.spLoadAll = "proc_SysNameFormatDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatDetailLoadByPrimaryKey";
				
	
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}

		#endregion

	}
}
