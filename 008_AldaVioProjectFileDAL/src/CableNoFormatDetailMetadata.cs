/*
 * Describes the CableNoFormatDetail table to the EntitySpaces framework: sixteen columns with
 * their .NET types, key, defaults and nullability. It also supplies two provider maps, "VISTADB"
 * and "esDefault", that pair each column with a database type name and name the table and its
 * insert, update, delete and load stored procedures. Static field initializers create one shared
 * instance and register one delegate per map, in the order the fields appear. Each delegate builds
 * its map once and caches it in the inherited _providerMetadataMaps dictionary.
 * GetProviderMetadata later looks a delegate up by map name and returns that cached map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'CableNoFormatDetail' table
	/// </summary>

	[Serializable]
	public class CableNoFormatDetailMetadata : esMetadata, IMetadata
	{
		#region Delegates
		#region VISTADB
		/// <summary>
		/// Runs once, from the initializer of _VISTADB. Being first in the class, it is the call
		/// that creates mapDelegates and the shared instance, which the esDefault registration then
		/// reuses. The lock on the type object serializes this with that other registration, and
		/// Add throws if "VISTADB" is already present.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			// Get the metadata properties for the current connection
			esMetadata.MapToMeta mapMethod;
			lock(typeof(CableNoFormatDetailMetadata))
			{
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				// Creating the instance runs the constructor, so the column collection is built
				// before any provider map is requested.
				if(meta == null)
				{
					meta = new CableNoFormatDetailMetadata();
				}
				
				// Add it to the collection
				mapMethod = new esMetadata.MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				
				// Force the Init to get called, needed because we're handing off the impl and not implementing on the meta
				mapMethod("VISTADB");				
			}
			return 0;
		}

		/// <summary>
		/// Builds the VISTADB map on the first call and returns the cached one afterwards; the
		/// registration passes "VISTADB" as mapName, so the check and the stored key agree. The
		/// local named meta is the provider map and hides the static instance field of the same
		/// name.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{

			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

							
				// Each entry keys a column name from ColumnNames to the provider's type name and
				// the .NET type name, here in the VISTADB spelling such as UniqueIdentifier and
				// NVarChar.
				meta.AddTypeMap("FormatDetailGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));

				meta.AddTypeMap("ID", new esTypeMap("Int", "System.Int32"));

				meta.AddTypeMap("CableFormat", new esTypeMap("NVarChar", "System.String"));

				meta.AddTypeMap("Field", new esTypeMap("NVarChar", "System.String"));

				meta.AddTypeMap("Sequential", new esTypeMap("Bit", "System.Boolean"));

				meta.AddTypeMap("SeqOn", new esTypeMap("NVarChar", "System.String"));

				meta.AddTypeMap("Format", new esTypeMap("NVarChar", "System.String"));

				meta.AddTypeMap("AllowNull", new esTypeMap("Bit", "System.Boolean"));

				meta.AddTypeMap("UserEdit", new esTypeMap("Bit", "System.Boolean"));

				meta.AddTypeMap("AlwaysDisplay", new esTypeMap("Bit", "System.Boolean"));

				meta.AddTypeMap("Order", new esTypeMap("Int", "System.Int32"));

				// In this map the timestamp column is paired with System.Int64, while the
				// esDefault map and the column metadata use a byte array.
				meta.AddTypeMap("SSMA_TimeStamp", new esTypeMap("Timestamp", "System.Int64"));

				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));

				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));

				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));

				meta.AddTypeMap("FK_CableFormatMaster", new esTypeMap("UniqueIdentifier", "System.Guid"));

			

				meta.Source = "CableNoFormatDetail";
				meta.Destination = "CableNoFormatDetail";
				
				// These five procedure names are identical in both maps; only the type names
				// differ between VISTADB and esDefault.
				meta.spInsert = "proc_CableNoFormatDetailInsert";				
				meta.spUpdate = "proc_CableNoFormatDetailUpdate";		
				meta.spDelete = "proc_CableNoFormatDetailDelete";
				meta.spLoadAll = "proc_CableNoFormatDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatDetailLoadByPrimaryKey";
	
				// Add to the collection
				_providerMetadataMaps["VISTADB"] = meta;
			}

			return _providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, so this registration runs before _esDefault at
		/// the end of the class. meta and mapDelegates have no initializers, which keeps the values
		/// set here from being overwritten later in type initialization.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		#endregion
		
		/// <summary>
		/// Calling this static method triggers type initialization, so once registration has
		/// succeeded it returns the instance both registrations use.
		/// </summary>
		static public CableNoFormatDetailMetadata Meta()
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
			get { return	base._columns; }
		}

		/// <summary>
		/// Resolves a map name to its registered delegate and calls it, which returns the cached
		/// map. Only "VISTADB" and "esDefault" are registered. Any other name makes the dictionary
		/// indexer throw KeyNotFoundException and a null name throws ArgumentNullException, so the
		/// else branch is reached only if a null delegate had been stored.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region ColumnNames
		/// <summary>
		/// Database column names, used as keys in the type maps and in the column metadata. They
		/// differ from PropertyNames where case or underscores differ, e.g. "ID" against "Id" and
		/// "SSMA_TimeStamp" against "SSMATimeStamp".
		/// </summary>
		public class ColumnNames
		{ 
            public const string FormatDetailGUID = "FormatDetailGUID";
            public const string Id = "ID";
            public const string CableFormat = "CableFormat";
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
            public const string FKCableFormatMaster = "FK_CableFormatMaster";
		}
		#endregion	

		#region PropertyNames
		/// <summary>
		/// Assigned to each column's PropertyName in the constructor; keep each one in step with
		/// its ColumnNames counterpart.
		/// </summary>
		public class PropertyNames
		{ 
            public const string FormatDetailGUID = "FormatDetailGUID";
            public const string Id = "Id";
            public const string CableFormat = "CableFormat";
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
            public const string FKCableFormatMaster = "FKCableFormatMaster";
		}
		#endregion	

#region Protected Constructors
        /// <summary>
        /// Builds one esColumnMetadata per column from its name, its position (0 through 15,
        /// matching the order of Add), its .NET type and the framework type code. It then sets key,
        /// length, precision, default and nullability flags. Being protected, outside code reaches
        /// the instance through Meta().
        /// </summary>
        protected CableNoFormatDetailMetadata()
        {
            _columns = new esColumnMetadataCollection();


            esColumnMetadata c;

            // Records the default expression newid(), a SQL Server function that generates a GUID.
            // Apart from the timestamp column, this primary key is the only column not marked
            // nullable.
            c = new esColumnMetadata("FormatDetailGUID", 0, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "FormatDetailGUID";
            c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "(newid())";
            _columns.Add(c);


            c = new esColumnMetadata("ID", 1, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "Id";
			c.NumericPrecision = 10;
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("CableFormat", 2, typeof(System.String), esSystemType.String);
            c.PropertyName = "CableFormat";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("Field", 3, typeof(System.String), esSystemType.String);
            c.PropertyName = "Field";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            // Sequential, UserEdit, AlwaysDisplay and Order record the default expression ((0));
            // AllowNull has none.
            c = new esColumnMetadata("Sequential", 4, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "Sequential";
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "((0))";
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("SeqOn", 5, typeof(System.String), esSystemType.String);
            c.PropertyName = "SeqOn";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("Format", 6, typeof(System.String), esSystemType.String);
            c.PropertyName = "Format";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("AllowNull", 7, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "AllowNull";
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("UserEdit", 8, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "UserEdit";
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "((0))";
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("AlwaysDisplay", 9, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "AlwaysDisplay";
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "((0))";
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("Order", 10, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "Order";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "((0))";
            c.IsNullable = true;
            _columns.Add(c);


            // The timestamp column is an 8-byte array flagged as computed and as the concurrency
            // column, and it is not marked nullable.
            c = new esColumnMetadata("SSMA_TimeStamp", 11, typeof(System.Byte[]), esSystemType.ByteArray);
            c.PropertyName = "SSMATimeStamp";
			c.CharacterMaxLength = 8;
			c.NumericPrecision = 0;
            c.IsComputed = true;
            c.IsConcurrency = true;
            _columns.Add(c);


            c = new esColumnMetadata("CreatedOn", 12, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("ModifiedOn", 13, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("RepGUID", 14, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "RepGUID";
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            // Last column, at position 15. A new column would take position 16 and needs entries
            // in both type maps and in ColumnNames and PropertyNames.
            c = new esColumnMetadata("FK_CableFormatMaster", 15, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "FKCableFormatMaster";
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);
        }
#endregion		
	
		/// <summary>
		/// The single instance shared by both registrations and returned by Meta().
		/// </summary>
		static private CableNoFormatDetailMetadata meta;
		/// <summary>
		/// Map name to delegate, created inside the lock by whichever registration runs first.
		/// </summary>
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#region mapDelegates
		#region esDefault
		/// <summary>
		/// Same pattern as the VISTADB registration. It runs second, finds mapDelegates and meta
		/// already set, adds the "esDefault" delegate and calls it once to build and cache the map.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// Get the metadata properties for the current connection
			esMetadata.MapToMeta mapMethod;
			lock(typeof(CableNoFormatDetailMetadata))
			{
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if(meta == null)
				{
					meta = new CableNoFormatDetailMetadata();
				}

				// Add it to the collection
				mapMethod = new esMetadata.MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				
				// Force the Init to get called, needed because we're handing off the impl and not implementing on the meta
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Matches the VISTADB map except that type names are lower case and SSMA_TimeStamp is
		/// paired with System.Byte[].
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

							
				meta.AddTypeMap("FormatDetailGUID", new esTypeMap("uniqueidentifier", "System.Guid"));

				meta.AddTypeMap("ID", new esTypeMap("int", "System.Int32"));

				meta.AddTypeMap("CableFormat", new esTypeMap("nvarchar", "System.String"));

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

				meta.AddTypeMap("FK_CableFormatMaster", new esTypeMap("uniqueidentifier", "System.Guid"));

			

				meta.Source = "CableNoFormatDetail";
				meta.Destination = "CableNoFormatDetail";
				
				meta.spInsert = "proc_CableNoFormatDetailInsert";				
				meta.spUpdate = "proc_CableNoFormatDetailUpdate";		
				meta.spDelete = "proc_CableNoFormatDetailDelete";
				meta.spLoadAll = "proc_CableNoFormatDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatDetailLoadByPrimaryKey";
	
				// Add to the collection
				_providerMetadataMaps["esDefault"] = meta;
			}

			return _providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// Declared after _VISTADB, so this registration is the last step of type initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	#endregion
	}
}
