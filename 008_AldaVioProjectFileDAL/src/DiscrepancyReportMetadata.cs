/*
 * Describes the DiscrepancyReport table to EntitySpaces: ten columns, all nullable except the GUID
 * primary key. It also supplies two provider maps, "VISTADB" and "esDefault", giving type names,
 * the table name and five stored procedure names. Static initializers register the VISTADB
 * delegate first and the esDefault one last, sharing one instance and one delegate dictionary
 * created under a lock on the type. Each delegate is invoked once at registration, builds its map
 * on that first call and caches it in the inherited _providerMetadataMaps, so both maps exist
 * after type initialization. GetProviderMetadata returns a map by name.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'DiscrepancyReport' table
	/// </summary>

	[Serializable]
	public class DiscrepancyReportMetadata : esMetadata, IMetadata
	{
		#region Delegates
		#region VISTADB
		/// <summary>
		/// First registration to run, so it allocates mapDelegates and the shared instance. Add
		/// throws on a repeated "VISTADB" key; running from a static initializer means it runs
		/// once.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			// Get the metadata properties for the current connection
			esMetadata.MapToMeta mapMethod;
			lock(typeof(DiscrepancyReportMetadata))
			{
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if(meta == null)
				{
					meta = new DiscrepancyReportMetadata();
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
		/// Returns the cached VISTADB map, building it on the first call. The local meta is the
		/// provider map and hides the static instance field.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{

			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

							
				// Column names here must match ColumnNames exactly; the two maps differ only in
				// type name case, e.g. NVarChar against nvarchar.
				meta.AddTypeMap("DiscrepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));

				meta.AddTypeMap("Category", new esTypeMap("NVarChar", "System.String"));

				meta.AddTypeMap("SysName", new esTypeMap("NVarChar", "System.String"));

				meta.AddTypeMap("Port", new esTypeMap("NVarChar", "System.String"));

				meta.AddTypeMap("PortType", new esTypeMap("NVarChar", "System.String"));

				meta.AddTypeMap("Description", new esTypeMap("NVarChar", "System.String"));

				meta.AddTypeMap("CableNo", new esTypeMap("NVarChar", "System.String"));

				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));

				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));

				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));

			

				meta.Source = "DiscrepancyReport";
				meta.Destination = "DiscrepancyReport";
				
				meta.spInsert = "proc_DiscrepancyReportInsert";				
				meta.spUpdate = "proc_DiscrepancyReportUpdate";		
				meta.spDelete = "proc_DiscrepancyReportDelete";
				meta.spLoadAll = "proc_DiscrepancyReportLoadAll";
				meta.spLoadByPrimaryKey = "proc_DiscrepancyReportLoadByPrimaryKey";
	
				// Add to the collection
				_providerMetadataMaps["VISTADB"] = meta;
			}

			return _providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		/// <summary>
		/// Initializers run in textual order, so this runs before _esDefault. meta and mapDelegates
		/// carry no initializer; if one were added, type initialization would reset what this
		/// registration stored.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		#endregion
		
		/// <summary>
		/// Static access triggers type initialization, so this returns the instance both
		/// registrations use.
		/// </summary>
		static public DiscrepancyReportMetadata Meta()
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
		/// Any name other than the two registered maps makes the dictionary indexer throw
		/// KeyNotFoundException rather than reach the null branch.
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
		/// In this table every column name equals its property name, so ColumnNames and
		/// PropertyNames hold the same strings.
		/// </summary>
		public class ColumnNames
		{ 
            public const string DiscrepGUID = "DiscrepGUID";
            public const string Category = "Category";
            public const string SysName = "SysName";
            public const string Port = "Port";
            public const string PortType = "PortType";
            public const string Description = "Description";
            public const string CableNo = "CableNo";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{ 
            public const string DiscrepGUID = "DiscrepGUID";
            public const string Category = "Category";
            public const string SysName = "SysName";
            public const string Port = "Port";
            public const string PortType = "PortType";
            public const string Description = "Description";
            public const string CableNo = "CableNo";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion	

#region Protected Constructors
        /// <summary>
        /// Positions 0 through 9 follow the order of Add; string columns allow 50 characters except
        /// Description at 255.
        /// </summary>
        protected DiscrepancyReportMetadata()
        {
            _columns = new esColumnMetadataCollection();


            esColumnMetadata c;

            // Primary key with default expression newid(), a SQL Server function producing a new
            // GUID, and the one column not marked nullable.
            c = new esColumnMetadata("DiscrepGUID", 0, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "DiscrepGUID";
            c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "(newid())";
            _columns.Add(c);


            c = new esColumnMetadata("Category", 1, typeof(System.String), esSystemType.String);
            c.PropertyName = "Category";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("SysName", 2, typeof(System.String), esSystemType.String);
            c.PropertyName = "SysName";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("Port", 3, typeof(System.String), esSystemType.String);
            c.PropertyName = "Port";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("PortType", 4, typeof(System.String), esSystemType.String);
            c.PropertyName = "PortType";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("Description", 5, typeof(System.String), esSystemType.String);
            c.PropertyName = "Description";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("CableNo", 6, typeof(System.String), esSystemType.String);
            c.PropertyName = "CableNo";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("CreatedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            c = new esColumnMetadata("ModifiedOn", 8, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);


            // Last column, at position 9. A new column needs position 10 and entries in both type
            // maps and both name classes.
            c = new esColumnMetadata("RepGUID", 9, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "RepGUID";
			c.NumericPrecision = 0;
            c.IsNullable = true;
            _columns.Add(c);
        }
#endregion		
	
		/// <summary>
		/// The one instance built during registration and returned by Meta().
		/// </summary>
		static private DiscrepancyReportMetadata meta;
		/// <summary>
		/// Map name to delegate, created by whichever registration runs first.
		/// </summary>
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#region mapDelegates
		#region esDefault
		/// <summary>
		/// Runs second; mapDelegates and meta already exist, so it only adds and calls the
		/// esDefault delegate.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// Get the metadata properties for the current connection
			esMetadata.MapToMeta mapMethod;
			lock(typeof(DiscrepancyReportMetadata))
			{
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if(meta == null)
				{
					meta = new DiscrepancyReportMetadata();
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
		/// Same columns, table and procedures as the VISTADB map, with lower-case type names.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

							
				meta.AddTypeMap("DiscrepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));

				meta.AddTypeMap("Category", new esTypeMap("nvarchar", "System.String"));

				meta.AddTypeMap("SysName", new esTypeMap("nvarchar", "System.String"));

				meta.AddTypeMap("Port", new esTypeMap("nvarchar", "System.String"));

				meta.AddTypeMap("PortType", new esTypeMap("nvarchar", "System.String"));

				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));

				meta.AddTypeMap("CableNo", new esTypeMap("nvarchar", "System.String"));

				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));

				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));

				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));

			

				meta.Source = "DiscrepancyReport";
				meta.Destination = "DiscrepancyReport";
				
				meta.spInsert = "proc_DiscrepancyReportInsert";				
				meta.spUpdate = "proc_DiscrepancyReportUpdate";		
				meta.spDelete = "proc_DiscrepancyReportDelete";
				meta.spLoadAll = "proc_DiscrepancyReportLoadAll";
				meta.spLoadByPrimaryKey = "proc_DiscrepancyReportLoadByPrimaryKey";
	
				// Add to the collection
				_providerMetadataMaps["esDefault"] = meta;
			}

			return _providerMetadataMaps["esDefault"];
		}
		#endregion
		
		static private int _esDefault = RegisterDelegateesDefault();
	#endregion
	}
}
