/*
 * Describes the tblAccountInfo table to EntitySpaces: fifteen nullable string columns of up to 255
 * characters each, plus per-provider type maps, table names and stored procedure names. Static
 * field initializers run RegisterDelegateesDefault and then RegisterDelegateACCESS, in declaration
 * order. Each one creates the shared singleton if needed, registers a delegate under its map name
 * in mapDelegates, and invokes that delegate once so the provider map is built and cached in
 * _providerMetadataMaps. GetProviderMetadata later finds the delegate by name and returns the
 * cached map. The two maps hold the same values and differ only in their key.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Singleton metadata object. The constructor is protected, so outside the class hierarchy
	/// callers reach the shared instance through Meta().
	/// </summary>
	[Serializable]
	public class TblAccountInfoMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		
		protected TblAccountInfoMetadata()
		{
			// _columns is inherited from esMetadata and exposed by Columns; each entry pairs a
			// database column name with its ordinal, CLR type and matching property name.
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Ordinals run from 0 to 14 in add order; every column here is a nullable string of at
			// most 255 characters, with NumericPrecision left at 0.
			c = new esColumnMetadata("AccountName", 0, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.AccountName;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("ContactName", 1, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.ContactName;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("ContactPhone", 2, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.ContactPhone;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("ContactFax", 3, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.ContactFax;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("ContactEmail", 4, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.ContactEmail;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("AccountWebsite", 5, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.AccountWebsite;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("AccountAddress1", 6, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.AccountAddress1;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("AccountAddress2", 7, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.AccountAddress2;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("AccountCity", 8, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.AccountCity;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("AccountState", 9, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.AccountState;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("AccountPostalCode", 10, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.AccountPostalCode;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("User1", 11, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.User1;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("User2", 12, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.User2;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("User3", 13, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.User3;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		
			c = new esColumnMetadata("User4", 14, typeof(string), esSystemType.String);
			c.PropertyName = TblAccountInfoMetadata.PropertyNames.User4;
			c.CharacterMaxLength = 255;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}
		#endregion		
		
		/// <summary>
		/// Returns the singleton assigned during static initialization; reading the static field
		/// meta runs the static initializers first, so the value is already set when it is
		/// returned.
		/// </summary>
		static public TblAccountInfoMetadata Meta()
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
			// Holds the fifteen entries built in the constructor.
			get	{ return base._columns; }
		}
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered; only "esDefault" and "ACCESS" are added here, so the null branch is
			// reached only if a null delegate was stored.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
        #region ColumnNames
        /// <summary>
        /// Database column names, passed as the first argument to each esColumnMetadata in the
        /// constructor; here they are identical to PropertyNames.
        /// </summary>
        public class ColumnNames
        { 
			 public const string AccountName = "AccountName";
 			 public const string ContactName = "ContactName";
 			 public const string ContactPhone = "ContactPhone";
 			 public const string ContactFax = "ContactFax";
 			 public const string ContactEmail = "ContactEmail";
 			 public const string AccountWebsite = "AccountWebsite";
 			 public const string AccountAddress1 = "AccountAddress1";
 			 public const string AccountAddress2 = "AccountAddress2";
 			 public const string AccountCity = "AccountCity";
 			 public const string AccountState = "AccountState";
 			 public const string AccountPostalCode = "AccountPostalCode";
 			 public const string User1 = "User1";
 			 public const string User2 = "User2";
 			 public const string User3 = "User3";
 			 public const string User4 = "User4";
		}
		#endregion
	
		#region PropertyNames
        /// <summary>
        /// Entity property names assigned to each column's PropertyName in the constructor.
        /// </summary>
        public class PropertyNames
        { 
			 public const string AccountName = "AccountName";
 			 public const string ContactName = "ContactName";
 			 public const string ContactPhone = "ContactPhone";
 			 public const string ContactFax = "ContactFax";
 			 public const string ContactEmail = "ContactEmail";
 			 public const string AccountWebsite = "AccountWebsite";
 			 public const string AccountAddress1 = "AccountAddress1";
 			 public const string AccountAddress2 = "AccountAddress2";
 			 public const string AccountCity = "AccountCity";
 			 public const string AccountState = "AccountState";
 			 public const string AccountPostalCode = "AccountPostalCode";
 			 public const string User1 = "User1";
 			 public const string User2 = "User2";
 			 public const string User3 = "User3";
 			 public const string User4 = "User4";
		}
		#endregion	

		#region Private Static Methods
		
		/// <summary>
		/// Runs once, from the _esDefault initializer. The lock on the type object serializes it
		/// with RegisterDelegateACCESS. Both methods create mapDelegates and meta lazily because
		/// those fields have no initializers of their own.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(TblAccountInfoMetadata))
			{
				if(TblAccountInfoMetadata.mapDelegates == null)
				{
					TblAccountInfoMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
		
				if (TblAccountInfoMetadata.meta == null)
				{
					TblAccountInfoMetadata.meta = new TblAccountInfoMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException if the key already exists, so this
				// method must not run a second time.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate right away builds the esDefault map now instead of on the
				// first GetProviderMetadata call.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map on the first call and caches it in the inherited
		/// _providerMetadataMaps. The cache test uses mapName, while storing and reading use the
		/// fixed key "esDefault". Both callers pass "esDefault", so the two agree.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				// Inside this block, the local variable shadows the static singleton field meta.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Every column maps to the provider type Text and the CLR type System.String.
				meta.AddTypeMap("AccountName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ContactName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ContactPhone", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ContactFax", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ContactEmail", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AccountWebsite", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AccountAddress1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AccountAddress2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AccountCity", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AccountState", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AccountPostalCode", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));			
				
				
				
				// Source and Destination name the same table for reads and writes; the sp entries
				// name the stored procedures for insert, update, delete, load-all and load-by-key.
				meta.Source = "tblAccountInfo";
				meta.Destination = "tblAccountInfo";
				
				meta.spInsert = "proc_tblAccountInfoInsert";				
				meta.spUpdate = "proc_tblAccountInfoUpdate";		
				meta.spDelete = "proc_tblAccountInfoDelete";
				meta.spLoadAll = "proc_tblAccountInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblAccountInfoLoadByPrimaryKey";
				
		
				this._providerMetadataMaps["esDefault"] = meta;
			}
			
			return this._providerMetadataMaps["esDefault"];
		}
		
		#endregion

		
		#region Private Static Methods
		
		/// <summary>
		/// Same pattern as RegisterDelegateesDefault, but run second, from the _ACCESS initializer,
		/// and it adds the "ACCESS" key.
		/// </summary>
		static private int RegisterDelegateACCESS()
		{
			lock (typeof(TblAccountInfoMetadata))
			{
				if(TblAccountInfoMetadata.mapDelegates == null)
				{
					TblAccountInfoMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
		
				if (TblAccountInfoMetadata.meta == null)
				{
					TblAccountInfoMetadata.meta = new TblAccountInfoMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}
			return 0;
		}	
	
		/// <summary>
		/// Same content as esDefault, cached under "ACCESS" instead; a change to the columns or
		/// procedures has to be made in both builders.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
			if(!_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				meta.AddTypeMap("AccountName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ContactName", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ContactPhone", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ContactFax", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ContactEmail", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AccountWebsite", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AccountAddress1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AccountAddress2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AccountCity", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AccountState", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("AccountPostalCode", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));			
				
				
				
				meta.Source = "tblAccountInfo";
				meta.Destination = "tblAccountInfo";
				
				meta.spInsert = "proc_tblAccountInfoInsert";				
				meta.spUpdate = "proc_tblAccountInfoUpdate";		
				meta.spDelete = "proc_tblAccountInfoDelete";
				meta.spLoadAll = "proc_tblAccountInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblAccountInfoLoadByPrimaryKey";
				
		
				this._providerMetadataMaps["ACCESS"] = meta;
			}
			
			return this._providerMetadataMaps["ACCESS"];
		}
		
		/// <summary>
		/// These initializers run in textual order when the type is initialized. What matters is
		/// the registration call each one makes; the stored 0 is not read elsewhere in this class.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _ACCESS = RegisterDelegateACCESS();
		#endregion	
		
		/// <summary>
		/// Declared without initializers so the values set by the registration methods above
		/// survive. An initializer on either field here would run after those methods and overwrite
		/// their results.
		/// </summary>
		static private TblAccountInfoMetadata meta;
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;

	}
}
