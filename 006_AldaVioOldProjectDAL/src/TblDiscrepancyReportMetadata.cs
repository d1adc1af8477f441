/*
 * Describes the tblDiscrepancyReport table to EntitySpaces: six string columns with ordinals and
 * lengths, their property names, and per-provider maps holding type mappings, the table name and
 * stored procedure names. One shared instance is created during static initialization, when the
 * two Register methods each add a named delegate to mapDelegates and call it once so its provider
 * map is built and cached. GetProviderMetadata later resolves a map name through those delegates,
 * and Meta() hands the shared instance to the entity, query and collection types.
 */
#region Using directives

using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

#endregion

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblDiscrepancyReportMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		/// <summary>
		/// Protected, so instances come only from the register methods or subclasses. Columns get
		/// ordinals 0 to 5 in the order added, and each has a maximum length of 50 except
		/// Description at 255.
		/// </summary>
		protected TblDiscrepancyReportMetadata()
		{
			
			_columns = new esColumnMetadataCollection();
			// One variable is reused for every column, and each column is added to the collection
			// before the next one is built.
			esColumnMetadata c;			

			
			c = new esColumnMetadata(TblDiscrepancyReportMetadata.ColumnNames.Category, 0, typeof(System.String), esSystemType.String);
			c.PropertyName = TblDiscrepancyReportMetadata.PropertyNames.Category;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			this._columns.Add(c);
			

			
			c = new esColumnMetadata(TblDiscrepancyReportMetadata.ColumnNames.SysName, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = TblDiscrepancyReportMetadata.PropertyNames.SysName;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			this._columns.Add(c);
			

			
			c = new esColumnMetadata(TblDiscrepancyReportMetadata.ColumnNames.Port, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = TblDiscrepancyReportMetadata.PropertyNames.Port;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			this._columns.Add(c);
			

			
			c = new esColumnMetadata(TblDiscrepancyReportMetadata.ColumnNames.PortType, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = TblDiscrepancyReportMetadata.PropertyNames.PortType;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			this._columns.Add(c);
			

			
			c = new esColumnMetadata(TblDiscrepancyReportMetadata.ColumnNames.Description, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = TblDiscrepancyReportMetadata.PropertyNames.Description;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			this._columns.Add(c);
			

			
			c = new esColumnMetadata(TblDiscrepancyReportMetadata.ColumnNames.CableNo, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = TblDiscrepancyReportMetadata.PropertyNames.CableNo;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			this._columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Returns the instance created by the first register method to run; static initialization
		/// assigns it before any outside caller can reach this method.
		/// </summary>
		static public TblDiscrepancyReportMetadata Meta()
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

		/// <summary>
		/// Looks up the delegate registered under the name, such as "esDefault" or "ACCESS", and
		/// calls it, which returns that map from the cache.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			esMetadata.MapToMeta mapDelegate = mapDelegates[mapName];
		
			if(mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region ColumnNames
		/// <summary>
		/// ColumnNames name the row columns used by the entity getters, setters and query items,
		/// while PropertyNames are matched by FindByPropertyName in SetProperty; the two sets hold
		/// the same strings.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string Category = "Category";
			 public const string SysName = "SysName";
			 public const string Port = "Port";
			 public const string PortType = "PortType";
			 public const string Description = "Description";
			 public const string CableNo = "CableNo";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string Category = "Category";
			 public const string SysName = "SysName";
			 public const string Port = "Port";
			 public const string PortType = "PortType";
			 public const string Description = "Description";
			 public const string CableNo = "CableNo";
		}
		#endregion

		#region MAP esDefault

		/// <summary>
		/// Locks on the type so the dictionary and the shared instance are each created once even
		/// if called concurrently; Dictionary.Add throws ArgumentException if "esDefault" is
		/// registered a second time.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(TblDiscrepancyReportMetadata))
			{
				if(TblDiscrepancyReportMetadata.mapDelegates == null)
				{
					TblDiscrepancyReportMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblDiscrepancyReportMetadata.meta == null)
				{
					TblDiscrepancyReportMetadata.meta = new TblDiscrepancyReportMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate once here builds the map now, so later lookups find it
				// already cached.
				mapMethod("esDefault");
			}
			return 0;
		}
	
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call for this name; later calls skip to the cached
			// entry.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				
				// Every column maps to the provider type "Text" with the .NET type System.String.
				meta.AddTypeMap("Category", new esTypeMap("Text", "System.String"));

				
				meta.AddTypeMap("SysName", new esTypeMap("Text", "System.String"));

				
				meta.AddTypeMap("Port", new esTypeMap("Text", "System.String"));

				
				meta.AddTypeMap("PortType", new esTypeMap("Text", "System.String"));

				
				meta.AddTypeMap("Description", new esTypeMap("Text", "System.String"));

				
				meta.AddTypeMap("CableNo", new esTypeMap("Text", "System.String"));

				

				// Reads and writes both use the same table.
				meta.Source = "tblDiscrepancyReport";
				meta.Destination = "tblDiscrepancyReport";
				
				// These procedure names apply when the access type is not DynamicSQL; for example,
				// LoadByPrimaryKeyStoredProcedure runs spLoadByPrimaryKey.
				meta.spInsert = "proc_tblDiscrepancyReportInsert";				
				meta.spUpdate = "proc_tblDiscrepancyReportUpdate";		
				meta.spDelete = "proc_tblDiscrepancyReportDelete";
				meta.spLoadAll = "proc_tblDiscrepancyReportLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblDiscrepancyReportLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP ACCESS

		/// <summary>
		/// Registers in the same way as the default map, under the name "ACCESS".
		/// </summary>
		static private int RegisterDelegateACCESS()
		{
			lock (typeof(TblDiscrepancyReportMetadata))
			{
				if(TblDiscrepancyReportMetadata.mapDelegates == null)
				{
					TblDiscrepancyReportMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblDiscrepancyReportMetadata.meta == null)
				{
					TblDiscrepancyReportMetadata.meta = new TblDiscrepancyReportMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}
	
		/// <summary>
		/// Builds a map with the same content as esDefault, cached under "ACCESS".
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				
				meta.AddTypeMap("Category", new esTypeMap("Text", "System.String"));

				
				meta.AddTypeMap("SysName", new esTypeMap("Text", "System.String"));

				
				meta.AddTypeMap("Port", new esTypeMap("Text", "System.String"));

				
				meta.AddTypeMap("PortType", new esTypeMap("Text", "System.String"));

				
				meta.AddTypeMap("Description", new esTypeMap("Text", "System.String"));

				
				meta.AddTypeMap("CableNo", new esTypeMap("Text", "System.String"));

				

				meta.Source = "tblDiscrepancyReport";
				meta.Destination = "tblDiscrepancyReport";
				
				meta.spInsert = "proc_tblDiscrepancyReportInsert";				
				meta.spUpdate = "proc_tblDiscrepancyReportUpdate";		
				meta.spDelete = "proc_tblDiscrepancyReportDelete";
				meta.spLoadAll = "proc_tblDiscrepancyReportLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblDiscrepancyReportLoadByPrimaryKey";
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}

		#endregion
		
		/// <summary>
		/// meta and mapDelegates have no initializer and stay null until the first register method
		/// assigns them. C# runs static initializers in textual order, so _esDefault registers
		/// before _ACCESS.
		/// </summary>
		static private TblDiscrepancyReportMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// The stored value is always 0; the assignment is there so each registration runs during
		/// type initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
	}
}
