/*
 * Describes the tblInternalTracking table to EntitySpaces: seven nullable string columns, their
 * native type, and the table and stored procedure names used for reads and writes. Static field
 * initializers run RegisterDelegateesDefault and then RegisterDelegateACCESS. The first creates
 * the shared delegate dictionary and the single metadata instance, and each one registers a map
 * name bound to that instance and calls it once so its provider map is built up front. Meta()
 * returns that instance, and GetProviderMetadata finds a map name in the dictionary and runs its
 * delegate.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblInternalTrackingMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Protected, so instances come only from the registration methods. Fills _columns in
		/// ordinal order 0 to 6, each a nullable string of up to 255 characters, with PropertyName
		/// taken from ColumnNames.
		/// </summary>
		protected TblInternalTrackingMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;


			c = new esColumnMetadata("ProjectNumber", 0, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.ProjectNumber;
            c.CharacterMaxLength = 255;
            c.NumericPrecision = 0;
            c.IsNullable = true;
			_columns.Add(c);
			
			
			c = new esColumnMetadata("Owner", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.Owner;
            c.CharacterMaxLength = 255;
            c.NumericPrecision = 0;
            c.IsNullable = true;
			_columns.Add(c);
			
			
			c = new esColumnMetadata("Status", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.Status;
            c.CharacterMaxLength = 255;
            c.NumericPrecision = 0;
            c.IsNullable = true;
			_columns.Add(c);
			
			
			c = new esColumnMetadata("User1", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User1;
            c.CharacterMaxLength = 255;
            c.NumericPrecision = 0;
            c.IsNullable = true;
			_columns.Add(c);
			
			
			c = new esColumnMetadata("User2", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User2;
            c.CharacterMaxLength = 255;
            c.NumericPrecision = 0;
            c.IsNullable = true;
			_columns.Add(c);
			
			
			c = new esColumnMetadata("User3", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User3;
            c.CharacterMaxLength = 255;
            c.NumericPrecision = 0;
            c.IsNullable = true;
			_columns.Add(c);
			
			
			c = new esColumnMetadata("User4", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User4;
            c.CharacterMaxLength = 255;
            c.NumericPrecision = 0;
            c.IsNullable = true;
			_columns.Add(c);
			
		}
		
		/// <summary>
		/// Static initialization runs both registration methods before this can execute, so the
		/// field is already set when it is read.
		/// </summary>
		public static TblInternalTrackingMetadata Meta()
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
		/// Database column names. PropertyNames below holds the same strings under the entity's
		/// property names, and the constructor assigns these values to each column's PropertyName.
		/// </summary>
		public class ColumnNames
		{ 
			public const string ProjectNumber = "ProjectNumber";
 			public const string Owner = "Owner";
 			public const string Status = "Status";
 			public const string User1 = "User1";
 			public const string User2 = "User2";
 			public const string User3 = "User3";
 			public const string User4 = "User4";
 		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string ProjectNumber = "ProjectNumber";
 			public const string Owner = "Owner";
 			public const string Status = "Status";
 			public const string User1 = "User1";
 			public const string User2 = "User2";
 			public const string User3 = "User3";
 			public const string User4 = "User4";
 		}
		#endregion
		
		/// <summary>
		/// mapName must be a registered key, "esDefault" or "ACCESS". For any other name the
		/// Dictionary indexer throws KeyNotFoundException before the null check is reached.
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
		/// Runs from the _esDefault field initializer. The lock serializes it with the ACCESS
		/// registration, and the null checks let whichever runs first create the dictionary and the
		/// singleton. Add throws if "esDefault" is already present, so this can succeed only once.
		/// The immediate call builds and caches the map.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(TblInternalTrackingMetadata))
			{
				if (TblInternalTrackingMetadata.mapDelegates == null)
				{
					TblInternalTrackingMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblInternalTrackingMetadata.meta == null)
				{
					TblInternalTrackingMetadata.meta = new TblInternalTrackingMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}		
				
		/// <summary>
		/// Builds the map on the first call and caches it in the singleton's _providerMetadataMaps;
		/// later calls return the cached object. Each column maps to the native type Text and the
		/// CLR type System.String. Source and Destination name the table, and the sp fields name
		/// the insert, update, delete, load-all and load-by-key procedures. The check uses mapName
		/// while storage uses the literal key; these agree because this delegate is registered and
		/// called under "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{ 
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("ProjectNumber", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Owner", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));
				
				meta.Source = "tblInternalTracking";
				meta.Destination = "tblInternalTracking";
				meta.spInsert = "proc_tblInternalTrackingInsert";
				meta.spUpdate = "proc_tblInternalTrackingUpdate";
				meta.spDelete = "proc_tblInternalTrackingDelete";
				meta.spLoadAll = "proc_tblInternalTrackingLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblInternalTrackingLoadByPrimaryKey";
				
				_providerMetadataMaps["esDefault"] = meta;
			}
			
			return _providerMetadataMaps["esDefault"];
		}
 		#endregion		

		#region MAP ACCESS
		
		/// <summary>
		/// Follows the same steps as the default registration but runs second, from the _ACCESS
		/// initializer. It therefore finds the dictionary and the singleton already created and
		/// only adds its own entry.
		/// </summary>
		static private int RegisterDelegateACCESS()
		{
			lock (typeof(TblInternalTrackingMetadata))
			{
				if (TblInternalTrackingMetadata.mapDelegates == null)
				{
					TblInternalTrackingMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblInternalTrackingMetadata.meta == null)
				{
					TblInternalTrackingMetadata.meta = new TblInternalTrackingMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapDelegate);
				mapDelegate("ACCESS");
			}
			return 0;
		}		
				
		/// <summary>
		/// Builds the same contents as the default map, cached under "ACCESS".
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{ 
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("ProjectNumber", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Owner", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));
				
				meta.Source = "tblInternalTracking";
				meta.Destination = "tblInternalTracking";
				meta.spInsert = "proc_tblInternalTrackingInsert";
				meta.spUpdate = "proc_tblInternalTrackingUpdate";
				meta.spDelete = "proc_tblInternalTrackingDelete";
				meta.spLoadAll = "proc_tblInternalTrackingLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblInternalTrackingLoadByPrimaryKey";
				
				_providerMetadataMaps["ACCESS"] = meta;
			}
			
			return _providerMetadataMaps["ACCESS"];
		}
 		#endregion		
		
		/// <summary>
		/// Static initializers run in textual order. meta and mapDelegates start as null, and the
		/// two register calls below then fill them. The int fields exist only to trigger those
		/// calls and always hold 0.
		/// </summary>
		static private TblInternalTrackingMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();

	}
}
