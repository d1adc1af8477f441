namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Collections.Generic;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;

	[Serializable]
	public class SystemsTombstonesMetadata : esMetadata, IMetadata
	{

		#region MapDelegates

		private static SystemsTombstonesMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		static private int _VISTADB = RegisterDelegateVISTADB();
		
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(SystemsTombstonesMetadata))
			{
				if (SystemsTombstonesMetadata.mapDelegates == null)
				{
					SystemsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				if (SystemsTombstonesMetadata.meta == null)
				{
					SystemsTombstonesMetadata.meta = new SystemsTombstonesMetadata();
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
				esProviderSpecificMetadata _iMap = new esProviderSpecificMetadata();
				
				
				_iMap.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				_iMap.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				_iMap.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				_iMap.Source = "Systems_tombstones";
				_iMap.Destination = "Systems_tombstones";
				
				_iMap.spInsert = "proc_Systems_tombstonesInsert";
				_iMap.spUpdate = "proc_Systems_tombstonesUpdate";
				_iMap.spDelete = "proc_Systems_tombstonesDelete";
				_iMap.spLoadAll = "proc_Systems_tombstonesLoadAll";
				_iMap.spLoadByPrimaryKey = "proc_Systems_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = _iMap;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		#region Static Meta Properties
		
        static public SystemsTombstonesMetadata Meta()
		{
			return meta;	
		}	
		#endregion
		
		#region Constructor
		
		protected SystemsTombstonesMetadata()
		{	
			_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SystemsTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "(newid())";
			_columns.Add(c);
			
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SystemsTombstonesMetadata.PropertyNames.DeletedPK;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
			
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SystemsTombstonesMetadata.PropertyNames.DeletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);			
	
		}
		#endregion
		
		#region Properties
		
		public  Guid DataID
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
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
	
		#endregion

		#region ColumnNames
		
		public class ColumnNames
		{ 
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion

		#region PropertyNames
		
		public class PropertyNames
		{ 
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion
		
		#region Reserved
		#if (!WindowsCE)
		
		static private int _esDefault = RegisterDelegateesDefault();
		
		#region esDefault Method Refs
		
		static private int RegisterDelegateesDefault()
		{ 
			lock(typeof(SystemsTombstonesMetadata))
			{
				if (SystemsTombstonesMetadata.mapDelegates == null)
				{
					SystemsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				 if (SystemsTombstonesMetadata.meta == null)
				 {
					SystemsTombstonesMetadata.meta = new SystemsTombstonesMetadata();
				 }
				 
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
	 		}
			
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata _iMap = new esProviderSpecificMetadata();
				
				
				_iMap.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				_iMap.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				_iMap.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				_iMap.Source = "Systems_tombstones";
				_iMap.Destination = "Systems_tombstones";
				
				_iMap.spInsert = "proc_Systems_tombstonesInsert";
				_iMap.spUpdate = "proc_Systems_tombstonesUpdate";
				_iMap.spDelete = "proc_Systems_tombstonesDelete";
				_iMap.spLoadAll = "proc_Systems_tombstonesLoadAll";
				_iMap.spLoadByPrimaryKey = "proc_Systems_tombstonesLoadByPrimaryKey";
								
				
				this._providerMetadataMaps["esDefault"] = _iMap;
			}
			return this._providerMetadataMaps["esDefault"];
		}		
		
		#endregion
		
		#endif
		#endregion				
	}
}
