/*
 * Describes the DrawingRevisions table to the EntitySpaces framework: column types, key,
 * nullability and lengths, plus a type map, table name and stored procedure names for each
 * provider. Each static registration below creates the shared singleton and dictionary if they are
 * still null, adds a named delegate, and calls it at once so that provider's map is built and
 * cached on the singleton. Static initializers run in textual order, so the VISTADB registration
 * runs before the esDefault one. GetProviderMetadata later finds the delegate by map name
 * ("VISTADB" or "esDefault") and returns the cached map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class DrawingRevisionsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton shared by Meta() and both registrations; whichever registration runs first
		/// creates it under the type lock.
		/// </summary>
		static private DrawingRevisionsMetadata meta;
		/// <summary>
		/// Map name to delegate that builds or returns that provider's cached metadata; each key is
		/// added once, and Dictionary.Add would throw if a name were registered twice.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#region Constructor

		/// <summary>
		/// Protected, so instances come only from the static registrations. Columns are added with
		/// ordinals 0 to 10 in the order shown.
		/// </summary>
		protected DrawingRevisionsMetadata()
		{
			_columns = new esColumnMetadataCollection();

			esColumnMetadata c;

			// The GUID primary key has the SQL default newid(), so the database can generate the
			// key when an insert leaves it out.
			c = new esColumnMetadata(ColumnNames.DwgRevGUID, 0, typeof(System.Guid), esSystemType.Guid);	
			c.PropertyName = PropertyNames.DwgRevGUID;
			c.IsInPrimaryKey = true;	
			c.NumericPrecision = 0;	
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.DrawingID, 1, typeof(System.Guid), esSystemType.Guid);	
			c.PropertyName = PropertyNames.DrawingID;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.RevisionName, 2, typeof(System.String), esSystemType.String);	
			c.PropertyName = PropertyNames.RevisionName;	
			c.CharacterMaxLength = 50;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.RevisionDescription, 3, typeof(System.String), esSystemType.String);	
			c.PropertyName = PropertyNames.RevisionDescription;	
			c.CharacterMaxLength = 255;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.RevisionDate, 4, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = PropertyNames.RevisionDate;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.Current, 5, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = PropertyNames.Current;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ArchivePath, 6, typeof(System.String), esSystemType.String);	
			c.PropertyName = PropertyNames.ArchivePath;	
			c.CharacterMaxLength = 255;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.Notes, 7, typeof(System.String), esSystemType.String);	
			c.PropertyName = PropertyNames.Notes;	
			// 2147483647 is Int32.MaxValue; Notes is mapped to the text type in both provider
			// maps, which has no fixed length.
			c.CharacterMaxLength = 2147483647;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.CreatedOn, 8, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = PropertyNames.CreatedOn;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ModifiedOn, 9, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = PropertyNames.ModifiedOn;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.RepGUID, 10, typeof(System.Guid), esSystemType.Guid);	
			c.PropertyName = PropertyNames.RepGUID;	
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

		}
		
		#endregion
		
		/// <summary>
		/// Reading meta first triggers the static initializers that create it, so this returns the
		/// same non-null singleton once the type has initialized.
		/// </summary>
		static public DrawingRevisionsMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return _dataID; }
		}

		/// <summary>
		/// Constant true; the class serves two named provider maps through GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return _columns; }
		}
		#region ColumnNames
		
		public class ColumnNames
		{ 
			 public const string DwgRevGUID = "DwgRevGUID";
			 public const string DrawingID = "DrawingID";
			 public const string RevisionName = "RevisionName";
			 public const string RevisionDescription = "RevisionDescription";
			 public const string RevisionDate = "RevisionDate";
			 public const string Current = "Current";
			 public const string ArchivePath = "ArchivePath";
			 public const string Notes = "Notes";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string RepGUID = "RepGUID";
		}
		#endregion	

		#region PropertyNames
		
		public class PropertyNames
		{ 
			 public const string DwgRevGUID = "DwgRevGUID";
			 public const string DrawingID = "DrawingID";
			 public const string RevisionName = "RevisionName";
			 public const string RevisionDescription = "RevisionDescription";
			 public const string RevisionDate = "RevisionDate";
			 public const string Current = "Current";
			 public const string ArchivePath = "ArchivePath";
			 public const string Notes = "Notes";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string RepGUID = "RepGUID";
		}
		#endregion
		
		/// <summary>
		/// Uses the dictionary indexer, so mapName must be one of the registered keys; the delegate
		/// returns the cached map, building it on first use.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region MAP VISTADB
		
		/// <summary>
		/// Runs once, as the initializer of _VISTADB. Under the type lock it creates the dictionary
		/// and singleton if no earlier registration did, adds the "VISTADB" delegate bound to the
		/// singleton, and calls it once so the map is built eagerly. The 0 it returns exists only
		/// so the call can initialize an int field.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(DrawingRevisionsMetadata))
			{
				if(DrawingRevisionsMetadata.mapDelegates == null)
				{
					DrawingRevisionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DrawingRevisionsMetadata.meta == null)
				{
					DrawingRevisionsMetadata.meta = new DrawingRevisionsMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the VISTADB map on the first call and stores it in the inherited
		/// _providerMetadataMaps; later calls return that same object. Type names use mixed case
		/// here (UniqueIdentifier, NVarChar, Bit, Text).
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("DwgRevGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DrawingID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("RevisionName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("RevisionDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("RevisionDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("Current", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("ArchivePath", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Notes", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));

				
				// Reads and writes both target the DrawingRevisions table.
				meta.Source = "DrawingRevisions";
				meta.Destination = "DrawingRevisions";
				
				// Procedure names for insert, update, delete, load-all and load-by-primary-key on
				// this table.
				meta.spInsert = "proc_DrawingRevisionsInsert";				
				meta.spUpdate = "proc_DrawingRevisionsUpdate";		
				meta.spDelete = "proc_DrawingRevisionsDelete";
				meta.spLoadAll = "proc_DrawingRevisionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingRevisionsLoadByPrimaryKey";
				
	
												
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}		
		#endregion
		
		/// <summary>
		/// Declared before _esDefault, so this registration runs first and creates the singleton
		/// and dictionary.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();

		#region MAP esDefault
		
		/// <summary>
		/// Same steps as the VISTADB registration under the "esDefault" key; here the null checks
		/// find both static fields already set, so only the delegate is added and invoked.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(DrawingRevisionsMetadata))
			{
				if(DrawingRevisionsMetadata.mapDelegates == null)
				{
					DrawingRevisionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DrawingRevisionsMetadata.meta == null)
				{
					DrawingRevisionsMetadata.meta = new DrawingRevisionsMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Same table and procedures as the VISTADB map; only the type names differ, written in
		/// lower case (uniqueidentifier, nvarchar, bit, text).
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("DwgRevGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DrawingID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("RevisionName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RevisionDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RevisionDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("Current", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ArchivePath", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Notes", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));

				
				meta.Source = "DrawingRevisions";
				meta.Destination = "DrawingRevisions";
				
				meta.spInsert = "proc_DrawingRevisionsInsert";				
				meta.spUpdate = "proc_DrawingRevisionsUpdate";		
				meta.spDelete = "proc_DrawingRevisionsDelete";
				meta.spLoadAll = "proc_DrawingRevisionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingRevisionsLoadByPrimaryKey";
				
	
												
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Runs second; both maps are registered and built before Meta() can return.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion	
	}
}
