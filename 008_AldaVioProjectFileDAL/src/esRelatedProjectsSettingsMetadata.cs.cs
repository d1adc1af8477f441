/*
 * Describes the RelatedProjectsSettings table to EntitySpaces. The constructor lists its seven
 * columns with types, key and nullability, and per-provider maps give native type names, the table
 * name and stored procedure names. Static initializers run the two registration methods once; they
 * create the shared singleton and the delegate dictionary, then register and immediately build the
 * esDefault and VISTADB maps. GetProviderMetadata finds a map by name through those delegates,
 * which cache their result in _providerMetadataMaps.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using WC = AldaVio.ProjectFile.DAL;
namespace AldaVio.ProjectFile.DAL
{

	[Serializable]
	public class RelatedProjectsSettingsMetadata : esMetadata, IMetadata
	{
		#region Private Constructors
		/// <summary>
		/// Protected, so the shared instance is created by the registration methods or by derived
		/// types. Columns get ordinal positions 0 to 6 in the order they are added here.
		/// </summary>
		protected RelatedProjectsSettingsMetadata()
		{
			_columns = new esColumnMetadataCollection();

            esColumnMetadata c;
			c = new esColumnMetadata("RelProjSetGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RelProjSetGUID";
			// The GUID key is the sole primary key column and is not marked nullable; the database
			// fills it with newid() when no value is supplied.
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "(newid())";
			_columns.Add(c);
			
			c = new esColumnMetadata("RelatedProjectSearchOption", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RelatedProjectSearchOption";
			// Precision 10 is the digit count of a 32-bit int.
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("AllowSearch", 2, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "AllowSearch";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("AllowEdit", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "AllowEdit";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("CreatedOn", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("ModifiedOn", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
			c = new esColumnMetadata("RepGUID", 6, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion

		static public RelatedProjectsSettingsMetadata Meta()
		{
			// Returns the instance built during static initialization, so it is set once the type
			// is initialized.
			return meta;
		}	
		

		public Guid DataID
		{
			get { return base._dataID; }
		}

		public bool MultiProviderMode
		{
			// Reported as true whatever provider is configured.
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}
		
    	#region ColumnNames
		/// <summary>
		/// ColumnNames hold database column names and PropertyNames hold entity property names;
		/// here each pair is identical.
		/// </summary>
		public class ColumnNames
		{ 
			public const string RelProjSetGUID = "RelProjSetGUID";
			public const string RelatedProjectSearchOption = "RelatedProjectSearchOption";
			public const string AllowSearch = "AllowSearch";
			public const string AllowEdit = "AllowEdit";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string RelProjSetGUID = "RelProjSetGUID";
			public const string RelatedProjectSearchOption = "RelatedProjectSearchOption";
			public const string AllowSearch = "AllowSearch";
			public const string AllowEdit = "AllowEdit";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion		
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The registered keys are "esDefault" and "VISTADB", added by the registration methods
			// below.
			MapToMeta mapMethod = mapDelegates[mapName];

			if ((object)mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RelatedProjectsSettingsMetadata))
			{
				if(RelatedProjectsSettingsMetadata.mapDelegates == null)
				{
					RelatedProjectsSettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RelatedProjectsSettingsMetadata.meta == null)
				{
					RelatedProjectsSettingsMetadata.meta = new RelatedProjectsSettingsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws on a duplicate key, so each name is registered only once, from its
				// static field initializer.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate at once builds and caches the map, so later lookups read
				// the cached instance.
				mapMethod("esDefault");
			}
			return 0;
		}	
	
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map on the first call; later calls return the cached instance.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Maps each column to its SQL Server native type name and its CLR type.
				meta.AddTypeMap("RelProjSetGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("RelatedProjectSearchOption", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("AllowSearch", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AllowEdit", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				


				// Reads and writes target the same table; inserts, updates, deletes and loads run
				// through these stored procedures.
				meta.Source = "RelatedProjectsSettings";
				meta.Destination = "RelatedProjectsSettings";
				
				meta.spInsert = "proc_RelatedProjectsSettingsInsert";				
				meta.spUpdate = "proc_RelatedProjectsSettingsUpdate";		
				meta.spDelete = "proc_RelatedProjectsSettingsDelete";
				meta.spLoadAll = "proc_RelatedProjectsSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsSettingsLoadByPrimaryKey";

				_providerMetadataMaps["esDefault"] = meta;
			}

			return _providerMetadataMaps["esDefault"];
		}
		#endregion

    #region MAP VISTADB
		
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(RelatedProjectsSettingsMetadata))
			{
				if(RelatedProjectsSettingsMetadata.mapDelegates == null)
				{
					RelatedProjectsSettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RelatedProjectsSettingsMetadata.meta == null)
				{
					RelatedProjectsSettingsMetadata.meta = new RelatedProjectsSettingsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
	
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Same columns as esDefault but with VistaDB's casing of type names; the table and
				// procedures are the same.
				meta.AddTypeMap("RelProjSetGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("RelatedProjectSearchOption", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("AllowSearch", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("AllowEdit", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				


				meta.Source = "RelatedProjectsSettings";
				meta.Destination = "RelatedProjectsSettings";
				
				meta.spInsert = "proc_RelatedProjectsSettingsInsert";				
				meta.spUpdate = "proc_RelatedProjectsSettingsUpdate";		
				meta.spDelete = "proc_RelatedProjectsSettingsDelete";
				meta.spLoadAll = "proc_RelatedProjectsSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsSettingsLoadByPrimaryKey";

				_providerMetadataMaps["VISTADB"] = meta;
			}

			return _providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		/// <summary>
		/// These are declared before the two initializer fields and have no initializer, so they
		/// are still null when the registration methods run and are created there; C# runs static
		/// field initializers in textual order.
		/// </summary>
		static private RelatedProjectsSettingsMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Only the side effect matters: these initializers run registration during type
		/// initialization, esDefault first and VISTADB second.
		/// </summary>
		static private int _esDefault = RelatedProjectsSettingsMetadata.RegisterDelegateesDefault();
		static private int _VISTADB = RelatedProjectsSettingsMetadata.RegisterDelegateVISTADB();
	}
}
