/*
 * Defines the query, collection, concrete query and metadata types for the project summary table.
 * esTblProjectSummaryQuery hands out typed column items. TblProjectSummaryCollection builds
 * TblProjectSummary entities from loaded rows and shares one lazily created query, as the entity
 * does. TblProjectSummaryMetadata describes the 17 columns and is created during static
 * initialisation. The two static initialisers at the end run in order, and each registers a
 * provider-map delegate and calls it once, so the type maps, table name and stored procedure names
 * are cached before GetProviderMetadata asks for them.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;

#region TblProjectSummaryQuery
namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Abstract query base. Each property below builds a new esQueryItem that ties this query to
	/// one column name and its esSystemType; nothing is cached, so every access yields a separate
	/// item.
	/// </summary>
	[Serializable]
    public abstract class esTblProjectSummaryQuery : esDynamicQuery
    {
        /// <summary>
        /// Uses the same metadata singleton as the entity and collection, so column names resolve
        /// against one description.
        /// </summary>
        override protected IMetadata Meta
        {
            get { return TblProjectSummaryMetadata.Meta(); }
        }

        public esQueryItem Name
        {
            // String column item; each item's esSystemType matches the type given to that column
            // in the metadata constructor.
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.Name, esSystemType.String); }
        } 

        public esQueryItem Description
        {
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.Description, esSystemType.String); }
        } 

        public esQueryItem CurrentProjectRevision
        {
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.CurrentProjectRevision, esSystemType.String); }
        } 

        public esQueryItem DateCreated
        {
            // DateTime item, like DateModified and ExpectedReturnDate.
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.DateCreated, esSystemType.DateTime); }
        } 

        public esQueryItem DateModified
        {
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.DateModified, esSystemType.DateTime); }
        } 

        public esQueryItem LastModifiedBy
        {
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.LastModifiedBy, esSystemType.String); }
        } 

        public esQueryItem TotalEditTime
        {
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.TotalEditTime, esSystemType.String); }
        } 

        public esQueryItem IsSticky
        {
            // Boolean item; CheckedOut and Dirty are typed the same way.
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.IsSticky, esSystemType.Boolean); }
        } 

        public esQueryItem CheckedOut
        {
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.CheckedOut, esSystemType.Boolean); }
        } 

        public esQueryItem CheckedOutBy
        {
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.CheckedOutBy, esSystemType.String); }
        } 

        public esQueryItem ExpectedReturnDate
        {
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.ExpectedReturnDate, esSystemType.DateTime); }
        } 

        public esQueryItem Creator
        {
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.Creator, esSystemType.String); }
        } 

        public esQueryItem Dirty
        {
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.Dirty, esSystemType.Boolean); }
        } 

        /// <summary>
        /// User1 to User4 are four plain string columns, each with its own column-name constant.
        /// </summary>
        public esQueryItem User1
        {
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.User1, esSystemType.String); }
        } 

        public esQueryItem User2
        {
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.User2, esSystemType.String); }
        } 

        public esQueryItem User3
        {
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.User3, esSystemType.String); }
        } 

        public esQueryItem User4
        {
            get { return new esQueryItem(this, TblProjectSummaryMetadata.ColumnNames.User4, esSystemType.String); }
        } 
    }
}
#endregion

#region TblProjectSummaryCollection
namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Typed collection of TblProjectSummary entities. It creates entities from rows, offers a
	/// typed enumerator and AddNew, and converts implicitly to List&lt;TblProjectSummary&gt;.
	/// </summary>
	[Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("TblProjectSummaryCollection")]
    public class TblProjectSummaryCollection : esTblProjectSummaryCollection, IEnumerable<TblProjectSummary>
    {
        /// <summary>
        /// Query shared by GetDynamicQuery, Query and Load, with the same lazy rule the entity
        /// uses.
        /// </summary>
        AldaVio.OldProject.DAL.TblProjectSummaryQuery query;
        public TblProjectSummaryCollection()
        {
        }

        /// <summary>
        /// Copies the current entities into a new list through the typed enumerator. The list is a
        /// snapshot, so later adds or removes on the collection do not appear in it; an empty
        /// collection gives an empty list.
        /// </summary>
        public static implicit operator List<TblProjectSummary>(TblProjectSummaryCollection coll)
        {
            List<TblProjectSummary> list = new List<TblProjectSummary>();
            // The cast is needed because the generic enumerator is implemented explicitly and
            // foreach on the class alone would not pick it.
            foreach (TblProjectSummary emp in (IEnumerable<TblProjectSummary>)coll)
            {
                list.Add(emp);
            }
            return list;
        }

        override protected IMetadata Meta
        {
            get { return TblProjectSummaryMetadata.Meta(); }
        }

        /// <summary>
        /// Creates and initialises the query on first call, then keeps returning it; Query shares
        /// the field, so both see the same conditions.
        /// </summary>
        override protected esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new AldaVio.OldProject.DAL.TblProjectSummaryQuery();
                InitQuery(this.query);
            }

            return this.query;
        }

        /// <summary>
        /// Called for each row when a loaded table populates the collection; each row becomes a
        /// TblProjectSummary over that DataRow.
        /// </summary>
        override protected esEntity CreateEntityForCollection(DataRow row)
        {
            return new TblProjectSummary(row);
        }

        /// <summary>
        /// Supplies a blank entity when the base collection needs a new one with no row behind it.
        /// </summary>
        override protected esEntity CreateEntity()
        {
            return new TblProjectSummary();
        }
        #region Query Logic

        /// <summary>
        /// Hidden from designers; lazily builds the query exactly as GetDynamicQuery does.
        /// </summary>
        [BrowsableAttribute(false)]
        public TblProjectSummaryQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new TblProjectSummaryQuery();
                    InitQuery(this.query);
                }
                return this.query;
            }
        }

        /// <summary>
        /// Dropping the reference makes the next Query or GetDynamicQuery call build a fresh query.
        /// </summary>
        public void QueryReset()
        {
            query = null;
        }
        /// <summary>
        /// Adopts the caller's query, binds it through InitQuery, then loads through Query, which
        /// now returns the adopted instance.
        /// </summary>
        public bool Load(TblProjectSummaryQuery query)
        {
            this.query = query;
            InitQuery(this.query);
            return Query.Load();
        }
        #endregion Query Logic

        #region IEnumerable<TblProjectSummary> Members

        /// <summary>
        /// Typed view over the base's non-generic enumeration.
        /// </summary>
        IEnumerator<TblProjectSummary> IEnumerable<TblProjectSummary>.GetEnumerator()
        {
            // Typing this as the non-generic IEnumerable makes foreach call the base enumerator
            // rather than this method again.
            System.Collections.IEnumerable items = this;
            // Each item is converted with as, so any item that is not a TblProjectSummary comes
            // out as null.
            foreach (object entity in items)
                yield return entity as TblProjectSummary;
        }

        #endregion

        #region FindByPrimaryKey Methods

        /// <returns>AldaVio.OldProject.DAL.TblProjectSummary</returns>
        public TblProjectSummary FindByPrimaryKey()
        {
            // Passes an empty key array; the metadata constructor marks no column as a primary
            // key.
            return base.FindByPrimaryKey(new object[0]) as TblProjectSummary;
        }

        #endregion


        #region AddNew Methods

        /// <summary>
        /// Adds a new entity to the collection.
        /// </summary>
        public new TblProjectSummary AddNew()
        {
            TblProjectSummary entity;
            // The base adds the new entity to the collection; the result is converted with as to
            // the typed entity.
            entity = base.AddNewEntity() as TblProjectSummary;

            return entity;
        }

        #endregion

	}
}
#endregion

#region TblProjectSummaryQuery
namespace AldaVio.OldProject.DAL
{
    /// <summary>
    /// Represents the TblProjectSummaryQuery class that is used to execute a dynamic query.
    /// </summary>
	[Serializable]
    [DebuggerDisplay("LastQuery = {es.LastQuery}")]
    public class TblProjectSummaryQuery : esTblProjectSummaryQuery
    {
        /// <summary>
        /// Plain query with no join alias.
        /// </summary>
        public TblProjectSummaryQuery()
        {

        }

        /// <summary>
        /// Stores the alias on es.JoinAlias so this query can stand for the table under that name.
        /// </summary>
        public TblProjectSummaryQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }
    }
}
#endregion

#region TblProjectSummaryMetadata

namespace AldaVio.OldProject.DAL
{
/// <summary>
/// Describes the project summary table: 17 column descriptions, plus two provider maps registered
/// by name.
/// </summary>
[Serializable]
	public class TblProjectSummaryMetadata : esMetadata, IMetadata
	{
        /// <summary>
        /// Singleton returned by Meta(); set by whichever registration method runs first.
        /// </summary>
        private static TblProjectSummaryMetadata meta;
        /// <summary>
        /// Map name to delegate, filled with "esDefault" and "ACCESS" during static initialisation.
        /// </summary>
        protected static Dictionary<string, MapToMeta> mapDelegates;

        #region ColumnNames
        /// <summary>
        /// Database column names, used by the query items and the column metadata.
        /// </summary>
        public class ColumnNames
        {
            public const string Name = "Name";
            public const string Description = "Description";
            public const string CurrentProjectRevision = "CurrentProjectRevision";
            public const string DateCreated = "DateCreated";
            public const string DateModified = "DateModified";
            public const string LastModifiedBy = "LastModifiedBy";
            public const string TotalEditTime = "TotalEditTime";
            public const string IsSticky = "IsSticky";
            public const string CheckedOut = "CheckedOut";
            public const string CheckedOutBy = "CheckedOutBy";
            public const string ExpectedReturnDate = "ExpectedReturnDate";
            public const string Creator = "Creator";
            public const string Dirty = "Dirty";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
        }
        #endregion

        #region PropertyNames
        /// <summary>
        /// Entity property names; here each one is the same text as its column name.
        /// </summary>
        public class PropertyNames
        {
            public const string Name = "Name";
            public const string Description = "Description";
            public const string CurrentProjectRevision = "CurrentProjectRevision";
            public const string DateCreated = "DateCreated";
            public const string DateModified = "DateModified";
            public const string LastModifiedBy = "LastModifiedBy";
            public const string TotalEditTime = "TotalEditTime";
            public const string IsSticky = "IsSticky";
            public const string CheckedOut = "CheckedOut";
            public const string CheckedOutBy = "CheckedOutBy";
            public const string ExpectedReturnDate = "ExpectedReturnDate";
            public const string Creator = "Creator";
            public const string Dirty = "Dirty";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
        }
        #endregion

		/// <summary>
		/// Protected, so outside code reaches the instance through Meta(). The second argument to
		/// each esColumnMetadata is the column's ordinal, from 0 for Name up to 16 for User4, in
		/// the order the columns are added.
		/// </summary>
		protected TblProjectSummaryMetadata()
        {
			this._columns = new esColumnMetadataCollection();
            		
			esColumnMetadata c;

            // Text columns such as this one get a CharacterMaxLength of 255 and are marked
            // nullable.
            c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.Name, 0, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.Name;
			c.CharacterMaxLength = 255;			
			c.NumericPrecision = 0;
			c.IsNullable = true;	
			this._columns.Add(c);				
			
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.Description, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.Description;
			c.CharacterMaxLength = 255;			
			c.NumericPrecision = 0;
			c.IsNullable = true;	
			this._columns.Add(c);				
			
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.CurrentProjectRevision, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.CurrentProjectRevision;
			c.CharacterMaxLength = 255;			
			c.NumericPrecision = 0;
			c.IsNullable = true;	
			this._columns.Add(c);				
			
			// DateTime columns set no CharacterMaxLength, only precision 0 and nullability.
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.DateCreated, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.DateCreated;			
			c.NumericPrecision = 0;
			c.IsNullable = true;	
			this._columns.Add(c);				
			
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.DateModified, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.DateModified;			
			c.NumericPrecision = 0;
			c.IsNullable = true;	
			this._columns.Add(c);				
			
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.LastModifiedBy, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.LastModifiedBy;
			c.CharacterMaxLength = 255;			
			c.NumericPrecision = 0;
			c.IsNullable = true;	
			this._columns.Add(c);				
			
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.TotalEditTime, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.TotalEditTime;
			c.CharacterMaxLength = 255;			
			c.NumericPrecision = 0;
			c.IsNullable = true;	
			this._columns.Add(c);				
			
			// The three Boolean columns use CharacterMaxLength 2 and, unlike every other column,
			// do not set IsNullable.
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.IsSticky, 7, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.IsSticky;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			this._columns.Add(c);				
			
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.CheckedOut, 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.CheckedOut;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			this._columns.Add(c);				
			
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.CheckedOutBy, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.CheckedOutBy;
			c.CharacterMaxLength = 255;			
			c.NumericPrecision = 0;
			c.IsNullable = true;	
			this._columns.Add(c);				
			
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.ExpectedReturnDate, 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.ExpectedReturnDate;			
			c.NumericPrecision = 0;
			c.IsNullable = true;	
			this._columns.Add(c);				
			
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.Creator, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.Creator;
			c.CharacterMaxLength = 255;			
			c.NumericPrecision = 0;
			c.IsNullable = true;	
			this._columns.Add(c);				
			
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.Dirty, 12, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.Dirty;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			this._columns.Add(c);				
			
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.User1, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.User1;
			c.CharacterMaxLength = 255;			
			c.NumericPrecision = 0;
			c.IsNullable = true;	
			this._columns.Add(c);				
			
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.User2, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.User2;
			c.CharacterMaxLength = 255;			
			c.NumericPrecision = 0;
			c.IsNullable = true;	
			this._columns.Add(c);				
			
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.User3, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.User3;
			c.CharacterMaxLength = 255;			
			c.NumericPrecision = 0;
			c.IsNullable = true;	
			this._columns.Add(c);				
			
			c = new esColumnMetadata(TblProjectSummaryMetadata.ColumnNames.User4, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = TblProjectSummaryMetadata.PropertyNames.User4;
			c.CharacterMaxLength = 255;			
			c.NumericPrecision = 0;
			c.IsNullable = true;	
			this._columns.Add(c);				
			
		}

		/// <summary>
		/// Returns the singleton built by the static initialisers below; callers rely on those
		/// having run first.
		/// </summary>
		static public TblProjectSummaryMetadata Meta()
		{
			return meta;
		}
		
       	/// <summary>
       	/// Exposes the base's _dataID.
       	/// </summary>
       	public Guid DataID
       	{
       		get { return base._dataID; }
       	}
       	
		/// <summary>
		/// Always false for this metadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// The 17 descriptions built in the constructor.
        /// </summary>
        public esColumnMetadataCollection Columns
        {
            get
            {
                return this._columns;
            }
        }

		#region Properties	
		/// <summary>
		/// Looks up the delegate registered for mapName and calls it. The delegate returns the
		/// provider metadata cached for that map, building it on the first call.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#endregion
		
		#region MAP esDefault

		/// <summary>
		/// Builds the dictionary and singleton if needed, then registers the esDefault map and
		/// fills its cache at once. The lock keeps a second registration from racing this one.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblProjectSummaryMetadata))
			{
                // Created here or in RegisterDelegateACCESS, whichever runs first.
                if(TblProjectSummaryMetadata.mapDelegates == null)
                {
                    TblProjectSummaryMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

				// Both registrations share this one instance, so their maps land in the same
				// _providerMetadataMaps.
				if (TblProjectSummaryMetadata.meta == null)
				{
					TblProjectSummaryMetadata.meta = new TblProjectSummaryMetadata();
				}

                // The delegate is bound to the singleton, so later calls fill that instance's
                // cache.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate now builds and caches the esDefault map during static
                // initialisation.
                mapMethod("esDefault");
			}

			// The return value exists only so the call can initialise a static field.
			return 0;
		}		

		/// <summary>
		/// Builds the default provider map once and returns the cached copy afterwards.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            // The map is built only when the name is not yet cached.
            if(!_providerMetadataMaps.ContainsKey(mapName)) 
            {
			    esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                
				// Each entry pairs a column with its provider type and .NET type: "Text" with
				// String, "DateTime" with DateTime, and "Yes/No" with Boolean.
				meta.AddTypeMap("Name", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DateCreated", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("LastModifiedBy", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("TotalEditTime", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("IsSticky", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CheckedOut", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CheckedOutBy", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ExpectedReturnDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("Creator", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Dirty", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));			
				
				
				
				// Reads and writes target the same table.
				meta.Source = "tblProjectSummary";
				meta.Destination = "tblProjectSummary";
				
				// Stored procedures the provider uses for insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_tblProjectSummaryInsert";				
				meta.spUpdate = "proc_tblProjectSummaryUpdate";		
				meta.spDelete = "proc_tblProjectSummaryDelete";
				meta.spLoadAll = "proc_tblProjectSummaryLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblProjectSummaryLoadByPrimaryKey";
				
				

				// Cached under "esDefault", the key read back below.
				this._providerMetadataMaps["esDefault"] = meta;
            }

			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP ACCESS

		/// <summary>
		/// Mirrors RegisterDelegateesDefault for the "ACCESS" map name, reusing the dictionary and
		/// singleton if they already exist.
		/// </summary>
		private static int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblProjectSummaryMetadata))
			{
                if(TblProjectSummaryMetadata.mapDelegates == null)
                {
                    TblProjectSummaryMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

				if (TblProjectSummaryMetadata.meta == null)
				{
					TblProjectSummaryMetadata.meta = new TblProjectSummaryMetadata();
				}

                MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
                mapDelegates.Add("ACCESS", mapMethod);
                mapMethod("ACCESS");
			}

			return 0;
		}		

		/// <summary>
		/// Builds the ACCESS map with the same type maps, table and procedure names as esDefault,
		/// cached under its own key.
		/// </summary>
		private esProviderSpecificMetadata  ACCESS(string mapName)
		{
            if(!_providerMetadataMaps.ContainsKey(mapName)) 
            {
			    esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                
				meta.AddTypeMap("Name", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DateCreated", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("LastModifiedBy", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("TotalEditTime", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("IsSticky", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CheckedOut", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("CheckedOutBy", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ExpectedReturnDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("Creator", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Dirty", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));			
				
				
				
				meta.Source = "tblProjectSummary";
				meta.Destination = "tblProjectSummary";
				
				meta.spInsert = "proc_tblProjectSummaryInsert";				
				meta.spUpdate = "proc_tblProjectSummaryUpdate";		
				meta.spDelete = "proc_tblProjectSummaryDelete";
				meta.spLoadAll = "proc_tblProjectSummaryLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblProjectSummaryLoadByPrimaryKey";
				
				

				// Cached under "ACCESS", the key read back below.
				this._providerMetadataMaps["ACCESS"] = meta;
            }

			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion			
		
		/// <summary>
		/// Static initialisers run in textual order, after meta and mapDelegates start as null.
		/// _esDefault creates both, then _ACCESS reuses them.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _ACCESS = RegisterDelegateACCESS();
	}
}
#endregion
