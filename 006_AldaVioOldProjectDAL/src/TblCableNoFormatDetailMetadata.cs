/*
 * Describes the tblCableNoFormatDetail table to the EntitySpaces framework. It lists fourteen
 * columns with their ordinals, .NET types, keys, defaults and nullability, plus per-provider maps
 * that tie each column to a database type name and name the table and its stored procedures.
 * Static initialization creates the single shared instance and registers two map builders,
 * "esDefault" and "ACCESS", in a shared dictionary, calling each once so its map is built up
 * front. GetProviderMetadata later finds a builder by map name and returns the cached map it
 * yields.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Encapsulates the 'tblCableNoFormatDetail' table
	/// </summary>
	[Serializable]

	public class TblCableNoFormatDetailMetadata : esMetadata, IMetadata
	{

		#region Protected Constructor
		
		/// <summary>
		/// Protected, so the instance that static initialization creates is the one Meta() hands
		/// out. Columns are added with zero-based ordinals in sequence, and their names must match
		/// the keys used in the provider type maps and the ColumnNames constants.
		/// </summary>
		protected TblCableNoFormatDetailMetadata()
		{	
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// The primary key is flagged auto-increment, and its default expression is recorded as
			// text.
			c = new esColumnMetadata("ID", 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "GenUniqueID()";
			_columns.Add(c);
				
			// Text columns in this table are capped at 50 characters and may hold null.
			c = new esColumnMetadata("CableFormat", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableFormat";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("Field", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "Field";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			// Unlike the text columns, the boolean flags are not marked IsNullable.
			c = new esColumnMetadata("Sequential", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "Sequential";
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
			
			c = new esColumnMetadata("SeqOn", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "SeqOn";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("Format", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "Format";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("AllowNull", 6, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "AllowNull";
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
			
			c = new esColumnMetadata("UserEdit", 7, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserEdit";
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
			
			c = new esColumnMetadata("AlwaysDisplay", 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "AlwaysDisplay";
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
			
			// Order records a default of "0" as text but is still marked nullable.
			c = new esColumnMetadata("Order", 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "Order";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "0";
			c.IsNullable = true;
			_columns.Add(c);
			
			// The s_ columns keep their column names but get property names without the
			// underscore. For example, column "s_ColLineage" becomes property "SColLineage".
			c = new esColumnMetadata("s_ColLineage", 10, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SColLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("s_Generation", 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "SGeneration";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
			
			// s_GUID is the second auto-increment column and has a default expression of its own.
			c = new esColumnMetadata("s_GUID", 12, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SGUID";
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("s_Lineage", 13, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
		}
		#endregion
		
		/// <summary>
		/// Returns the shared instance that the registration calls create during static
		/// initialization.
		/// </summary>
		static public TblCableNoFormatDetailMetadata Meta()
		{
			return meta;
		}	
		

		/// <summary>
		/// Exposes the identifier held by the esMetadata base.
		/// </summary>
		public Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names. They differ from PropertyNames only for ID and the s_ columns.
		/// </summary>
		public class ColumnNames
		{ 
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
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// Entity property names, the names that lookups such as FindByPropertyName match. For
		/// example, "SGUID" here pairs with column "s_GUID".
		/// </summary>
		public class PropertyNames
		{ 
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
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}
		#endregion	
	
		/// <summary>
		/// Finds the builder registered under mapName and invokes it. Builders cache their map, so
		/// repeated calls for the same name return the same esProviderSpecificMetadata. The
		/// registered names are "esDefault" and "ACCESS".
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName] as MapToMeta;
			
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}				
		
		#region MAP esDefault
			
		/// <summary>
		/// Runs from a static field initializer. Under the type lock it creates the delegate
		/// dictionary and the shared instance if either is absent, registers this builder under
		/// "esDefault", and calls it once to build the map. A second run would throw, because
		/// Dictionary.Add rejects an existing key.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblCableNoFormatDetailMetadata))
			{
				if(TblCableNoFormatDetailMetadata.mapDelegates == null)
				{
					TblCableNoFormatDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblCableNoFormatDetailMetadata.meta == null)
				{
					TblCableNoFormatDetailMetadata.meta = new TblCableNoFormatDetailMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is stored in
				// that instance's _providerMetadataMaps.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;		
		}		
		
		/// <summary>
		/// Builds the map on the first call and stores it; later calls skip the build. Each column
		/// gets a pair of database type name and .NET type name. For example, "ID" maps to "Long"
		/// and System.Int32, and "s_GUID" maps to "Replication ID" and System.Guid.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();			
				
				
				meta.AddTypeMap("ID", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("CableFormat", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("Field", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("Sequential", new esTypeMap("Yes/No", "System.Boolean"));			
				meta.AddTypeMap("SeqOn", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("Format", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("AllowNull", new esTypeMap("Yes/No", "System.Boolean"));			
				meta.AddTypeMap("UserEdit", new esTypeMap("Yes/No", "System.Boolean"));			
				meta.AddTypeMap("AlwaysDisplay", new esTypeMap("Yes/No", "System.Boolean"));			
				meta.AddTypeMap("Order", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));			
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));		
				
				
				
				// Source and Destination both name the same table, so reads and writes address one
				// table.
				meta.Source = "tblCableNoFormatDetail";
				meta.Destination = "tblCableNoFormatDetail";				
				
				// Stored procedure names for connections that work through procedures. For
				// example, single-row loads call proc_tblCableNoFormatDetailLoadByPrimaryKey.
				meta.spInsert = "proc_tblCableNoFormatDetailInsert";				
				meta.spUpdate = "proc_tblCableNoFormatDetailUpdate";		
				meta.spDelete = "proc_tblCableNoFormatDetailDelete";
				meta.spLoadAll = "proc_tblCableNoFormatDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblCableNoFormatDetailLoadByPrimaryKey";
				
				
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}
		#endregion 
		
		#region MAP ACCESS
			
		/// <summary>
		/// Follows the same steps as RegisterDelegateesDefault for the "ACCESS" key. The instance
		/// and dictionary already exist from that earlier call, so the null checks keep them
		/// instead of replacing them.
		/// </summary>
		private static int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblCableNoFormatDetailMetadata))
			{
				if(TblCableNoFormatDetailMetadata.mapDelegates == null)
				{
					TblCableNoFormatDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblCableNoFormatDetailMetadata.meta == null)
				{
					TblCableNoFormatDetailMetadata.meta = new TblCableNoFormatDetailMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapDelegate);
				mapDelegate("ACCESS");
			}
			return 0;		
		}		
		
		/// <summary>
		/// Builds the same type map, table names and procedure names as esDefault, cached under
		/// "ACCESS".
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();			
				
				
				meta.AddTypeMap("ID", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("CableFormat", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("Field", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("Sequential", new esTypeMap("Yes/No", "System.Boolean"));			
				meta.AddTypeMap("SeqOn", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("Format", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("AllowNull", new esTypeMap("Yes/No", "System.Boolean"));			
				meta.AddTypeMap("UserEdit", new esTypeMap("Yes/No", "System.Boolean"));			
				meta.AddTypeMap("AlwaysDisplay", new esTypeMap("Yes/No", "System.Boolean"));			
				meta.AddTypeMap("Order", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));			
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));		
				
				
				
				meta.Source = "tblCableNoFormatDetail";
				meta.Destination = "tblCableNoFormatDetail";				
				
				meta.spInsert = "proc_tblCableNoFormatDetailInsert";				
				meta.spUpdate = "proc_tblCableNoFormatDetailUpdate";		
				meta.spDelete = "proc_tblCableNoFormatDetailDelete";
				meta.spLoadAll = "proc_tblCableNoFormatDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblCableNoFormatDetailLoadByPrimaryKey";
				
				
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}
			
			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion 

		/// <summary>
		/// The shared instance and the delegate table. Both start null and are filled by the first
		/// registration call.
		/// </summary>
		static private TblCableNoFormatDetailMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static initializers run in textual order, so esDefault registers before ACCESS. The int
		/// results serve only to run the calls.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
	}
}
