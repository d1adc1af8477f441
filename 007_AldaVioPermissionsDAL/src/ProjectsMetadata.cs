/*
 * Describes the Projects table to EntitySpaces: its three columns, their types, and the stored
 * procedure names used for insert, update, delete and loads. One shared instance is created while
 * the static fields initialize. Two provider maps, VISTADB and esDefault, are registered as
 * delegates; each builds a provider-specific description and caches it. Callers reach the instance
 * through Meta() and request a map by name through GetProviderMetadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	public class ProjectsMetadata : esMetadata, IMetadata
	{
		#region Protected Static Delegates
		/// <summary>
		/// Must stay declared before _VISTADB and _esDefault. Static initializers run in textual
		/// order, so if this initializer came later it would reset the registered delegates to
		/// null.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates = null;
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(ProjectsMetadata))
			{
				if (ProjectsMetadata.mapDelegates == null)
				{
					ProjectsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}	
				if (ProjectsMetadata.meta == null)
				{
					ProjectsMetadata.meta = new ProjectsMetadata();
				}
				
				// Binds the delegate to the shared instance, then calls it once so the VISTADB map
				// is built during registration.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				// Add throws if the name is already present, so each name can be registered only
				// once.
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}

		private EntitySpaces.Interfaces.esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
            

                // Type names here are written NVarChar and UniqueIdentifier. The esDefault map
                // uses the lowercase forms and otherwise matches this one.
                meta.AddTypeMap("ProjectName", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("ProjectPath", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("ProjectGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			


                meta.Source = "Projects";
                meta.Destination = "Projects";
                
				meta.spInsert = "proc_ProjectsInsert";
				meta.spUpdate = "proc_ProjectsUpdate";
				meta.spDelete = "proc_ProjectsDelete";
				meta.spLoadAll = "proc_ProjectsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectsLoadByPrimaryKey";
				
				// Cached under a fixed key, so later calls return the same object without
				// rebuilding it.
				this._providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this._providerMetadataMaps["VISTADB"];
		}
		#endregion

		/// <summary>
		/// Running registration from a static field initializer makes it happen during type
		/// initialization, before Meta() can return.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();

		#region Protected Static Delegates
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(ProjectsMetadata))
			{
				if (ProjectsMetadata.mapDelegates == null)
				{
					ProjectsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}	
				if (ProjectsMetadata.meta == null)
				{
					ProjectsMetadata.meta = new ProjectsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	

		private EntitySpaces.Interfaces.esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
            

                meta.AddTypeMap("ProjectName", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("ProjectPath", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("ProjectGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			


                meta.Source = "Projects";
                meta.Destination = "Projects";
                
				meta.spInsert = "proc_ProjectsInsert";
				meta.spUpdate = "proc_ProjectsUpdate";
				meta.spDelete = "proc_ProjectsDelete";
				meta.spLoadAll = "proc_ProjectsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectsLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}	
		#endregion

		private static int _esDefault = RegisterDelegateesDefault();

		/// <summary>
		/// Has no initializer, so the instance created by the registration methods above is kept.
		/// Adding an initializer here would clear it.
		/// </summary>
		private static ProjectsMetadata meta;

		protected ProjectsMetadata()
		{
            _columns = new esColumnMetadataCollection();
            esColumnMetadata c;
	
			// ProjectName
			c = new esColumnMetadata("ProjectName", 0, typeof(System.String), esSystemType.String);
			c.PropertyName = "ProjectName";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// ProjectPath
			c = new esColumnMetadata("ProjectPath", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "ProjectPath";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// ProjectGUID
			c = new esColumnMetadata("ProjectGUID", 2, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "ProjectGUID";
			c.NumericPrecision = 0;
            c.HasDefault = true;
            c.Default = @"('(newid())')";
			c.IsNullable = true;
			_columns.Add(c);

		}

		
	    /// <summary>
	    /// Returns the instance created during static initialization by the registration methods.
	    /// </summary>
	    public static ProjectsMetadata Meta()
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
	
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // Indexing the dictionary throws KeyNotFoundException for any name other than VISTADB
            // or esDefault.
            MapToMeta mapMethod = mapDelegates[mapName];

            if(mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
        }

		#region ColumnNames
        /// <summary>
        /// Column and property names are identical here, so ColumnNames and PropertyNames hold the
        /// same strings.
        /// </summary>
        public class ColumnNames
        { 
            public const string ProjectName = "ProjectName";
            public const string ProjectPath = "ProjectPath";
            public const string ProjectGUID = "ProjectGUID";
        }
		#endregion	
	
		#region PropertyNames
        public class PropertyNames
        {
            public const string ProjectName = "ProjectName";
            public const string ProjectPath = "ProjectPath";
            public const string ProjectGUID = "ProjectGUID";
        }
		#endregion	
	}
}
