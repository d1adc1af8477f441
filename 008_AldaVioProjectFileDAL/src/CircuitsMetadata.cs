/*
 * Describes the Circuits table to EntitySpaces: a Guid key CktGUID, eight nullable string columns,
 * two nullable timestamps and a nullable RepGUID. Static initialization registers an esDefault and
 * a VISTADB delegate in a shared dictionary, creating the single metadata instance on the way.
 * Each delegate is called once during registration, which builds and caches its provider map.
 * GetProviderMetadata later resolves a map name through that dictionary. The two maps give the
 * same table and stored procedure names and differ only in the casing of type names such as
 * nvarchar and NVarChar.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	#region CircuitsMetadata
	
	[Serializable]
	public class CircuitsMetadata : esMetadata, IMetadata
	{
		#region MapDelegates
		
		/// <summary>
		/// Runs esDefault first and VISTADB second, the textual order of these initializers. The
		/// meta and mapDelegates fields have no initializers, so what these calls store in them
		/// survives the rest of static initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
		#endregion
		
		/// <summary>
		/// The one instance returned by Meta(), created by whichever Register method runs first.
		/// </summary>
		static private CircuitsMetadata meta;
		/// <summary>
		/// Maps "esDefault" and "VISTADB" to the methods that build their provider metadata. It is
		/// shared by every instance.
		/// </summary>
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		/// <summary>
		/// Protected so that only the Register methods create the instance. Columns get ordinals 0
		/// to 11 in the order they are added here, and that order matches the ColumnNames list
		/// below.
		/// </summary>
		protected CircuitsMetadata()
		{			
			_columns = new esColumnMetadataCollection();
            esColumnMetadata c;
			
			// CktGUID is the only primary key column and the only column that is not nullable. It
			// is marked as having the database default newid().
			c = new esColumnMetadata("CktGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "CktGUID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;            
			c.Default = @"(newid())";
            _columns.Add(c);
				
			// String columns carry their maximum length, here 50 characters.
			c = new esColumnMetadata("CktNO", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktNO";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
            _columns.Add(c);
				
			c = new esColumnMetadata("CktSrc", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktSrc";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
            _columns.Add(c);
				
			c = new esColumnMetadata("CktDst", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktDst";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
            _columns.Add(c);
				
			// The description is the one string column allowed 255 characters instead of 50.
			c = new esColumnMetadata("CktDescription", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktDescription";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
            _columns.Add(c);
				
			c = new esColumnMetadata("IPAddress", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "IPAddress";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
            _columns.Add(c);
				
			c = new esColumnMetadata("SubNetMask", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "SubNetMask";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
            _columns.Add(c);
				
			c = new esColumnMetadata("CktSrcLocation", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktSrcLocation";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
            _columns.Add(c);
				
			c = new esColumnMetadata("CktDstLocation", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktDstLocation";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
            _columns.Add(c);
				
			// CreatedOn and ModifiedOn are nullable DateTime columns. Nothing in this metadata
			// fills them in.
			c = new esColumnMetadata("CreatedOn", 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
            _columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.NumericPrecision = 0;
			c.IsNullable = true;
            _columns.Add(c);
				
			// RepGUID is a second Guid column, nullable and outside the primary key.
			c = new esColumnMetadata("RepGUID", 11, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.NumericPrecision = 0;
			c.IsNullable = true;
            _columns.Add(c);
				
		}
		
		/// <summary>
		/// Returns the singleton set during static initialization.
		/// </summary>
		static public CircuitsMetadata Meta()
		{
			return meta;
		}	
		
		
		
		public Guid DataID
		{
			get 
			{
 				return _dataID; 
			}
		}
		
		/// <summary>
		/// Reports multi-provider mode unconditionally; the map is then chosen by name through
		/// GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get
			{
				return true;
			}
		}

        public esColumnMetadataCollection Columns
		{
			get	{ return _columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Here every column name equals its property name, so ColumnNames and PropertyNames hold
		/// identical strings.
		/// </summary>
		public class ColumnNames
		{ 
            public const string CktGUID = "CktGUID";
            public const string CktNO = "CktNO";
            public const string CktSrc = "CktSrc";
            public const string CktDst = "CktDst";
            public const string CktDescription = "CktDescription";
            public const string IPAddress = "IPAddress";
            public const string SubNetMask = "SubNetMask";
            public const string CktSrcLocation = "CktSrcLocation";
            public const string CktDstLocation = "CktDstLocation";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string CktGUID = "CktGUID";
            public const string CktNO = "CktNO";
            public const string CktSrc = "CktSrc";
            public const string CktDst = "CktDst";
            public const string CktDescription = "CktDescription";
            public const string IPAddress = "IPAddress";
            public const string SubNetMask = "SubNetMask";
            public const string CktSrcLocation = "CktSrcLocation";
            public const string CktDstLocation = "CktDstLocation";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion	
		
		/// <summary>
		/// Looks up the delegate for mapName and runs it, which returns the cached map. A name that
		/// was never registered makes the Dictionary indexer throw KeyNotFoundException.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
                return null;
		}
		
			
		#region MAP esDefault
		/// <summary>
		/// Under a lock on the type, creates the dictionary and singleton if they are missing,
		/// registers esDefault and builds its map at once. A second call would throw
		/// ArgumentException from Dictionary.Add because the key already exists.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(CircuitsMetadata))
			{
				if (CircuitsMetadata.mapDelegates == null)
				{
					CircuitsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (CircuitsMetadata.meta == null)
				{
					CircuitsMetadata.meta = new CircuitsMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}	
	
		/// <summary>
		/// On the first call, builds the map and stores it under "esDefault"; later calls return
		/// that stored map. The local meta shadows the static singleton field.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each type map pairs a column name with a database type name and a .NET type
				// name.
				meta.AddTypeMap("CktGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CktNO", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktSrc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDst", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IPAddress", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SubNetMask", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktSrcLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDstLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));					
				// Source and Destination both name the Circuits table, so reads and writes use the
				// same table.
				meta.Source = "Circuits";
				meta.Destination = "Circuits";
				
				// The procedure names follow the pattern proc_Circuits plus the operation, and
				// both provider maps use the same names.
				meta.spInsert = "proc_CircuitsInsert";				
				meta.spUpdate = "proc_CircuitsUpdate";		
				meta.spDelete = "proc_CircuitsDelete";
				meta.spLoadAll = "proc_CircuitsLoadAll";
				meta.spLoadByPrimaryKey = "proc_CircuitsLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP VISTADB
		/// <summary>
		/// Same registration steps as esDefault, run second, so the dictionary and singleton
		/// already exist when it gets here.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(CircuitsMetadata))
			{
				if (CircuitsMetadata.mapDelegates == null)
				{
					CircuitsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (CircuitsMetadata.meta == null)
				{
					CircuitsMetadata.meta = new CircuitsMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}	
	
		/// <summary>
		/// Same cache-or-build logic as esDefault, with capitalized type names, stored under
		/// "VISTADB".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("CktGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CktNO", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktSrc", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktDst", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("IPAddress", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SubNetMask", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktSrcLocation", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktDstLocation", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));					
				meta.Source = "Circuits";
				meta.Destination = "Circuits";
				
				meta.spInsert = "proc_CircuitsInsert";				
				meta.spUpdate = "proc_CircuitsUpdate";		
				meta.spDelete = "proc_CircuitsDelete";
				meta.spLoadAll = "proc_CircuitsLoadAll";
				meta.spLoadByPrimaryKey = "proc_CircuitsLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		#endregion
		
	}
	#endregion
}
