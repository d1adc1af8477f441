/*
 * Describes the tblXP table for EntitySpaces. It covers twelve columns with their database names,
 * property names, types and key and default flags, plus per-provider maps of column types, table
 * name and stored procedure names. One shared instance lives in the static meta field. When the
 * type initializes, the initializers of _esDefault and _ACCESS run in that order. Each one locks
 * the type, creates the delegate dictionary and the shared instance if they are missing, registers
 * its map builder under its name, and calls the builder once so the map is built up front.
 * GetProviderMetadata later finds the builder by name and returns the cached map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblXPMetadata : esMetadata, IMetadata
	{
		private static TblXPMetadata meta;
		/// <summary>
		/// Keyed by provider map name, as filled by RegisterDelegateesDefault and
		/// RegisterDelegateACCESS.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		#region Protected Constructor
		
			/// <summary>
			/// Being protected, this constructor is called here only from the register methods,
			/// which keep the single instance in meta. The second argument to each column is its
			/// ordinal, from 0 to 11.
			/// </summary>
			protected TblXPMetadata()
			{
				_columns = new esColumnMetadataCollection();

					esColumnMetadata c;

					c = new esColumnMetadata(ColumnNames.Rtrid, 0, typeof(System.Int32), esSystemType.Int32);
					c.PropertyName = PropertyNames.Rtrid;
					c.NumericPrecision = 10;
					c.HasDefault = true;
					// Defaults are stored as text expressions for the provider; nothing here
					// evaluates them.
					c.Default = @"0";
					c.IsNullable = true;
					_columns.Add(c);
				
					c = new esColumnMetadata(ColumnNames.Xpid, 1, typeof(System.Int32), esSystemType.Int32);
					c.PropertyName = PropertyNames.Xpid;
					// Xpid is the only column marked as primary key, which matches the single int
					// that TblXPCollection.FindByPrimaryKey takes.
					c.IsInPrimaryKey = true;
					c.IsAutoIncrement = true;
					c.NumericPrecision = 10;
					c.HasDefault = true;
					c.Default = @"GenUniqueID()";
					_columns.Add(c);
				
					c = new esColumnMetadata(ColumnNames.XPType, 2, typeof(System.String), esSystemType.String);
					c.PropertyName = PropertyNames.XPType;
					c.CharacterMaxLength = 50;
					c.NumericPrecision = 0;
					c.Description = "Input or Output";
					c.IsNullable = true;
					_columns.Add(c);
				
					c = new esColumnMetadata(ColumnNames.XPName, 3, typeof(System.String), esSystemType.String);
					c.PropertyName = PropertyNames.XPName;
					c.CharacterMaxLength = 50;
					c.NumericPrecision = 0;
					c.IsNullable = true;
					_columns.Add(c);
				
					c = new esColumnMetadata(ColumnNames.XPConn, 4, typeof(System.String), esSystemType.String);
					c.PropertyName = PropertyNames.XPConn;
					c.CharacterMaxLength = 50;
					c.NumericPrecision = 0;
					c.IsNullable = true;
					_columns.Add(c);
				
					c = new esColumnMetadata(ColumnNames.XPSheet, 5, typeof(System.String), esSystemType.String);
					c.PropertyName = PropertyNames.XPSheet;
					c.CharacterMaxLength = 50;
					c.NumericPrecision = 0;
					c.IsNullable = true;
					_columns.Add(c);
				
					c = new esColumnMetadata(ColumnNames.XPLayer, 6, typeof(System.String), esSystemType.String);
					c.PropertyName = PropertyNames.XPLayer;
					c.CharacterMaxLength = 50;
					c.NumericPrecision = 0;
					c.IsNullable = true;
					_columns.Add(c);
				
					// XpAssigned and Xpid are the two columns that do not set IsNullable here.
					c = new esColumnMetadata(ColumnNames.XpAssigned, 7, typeof(System.Boolean), esSystemType.Boolean);
					c.PropertyName = PropertyNames.XpAssigned;
					c.CharacterMaxLength = 2;
					c.NumericPrecision = 0;
					_columns.Add(c);
				
					c = new esColumnMetadata(ColumnNames.SColLineage, 8, typeof(System.Byte[]), esSystemType.ByteArray);
					c.PropertyName = PropertyNames.SColLineage;
					c.NumericPrecision = 0;
					c.IsNullable = true;
					_columns.Add(c);
				
					c = new esColumnMetadata(ColumnNames.SGeneration, 9, typeof(System.Int32), esSystemType.Int32);
					c.PropertyName = PropertyNames.SGeneration;
					c.NumericPrecision = 10;
					c.IsNullable = true;
					_columns.Add(c);
				
					// s_GUID is the second column flagged IsAutoIncrement besides Xpid, and it has
					// its own default expression.
					c = new esColumnMetadata(ColumnNames.SGUID, 10, typeof(System.Guid), esSystemType.Guid);
					c.PropertyName = PropertyNames.SGUID;
					c.IsAutoIncrement = true;
					c.NumericPrecision = 0;
					c.HasDefault = true;
					c.Default = @"GenGUID()";
					c.IsNullable = true;
					_columns.Add(c);
				
					c = new esColumnMetadata(ColumnNames.SLineage, 11, typeof(System.Byte[]), esSystemType.ByteArray);
					c.PropertyName = PropertyNames.SLineage;
					c.NumericPrecision = 0;
					c.IsNullable = true;
					_columns.Add(c);
				
			}
			
		#endregion
			
			/// <summary>
			/// Returns the shared instance, which the static initializers create when the type
			/// initializes. Nothing here builds it on demand.
			/// </summary>
			public static TblXPMetadata Meta()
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

			public esColumnMetadataCollection Columns
			{
				get	{ return base._columns; }
			}

			#region ColumnNames
			/// <summary>
			/// Database column names, as used in the column metadata and the provider type maps.
			/// </summary>
			public class ColumnNames
			{ 
			
				public const string Rtrid = "RTRID";
				public const string Xpid = "XPID";
				public const string XPType = "XPType";
				public const string XPName = "XPName";
				public const string XPConn = "XPConn";
				public const string XPSheet = "XPSheet";
				public const string XPLayer = "XPLayer";
				public const string XpAssigned = "XpAssigned";
				public const string SColLineage = "s_ColLineage";
				public const string SGeneration = "s_Generation";
				public const string SGUID = "s_GUID";
				public const string SLineage = "s_Lineage";
			}
			#endregion	
		
			#region PropertyNames
			/// <summary>
			/// CLR property names, paired with ColumnNames in the constructor. They differ only in
			/// casing or a dropped underscore; for example, s_ColLineage becomes SColLineage and
			/// RTRID becomes Rtrid.
			/// </summary>
			public class PropertyNames
			{ 
			
				public const string Rtrid = "Rtrid";
				public const string Xpid = "Xpid";
				public const string XPType = "XPType";
				public const string XPName = "XPName";
				public const string XPConn = "XPConn";
				public const string XPSheet = "XPSheet";
				public const string XPLayer = "XPLayer";
				public const string XpAssigned = "XpAssigned";
				public const string SColLineage = "SColLineage";
				public const string SGeneration = "SGeneration";
				public const string SGUID = "SGUID";
				public const string SLineage = "SLineage";
			}
			#endregion	
		
			public esProviderSpecificMetadata GetProviderMetadata(string mapName)
			{
				// Looking up a name that was never registered throws KeyNotFoundException from the
				// dictionary indexer. Null comes back only when a stored delegate is null.
				MapToMeta mapMethod = mapDelegates[mapName];

				if (mapMethod != null)
					return mapMethod(mapName); 
				else
					return null;
			}

			#region MAP esDefault
			
			/// <summary>
			/// Runs from the _esDefault static initializer before RegisterDelegateACCESS, so it
			/// creates mapDelegates and meta, and the later call finds them already set.
			/// </summary>
			static private int RegisterDelegateesDefault()
			{
				// The lock and the null checks let either register method run first without
				// creating a second dictionary or instance.
				lock (typeof(TblXPMetadata))
				{
					if (TblXPMetadata.mapDelegates == null)
					{
						TblXPMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
					}
					
					if (TblXPMetadata.meta == null)
					{
						TblXPMetadata.meta = new TblXPMetadata();
					}

					MapToMeta mapMethod = new MapToMeta(meta.esDefault);
					// Dictionary.Add throws on a duplicate key, so this registration can run only
					// once per type initialization.
					mapDelegates.Add("esDefault", mapMethod);
					// Calling the builder right away fills _providerMetadataMaps, so later
					// GetProviderMetadata calls return the cached map.
					mapMethod("esDefault");
				}
				return 0;
			}	
			
			private esProviderSpecificMetadata esDefault(string mapName)
			{
				// Builds the map once. Registration and GetProviderMetadata both pass "esDefault",
				// so the key checked here matches the key stored below.
				if(!_providerMetadataMaps.ContainsKey(mapName))
				{
					esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
					
					
					// Each entry pairs a column name with the provider type name and the CLR type
					// the entity uses for it.
					meta.AddTypeMap(@"RTRID", new esTypeMap(@"Long", @"System.Int32"));
					meta.AddTypeMap(@"XPID", new esTypeMap(@"Long", @"System.Int32"));
					meta.AddTypeMap(@"XPType", new esTypeMap(@"Text", @"System.String"));
					meta.AddTypeMap(@"XPName", new esTypeMap(@"Text", @"System.String"));
					meta.AddTypeMap(@"XPConn", new esTypeMap(@"Text", @"System.String"));
					meta.AddTypeMap(@"XPSheet", new esTypeMap(@"Text", @"System.String"));
					meta.AddTypeMap(@"XPLayer", new esTypeMap(@"Text", @"System.String"));
					meta.AddTypeMap(@"XpAssigned", new esTypeMap(@"Yes/No", @"System.Boolean"));
					meta.AddTypeMap(@"s_ColLineage", new esTypeMap(@"OLE Object", @"System.Byte[]"));
					meta.AddTypeMap(@"s_Generation", new esTypeMap(@"Long", @"System.Int32"));
					meta.AddTypeMap(@"s_GUID", new esTypeMap(@"Replication ID", @"System.Guid"));
					meta.AddTypeMap(@"s_Lineage", new esTypeMap(@"OLE Object", @"System.Byte[]"));			
					
					
					
					// Reads and writes both target tblXP.
					meta.Source = @"tblXP";
					meta.Destination = @"tblXP";
					
					// Names of the stored procedures recorded for insert, update, delete, load-all
					// and load-by-key.
					meta.spInsert = @"proc_tblXPInsert";				
					meta.spUpdate = @"proc_tblXPUpdate";		
					meta.spDelete = @"proc_tblXPDelete";
					meta.spLoadAll = @"proc_tblXPLoadAll";
					meta.spLoadByPrimaryKey = @"proc_tblXPLoadByPrimaryKey";
									
					this._providerMetadataMaps["esDefault"] = meta;
				}

				return this._providerMetadataMaps["esDefault"];
			}
			
			#endregion
			
			#region MAP ACCESS
			
			/// <summary>
			/// Runs after RegisterDelegateesDefault, so mapDelegates and meta already exist and
			/// only the ACCESS builder is added and run.
			/// </summary>
			static private int RegisterDelegateACCESS()
			{
				lock (typeof(TblXPMetadata))
				{
					if (TblXPMetadata.mapDelegates == null)
					{
						TblXPMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
					}
					
					if (TblXPMetadata.meta == null)
					{
						TblXPMetadata.meta = new TblXPMetadata();
					}

					MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
					mapDelegates.Add("ACCESS", mapMethod);
					mapMethod("ACCESS");
				}
				return 0;
			}	
			
			/// <summary>
			/// Produces the same type maps, table name and procedure names as esDefault, cached
			/// separately under "ACCESS".
			/// </summary>
			private esProviderSpecificMetadata ACCESS(string mapName)
			{
				if(!_providerMetadataMaps.ContainsKey(mapName))
				{
					esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
					
					
					meta.AddTypeMap(@"RTRID", new esTypeMap(@"Long", @"System.Int32"));
					meta.AddTypeMap(@"XPID", new esTypeMap(@"Long", @"System.Int32"));
					meta.AddTypeMap(@"XPType", new esTypeMap(@"Text", @"System.String"));
					meta.AddTypeMap(@"XPName", new esTypeMap(@"Text", @"System.String"));
					meta.AddTypeMap(@"XPConn", new esTypeMap(@"Text", @"System.String"));
					meta.AddTypeMap(@"XPSheet", new esTypeMap(@"Text", @"System.String"));
					meta.AddTypeMap(@"XPLayer", new esTypeMap(@"Text", @"System.String"));
					meta.AddTypeMap(@"XpAssigned", new esTypeMap(@"Yes/No", @"System.Boolean"));
					meta.AddTypeMap(@"s_ColLineage", new esTypeMap(@"OLE Object", @"System.Byte[]"));
					meta.AddTypeMap(@"s_Generation", new esTypeMap(@"Long", @"System.Int32"));
					meta.AddTypeMap(@"s_GUID", new esTypeMap(@"Replication ID", @"System.Guid"));
					meta.AddTypeMap(@"s_Lineage", new esTypeMap(@"OLE Object", @"System.Byte[]"));			
					
					
					
					meta.Source = @"tblXP";
					meta.Destination = @"tblXP";
					
					meta.spInsert = @"proc_tblXPInsert";				
					meta.spUpdate = @"proc_tblXPUpdate";		
					meta.spDelete = @"proc_tblXPDelete";
					meta.spLoadAll = @"proc_tblXPLoadAll";
					meta.spLoadByPrimaryKey = @"proc_tblXPLoadByPrimaryKey";
									
					this._providerMetadataMaps["ACCESS"] = meta;
				}

				return this._providerMetadataMaps["ACCESS"];
			}
			
			#endregion
			
			/// <summary>
			/// Static initializers run in textual order at type initialization, so these lines
			/// register esDefault and then ACCESS. The int values are just the 0 that each method
			/// returns.
			/// </summary>
			static private int _esDefault = RegisterDelegateesDefault();
			static private int _ACCESS = RegisterDelegateACCESS();
		}
}
