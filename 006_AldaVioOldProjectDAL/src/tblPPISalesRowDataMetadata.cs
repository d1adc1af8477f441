/*
 * Describes the tblPPISalesRowData table to the EntitySpaces layer: fifteen columns with their
 * types, key, nullability and length, plus per-provider maps of database type names, table names
 * and stored-procedure names. One shared instance is built lazily by whichever static registration
 * routine runs first. Each registration routine adds a named builder delegate to the shared
 * mapDelegates dictionary and calls it once, so its provider map is built and cached before any
 * lookup. GetProviderMetadata then dispatches by map name to those delegates. Static field
 * initializers run in declaration order, so esDefault is registered before ACCESS.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public class TblPPISalesRowDataMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(). It stays null until the first registration routine
		/// creates it, and both routines then reuse it.
		/// </summary>
		private static TblPPISalesRowDataMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate. It is created on demand inside the locked
		/// registration, so either routine could safely be the first to run.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Assigning this field runs RegisterDelegateesDefault during static initialization; the
		/// stored value is always 0.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();

		/// <summary>
		/// Protected, so instances come only from the registration routines. It builds the column
		/// list in order, numbered 0 to 14.
		/// </summary>
		protected TblPPISalesRowDataMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// PK is the only key column. It is auto-increment with precision 10, the digit count
			// of the largest Int32, 2147483647.
			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.Pk, 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.Pk;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			_columns.Add(c);

			// Apart from PK, DocNo and AldaVioExclusion are the only columns not marked nullable.
			// Every string column is capped at 255 characters.
			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.DocNo, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.DocNo;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			_columns.Add(c);

			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.LineNo, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.LineNo;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.AldaVioExclusion, 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.AldaVioExclusion;
			c.CharacterMaxLength = 2;
			c.NumericPrecision = 0;
			_columns.Add(c);

			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.AldaVioName, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.AldaVioName;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.ItemNo, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.ItemNo;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.PkgNo, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.PkgNo;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.MfrCode, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.MfrCode;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.VariantCode, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.VariantCode;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.VendorItemNo, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.VendorItemNo;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.ItemDescription, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.ItemDescription;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// OrderQty is declared as a string like the change-order fields, so quantities reach
			// callers as text rather than numbers.
			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.OrderQty, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.OrderQty;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.UnitOfMeas, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.UnitOfMeas;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.ChangeOrder, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.ChangeOrder;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(TblPPISalesRowDataMetadata.ColumnNames.ChangeOrderNo, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = TblPPISalesRowDataMetadata.PropertyNames.ChangeOrderNo;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}

		/// <summary>
		/// Reading meta triggers the static initializers first, so this returns the instance
		/// created by the first registration routine.
		/// </summary>
		static public TblPPISalesRowDataMetadata Meta()
		{
			return meta;
		}

		public Guid DataID { get { return base._dataID; } }
		public bool MultiProviderMode { get { return false; } }

		public esColumnMetadataCollection Columns
		{
			get	{ return base._columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names. They match PropertyNames except for the key, which is PK here and
		/// Pk as a property; the constructor pairs each column name with its property name.
		/// </summary>
		public class ColumnNames
		{ 
			public const string Pk = "PK";
			public const string DocNo = "DocNo";
			public const string LineNo = "LineNo";
			public const string AldaVioExclusion = "AldaVioExclusion";
			public const string AldaVioName = "AldaVioName";
			public const string ItemNo = "ItemNo";
			public const string PkgNo = "PkgNo";
			public const string MfrCode = "MfrCode";
			public const string VariantCode = "VariantCode";
			public const string VendorItemNo = "VendorItemNo";
			public const string ItemDescription = "ItemDescription";
			public const string OrderQty = "OrderQty";
			public const string UnitOfMeas = "UnitOfMeas";
			public const string ChangeOrder = "ChangeOrder";
			public const string ChangeOrderNo = "ChangeOrderNo";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string Pk = "Pk";
			public const string DocNo = "DocNo";
			public const string LineNo = "LineNo";
			public const string AldaVioExclusion = "AldaVioExclusion";
			public const string AldaVioName = "AldaVioName";
			public const string ItemNo = "ItemNo";
			public const string PkgNo = "PkgNo";
			public const string MfrCode = "MfrCode";
			public const string VariantCode = "VariantCode";
			public const string VendorItemNo = "VendorItemNo";
			public const string ItemDescription = "ItemDescription";
			public const string OrderQty = "OrderQty";
			public const string UnitOfMeas = "UnitOfMeas";
			public const string ChangeOrder = "ChangeOrder";
			public const string ChangeOrderNo = "ChangeOrderNo";
		}
		#endregion

		/// <summary>
		/// Finds the builder delegate by map name and calls it. For example, "ACCESS" returns the
		/// map cached during registration, while an unregistered name such as "SqlClient" returns
		/// null instead of throwing. The lookup uses the default case-sensitive comparer, so
		/// "esdefault" also returns null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			if (TblPPISalesRowDataMetadata.mapDelegates.ContainsKey(mapName))
			{
				esMetadata.MapToMeta mapMethod = TblPPISalesRowDataMetadata.mapDelegates[mapName];
				return mapMethod(mapName);
			}
			else
			{
				return null;
			}
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs once, from the _esDefault field initializer.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Serializes this registration with RegisterDelegateACCESS, since both may create
			// mapDelegates and meta and both add to the dictionary.
			lock (typeof(TblPPISalesRowDataMetadata))
			{
				if (TblPPISalesRowDataMetadata.mapDelegates == null)
				{
					TblPPISalesRowDataMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblPPISalesRowDataMetadata.meta == null)
				{
					TblPPISalesRowDataMetadata.meta = new TblPPISalesRowDataMetadata();
				}
				
				// Binds the delegate to the shared instance and calls it once, so the esDefault
				// map is built now rather than on first lookup. Dictionary.Add would throw if
				// "esDefault" were registered a second time.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			// The return value only gives the static field something to hold.
			return 0;
		}			
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses mapName, but storage and return use the fixed key "esDefault". These
			// agree because this delegate is registered and invoked only under that key. After the
			// first call, the cached map is returned without being rebuilt.
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta hides the static field of the same name inside this block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			

				// Pairs each column name with a provider type name and a CLR type: Long maps to
				// Int32, Text to String, and Yes/No to Boolean.
				meta.AddTypeMap("PK", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("DocNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("LineNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AldaVioExclusion", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("AldaVioName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ItemNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("PkgNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("MfrCode", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("VariantCode", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("VendorItemNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ItemDescription", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("OrderQty", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("UnitOfMeas", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ChangeOrder", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ChangeOrderNo", new esTypeMap("Text", "System.String"));

				// Reads and writes both target the same table, and the five insert, update, delete
				// and load operations go through the named stored procedures.
				meta.Source = "tblPPISalesRowData";
				meta.Destination = "tblPPISalesRowData";
				
				meta.spInsert = "proc_tblPPISalesRowDataInsert";				
				meta.spUpdate = "proc_tblPPISalesRowDataUpdate";		
				meta.spDelete = "proc_tblPPISalesRowDataDelete";
				meta.spLoadAll = "proc_tblPPISalesRowDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblPPISalesRowDataLoadByPrimaryKey";
				
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Declared after _esDefault, so by textual initializer order this registration runs second
		/// and finds mapDelegates and meta already created.
		/// </summary>
		static private int _ACCESS = RegisterDelegateACCESS();
		#region MAP ACCESS
		
		/// <summary>
		/// Follows the same steps as RegisterDelegateesDefault, but under the key "ACCESS".
		/// </summary>
		static private int RegisterDelegateACCESS()
		{
			lock (typeof(TblPPISalesRowDataMetadata))
			{
				if (TblPPISalesRowDataMetadata.mapDelegates == null)
				{
					TblPPISalesRowDataMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (TblPPISalesRowDataMetadata.meta == null)
				{
					TblPPISalesRowDataMetadata.meta = new TblPPISalesRowDataMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}		

		/// <summary>
		/// Builds the same type map, table names and procedure names as esDefault, but caches them
		/// under "ACCESS". The two maps are separate objects, so editing one leaves the other
		/// unchanged.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			

				meta.AddTypeMap("PK", new esTypeMap("Long", "System.Int32"));
				meta.AddTypeMap("DocNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("LineNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AldaVioExclusion", new esTypeMap("Yes/No", "System.Boolean"));
				meta.AddTypeMap("AldaVioName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ItemNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("PkgNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("MfrCode", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("VariantCode", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("VendorItemNo", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ItemDescription", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("OrderQty", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("UnitOfMeas", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ChangeOrder", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ChangeOrderNo", new esTypeMap("Text", "System.String"));

				meta.Source = "tblPPISalesRowData";
				meta.Destination = "tblPPISalesRowData";
				
				meta.spInsert = "proc_tblPPISalesRowDataInsert";				
				meta.spUpdate = "proc_tblPPISalesRowDataUpdate";		
				meta.spDelete = "proc_tblPPISalesRowDataDelete";
				meta.spLoadAll = "proc_tblPPISalesRowDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblPPISalesRowDataLoadByPrimaryKey";
				
				// Cached under the fixed key "ACCESS", which matches the only name this delegate
				// is registered and called with.
				this._providerMetadataMaps["ACCESS"] = meta;
			}
			
			return this._providerMetadataMaps["ACCESS"];
		}
		
		#endregion

	}
}
