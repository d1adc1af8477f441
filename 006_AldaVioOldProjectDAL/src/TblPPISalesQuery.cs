/*
 * Holds three things for the tblPPISales table: typed column accessors for dynamic queries, a
 * concrete query class, and a singleton metadata class. Each query property builds a new
 * esQueryItem that ties this query to one column name. The metadata singleton is built while the
 * type's static fields are initialised. Two initialisers create the shared delegate dictionary and
 * the singleton, register the "esDefault" and "ACCESS" map functions, and call each one once so
 * its provider map is cached. The metadata constructor describes nine string columns, with
 * ordinals 0 to 8 and a maximum length of 255.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public abstract class esTblPPISalesQuery : esDynamicQuery
	{	
		override protected IMetadata Meta
		{
			get { return TblPPISalesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Each get builds a new esQueryItem; nothing is cached. Every column here maps as
		/// esSystemType.String.
		/// </summary>
		public esQueryItem DocType
		{
			get { return new esQueryItem(this, TblPPISalesMetadata.ColumnNames.DocType, esSystemType.String); }
		} 
		
		public esQueryItem DocNo
		{
			get { return new esQueryItem(this, TblPPISalesMetadata.ColumnNames.DocNo, esSystemType.String); }
		} 
		
		public esQueryItem Order
		{
			get { return new esQueryItem(this, TblPPISalesMetadata.ColumnNames.Order, esSystemType.String); }
		} 
		
		public esQueryItem JobNo
		{
			get { return new esQueryItem(this, TblPPISalesMetadata.ColumnNames.JobNo, esSystemType.String); }
		} 
		
		public esQueryItem ProjectName
		{
			get { return new esQueryItem(this, TblPPISalesMetadata.ColumnNames.ProjectName, esSystemType.String); }
		} 
		
		public esQueryItem SellToName
		{
			get { return new esQueryItem(this, TblPPISalesMetadata.ColumnNames.SellToName, esSystemType.String); }
		} 
		
		public esQueryItem RelatedProjectNo
		{
			get { return new esQueryItem(this, TblPPISalesMetadata.ColumnNames.RelatedProjectNo, esSystemType.String); }
		} 
		
		public esQueryItem FileName
		{
			get { return new esQueryItem(this, TblPPISalesMetadata.ColumnNames.FileName, esSystemType.String); }
		} 
		
		public esQueryItem FilePath
		{
			get { return new esQueryItem(this, TblPPISalesMetadata.ColumnNames.FilePath, esSystemType.String); }
		} 
	}

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblPPISalesQuery : esTblPPISalesQuery
	{
		public TblPPISalesQuery() 
		{
		}
		
		/// <summary>
		/// Sets the alias that this query's columns are referred to by when the query is used in a
		/// join.
		/// </summary>
		public TblPPISalesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

	[Serializable]
	public class TblPPISalesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The singleton that Meta() returns. Whichever RegisterDelegate method runs first creates
		/// it, inside the lock.
		/// </summary>
		private static TblPPISalesMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata. Only "esDefault" and
		/// "ACCESS" are added.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Static field initialisers run in the order they are written, so "esDefault" is
		/// registered before "ACCESS". meta and mapDelegates have no initialisers of their own, so
		/// nothing later overwrites the values set here. The int results are always 0.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _ACCESS = RegisterDelegateACCESS();

		#region ColumnNames
		/// <summary>
		/// The table's column names. The constructor links each one to the entity property name of
		/// the same text in PropertyNames.
		/// </summary>
		public class ColumnNames
		{
			public const string DocType = "DocType";
			public const string DocNo = "DocNo";
			public const string Order = "Order";
			public const string JobNo = "JobNo";
			public const string ProjectName = "ProjectName";
			public const string SellToName = "SellToName";
			public const string RelatedProjectNo = "RelatedProjectNo";
			public const string FileName = "FileName";
			public const string FilePath = "FilePath";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{
			public const string DocType = "DocType";
			public const string DocNo = "DocNo";
			public const string Order = "Order";
			public const string JobNo = "JobNo";
			public const string ProjectName = "ProjectName";
			public const string SellToName = "SellToName";
			public const string RelatedProjectNo = "RelatedProjectNo";
			public const string FileName = "FileName";
			public const string FilePath = "FilePath";
		}
		#endregion
		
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

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for any name other than
			// "esDefault" or "ACCESS".
			MapToMeta mapMethod = mapDelegates[mapName];
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region Private Methods

		/// <summary>
		/// Builds the provider metadata once and caches it under "esDefault"; later calls return
		/// the cached object. All nine columns map to Text and System.String. The map also names
		/// the source and destination table and the stored procedures for insert, update, delete,
		/// load-all and primary-key load.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("DocType", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DocNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Order", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("JobNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ProjectName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SellToName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("RelatedProjectNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("FileName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("FilePath", new esTypeMap("Text", "System.String"));			
				meta.Source = "tblPPISales";
				meta.Destination = "tblPPISales";
				meta.spInsert = "proc_tblPPISalesInsert";				
				meta.spUpdate = "proc_tblPPISalesUpdate";		
				meta.spDelete = "proc_tblPPISalesDelete";
				meta.spLoadAll = "proc_tblPPISalesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblPPISalesLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}

			return this._providerMetadataMaps["esDefault"];			
		}

		/// <summary>
		/// Same table, type maps and procedure names as esDefault, but cached under "ACCESS".
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("DocType", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DocNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Order", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("JobNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ProjectName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("SellToName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("RelatedProjectNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("FileName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("FilePath", new esTypeMap("Text", "System.String"));
				meta.Source = "tblPPISales";
				meta.Destination = "tblPPISales";
				meta.spInsert = "proc_tblPPISalesInsert";
				meta.spUpdate = "proc_tblPPISalesUpdate";
				meta.spDelete = "proc_tblPPISalesDelete";
				meta.spLoadAll = "proc_tblPPISalesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblPPISalesLoadByPrimaryKey";

				this._providerMetadataMaps["ACCESS"] = meta;
			}

			return this._providerMetadataMaps["ACCESS"];
		}

		#region RegisterDelegates
		private static int RegisterDelegateesDefault()
		{
			// Locking on the type makes the two registrations run one at a time. Each one creates
			// the dictionary and the singleton if they are missing, so either can run first.
			lock (typeof(TblPPISalesMetadata))
			{
				if(TblPPISalesMetadata.mapDelegates == null)
				{
					TblPPISalesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblPPISalesMetadata.meta == null)
				{
					TblPPISalesMetadata.meta = new TblPPISalesMetadata();
				}
					
				MapToMeta mapMethod = new MapToMeta(TblPPISalesMetadata.meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key. Static initialisers
				// run once per type, so each name is added once.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away fills the provider map cache during type
				// initialisation, before any query asks for it.
				mapMethod("esDefault");
			}

			return 0;
		}

		private static int RegisterDelegateACCESS()
		{
			lock (typeof(TblPPISalesMetadata))
			{
				if(TblPPISalesMetadata.mapDelegates == null)
				{
					TblPPISalesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblPPISalesMetadata.meta == null)
				{
					TblPPISalesMetadata.meta = new TblPPISalesMetadata();
				}
					
				MapToMeta mapMethod = new MapToMeta(TblPPISalesMetadata.meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}

			return 0;
		}
		#endregion
		
		#endregion
		
		/// <summary>
		/// Returns the singleton that the static initialisers created.
		/// </summary>
		static public TblPPISalesMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Protected, so in this code only the RegisterDelegate methods create an instance.
		/// Ordinals 0 to 8 follow the order the columns are added. DocType and DocNo leave
		/// IsNullable unset, and every later column sets it to true.
		/// </summary>
		protected TblPPISalesMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
	
			c = new esColumnMetadata(TblPPISalesMetadata.ColumnNames.DocType, 0, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesMetadata.PropertyNames.DocType;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblPPISalesMetadata.ColumnNames.DocNo, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesMetadata.PropertyNames.DocNo;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblPPISalesMetadata.ColumnNames.Order, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesMetadata.PropertyNames.Order;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			// Order is the first column marked nullable. The seven columns from here onward accept
			// nulls.
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblPPISalesMetadata.ColumnNames.JobNo, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesMetadata.PropertyNames.JobNo;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblPPISalesMetadata.ColumnNames.ProjectName, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesMetadata.PropertyNames.ProjectName;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblPPISalesMetadata.ColumnNames.SellToName, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesMetadata.PropertyNames.SellToName;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblPPISalesMetadata.ColumnNames.RelatedProjectNo, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesMetadata.PropertyNames.RelatedProjectNo;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblPPISalesMetadata.ColumnNames.FileName, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesMetadata.PropertyNames.FileName;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
				
			c = new esColumnMetadata(TblPPISalesMetadata.ColumnNames.FilePath, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesMetadata.PropertyNames.FilePath;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
	}
}
