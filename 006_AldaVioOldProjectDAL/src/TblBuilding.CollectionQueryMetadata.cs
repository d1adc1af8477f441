/*
 * Maps the tblBuilding table for EntitySpaces through three types: a typed collection of
 * TblBuilding rows, a query class, and a metadata class with the column layout and provider
 * mappings. The collection and its Query property share one lazily created TblBuildingQuery, which
 * is hooked to the collection before it loads. TblBuildingMetadata keeps a single static instance,
 * built while the type initializes; the "esDefault" and "ACCESS" maps are registered in that
 * order. The collection's Meta property returns that instance, so every collection reads the same
 * column and stored-procedure settings.
 */
namespace AldaVio.OldProject.DAL
{
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Data.Common;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;

	/// <summary>
	/// Encapsulates the 'tblBuilding' table
	/// </summary>
	[Serializable]
	[XmlType("TblBuildingCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class TblBuildingCollection : esTblBuildingCollection, IEnumerable<TblBuilding>
	{
		/// <summary>
		/// Shared by GetDynamicQuery, Query, QueryReset and Load; null means no query has been
		/// built or the last one was dropped.
		/// </summary>
		private TblBuildingQuery query;

		public TblBuildingCollection()
		{
		}
		
		/// <summary>
		/// Copies through the typed enumerator, so an item that is not a TblBuilding is added as
		/// null rather than skipped.
		/// </summary>
		public static implicit operator List<TblBuilding>(TblBuildingCollection coll)
		{
			List<TblBuilding> list = new List<TblBuilding>();
			
			foreach (TblBuilding emp in (IEnumerable<TblBuilding>)coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
			
		protected override IMetadata Meta
		{
			get
			{
				return TblBuildingMetadata.Meta();
			}
		}

		/// <summary>
		/// Uses the same lazy creation as the Query property, so the base class and callers work on
		/// one query object.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblBuildingQuery();
				// InitQuery must run before any load so the query's results fill this collection
				// and it uses the collection's connection.
				this.InitQuery(query);
			}
			
			return this.query;			
		}	
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblBuilding(row);
		}		
		
		protected override esEntity CreateEntity()
		{
			return new TblBuilding();
		}	
		
		#region Query Logic
		
		[BrowsableAttribute(false)]
		public TblBuildingQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblBuildingQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}		
		
		/// <summary>
		/// The next access to Query or GetDynamicQuery builds and hooks a fresh query, which drops
		/// any criteria set on the old one.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// A query passed in replaces the cached one and is hooked to this collection first;
		/// this.Query then returns it unchanged because it is no longer null.
		/// </summary>
		public bool Load(TblBuildingQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();		
		}
		
		#endregion
		
		public TblBuilding AddNew()
		{
			TblBuilding entity = (TblBuilding)this.AddNewEntity();
			
			return entity;
		}	
		
		/// <summary>
		/// The int key is boxed for the untyped base lookup, and the "as" cast gives null when the
		/// base returns nothing or a non-TblBuilding object.
		/// </summary>
		public TblBuilding FindByPrimaryKey(int buildingID)
		{
			return base.FindByPrimaryKey((object)buildingID) as TblBuilding;
		}		
		
		#region IEnumerable Members
	
		IEnumerator<TblBuilding> IEnumerable<TblBuilding>.GetEnumerator()
		{
			// Each item goes through "as", so this enumerator yields null for any item that is not
			// a TblBuilding.
			foreach (object emp in (System.Collections.IEnumerable)this)
			{
				yield return emp as TblBuilding;
			}					
		}
	
		#endregion
	}

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblBuildingQuery : esTblBuildingQuery
	{
		public TblBuildingQuery()
		{
		}
		
		/// <summary>
		/// The alias is stored on the query so a join can refer to this table by that name.
		/// </summary>
		public TblBuildingQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

	[Serializable]
	public class TblBuildingMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Set once during type initialization by whichever register method runs first; Meta()
		/// returns this field.
		/// </summary>
		static private TblBuildingMetadata meta;
		/// <summary>
		/// Keyed by map name ("esDefault", "ACCESS"); each register method adds its own entry.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#region Protected Constructor
		protected TblBuildingMetadata()
		{
			// Ordinals 0 to 6 give the column order, and each PropertyName matches a PropertyNames
			// constant. For the s_ columns the property name drops the underscore, so
			// "s_ColLineage" becomes "SColLineage".
			_columns = new esColumnMetadataCollection();	
		
			esColumnMetadata c;

			c = new esColumnMetadata("BuildingID", 0, typeof(System.Int32),esSystemType.Int32);
			c.PropertyName = "BuildingID"; 
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;			
			c.HasDefault = true;
			c.Default = @"GenUniqueID()";
			_columns.Add(c);

			c = new esColumnMetadata("CampusID", 1, typeof(System.Int32),esSystemType.Int32);
			c.PropertyName = "CampusID"; 
			c.NumericPrecision = 10;			
			c.HasDefault = true;
			c.Default = @"0";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("Building", 2, typeof(System.String),esSystemType.String);
			c.PropertyName = "Building"; 
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;			
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("s_ColLineage", 3, typeof(System.Byte[]),esSystemType.ByteArray);
			c.PropertyName = "SColLineage"; 
			c.NumericPrecision = 0;			
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("s_Generation", 4, typeof(System.Int32),esSystemType.Int32);
			c.PropertyName = "SGeneration"; 
			c.NumericPrecision = 10;			
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata("s_GUID", 5, typeof(System.Guid),esSystemType.Guid);
			c.PropertyName = "SGUID";
			c.IsAutoIncrement = true;  
			c.NumericPrecision = 0;			
			c.HasDefault = true;
			c.Default = @"GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("s_Lineage", 6, typeof(System.Byte[]),esSystemType.ByteArray);
			c.PropertyName = "SLineage"; 
			c.NumericPrecision = 0;			
			c.IsNullable = true;
			_columns.Add(c);			

		}
		#endregion
		
		static public TblBuildingMetadata Meta()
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
		public class ColumnNames
		{ 
			public const string BuildingID = "BuildingID";
			public const string CampusID = "CampusID";
			public const string Building = "Building";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string BuildingID = "BuildingID";
			public const string CampusID = "CampusID";
			public const string Building = "Building";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}
		#endregion	
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null branch only runs if a null delegate was stored.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// The lock lets only one caller at a time create the shared dictionary and instance
			// and register a map.
			lock (typeof(TblBuildingMetadata))
			{
				if (TblBuildingMetadata.mapDelegates == null)
				{
					TblBuildingMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblBuildingMetadata.meta == null)
				{
					TblBuildingMetadata.meta = new TblBuildingMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException if "esDefault" is registered a second
				// time.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate once builds and caches the provider map right away, so
				// later GetProviderMetadata calls return the cached object.
				mapMethod("esDefault");
			}
			return 0;
		}	

		/// <summary>
		/// Builds the provider metadata on the first call and stores it under "esDefault". Later
		/// calls find that entry and return the same instance.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("BuildingID", new esTypeMap("Long", "System.Int32"));

				meta.AddTypeMap("CampusID", new esTypeMap("Long", "System.Int32"));

				meta.AddTypeMap("Building", new esTypeMap("Text", "System.String"));

				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));

				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));

				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));

				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));

				
				// Reads and writes use the same table. The sp* names are the stored procedures for
				// insert, update, delete, load-all and load-by-key.
				meta.Source = "tblBuilding";
				meta.Destination = "tblBuilding";
				
				meta.spInsert = "proc_tblBuildingInsert";				
				meta.spUpdate = "proc_tblBuildingUpdate";		
				meta.spDelete = "proc_tblBuildingDelete";
				meta.spLoadAll = "proc_tblBuildingLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblBuildingLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP ACCESS
		
		static private int RegisterDelegateACCESS()
		{
			lock (typeof(TblBuildingMetadata))
			{
				if (TblBuildingMetadata.mapDelegates == null)
				{
					TblBuildingMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblBuildingMetadata.meta == null)
				{
					TblBuildingMetadata.meta = new TblBuildingMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}	

		/// <summary>
		/// Same mappings as esDefault, stored under the "ACCESS" key.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("BuildingID", new esTypeMap("Long", "System.Int32"));

				meta.AddTypeMap("CampusID", new esTypeMap("Long", "System.Int32"));

				meta.AddTypeMap("Building", new esTypeMap("Text", "System.String"));

				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));

				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));

				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));

				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));

				
				meta.Source = "tblBuilding";
				meta.Destination = "tblBuilding";
				
				meta.spInsert = "proc_tblBuildingInsert";				
				meta.spUpdate = "proc_tblBuildingUpdate";		
				meta.spDelete = "proc_tblBuildingDelete";
				meta.spLoadAll = "proc_tblBuildingLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblBuildingLoadByPrimaryKey";
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion

		/// <summary>
		/// Static field initializers run in textual order, so the "esDefault" map is registered
		/// before "ACCESS". Both run before Meta() can be used, which leaves meta non-null.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
	}
}
