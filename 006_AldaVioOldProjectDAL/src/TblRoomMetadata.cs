/*
 * Describes the tblRoom table for the data layer: seven column descriptors with ordinals, types,
 * keys and defaults, plus per-provider maps. Those maps give database type names, source and
 * destination table names and stored procedure names. The static field initializers at the end of
 * the class build a single static instance and register both provider maps before Meta can return
 * it. GetProviderMetadata looks a map name up in the shared delegate dictionary and runs the
 * matching builder, which builds its map once and then returns the cached copy.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using AldaVio.OldProject.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblRoomMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Protected so instances come only from the static registration methods; the columns are
		/// added in the same order as their ordinals, 0 through 6.
		/// </summary>
		protected TblRoomMetadata()
		{
			this._columns = new esColumnMetadataCollection();
		
			esColumnMetadata c;
		
			// RoomID is the auto-incremented primary key with a database default expression, and
			// the primary-key lookups in the entity and collection take it as an Int32.
			c = new esColumnMetadata(TblRoomMetadata.ColumnNames.RoomID, 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblRoomMetadata.PropertyNames.RoomID;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement= true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);
				
			c = new esColumnMetadata(TblRoomMetadata.ColumnNames.BuildingID, 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblRoomMetadata.PropertyNames.BuildingID;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblRoomMetadata.ColumnNames.Room, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = TblRoomMetadata.PropertyNames.Room;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			// Column names with the s_ prefix map to property names without the underscore, so
			// property SColLineage reads column s_ColLineage.
			c = new esColumnMetadata(TblRoomMetadata.ColumnNames.SColLineage, 3, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblRoomMetadata.PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblRoomMetadata.ColumnNames.SGeneration, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblRoomMetadata.PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblRoomMetadata.ColumnNames.SGUID, 5, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TblRoomMetadata.PropertyNames.SGUID;
			c.IsAutoIncrement= true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblRoomMetadata.ColumnNames.SLineage, 6, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = TblRoomMetadata.PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
			
		}
		
		#region Properties	
		/// <summary>
		/// Both statics have no initializers of their own, so the values assigned inside the
		/// registration methods are not reset afterwards.
		/// </summary>
		private static TblRoomMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		/// <summary>
		/// Reading meta triggers the type's static initialization first, so by the time this
		/// returns, RegisterDelegateesDefault has created the instance.
		/// </summary>
		public static TblRoomMetadata Meta()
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
			get	{ return	this._columns;	}
		}
		#endregion	
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unknown map name makes the dictionary indexer throw KeyNotFoundException; only
			// esDefault and ACCESS are registered.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string RoomID = "RoomID";
			 public const string BuildingID = "BuildingID";
			 public const string Room = "Room";
			 public const string SColLineage = "s_ColLineage";
			 public const string SGeneration = "s_Generation";
			 public const string SGUID = "s_GUID";
			 public const string SLineage = "s_Lineage";
		}
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// Property names are what SetProperty matches through FindByPropertyName, while
		/// ColumnNames are the row and database column names.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string RoomID = "RoomID";
			 public const string BuildingID = "BuildingID";
			 public const string Room = "Room";
			 public const string SColLineage = "SColLineage";
			 public const string SGeneration = "SGeneration";
			 public const string SGUID = "SGUID";
			 public const string SLineage = "SLineage";
		}
		#endregion	
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application			
			lock(typeof(TblRoomMetadata))
			{			
				// The first registration creates the dictionary and the shared instance; the
				// second finds them already set and only adds its own delegate.
				if(TblRoomMetadata.mapDelegates == null)
				{
					TblRoomMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(TblRoomMetadata.meta == null)
				{
					TblRoomMetadata.meta = new TblRoomMetadata();
				}
							
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws on a duplicate key, so each map name can be registered only once.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the provider map during static
				// initialization rather than on first query.
				mapMethod("esDefault");
			}
			return 0;
		}		
				
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only when absent from _providerMetadataMaps; later calls return the
			// cached map under the esDefault key.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{			
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			// Each entry pairs a column with a provider type name and the .NET type it is read as,
			// for example RoomID as Long and System.Int32.
			meta.AddTypeMap(TblRoomMetadata.ColumnNames.RoomID, new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap(TblRoomMetadata.ColumnNames.BuildingID, new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap(TblRoomMetadata.ColumnNames.Room, new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap(TblRoomMetadata.ColumnNames.SColLineage, new esTypeMap("OLE Object", "System.Byte[]"));			
			meta.AddTypeMap(TblRoomMetadata.ColumnNames.SGeneration, new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap(TblRoomMetadata.ColumnNames.SGUID, new esTypeMap("Replication ID", "System.Guid"));			
			meta.AddTypeMap(TblRoomMetadata.ColumnNames.SLineage, new esTypeMap("OLE Object", "System.Byte[]"));		
			
				meta.Source = "tblRoom";
				meta.Destination = "tblRoom";
				
				// The esTblRoom stored-procedure load path reads the load-by-key name through
				// es.spLoadByPrimaryKey.
				meta.spInsert = "proc_tblRoomInsert";				
				meta.spUpdate = "proc_tblRoomUpdate";		
				meta.spDelete = "proc_tblRoomDelete";
				meta.spLoadAll = "proc_tblRoomLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblRoomLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		
		static private int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application			
			lock(typeof(TblRoomMetadata))
			{			
				if(TblRoomMetadata.mapDelegates == null)
				{
					TblRoomMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(TblRoomMetadata.meta == null)
				{
					TblRoomMetadata.meta = new TblRoomMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}				
		
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			// Builds the same type map, table names and procedure names as esDefault, cached under
			// the ACCESS key.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{			
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			meta.AddTypeMap(TblRoomMetadata.ColumnNames.RoomID, new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap(TblRoomMetadata.ColumnNames.BuildingID, new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap(TblRoomMetadata.ColumnNames.Room, new esTypeMap("Text", "System.String"));			
			meta.AddTypeMap(TblRoomMetadata.ColumnNames.SColLineage, new esTypeMap("OLE Object", "System.Byte[]"));			
			meta.AddTypeMap(TblRoomMetadata.ColumnNames.SGeneration, new esTypeMap("Long", "System.Int32"));			
			meta.AddTypeMap(TblRoomMetadata.ColumnNames.SGUID, new esTypeMap("Replication ID", "System.Guid"));			
			meta.AddTypeMap(TblRoomMetadata.ColumnNames.SLineage, new esTypeMap("OLE Object", "System.Byte[]"));		
			
				meta.Source = "tblRoom";
				meta.Destination = "tblRoom";
				
				meta.spInsert = "proc_tblRoomInsert";				
				meta.spUpdate = "proc_tblRoomUpdate";		
				meta.spDelete = "proc_tblRoomDelete";
				meta.spLoadAll = "proc_tblRoomLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblRoomLoadByPrimaryKey";
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		
		/// <summary>
		/// Static initializers run in textual order, so esDefault is registered before ACCESS; the
		/// int results exist only to run the methods.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
	}
}
