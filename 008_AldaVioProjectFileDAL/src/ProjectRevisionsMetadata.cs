/*
 * Describes the ProjectRevisions table to EntitySpaces: eleven columns with their ordinals,
 * lengths, nullability and key, plus the type names and stored procedure names for each provider.
 * Static field initialization registers the esDefault map first and the VISTADB map second. Each
 * registration creates the shared singleton and the delegate dictionary when they are missing,
 * stores a builder under its map name and runs it once, so that provider's metadata is cached.
 * Meta hands out the singleton, and GetProviderMetadata fetches a cached map by name.
 */
#region Using directives

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class ProjectRevisionsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// A singleton built by the first registration to run; Meta returns it.
		/// </summary>
		private static ProjectRevisionsMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Protected, so outside code reaches the instance through Meta; the ordinals 0 to 10
		/// follow the order in which the columns are added.
		/// </summary>
		protected ProjectRevisionsMetadata()
		{
			_columns = new	esColumnMetadataCollection();

			esColumnMetadata c;

			// The primary key, with newid() as the database default so that a row inserted without
			// a key still gets one.
			c = new esColumnMetadata("PrjRevGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "PrjRevGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata("ProjectID", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "ProjectID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The limits of 50 and 255 characters are recorded here, and the provider maps below
			// type these columns as nvarchar or varchar.
			c = new esColumnMetadata("RevisionName", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "RevisionName";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("RevisionDescription", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "RevisionDescription";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("RevisionDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "RevisionDate";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// Current maps to a bit column and, being nullable, can hold true, false or null.
			c = new esColumnMetadata("Current", 5, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "Current";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("ArchivePath", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ArchivePath";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Notes", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "Notes";
			// 2147483647 is int.MaxValue, the length recorded for the column typed as text.
			c.CharacterMaxLength = 2147483647;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("CreatedOn", 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("ModifiedOn", 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("RepGUID", 10, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
	
		public static ProjectRevisionsMetadata Meta()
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
			get	{ return base._columns; }
		}
	
		#region ColumnNames
		/// <summary>
		/// Column and property names are identical for every column of this table, so either class
		/// can be used to name a column.
		/// </summary>
		public class ColumnNames
		{ 
			public const string PrjRevGUID = "PrjRevGUID";
			public const string ProjectID = "ProjectID";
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
			public const string PrjRevGUID = "PrjRevGUID";
			public const string ProjectID = "ProjectID";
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
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Throws KeyNotFoundException for an unregistered name rather than returning null; the
			// null branch covers only a name registered with a null delegate.
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Maps to ProjectRevisions.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// Locking on the type object keeps the two registrations from creating the dictionary
			// or the singleton twice.
			lock(typeof(ProjectRevisionsMetadata))
			{
				if(ProjectRevisionsMetadata.mapDelegates == null)
				{
					ProjectRevisionsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ProjectRevisionsMetadata.meta == null)
				{
					ProjectRevisionsMetadata.meta = new ProjectRevisionsMetadata();
				}
				
				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);
				// Add throws on a duplicate esDefault key, so this must run only once, which the
				// static field initializer provides.
				mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}
			return 0;
		}			

		/// <summary>
		/// The first call with a new map name builds and caches the map, and later calls return the
		/// cached object; inside the block, the local meta hides the static field.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("PrjRevGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("RevisionName", new esTypeMap("nvarchar", "System.String"));
				// RevisionDescription is varchar, while RevisionName and ArchivePath are nvarchar
				// and Notes uses the text type.
				meta.AddTypeMap("RevisionDescription", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("RevisionDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("Current", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ArchivePath", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Notes", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.Source = "ProjectRevisions";
				meta.Destination = "ProjectRevisions";
				meta.spInsert = "proc_ProjectRevisionsInsert";				
				meta.spUpdate = "proc_ProjectRevisionsUpdate";		
				meta.spDelete = "proc_ProjectRevisionsDelete";
				meta.spLoadAll = "proc_ProjectRevisionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectRevisionsLoadByPrimaryKey";
				   
				_providerMetadataMaps["esDefault"] = meta;
			}

			return _providerMetadataMaps["esDefault"];
		}
		#endregion
		/// <summary>
		/// Initializers run in field order, so this registration runs before the VISTADB one below.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();

		#region MAP VISTADB
		
		/// <summary>
		/// Maps to ProjectRevisions.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock(typeof(ProjectRevisionsMetadata))
			{
				if(ProjectRevisionsMetadata.mapDelegates == null)
				{
					ProjectRevisionsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ProjectRevisionsMetadata.meta == null)
				{
					ProjectRevisionsMetadata.meta = new ProjectRevisionsMetadata();
				}
				
				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
			}
			return 0;
		}			

		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Same columns and procedures as esDefault, with the type names capitalised for
				// the VISTADB provider.
				meta.AddTypeMap("PrjRevGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("ProjectID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("RevisionName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("RevisionDescription", new esTypeMap("VarChar", "System.String"));
				meta.AddTypeMap("RevisionDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("Current", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("ArchivePath", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Notes", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.Source = "ProjectRevisions";
				meta.Destination = "ProjectRevisions";
				meta.spInsert = "proc_ProjectRevisionsInsert";				
				meta.spUpdate = "proc_ProjectRevisionsUpdate";		
				meta.spDelete = "proc_ProjectRevisionsDelete";
				meta.spLoadAll = "proc_ProjectRevisionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectRevisionsLoadByPrimaryKey";
				   
				_providerMetadataMaps["VISTADB"] = meta;
			}

			return _providerMetadataMaps["VISTADB"];
		}
		#endregion
		/// <summary>
		/// The last registration; once it returns, both maps are cached.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();	
	}
}
