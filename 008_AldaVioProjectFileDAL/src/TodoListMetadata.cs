namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Collections.Generic;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;

	[Serializable]
	public class TodoListMetadata : esMetadata, IMetadata
	{

		#region MapDelegates

		private static TodoListMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		static private int _VISTADB = RegisterDelegateVISTADB();
		
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(TodoListMetadata))
			{
				if (TodoListMetadata.mapDelegates == null)
				{
					TodoListMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				if (TodoListMetadata.meta == null)
				{
					TodoListMetadata.meta = new TodoListMetadata();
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
				
				
				_iMap.AddTypeMap("TodoGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				_iMap.AddTypeMap("Item", new esTypeMap("NVarChar", "System.String"));
				_iMap.AddTypeMap("Description", new esTypeMap("NVarChar", "System.String"));
				_iMap.AddTypeMap("AssignedTo", new esTypeMap("NVarChar", "System.String"));
				_iMap.AddTypeMap("Status", new esTypeMap("NVarChar", "System.String"));
				_iMap.AddTypeMap("ExpectedCompletionDate", new esTypeMap("DateTime", "System.DateTime"));
				_iMap.AddTypeMap("CompletedDate", new esTypeMap("DateTime", "System.DateTime"));
				_iMap.AddTypeMap("ProjectID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				_iMap.AddTypeMap("Priority", new esTypeMap("NVarChar", "System.String"));
				_iMap.AddTypeMap("RelatedProjectObject", new esTypeMap("NVarChar", "System.String"));
				_iMap.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				_iMap.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				_iMap.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				
				
				_iMap.Source = "TodoList";
				_iMap.Destination = "TodoList";
				
				_iMap.spInsert = "proc_TodoListInsert";
				_iMap.spUpdate = "proc_TodoListUpdate";
				_iMap.spDelete = "proc_TodoListDelete";
				_iMap.spLoadAll = "proc_TodoListLoadAll";
				_iMap.spLoadByPrimaryKey = "proc_TodoListLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = _iMap;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		#region Static Meta Properties
		
        static public TodoListMetadata Meta()
		{
			return meta;	
		}	
		#endregion
		
		#region Constructor
		
		protected TodoListMetadata()
		{	
			_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;
			c = new esColumnMetadata("TodoGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TodoListMetadata.PropertyNames.TodoGUID;
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "(newid())";
			_columns.Add(c);
			
			c = new esColumnMetadata("Item", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = TodoListMetadata.PropertyNames.Item;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
			
			c = new esColumnMetadata("Description", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = TodoListMetadata.PropertyNames.Description;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
			
			c = new esColumnMetadata("AssignedTo", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = TodoListMetadata.PropertyNames.AssignedTo;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
			
			c = new esColumnMetadata("Status", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = TodoListMetadata.PropertyNames.Status;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
			
			c = new esColumnMetadata("ExpectedCompletionDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = TodoListMetadata.PropertyNames.ExpectedCompletionDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
			
			c = new esColumnMetadata("CompletedDate", 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = TodoListMetadata.PropertyNames.CompletedDate;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
			
			c = new esColumnMetadata("ProjectID", 7, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TodoListMetadata.PropertyNames.ProjectID;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
			
			c = new esColumnMetadata("Priority", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = TodoListMetadata.PropertyNames.Priority;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
			
			c = new esColumnMetadata("RelatedProjectObject", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = TodoListMetadata.PropertyNames.RelatedProjectObject;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
			
			c = new esColumnMetadata("CreatedOn", 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = TodoListMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
			
			c = new esColumnMetadata("ModifiedOn", 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = TodoListMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);	
			
			c = new esColumnMetadata("RepGUID", 12, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = TodoListMetadata.PropertyNames.RepGUID;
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
			public const string TodoGUID = "TodoGUID";
			public const string Item = "Item";
			public const string Description = "Description";
			public const string AssignedTo = "AssignedTo";
			public const string Status = "Status";
			public const string ExpectedCompletionDate = "ExpectedCompletionDate";
			public const string CompletedDate = "CompletedDate";
			public const string ProjectID = "ProjectID";
			public const string Priority = "Priority";
			public const string RelatedProjectObject = "RelatedProjectObject";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion

		#region PropertyNames
		
		public class PropertyNames
		{ 
			public const string TodoGUID = "TodoGUID";
			public const string Item = "Item";
			public const string Description = "Description";
			public const string AssignedTo = "AssignedTo";
			public const string Status = "Status";
			public const string ExpectedCompletionDate = "ExpectedCompletionDate";
			public const string CompletedDate = "CompletedDate";
			public const string ProjectID = "ProjectID";
			public const string Priority = "Priority";
			public const string RelatedProjectObject = "RelatedProjectObject";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion
		
		#region Reserved
		#if (!WindowsCE)
		
		static private int _esDefault = RegisterDelegateesDefault();
		
		#region esDefault Method Refs
		
		static private int RegisterDelegateesDefault()
		{ 
			lock(typeof(TodoListMetadata))
			{
				if (TodoListMetadata.mapDelegates == null)
				{
					TodoListMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				 if (TodoListMetadata.meta == null)
				 {
					TodoListMetadata.meta = new TodoListMetadata();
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
				
				
				_iMap.AddTypeMap("TodoGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				_iMap.AddTypeMap("Item", new esTypeMap("nvarchar", "System.String"));
				_iMap.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				_iMap.AddTypeMap("AssignedTo", new esTypeMap("nvarchar", "System.String"));
				_iMap.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				_iMap.AddTypeMap("ExpectedCompletionDate", new esTypeMap("datetime", "System.DateTime"));
				_iMap.AddTypeMap("CompletedDate", new esTypeMap("datetime", "System.DateTime"));
				_iMap.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				_iMap.AddTypeMap("Priority", new esTypeMap("nvarchar", "System.String"));
				_iMap.AddTypeMap("RelatedProjectObject", new esTypeMap("nvarchar", "System.String"));
				_iMap.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				_iMap.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				_iMap.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				
				_iMap.Source = "TodoList";
				_iMap.Destination = "TodoList";
				
				_iMap.spInsert = "proc_TodoListInsert";
				_iMap.spUpdate = "proc_TodoListUpdate";
				_iMap.spDelete = "proc_TodoListDelete";
				_iMap.spLoadAll = "proc_TodoListLoadAll";
				_iMap.spLoadByPrimaryKey = "proc_TodoListLoadByPrimaryKey";
								
				
				this._providerMetadataMaps["esDefault"] = _iMap;
			}
			return this._providerMetadataMaps["esDefault"];
		}		
		
		#endregion
		
		#endif
		#endregion				
	}
}
