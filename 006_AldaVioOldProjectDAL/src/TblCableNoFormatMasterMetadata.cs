/*
 * Describes the tblCableNoFormatMaster table to EntitySpaces: its eight columns with their types
 * and flags, plus per-provider maps of database type names, table names and stored procedures. One
 * shared instance is built during static initialization. The fields _esDefault and _ACCESS are
 * initialized in textual order, so RegisterDelegateesDefault creates the instance and the delegate
 * dictionary, and RegisterDelegateACCESS then reuses them. Each registration stores a delegate
 * under its map name and calls it once, so both provider maps are built and cached before
 * GetProviderMetadata is asked for them.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblCableNoFormatMasterMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
	
		/// <summary>
		/// Protected, so the only instance is the one the static registration creates; the second
		/// argument of each column is its ordinal, 0 to 7, in the same order as ColumnNames.
		/// </summary>
		protected TblCableNoFormatMasterMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
		
			c = new esColumnMetadata("ID", 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblCableNoFormatMasterMetadata.PropertyNames.Id;
			// ID is the only primary-key column and is flagged auto-increment with a default
			// expression, so its value comes from the database rather than from callers.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);				

			c = new esColumnMetadata("FormatName", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = TblCableNoFormatMasterMetadata.PropertyNames.FormatName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);				

			c = new esColumnMetadata("FormatDescription", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = TblCableNoFormatMasterMetadata.PropertyNames.FormatDescription;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);				

			c = new esColumnMetadata("SelectedFormat", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblCableNoFormatMasterMetadata.PropertyNames.SelectedFormat;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);				

			c = new esColumnMetadata("s_ColLineage", 4, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblCableNoFormatMasterMetadata.PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);				

			c = new esColumnMetadata("s_Generation", 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblCableNoFormatMasterMetadata.PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);				

			// Like ID, s_GUID is flagged auto-increment with a default expression, but unlike ID
			// it is also nullable.
			c = new esColumnMetadata("s_GUID", 6, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblCableNoFormatMasterMetadata.PropertyNames.SGUID;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);				

			c = new esColumnMetadata("s_Lineage", 7, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblCableNoFormatMasterMetadata.PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);				
		

		}
		#endregion
		
		/// <summary>
		/// Returns the shared instance that static initialization assigned to meta.
		/// </summary>
		static public TblCableNoFormatMasterMetadata Meta()
		{
			return meta;
		}	
		

		public Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			// Reports a single-provider setup; the esDefault and ACCESS maps below describe the
			// same table layout.
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names as passed to esColumnMetadata; PropertyNames gives the entity
		/// property for each, for example column s_GUID maps to property SGUID and ID maps to Id.
		/// </summary>
		public class ColumnNames
		{ 
			public const string Id = "ID";
			public const string FormatName = "FormatName";
			public const string FormatDescription = "FormatDescription";
			public const string SelectedFormat = "SelectedFormat";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}		
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string Id = "Id";
			public const string FormatName = "FormatName";
			public const string FormatDescription = "FormatDescription";
			public const string SelectedFormat = "SelectedFormat";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}		
		#endregion		

		/// <summary>
		/// Looks up the delegate registered under mapName and runs it, which returns the cached
		/// provider map; the names registered here are esDefault and ACCESS.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (null != mapMethod)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblCableNoFormatMasterMetadata))
			{
                if(TblCableNoFormatMasterMetadata.mapDelegates == null)
                {
				    TblCableNoFormatMasterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if(TblCableNoFormatMasterMetadata.meta == null)
				{
					TblCableNoFormatMasterMetadata.meta = new TblCableNoFormatMasterMetadata();
				}

		      	MapToMeta mapMethod = new MapToMeta(meta.esDefault);
		      	mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate at once builds and caches the map, so later lookups only
				// read the stored instance.
				mapMethod("esDefault");
			}
			
			return 0;			
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{

			// Builds the map only on the first call; later calls return the instance already
			// stored in _providerMetadataMaps.
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a column with its Access-style database type name and the .NET
				// type that the entity uses.
				meta.AddTypeMap("ID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("FormatName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("FormatDescription", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SelectedFormat", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));
				
				
				// Reads and writes both target the same table, and the sp fields name the stored
				// procedures for insert, update, delete, load-all and load-by-key.
				meta.Source = "tblCableNoFormatMaster";
				meta.Destination = "tblCableNoFormatMaster";
				
				meta.spInsert = "proc_tblCableNoFormatMasterInsert";				
				meta.spUpdate = "proc_tblCableNoFormatMasterUpdate";		
				meta.spDelete = "proc_tblCableNoFormatMasterDelete";
				meta.spLoadAll = "proc_tblCableNoFormatMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblCableNoFormatMasterLoadByPrimaryKey";				
								
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}	
		#endregion	

		#region MAP ACCESS

		static private int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblCableNoFormatMasterMetadata))
			{
				if(TblCableNoFormatMasterMetadata.mapDelegates == null)
				{
					TblCableNoFormatMasterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(TblCableNoFormatMasterMetadata.meta == null)
				{
					TblCableNoFormatMasterMetadata.meta = new TblCableNoFormatMasterMetadata();
				}

		      	MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
		      	mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			
			return 0;			
		}
		
		/// <summary>
		/// Builds the same type maps, table and procedure names as esDefault, but caches them under
		/// the ACCESS key.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("ID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("FormatName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("FormatDescription", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SelectedFormat", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));
				
				
				meta.Source = "tblCableNoFormatMaster";
				meta.Destination = "tblCableNoFormatMaster";
				
				meta.spInsert = "proc_tblCableNoFormatMasterInsert";				
				meta.spUpdate = "proc_tblCableNoFormatMasterUpdate";		
				meta.spDelete = "proc_tblCableNoFormatMasterDelete";
				meta.spLoadAll = "proc_tblCableNoFormatMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblCableNoFormatMasterLoadByPrimaryKey";				
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		
		#endregion			

		/// <summary>
		/// Both start as null; the register methods below create them while the static initializers
		/// run in the order these fields are written.
		/// </summary>
		static private TblCableNoFormatMasterMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Initializing this field runs RegisterDelegateesDefault when the type is first
		/// initialized, and _ACCESS then runs RegisterDelegateACCESS, so esDefault is registered
		/// first.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
	}
}
