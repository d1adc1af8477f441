/*
 * Describes the SalesRowData table to the EntitySpaces framework. A single shared instance holds
 * the column list, plus one cached provider map for each registered key. Static field initializers
 * run in textual order. The VISTADB registration therefore creates the shared dictionary and
 * instance first, and the esDefault registration reuses them. Each registration stores a delegate
 * bound to that instance and calls it once, so its map is built and cached during type
 * initialization. GetProviderMetadata then finds the delegate by key and returns the cached map.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
			
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'SalesRowData' table
	/// </summary>

	[Serializable]
	public class SalesRowDataMetadata : esMetadata, IMetadata
	{	
		#region SchemaGlobals
		
		#endregion
		
		#region Properties
			
		public Guid DataID
		{
			get { return _dataID; }
		}
						
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the collection filled by the constructor: 19 columns at ordinals 0 to 18.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return _columns; }
		}

		/// <summary>
		/// Resolves a provider key to its cached map by calling the delegate registered under that
		/// key.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Only "VISTADB" and "esDefault" are registered. Any other key makes the Dictionary
			// indexer throw KeyNotFoundException before the null check is reached, and a null key
			// throws ArgumentNullException.
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else			
				return null;
		}
		#endregion
		
		#region Private Methods
		/// <summary>
		/// Assigning this static field is what runs the registration during type initialization. It
		/// is declared before _esDefault, so it runs first.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(SalesRowDataMetadata))
			{
                // These null checks let either registration create the shared dictionary and
                // instance, whichever runs first, and only once.
                if (SalesRowDataMetadata.mapDelegates == null)
				{
                    SalesRowDataMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SalesRowDataMetadata.meta == null)
				{
                    // The protected constructor builds the column list here, so that list exists
                    // before any map is requested.
                    SalesRowDataMetadata.meta = new SalesRowDataMetadata();
				}
				
				// The delegate is bound to the shared instance, so every lookup caches into that
				// instance's _providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// Dictionary.Add throws if the key already exists, so each provider key can be
				// registered only once.
				mapDelegates.Add("VISTADB", mapMethod);
				// This call builds the VISTADB map immediately, so it is already cached before any
				// caller asks for it.
				mapMethod("VISTADB");
			}
			return 0;
		}	

		/// <summary>
		/// Builds the map on the first call and returns the cached one after that. The check uses
		/// mapName, but the write and read use the literal "VISTADB". These agree because the
		/// delegate is only registered and invoked under that key.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{			
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				
				
			
				// Each entry pairs a column name from ColumnNames with its provider type name and
				// its .NET type. The column names must match the constructor's column names.
				meta.AddTypeMap("SalesRowGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
			
				meta.AddTypeMap("FK_Master", new esTypeMap("UniqueIdentifier", "System.Guid"));			
			
				meta.AddTypeMap("DocNo", new esTypeMap("NVarChar", "System.String"));			
			
				meta.AddTypeMap("LineNo", new esTypeMap("NVarChar", "System.String"));			
			
				meta.AddTypeMap("AldaVioExclusion", new esTypeMap("Bit", "System.Boolean"));			
			
				meta.AddTypeMap("AldaVioName", new esTypeMap("NVarChar", "System.String"));			
			
				meta.AddTypeMap("ItemNo", new esTypeMap("NVarChar", "System.String"));			
			
				meta.AddTypeMap("PkgNo", new esTypeMap("NVarChar", "System.String"));			
			
				meta.AddTypeMap("MfrCode", new esTypeMap("NVarChar", "System.String"));			
			
				meta.AddTypeMap("VariantCode", new esTypeMap("NVarChar", "System.String"));			
			
				meta.AddTypeMap("VendorItemNo", new esTypeMap("NVarChar", "System.String"));			
			
				meta.AddTypeMap("ItemDescription", new esTypeMap("NVarChar", "System.String"));			
			
				// OrderQty is mapped as text (NVarChar to System.String), not as a number.
				meta.AddTypeMap("OrderQty", new esTypeMap("NVarChar", "System.String"));			
			
				meta.AddTypeMap("UnitOfMeas", new esTypeMap("NVarChar", "System.String"));			
			
				meta.AddTypeMap("ChangeOrder", new esTypeMap("NVarChar", "System.String"));			
			
				meta.AddTypeMap("ChangeOrderNo", new esTypeMap("NVarChar", "System.String"));			
			
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
			
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				

				// Reads and writes target the same table.
				meta.Source = "SalesRowData";
				meta.Destination = "SalesRowData";
				
				// Names the stored procedures for insert, update, delete, load-all and
				// load-by-primary-key. The esDefault map names the same five.
				meta.spInsert = "proc_SalesRowDataInsert";				
				meta.spUpdate = "proc_SalesRowDataUpdate";		
				meta.spDelete = "proc_SalesRowDataDelete";
				meta.spLoadAll = "proc_SalesRowDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesRowDataLoadByPrimaryKey";
				

				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		/// <summary>
		/// Runs after _VISTADB, finds the dictionary and instance already created, and only adds
		/// the esDefault delegate.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(SalesRowDataMetadata))
			{
                if (SalesRowDataMetadata.mapDelegates == null)
				{
                    SalesRowDataMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SalesRowDataMetadata.meta == null)
				{
                    SalesRowDataMetadata.meta = new SalesRowDataMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Builds and caches the esDefault map during type initialization, just as the
				// VISTADB registration does.
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Same layout as the VISTADB map. It differs only in using lowercase type names and
		/// storing under the key "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{			
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				
				
			
				meta.AddTypeMap("SalesRowGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
			
				meta.AddTypeMap("FK_Master", new esTypeMap("uniqueidentifier", "System.Guid"));			
			
				meta.AddTypeMap("DocNo", new esTypeMap("nvarchar", "System.String"));			
			
				meta.AddTypeMap("LineNo", new esTypeMap("nvarchar", "System.String"));			
			
				meta.AddTypeMap("AldaVioExclusion", new esTypeMap("bit", "System.Boolean"));			
			
				meta.AddTypeMap("AldaVioName", new esTypeMap("nvarchar", "System.String"));			
			
				meta.AddTypeMap("ItemNo", new esTypeMap("nvarchar", "System.String"));			
			
				meta.AddTypeMap("PkgNo", new esTypeMap("nvarchar", "System.String"));			
			
				meta.AddTypeMap("MfrCode", new esTypeMap("nvarchar", "System.String"));			
			
				meta.AddTypeMap("VariantCode", new esTypeMap("nvarchar", "System.String"));			
			
				meta.AddTypeMap("VendorItemNo", new esTypeMap("nvarchar", "System.String"));			
			
				meta.AddTypeMap("ItemDescription", new esTypeMap("nvarchar", "System.String"));			
			
				meta.AddTypeMap("OrderQty", new esTypeMap("nvarchar", "System.String"));			
			
				meta.AddTypeMap("UnitOfMeas", new esTypeMap("nvarchar", "System.String"));			
			
				meta.AddTypeMap("ChangeOrder", new esTypeMap("nvarchar", "System.String"));			
			
				meta.AddTypeMap("ChangeOrderNo", new esTypeMap("nvarchar", "System.String"));			
			
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
			
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				

				meta.Source = "SalesRowData";
				meta.Destination = "SalesRowData";
				
				meta.spInsert = "proc_SalesRowDataInsert";				
				meta.spUpdate = "proc_SalesRowDataUpdate";		
				meta.spDelete = "proc_SalesRowDataDelete";
				meta.spLoadAll = "proc_SalesRowDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesRowDataLoadByPrimaryKey";
				

				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		 
		#endregion		
		
		/// <summary>
		/// Returns the shared instance. Both static registrations run before this method can first
		/// execute, so the instance is already set.
		/// </summary>
		static public SalesRowDataMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Shared by both registrations: keys are provider names, and values are delegates bound to
		/// the shared instance.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		private static SalesRowDataMetadata meta;
		
		#region MetadataClasses
		
		public partial class ColumnNames
		{ 
		    /// <summary>
		    /// Column names exactly as stored in the table and as used as keys in both type maps.
		    /// </summary>
		    public const string SalesRowGUID = "SalesRowGUID";
		    public const string FKMaster = "FK_Master";
		    public const string DocNo = "DocNo";
		    public const string LineNo = "LineNo";
		    public const string AldaVioExclusion = "AldaVioExclusion";
		    public const string AldaVioName = "AldaVioName";
		    public const string ItemNo = "ItemNo";
		    public const string PkgNo = "PkgNo";
		    public const string MfrCode = "MfrCode";
		    public const string VariantCode = "VariantCode";
		    public const string VendorItemNo = "VendorItemNo";
		    public const string ItemDescription = "ItemDescription";
		    public const string OrderQty = "OrderQty";
		    public const string UnitOfMeas = "UnitOfMeas";
		    public const string ChangeOrder = "ChangeOrder";
		    public const string ChangeOrderNo = "ChangeOrderNo";
		    public const string CreatedOn = "CreatedOn";
		    public const string ModifiedOn = "ModifiedOn";
		    public const string RepGUID = "RepGUID";
		}
		
		public partial class PropertyNames
		{
		    /// <summary>
		    /// Property names for the columns. FKMaster is the only one that differs from its
		    /// column name, FK_Master.
		    /// </summary>
		    public const string SalesRowGUID = "SalesRowGUID";
		    public const string FKMaster = "FKMaster";
		    public const string DocNo = "DocNo";
		    public const string LineNo = "LineNo";
		    public const string AldaVioExclusion = "AldaVioExclusion";
		    public const string AldaVioName = "AldaVioName";
		    public const string ItemNo = "ItemNo";
		    public const string PkgNo = "PkgNo";
		    public const string MfrCode = "MfrCode";
		    public const string VariantCode = "VariantCode";
		    public const string VendorItemNo = "VendorItemNo";
		    public const string ItemDescription = "ItemDescription";
		    public const string OrderQty = "OrderQty";
		    public const string UnitOfMeas = "UnitOfMeas";
		    public const string ChangeOrder = "ChangeOrder";
		    public const string ChangeOrderNo = "ChangeOrderNo";
		    public const string CreatedOn = "CreatedOn";
		    public const string ModifiedOn = "ModifiedOn";
		    public const string RepGUID = "RepGUID";
		}		
		
		#endregion

		/// <summary>
		/// Protected, so apart from derived classes only the static registration creates an
		/// instance. Columns are added in ordinal order, and each gets its PropertyName so column
		/// and property names can be paired.
		/// </summary>
		protected SalesRowDataMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
		
			// SalesRowGUID is the only primary-key column and is not marked nullable. Its database
			// default (newid()) generates a GUID when an insert supplies none.
			c = new esColumnMetadata("SalesRowGUID", 0, typeof(System.Guid),  esSystemType.Guid);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.SalesRowGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata("FK_Master", 1, typeof(System.Guid),  esSystemType.Guid);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.FKMaster;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("DocNo", 2, typeof(System.String),  esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.DocNo;
			// Every string column in this table is capped at 255 characters.
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("LineNo", 3, typeof(System.String),  esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.LineNo;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Nullable, with database default ((0)), so an insert that omits it stores false.
			c = new esColumnMetadata("AldaVioExclusion", 4, typeof(System.Boolean),  esSystemType.Boolean);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.AldaVioExclusion;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("AldaVioName", 5, typeof(System.String),  esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.AldaVioName;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("ItemNo", 6, typeof(System.String),  esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.ItemNo;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("PkgNo", 7, typeof(System.String),  esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.PkgNo;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("MfrCode", 8, typeof(System.String),  esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.MfrCode;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("VariantCode", 9, typeof(System.String),  esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.VariantCode;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("VendorItemNo", 10, typeof(System.String),  esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.VendorItemNo;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("ItemDescription", 11, typeof(System.String),  esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.ItemDescription;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// OrderQty is a 255-character string column, so quantities are held as text and must
			// be parsed by callers.
			c = new esColumnMetadata("OrderQty", 12, typeof(System.String),  esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.OrderQty;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("UnitOfMeas", 13, typeof(System.String),  esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UnitOfMeas;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("ChangeOrder", 14, typeof(System.String),  esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.ChangeOrder;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("ChangeOrderNo", 15, typeof(System.String),  esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.ChangeOrderNo;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// CreatedOn and ModifiedOn are nullable and have no database default, so they stay
			// null unless a value is written.
			c = new esColumnMetadata("CreatedOn", 16, typeof(System.DateTime),  esSystemType.DateTime);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("ModifiedOn", 17, typeof(System.DateTime),  esSystemType.DateTime);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// RepGUID is a nullable GUID with no default, unlike the primary key.
			c = new esColumnMetadata("RepGUID", 18, typeof(System.Guid),  esSystemType.Guid);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.RepGUID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

		
			 
		}
	}
}
