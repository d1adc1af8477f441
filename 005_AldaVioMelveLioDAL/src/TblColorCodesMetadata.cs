/*
 * Describes the tblColorCodes table to EntitySpaces. The constructor builds the ten column
 * descriptors, and two provider maps, "esDefault" and "ACCESS", each add provider type names, the
 * table name and stored-procedure names. The two static field initializers at the bottom run in
 * declaration order when the type is initialized. Each one locks on the type, creates the shared
 * dictionary and the single instance if they are still null, registers its map delegate, and calls
 * it at once so the map is cached before any lookup. Callers reach the instance through Meta() and
 * a map through GetProviderMetadata.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using Microsoft.Win32.SafeHandles;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{	
	/// <summary>
	/// Implements IMetadata by exposing the column collection and data id held in the esMetadata
	/// base. The protected constructor keeps instances from being created outside this type and
	/// derived types, so the shared one in meta is what callers use.
	/// </summary>
	[Serializable]
	public class TblColorCodesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance, created by whichever Register method runs first and reused by the
		/// other.
		/// </summary>
		private static TblColorCodesMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds or returns that provider's metadata. Entries
		/// are added with Add, so registering the same name twice would throw ArgumentException.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Builds the column list in ordinal order 0 to 9. Each descriptor pairs the database
		/// column name with the entity property name from PropertyNames, e.g. column "CCID" is
		/// exposed as property "Ccid".
		/// </summary>
		protected TblColorCodesMetadata()
		{		
			_columns = new esColumnMetadataCollection();
			esColumnMetadata col;	

			// The key column: it is in the primary key, marked auto-increment and given a default
			// expression, so it is described as generated by the store rather than supplied by the
			// caller.
			col = new esColumnMetadata("CCID", 0, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = PropertyNames.Ccid;
			col.IsInPrimaryKey = true;
			col.IsAutoIncrement = true;
			col.NumericPrecision = 10;
			col.HasDefault = true;
			col.Default = @"GenUniqueID()";
		
			_columns.Add(col);
												
			// This text column and the three after it are nullable with a 50-character limit;
			// Notes allows 255.
			col = new esColumnMetadata("CCName", 1, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.CCName;
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("CCDescription", 2, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.CCDescription;
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("ConductorNumber", 3, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.ConductorNumber;
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("ColorCode", 4, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.ColorCode;
			col.CharacterMaxLength = 50;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("Notes", 5, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.Notes;
			col.CharacterMaxLength = 255;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			// The s_ columns carry binary, integer and Guid values. s_GUID, like CCID, is marked
			// auto-increment with a default expression.
			col = new esColumnMetadata("s_ColLineage", 6, typeof(System.Byte[]), esSystemType.ByteArray);
			col.PropertyName = PropertyNames.SColLineage;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("s_Generation", 7, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = PropertyNames.SGeneration;
			col.NumericPrecision = 10;
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("s_GUID", 8, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = PropertyNames.SGUID;
			col.IsAutoIncrement = true;
			col.NumericPrecision = 0;
			col.HasDefault = true;
			col.Default = @"GenGUID()";
			col.IsNullable = true;
			_columns.Add(col);
				
			col = new esColumnMetadata("s_Lineage", 9, typeof(System.Byte[]), esSystemType.ByteArray);
			col.PropertyName = PropertyNames.SLineage;
			col.NumericPrecision = 0;
			col.IsNullable = true;
			_columns.Add(col);
				
		
		}		
				
		/// <summary>
		/// Returns the instance set up by the static initializers, so every caller gets the same
		/// object.
		/// </summary>
		public static TblColorCodesMetadata Meta()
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
		/// Database column names, used as keys in the type maps. They differ from PropertyNames in
		/// case and in the s_ prefix, e.g. "s_GUID" versus "SGUID".
		/// </summary>
		public class ColumnNames
		{ 
			public const string Ccid = "CCID";
			public const string CCName = "CCName";
			public const string CCDescription = "CCDescription";
			public const string ConductorNumber = "ConductorNumber";
			public const string ColorCode = "ColorCode";
			public const string Notes = "Notes";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string Ccid = "Ccid";
			public const string CCName = "CCName";
			public const string CCDescription = "CCDescription";
			public const string ConductorNumber = "ConductorNumber";
			public const string ColorCode = "ColorCode";
			public const string Notes = "Notes";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}
		#endregion		
	
		/// <summary>
		/// Looks up the delegate registered for mapName and runs it, which returns the cached map.
		/// A name never registered makes the dictionary indexer throw KeyNotFoundException, so the
		/// null branch is reached only for a name registered with a null delegate.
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
		/// Maps to ColorCodes
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblColorCodesMetadata))
			{
				// Whichever of the two Register methods runs first creates the dictionary and the
				// instance. The second finds them already set and reuses them, so both maps live
				// on the same object.
				if (TblColorCodesMetadata.mapDelegates == null)
				{
					TblColorCodesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (TblColorCodesMetadata.meta == null)
				{
					TblColorCodesMetadata.meta = new TblColorCodesMetadata();
				}

				// Binds the delegate to the shared instance and calls it once right away, so the
				// esDefault map is built and cached before GetProviderMetadata first asks for it.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			// The return value exists only so this method can run as a static field initializer.
			return 0;
		}

		/// <summary>
		/// Builds the map on the first call and caches it in the base class's
		/// _providerMetadataMaps; later calls return the cached object. The check uses mapName, but
		/// storing and reading use the fixed key "esDefault". These agree because the delegate is
		/// only invoked with that name, both here and through GetProviderMetadata.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta hides the static meta field inside the block, so the assignments
				// below configure the new provider map, not the shared metadata instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();			

			
				// Pairs each column with a provider type name and its .NET type. The entries are
				// keyed by the same strings as ColumnNames.
				meta.AddTypeMap("CCID", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("CCName", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CCDescription", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("ConductorNumber", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("ColorCode", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("Notes", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));			
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				

				

				// Source and Destination name the same table. The sp fields give the
				// stored-procedure names for insert, update, delete, load-all and load-by-key.
				meta.Source = "tblColorCodes";
				meta.Destination = "tblColorCodes";
				
				meta.spInsert = "proc_tblColorCodesInsert";
				meta.spUpdate = "proc_tblColorCodesUpdate";
				meta.spDelete = "proc_tblColorCodesDelete";
				meta.spLoadAll = "proc_tblColorCodesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblColorCodesLoadByPrimaryKey";
				
				
			
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion 

		#region MAP ACCESS
		
		/// <summary>
		/// Maps to ColorCodes
		/// </summary>
		private static int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblColorCodesMetadata))
			{
				if (TblColorCodesMetadata.mapDelegates == null)
				{
					TblColorCodesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (TblColorCodesMetadata.meta == null)
				{
					TblColorCodesMetadata.meta = new TblColorCodesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}

		/// <summary>
		/// Builds the ACCESS map the same way as esDefault, with identical type maps, table and
		/// procedure names, and caches it under the fixed key "ACCESS".
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();			

			
				meta.AddTypeMap("CCID", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("CCName", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CCDescription", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("ConductorNumber", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("ColorCode", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("Notes", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));			
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				

				

				meta.Source = "tblColorCodes";
				meta.Destination = "tblColorCodes";
				
				meta.spInsert = "proc_tblColorCodesInsert";
				meta.spUpdate = "proc_tblColorCodesUpdate";
				meta.spDelete = "proc_tblColorCodesDelete";
				meta.spLoadAll = "proc_tblColorCodesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblColorCodesLoadByPrimaryKey";
				
				
			
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion 
		
		/// <summary>
		/// Static initializers run in textual order when the type is initialized, so esDefault is
		/// registered before ACCESS. The int fields only hold the 0 that the Register methods
		/// return.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
	}
}
