/*
 * Describes the tblLocation table to EntitySpaces: the constructor lists seven columns with their
 * CLR types, keys, defaults and nullability, and per-provider maps add database type names, the
 * table name and stored procedure names. Static initialization registers two maps, "esDefault" and
 * "ACCESS", into a shared delegate dictionary, creating the single metadata instance on first need
 * and building each map at once. Callers reach that instance through Meta() and request a map by
 * name with GetProviderMetadata. ColumnNames and PropertyNames give the column and property
 * spellings, which differ only for the s_ columns.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblLocationMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Single instance, created by whichever registration method runs first; it stays null
		/// until the static initializers near the end of the class execute.
		/// </summary>
		private static TblLocationMetadata meta;
		/// <summary>
		/// Maps a provider map name to its builder delegate; filled only by the two Register
		/// methods, and Dictionary.Add throws if one name is registered twice.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Protected so the only instance is the one the registration methods create. Ordinals 0 to
		/// 6 follow the order columns are added, and property names drop the underscore of s_
		/// columns, so s_GUID becomes SGUID.
		/// </summary>
		protected TblLocationMetadata()
		{
			
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;			

			// RoomID is the sole primary key and its value is generated by the database, so
			// inserts need not supply it.
			c = new esColumnMetadata("RoomID", 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RoomID";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "GenUniqueID()";
			_columns.Add(c);
				
			c = new esColumnMetadata("BuildingID", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "BuildingID";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("Location", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "Location";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// Flagged as auto-increment with a generated default, the same treatment RoomID gets.
			c = new esColumnMetadata("s_GUID", 3, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SGUID";
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("s_ColLineage", 4, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SColLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("s_Generation", 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "SGeneration";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata("s_Lineage", 6, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SLineage";
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
		}
		
		/// <summary>
		/// Returns the instance built during static initialization; it never creates one itself.
		/// </summary>
		public static TblLocationMetadata Meta()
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
		/// Looks up the builder for mapName and runs it; builders cache their result, so repeated
		/// calls return the same object. Only "esDefault" and "ACCESS" are registered, and the
		/// dictionary indexer throws KeyNotFoundException for any other name before the null check
		/// is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
						
		#region MAP esDefault
		
		/// <summary>
		/// Ensures the dictionary and the instance exist, registers the esDefault builder and calls
		/// it once so the map is built before any lookup. The lock on the type keeps the two
		/// registrations from racing on the shared static state.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblLocationMetadata))
			{
				if(TblLocationMetadata.mapDelegates == null)
				{
					TblLocationMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (TblLocationMetadata.meta == null)
				{
					TblLocationMetadata.meta = new TblLocationMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");

			}
			return 0;
		}			
				
		/// <summary>
		/// Builds the map on the first call and stores it in _providerMetadataMaps; later calls
		/// return the stored object. Inside this block the local named meta hides the static
		/// instance field.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each entry pairs a column name with the provider type name and the CLR type; the
				// column names must match those given in the constructor.
				meta.AddTypeMap("RoomID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("BuildingID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("Location", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));		
				
				
				meta.Source = "tblLocation";
				meta.Destination = "tblLocation";
				
				// Stored procedure names the framework uses for insert, update, delete, load-all
				// and load-by-key.
				meta.spInsert = "proc_tblLocationInsert";				
				meta.spUpdate = "proc_tblLocationUpdate";		
				meta.spDelete = "proc_tblLocationDelete";
				meta.spLoadAll = "proc_tblLocationLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblLocationLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP ACCESS
		
		static private int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblLocationMetadata))
			{
				if(TblLocationMetadata.mapDelegates == null)
				{
					TblLocationMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (TblLocationMetadata.meta == null)
				{
					TblLocationMetadata.meta = new TblLocationMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}	
			
		/// <summary>
		/// Builds the same entries as esDefault but caches them under the "ACCESS" key.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("RoomID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("BuildingID", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("Location", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));		
				
				
				meta.Source = "tblLocation";
				meta.Destination = "tblLocation";
				
				meta.spInsert = "proc_tblLocationInsert";				
				meta.spUpdate = "proc_tblLocationUpdate";		
				meta.spDelete = "proc_tblLocationDelete";
				meta.spLoadAll = "proc_tblLocationLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblLocationLoadByPrimaryKey";
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}

		#endregion
		
	    /// <summary>
	    /// Static initializers run in textual order, so esDefault is registered before ACCESS; the
	    /// returned zeros carry no meaning, and the assignments exist to run the registrations when
	    /// the type initializes.
	    /// </summary>
	    static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS(); 

		#region ColumnNames
		/// <summary>
		/// Database column spellings, for use in queries and row access.
		/// </summary>
		public class ColumnNames
		{ 
			public const string RoomID = "RoomID";
			public const string BuildingID = "BuildingID";
			public const string Location = "Location";
			public const string SGUID = "s_GUID";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SLineage = "s_Lineage";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Entity property spellings, matching the PropertyName set on each column.
		/// </summary>
		public class PropertyNames
		{ 
			public const string RoomID = "RoomID";
			public const string BuildingID = "BuildingID";
			public const string Location = "Location";
			public const string SGUID = "SGUID";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SLineage = "SLineage";
		}
		#endregion
	}
	
	
		
	
	
}
