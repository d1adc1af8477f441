/*
 * Describes the Chases_tombstones table to EntitySpaces: a Guid key ID, a nullable Guid DeletedPK
 * and a nullable DeletedDate. Static initialization runs the two Register methods. Each one lazily
 * creates the shared delegate dictionary and the single metadata instance, adds a named delegate
 * and calls it once, so that provider map is built and cached at once. GetProviderMetadata later
 * finds a delegate by map name and returns the cached map. The VISTADB and esDefault maps carry
 * the same table and procedure names and differ only in the casing of the database type names.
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
	#region ChasesTombstonesMetadata
	
	[Serializable]
	public class ChasesTombstonesMetadata : esMetadata, IMetadata
	{
		#region MapDelegates
		
		/// <summary>
		/// Static initializers run in textual order, so VISTADB is registered before esDefault. The
		/// meta and mapDelegates fields below have no initializers, so the values these calls
		/// assign to them are not overwritten afterwards.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
		static private ChasesTombstonesMetadata meta;
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		/// <summary>
		/// Dictionary.Add throws ArgumentException if "VISTADB" is already a key, so this must run
		/// only once per type. Calling the delegate straight away fills the provider map cache
		/// before any caller asks for it.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(ChasesTombstonesMetadata))
			{
				if (ChasesTombstonesMetadata.mapDelegates == null)
				{
					ChasesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ChasesTombstonesMetadata.meta == null)
				{
					ChasesTombstonesMetadata.meta = new ChasesTombstonesMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}	
	
		/// <summary>
		/// Builds the map on the first call and returns the cached one after that. The local meta
		/// here is the new provider map and hides the static singleton field of the same name. The
		/// cache check uses mapName while storing and returning use the literal key; they agree
		/// because this delegate is registered only under "VISTADB".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));					
				meta.Source = "Chases_tombstones";
				meta.Destination = "Chases_tombstones";
				
				meta.spInsert = "proc_Chases_tombstonesInsert";				
				meta.spUpdate = "proc_Chases_tombstonesUpdate";		
				meta.spDelete = "proc_Chases_tombstonesDelete";
				meta.spLoadAll = "proc_Chases_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Chases_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["VISTADB"] = meta;
			}

			return this._providerMetadataMaps["VISTADB"];
		}
		
		/// <summary>
		/// Protected, so the one instance comes from the Register methods. Ordinals 0 to 2 fix the
		/// column order, and ID is the only primary key column, marked with the database default
		/// newid().
		/// </summary>
		protected ChasesTombstonesMetadata()
		{			
			_columns = new esColumnMetadataCollection();
            esColumnMetadata c;
			
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			// The property is Id while the column stays ID, which is why ColumnNames and
			// PropertyNames differ for this entry.
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;            
			c.Default = @"(newid())";
            _columns.Add(c);
				
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DeletedPK";
			c.NumericPrecision = 0;
			c.IsNullable = true;
            _columns.Add(c);
				
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DeletedDate";
			c.NumericPrecision = 0;
			c.IsNullable = true;
            _columns.Add(c);
				
		}
		
		/// <summary>
		/// Returns the singleton that static initialization created.
		/// </summary>
		static public ChasesTombstonesMetadata Meta()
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
		
		/// <summary>
		/// A name that was never registered makes the Dictionary indexer throw
		/// KeyNotFoundException. A registered name runs its delegate, which returns the map cached
		/// during static initialization.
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
		/// Same steps as the VISTADB registration: whichever runs first creates the dictionary and
		/// the singleton, and the other reuses them.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(ChasesTombstonesMetadata))
			{
				if (ChasesTombstonesMetadata.mapDelegates == null)
				{
					ChasesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ChasesTombstonesMetadata.meta == null)
				{
					ChasesTombstonesMetadata.meta = new ChasesTombstonesMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}	
	
		/// <summary>
		/// Same build-once-and-cache logic as VISTADB, with lower-case type names, stored under
		/// "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));					
				meta.Source = "Chases_tombstones";
				meta.Destination = "Chases_tombstones";
				
				meta.spInsert = "proc_Chases_tombstonesInsert";				
				meta.spUpdate = "proc_Chases_tombstonesUpdate";		
				meta.spDelete = "proc_Chases_tombstonesDelete";
				meta.spLoadAll = "proc_Chases_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Chases_tombstonesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
	}
	#endregion
}
