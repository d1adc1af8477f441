/*
 * Maps the tblDefaultDisplaySettings table for EntitySpaces through a single-row entity, a
 * collection, two query classes and a metadata class that describes five columns and two provider
 * maps. The entity and the collection each create one TblDefaultDisplaySettingsQuery on first use
 * and share it between Query and GetDynamicQuery until QueryReset clears it. The entity hooks that
 * query through InitQuery so that loaded rows flow back into it. The metadata singleton is built
 * during static initialisation, when RegisterDelegateesDefault and then RegisterDelegateACCESS run
 * in field order, and every Meta property here reads that singleton. The collection's CreateEntity
 * overrides turn rows into typed entities.
 */
using System;
using System.Data;
using System.Diagnostics;
using AldaVio.OldProject.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Encapsulates the 'tblDefaultDisplaySettings' table
	/// </summary>
	/// 

	[Serializable]
	[DebuggerDisplay("TblDefaultDisplaySettings ()")]
	public class TblDefaultDisplaySettings : esTblDefaultDisplaySettings
	{		
		#region " Hierarchical Properties "
		/// <summary>
		/// Returns hierarchical properties 
		/// they are used to get keys up from a lookup stack
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Returns a new empty list on each call, so this entity exposes no related tables
			// through hierarchical properties.
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			return props;
		}
		#endregion	
		
		#region " esApplyKeys and antecedents "
		/// <summary>
		/// Applies any pre save keys back to the main entity 
		/// like numeric auto increments.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		
		/// <summary>
		/// Applies any post antecedent and one save keys to the main entity 
		/// like custom Guids.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
		}

		/// <summary>
		/// Applies any post antecedent only save keys to the main entity 
		/// like custom Guids.
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion
	
		#region " Constructors "

		/// <summary>
		/// Creates an entity with no row yet; SetProperty in the base class adds a row on the first
		/// write.
		/// </summary>
		public TblDefaultDisplaySettings()
		{
		}
		
		/// <summary>
		/// Wraps an existing DataRow; the collection calls this for each row it creates an entity
		/// from.
		/// </summary>
		public TblDefaultDisplaySettings(DataRow row) : base(row)
		{}
		#endregion
		
		#region " Provider Properties "
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		[BrowsableAttribute(false)]
		protected override IMetadata Meta
		{
		    get
		    {
				// Reads the static singleton; because Meta() reads that static field, the metadata
				// class's static initialisers have already built it and registered both provider
				// maps.
				return TblDefaultDisplaySettingsMetadata.Meta();
			}
		}
			 
		#endregion
		
		#region " Query Logic "
		
		

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		override protected esTblDefaultDisplaySettingsQuery GetDynamicQuery()
		{
			// Creates the query on first use and keeps it in the same field that Query uses;
			// InitQuery hooks its load callback to this entity, so LoadByPrimaryKeyDynamic in the
			// base class loads into this entity.
			if(this.query == null) {
				this.query = new TblDefaultDisplaySettingsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		/// <summary>
		/// The one query instance shared by GetDynamicQuery, Query and Load; it is null until first
		/// use and again after QueryReset.
		/// </summary>
		TblDefaultDisplaySettingsQuery query;

		[BrowsableAttribute(false)] 
		public TblDefaultDisplaySettingsQuery Query
		{
		     get
		     {
		         if(this.query == null)
		         {
		             this.query = new TblDefaultDisplaySettingsQuery();
		             this.InitQuery(query);
		         }
		
		         return this.query;
		     }
		}
		
		/// <summary>
		/// Drops the current query together with any conditions built on it, so the next Query
		/// access starts from a fresh one.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		
		/// <summary>
		/// Adopts a caller-built query in place of the shared one, and the argument must not be
		/// null because InitQuery writes to it. The result passes through OnQueryLoaded, which
		/// throws when more than one row comes back.
		/// </summary>
		public bool Load(TblDefaultDisplaySettingsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
		    return this.Query.Load();
		}
		#endregion
	}
	


	[Serializable]
	abstract public class esTblDefaultDisplaySettingsQuery : esDynamicQuery
	{		
		#region " Provider Properites "
		
		/// <summary>
		/// Used internally for Static QueryWizard
		/// </summary>
		override protected IMetadata Meta
		{
		    get
		    {
				return TblDefaultDisplaySettingsMetadata.Meta();
			}
		}
		
		#endregion
		

		

		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query, with the column name and type
		/// taken from the metadata, so conditions made from it apply to this query instance.
		/// </summary>
		public esQueryItem DescriptorIndexes
		{
			get { return new esQueryItem(this, TblDefaultDisplaySettingsMetadata.ColumnNames.DescriptorIndexes, esSystemType.String); }
		} 
		
		public esQueryItem DescriptorVSpacing
		{
			get { return new esQueryItem(this, TblDefaultDisplaySettingsMetadata.ColumnNames.DescriptorVSpacing, esSystemType.String); }
		} 
		
		public esQueryItem DescriptorHOffset
		{
			get { return new esQueryItem(this, TblDefaultDisplaySettingsMetadata.ColumnNames.DescriptorHOffset, esSystemType.String); }
		} 
		
		public esQueryItem UseProjectDisplaySettings
		{
			// This is the one Boolean column among the five, matching the Yes/No type map in the
			// provider metadata.
			get { return new esQueryItem(this, TblDefaultDisplaySettingsMetadata.ColumnNames.UseProjectDisplaySettings, esSystemType.Boolean); }
		} 
		
		public esQueryItem ProjectDisplaySettings
		{
			get { return new esQueryItem(this, TblDefaultDisplaySettingsMetadata.ColumnNames.ProjectDisplaySettings, esSystemType.String); }
		} 
		
		protected esTblDefaultDisplaySettingsQuery()
		{
		}
	}
	



	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblDefaultDisplaySettingsCollection")]
	public class TblDefaultDisplaySettingsCollection : esTblDefaultDisplaySettingsCollection, IEnumerable<TblDefaultDisplaySettings>
	{
		public TblDefaultDisplaySettingsCollection()
		{
		}
		
		/// <summary>
		/// Copies the entity references into a new list, so adding or removing list items does not
		/// change the collection. A null collection makes the foreach throw NullReferenceException.
		/// </summary>
		public static implicit operator List<TblDefaultDisplaySettings>(TblDefaultDisplaySettingsCollection coll)
		{
			List<TblDefaultDisplaySettings> list = new List<TblDefaultDisplaySettings>();
			
			foreach (TblDefaultDisplaySettings emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
			
		#region " Query Logic "
		
	
		
		/// <summary>
		/// Used internally for Dynamic queries
		/// </summary>
		override protected IMetadata Meta
		{
		    get
		    {
				return TblDefaultDisplaySettingsMetadata.Meta();
			}
		}
		
		
		
		/// <summary>
		/// Used internally for Dynamic queries
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				// Uses the same lazy creation as the entity, and the instance stays shared with
				// Query until QueryReset.
				this.query = new TblDefaultDisplaySettingsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		TblDefaultDisplaySettingsQuery query;
		
		
		[BrowsableAttribute( false )] 
		public TblDefaultDisplaySettingsQuery Query
		{
		     get
		     {
		         if(this.query == null)
		         {
		             this.query = new TblDefaultDisplaySettingsQuery();
		             base.InitQuery(this.query);
		         }
		
		         return this.query;
		     }
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces the shared query with the caller's one, so later Query reads return it until
		/// QueryReset.
		/// </summary>
		public bool Load(TblDefaultDisplaySettingsQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
		    return this.Query.Load();
		}
		
		#endregion
		
		#region " Dynamic Query Creation "
		/// <summary>
		/// Both factories return TblDefaultDisplaySettings, so items made through them pass the as
		/// casts in GetEnumerator, AddNew and FindByPrimaryKey.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
		    return new TblDefaultDisplaySettings(row);
		}

		protected override esEntity CreateEntity()
		{
		    return new TblDefaultDisplaySettings();
		}
		#endregion
		
		
																					
		#region " IEnumerable<TblDefaultDisplaySettings> Members "

		/// <summary>
		/// Walks the non-generic enumerator and casts each item with as, so an element of another
		/// type would come out as null rather than throwing.
		/// </summary>
		IEnumerator<TblDefaultDisplaySettings> IEnumerable<TblDefaultDisplaySettings>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;
			System.Collections.IEnumerator iterator = enumer.GetEnumerator();
			
			while (iterator.MoveNext())
			{
				yield return iterator.Current as TblDefaultDisplaySettings;
			}
		}
		
		#endregion
		
		public TblDefaultDisplaySettings AddNew()
		{
			// The as cast yields null if the base returns an entity of another type.
			TblDefaultDisplaySettings entity = base.AddNewEntity() as TblDefaultDisplaySettings;
			
			return entity;
		}
		
		/// <summary>
		/// Takes no key values, like the entity's parameterless LoadByPrimaryKey.
		/// </summary>
		public TblDefaultDisplaySettings FindByPrimaryKey()
		{
			return base.FindByPrimaryKey() as TblDefaultDisplaySettings;
		}
	}

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblDefaultDisplaySettingsQuery : esTblDefaultDisplaySettingsQuery
	{
		public TblDefaultDisplaySettingsQuery()
		{

		}

		/// <summary>
		/// Sets es.JoinAlias so this query's columns can be told apart when it is joined with
		/// another query.
		/// </summary>
		public TblDefaultDisplaySettingsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

	[Serializable]
	public class TblDefaultDisplaySettingsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton created by whichever Register method runs first; Meta() hands it out.
		/// </summary>
		private static TblDefaultDisplaySettingsMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds that map; the Register methods fill
		/// it under a lock.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		protected TblDefaultDisplaySettingsMetadata()
		{
			// Ordinals 0 to 4 fix the column order, and CharacterMaxLength sets 255 for the two
			// wider text columns and 50 for DescriptorVSpacing and DescriptorHOffset.
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata( TblDefaultDisplaySettingsMetadata.ColumnNames.DescriptorIndexes, 0, typeof(System.String), esSystemType.String );
			c.PropertyName = "DescriptorIndexes";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata( TblDefaultDisplaySettingsMetadata.ColumnNames.DescriptorVSpacing, 1, typeof(System.String), esSystemType.String );
			c.PropertyName = "DescriptorVSpacing";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata( TblDefaultDisplaySettingsMetadata.ColumnNames.DescriptorHOffset, 2, typeof(System.String), esSystemType.String );
			c.PropertyName = "DescriptorHOffset";
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata( TblDefaultDisplaySettingsMetadata.ColumnNames.UseProjectDisplaySettings, 3, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = "UseProjectDisplaySettings";
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata( TblDefaultDisplaySettingsMetadata.ColumnNames.ProjectDisplaySettings, 4, typeof(System.String), esSystemType.String );
			c.PropertyName = "ProjectDisplaySettings";
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			_columns.Add(c);
		}
		
		#region " Public Methods "
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave operations.
		/// </summary>
		public static TblDefaultDisplaySettingsMetadata Meta()
		{
			return meta;
		}

		#endregion
		
		
		#region " Properties "
		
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
		
		#endregion
		
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for any name other than esDefault
			// or ACCESS, so the null branch only covers a key that was registered with a null
			// delegate.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region " ColumnNames and PropertyNames "
		
		public class ColumnNames
		{ 
			public const string DescriptorIndexes = "DescriptorIndexes";
			public const string DescriptorVSpacing = "DescriptorVSpacing";
			public const string DescriptorHOffset = "DescriptorHOffset";
			public const string UseProjectDisplaySettings = "UseProjectDisplaySettings";
			public const string ProjectDisplaySettings = "ProjectDisplaySettings";
		}
		
		public class PropertyNames
		{ 
			public const string DescriptorIndexes = "DescriptorIndexes";
			public const string DescriptorVSpacing = "DescriptorVSpacing";
			public const string DescriptorHOffset = "DescriptorHOffset";
			public const string UseProjectDisplaySettings = "UseProjectDisplaySettings";
			public const string ProjectDisplaySettings = "ProjectDisplaySettings";
		}
		
		#endregion
		
		private static int RegisterDelegateesDefault()
        {
			// Locks on the type object so that each Register method creates mapDelegates and meta
			// at most once and adds its entry without interleaving with the other.
			lock(typeof(TblDefaultDisplaySettingsMetadata))
            {
                if(TblDefaultDisplaySettingsMetadata.mapDelegates == null)
                {
                    TblDefaultDisplaySettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if(meta == null)
                {
                    meta = new TblDefaultDisplaySettingsMetadata();
                }

				// Binds the delegate to the singleton and calls it once, so the esDefault map is
				// built now rather than on the first GetProviderMetadata call. Dictionary.Add
				// throws ArgumentException if the key is already present, so this registration can
				// succeed only once.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
            }
			
			return 0;
		}

        private esProviderSpecificMetadata esDefault(string mapName)
        {
			// The cache test uses mapName while storage uses the fixed key esDefault; the two
			// agree because this delegate is registered and called only under that key, so later
			// calls return the cached map.
			if(!_providerMetadataMaps.ContainsKey(mapName))
            {
				esProviderSpecificMetadata  meta = new esProviderSpecificMetadata();
				
				
		// Pairs each column with its native type name and CLR type: UseProjectDisplaySettings
		// pairs Yes/No with System.Boolean, and the other four pair Text with System.String.
		meta.AddTypeMap("DescriptorIndexes", new esTypeMap("Text", "System.String"));
				
		meta.AddTypeMap("DescriptorVSpacing", new esTypeMap("Text", "System.String"));
				
		meta.AddTypeMap("DescriptorHOffset", new esTypeMap("Text", "System.String"));
				
		meta.AddTypeMap("UseProjectDisplaySettings", new esTypeMap("Yes/No", "System.Boolean"));
				
		meta.AddTypeMap("ProjectDisplaySettings", new esTypeMap("Text", "System.String"));
				
				// Sets the table that is read from and written to, and the stored procedure names
				// for insert, update, delete and both kinds of load.
				meta.Source = "tblDefaultDisplaySettings";
				meta.Destination = "tblDefaultDisplaySettings";
				meta.spInsert = "proc_tblDefaultDisplaySettingsInsert";				
				meta.spUpdate = "proc_tblDefaultDisplaySettingsUpdate";		
				meta.spDelete = "proc_tblDefaultDisplaySettingsDelete";
				meta.spLoadAll = "proc_tblDefaultDisplaySettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblDefaultDisplaySettingsLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}

		
		private static int RegisterDelegateACCESS()
        {
			lock(typeof(TblDefaultDisplaySettingsMetadata))
            {
                if(TblDefaultDisplaySettingsMetadata.mapDelegates == null)
                {
                    TblDefaultDisplaySettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if(meta == null)
                {
                    meta = new TblDefaultDisplaySettingsMetadata();
                }

				// Repeats the esDefault registration steps under the key ACCESS; the map it builds
				// has the same contents.
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
                mapDelegates.Add("ACCESS", mapMethod);
                mapMethod("ACCESS");
            }
			
			return 0;
		}

        private esProviderSpecificMetadata ACCESS(string mapName)
        {
			if(!_providerMetadataMaps.ContainsKey(mapName))
            {
				esProviderSpecificMetadata  meta = new esProviderSpecificMetadata();
				
				
		meta.AddTypeMap("DescriptorIndexes", new esTypeMap("Text", "System.String"));
				
		meta.AddTypeMap("DescriptorVSpacing", new esTypeMap("Text", "System.String"));
				
		meta.AddTypeMap("DescriptorHOffset", new esTypeMap("Text", "System.String"));
				
		meta.AddTypeMap("UseProjectDisplaySettings", new esTypeMap("Yes/No", "System.Boolean"));
				
		meta.AddTypeMap("ProjectDisplaySettings", new esTypeMap("Text", "System.String"));
				
				meta.Source = "tblDefaultDisplaySettings";
				meta.Destination = "tblDefaultDisplaySettings";
				meta.spInsert = "proc_tblDefaultDisplaySettingsInsert";				
				meta.spUpdate = "proc_tblDefaultDisplaySettingsUpdate";		
				meta.spDelete = "proc_tblDefaultDisplaySettingsDelete";
				meta.spLoadAll = "proc_tblDefaultDisplaySettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblDefaultDisplaySettingsLoadByPrimaryKey";
				
				this._providerMetadataMaps["ACCESS"] = meta;
			}
			
			return this._providerMetadataMaps["ACCESS"];
		}

		/// <summary>
		/// Static field initialisers run in textual order, so esDefault registers before ACCESS;
		/// the returned 0 only gives each call a field to initialise.
		/// </summary>
		static private int _esDefault = TblDefaultDisplaySettingsMetadata.RegisterDelegateesDefault();
		static private int _ACCESS = TblDefaultDisplaySettingsMetadata.RegisterDelegateACCESS();
	}
}

#pragma warning restore 1591
