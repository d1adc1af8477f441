/*
 * Describes the tblUsers table to the EntitySpaces framework: seven column definitions built in
 * the protected constructor, the mapping between database column names and entity property names,
 * and per-provider metadata made of type maps, source and destination table and stored procedure
 * names. Static field initialisers run RegisterDelegateesDefault and then RegisterDelegateACCESS,
 * which create the single shared instance and register one delegate per map name.
 * GetProviderMetadata looks that delegate up; the delegate builds the provider metadata on its
 * first call and returns the cached object afterwards. Both maps produce the same content.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public class TblUsersMetadata : esMetadata, IMetadata
	{
		#region Protected ctor
		/// <summary>
		/// Protected, so instances come only from the registration methods. Each column gets its
		/// ordinal (0 to 6) in table order, its CLR and framework type, and its property name,
		/// which is what lets code translate between column names and property names.
		/// </summary>
		protected TblUsersMetadata()
		{
			this._columns = new esColumnMetadataCollection();
		
			esColumnMetadata c;
	
			// UserName and PassWord are nullable text columns limited to 32 characters.
			c = new esColumnMetadata(TblUsersMetadata.ColumnNames.UserName, 0, typeof(System.String), esSystemType.String);
			c.PropertyName = TblUsersMetadata.PropertyNames.UserName;
			c.CharacterMaxLength = 32;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
	        
			c = new esColumnMetadata(TblUsersMetadata.ColumnNames.PassWord, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = TblUsersMetadata.PropertyNames.PassWord;
			c.CharacterMaxLength = 32;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
	        
			// UID is flagged auto-increment and carries a database default expression; it is the
			// only column here that does not set IsNullable.
			c = new esColumnMetadata(TblUsersMetadata.ColumnNames.Uid, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblUsersMetadata.PropertyNames.Uid;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			this._columns.Add(c);
	        
			c = new esColumnMetadata(TblUsersMetadata.ColumnNames.SColLineage, 3, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblUsersMetadata.PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
	        
			c = new esColumnMetadata(TblUsersMetadata.ColumnNames.SGeneration, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblUsersMetadata.PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this._columns.Add(c);
	        
			// s_GUID is also flagged auto-increment with a default expression, but unlike UID it
			// is nullable.
			c = new esColumnMetadata(TblUsersMetadata.ColumnNames.SGUID, 5, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblUsersMetadata.PropertyNames.SGUID;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			this._columns.Add(c);
	        
			c = new esColumnMetadata(TblUsersMetadata.ColumnNames.SLineage, 6, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblUsersMetadata.PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			this._columns.Add(c);
	        
		}
		#endregion

		/// <summary>
		/// Returns the shared instance. It is already set here because static field initialisers
		/// run before any static member of the class is used.
		/// </summary>
		static public TblUsersMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID { get { return base._dataID; } }
		public bool MultiProviderMode { get { return false; } }
		
		public esColumnMetadataCollection Columns	
		{
			get	{ return base._columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names. UID and the s_ prefixed names differ from the matching property
		/// names.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string UserName = "UserName";
			 public const string PassWord = "PassWord";
			 public const string Uid = "UID";
			 public const string SColLineage = "s_ColLineage";
			 public const string SGeneration = "s_Generation";
			 public const string SGUID = "s_GUID";
			 public const string SLineage = "s_Lineage";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Entity property names, assigned as PropertyName on each column definition above.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string UserName = "UserName";
			 public const string PassWord = "PassWord";
			 public const string Uid = "Uid";
			 public const string SColLineage = "SColLineage";
			 public const string SGeneration = "SGeneration";
			 public const string SGUID = "SGUID";
			 public const string SLineage = "SLineage";
		}
		#endregion	
		
		/// <summary>
		/// Looks up the delegate registered under mapName and invokes it, which returns the cached
		/// provider metadata. The dictionary indexer throws KeyNotFoundException for any name other
		/// than "esDefault" or "ACCESS".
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
		/// Runs once, from the static initialiser of _esDefault. Under a lock on the type it
		/// creates the dictionary and the shared instance if needed, registers the esDefault
		/// delegate and calls it once, so the metadata is built eagerly rather than on first
		/// lookup.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblUsersMetadata))
			{
				if (TblUsersMetadata.mapDelegates == null)
				{
					TblUsersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblUsersMetadata.meta == null)
				{
					TblUsersMetadata.meta = new TblUsersMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
	
		/// <summary>
		/// Builds the metadata only when no entry exists yet for mapName, then returns the cached
		/// entry. Each type map pairs a column name with a provider type name and a CLR type.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				meta.AddTypeMap("UserName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("PassWord", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("UID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				

				meta.Source = "tblUsers";
				meta.Destination = "tblUsers";
				
				// Stored procedure names, used when access is by stored procedure rather than
				// dynamic SQL.
				meta.spInsert = "proc_tblUsersInsert";				
				meta.spUpdate = "proc_tblUsersUpdate";		
				meta.spDelete = "proc_tblUsersDelete";
				meta.spLoadAll = "proc_tblUsersLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblUsersLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region MAP ACCESS
		
		/// <summary>
		/// Same registration as RegisterDelegateesDefault, for the ACCESS map. It runs second, so
		/// mapDelegates and meta already exist and both null checks are skipped.
		/// </summary>
		static private int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblUsersMetadata))
			{
				if (TblUsersMetadata.mapDelegates == null)
				{
					TblUsersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblUsersMetadata.meta == null)
				{
					TblUsersMetadata.meta = new TblUsersMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}	
	
		/// <summary>
		/// Produces the same metadata as esDefault, cached under the ACCESS key.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				meta.AddTypeMap("UserName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("PassWord", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("UID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				

				meta.Source = "tblUsers";
				meta.Destination = "tblUsers";
				
				meta.spInsert = "proc_tblUsersInsert";				
				meta.spUpdate = "proc_tblUsersUpdate";		
				meta.spDelete = "proc_tblUsersDelete";
				meta.spLoadAll = "proc_tblUsersLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblUsersLoadByPrimaryKey";
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		
		#endregion
		
		/// <summary>
		/// These have no initialisers, so they stay null until the first registration method
		/// assigns them.
		/// </summary>
		static private TblUsersMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// These fields exist only to trigger registration during type initialisation, and their
		/// value is always 0. Initialisers run in textual order, so esDefault is registered before
		/// ACCESS.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		static private int _ACCESS = RegisterDelegateACCESS();

	}
}
