/*
 * Describes the Inputs table to EntitySpaces. A single shared instance holds the column layout.
 * For each provider map name it also holds the database type names, the source and destination
 * table, and the stored procedure names. The two static field initializers at the end of the class
 * run when the type is first used. Each one takes a lock, creates the shared delegate dictionary
 * and the instance if they are still null, registers a delegate under its map name, and calls it
 * once so that provider's metadata is built and cached in the base class's map dictionary.
 * GetProviderMetadata later looks the delegate up by name and returns that cached object.
 */
using System;
using System.Collections.Generic;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	#region InputsMetadata

	/// <summary>
	/// Serializable covers instance data only; the static instance and delegate dictionary are
	/// static fields and so are not part of any serialized instance.
	/// </summary>
	[Serializable]
	public class InputsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single instance, created by whichever registration method runs first; Meta() returns
		/// it without further checks.
		/// </summary>
		private static InputsMetadata meta;
		/// <summary>
		/// Map name to the delegate that builds that provider's metadata; after type initialization
		/// it holds exactly "esDefault" and "VISTADB", shared by all instances.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Protected, so instances come from the registration methods below or from subclasses.
		/// Adds fifteen columns with ordinals 0 to 14, each ordinal equal to its insertion
		/// position. Column names come from ColumnNames and property names from PropertyNames.
		/// </summary>
		protected InputsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(InputsMetadata.ColumnNames.InputGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = InputsMetadata.PropertyNames.InputGUID;
			// InputGUID is the only key column, and it records the database default newid(), which
			// produces a new GUID on the server when an insert supplies none.
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = @"(newid())";
			_columns.Add(c);

			c = new esColumnMetadata(InputsMetadata.ColumnNames.FKEquip, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = InputsMetadata.PropertyNames.FKEquip;
			c.NumericPrecision = 0;
			// Every column after the key is marked nullable.
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(InputsMetadata.ColumnNames.EquipmentID, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = InputsMetadata.PropertyNames.EquipmentID;
			// NumericPrecision is the digit count of the numeric type: 10 for the int columns, 5
			// for the smallint DisplayOrder, and 0 for the rest.
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(InputsMetadata.ColumnNames.Name, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = InputsMetadata.PropertyNames.Name;
			// CharacterMaxLength is 32 for Name, 50 for Grouping and Preview, and 10 for Type,
			// Conn and PinType.
			c.CharacterMaxLength = 32;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(InputsMetadata.ColumnNames.Grouping, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = InputsMetadata.PropertyNames.Grouping;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(InputsMetadata.ColumnNames.Type, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = InputsMetadata.PropertyNames.Type;
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(InputsMetadata.ColumnNames.Conn, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = InputsMetadata.PropertyNames.Conn;
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(InputsMetadata.ColumnNames.InputID, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = InputsMetadata.PropertyNames.InputID;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(InputsMetadata.ColumnNames.DisplayOrder, 8, typeof(System.Int16), esSystemType.Int16);
			c.PropertyName = InputsMetadata.PropertyNames.DisplayOrder;
			c.NumericPrecision = 5;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(InputsMetadata.ColumnNames.PinType, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = InputsMetadata.PropertyNames.PinType;
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(InputsMetadata.ColumnNames.ModifiedBy, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = InputsMetadata.PropertyNames.ModifiedBy;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(InputsMetadata.ColumnNames.ModifiedOn, 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = InputsMetadata.PropertyNames.ModifiedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(InputsMetadata.ColumnNames.CreatedOn, 12, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = InputsMetadata.PropertyNames.CreatedOn;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The literal "Visible" has the same value as ColumnNames.Visible.
			c = new esColumnMetadata("Visible", 13, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = InputsMetadata.PropertyNames.Visible;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(InputsMetadata.ColumnNames.Preview, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = InputsMetadata.PropertyNames.Preview;
			c.CharacterMaxLength = 50;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);
		}

		/// <summary>
		/// Reading the static field first runs the static initializers, so the value returned is
		/// the instance those initializers created.
		/// </summary>
		public static InputsMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base._dataID; }
		}
		
	    /// <summary>
	    /// Always true; provider-specific metadata is then reached by map name through
	    /// GetProviderMetadata.
	    /// </summary>
	    public bool MultiProviderMode
	    {
			get { return true; }
	    }
		
		public esColumnMetadataCollection	Columns
		{			
			get	{ return base._columns; }
		}	

		
		#region ColumnNames

		/// <summary>
		/// Database column names; they match PropertyNames except FK_Equip, whose property name is
		/// FKEquip.
		/// </summary>
		public class ColumnNames
		{ 
			public const string InputGUID = "InputGUID";
			public const string FKEquip = "FK_Equip";
			public const string EquipmentID = "EquipmentID";
			public const string Name = "Name";
			public const string Grouping = "Grouping";
			public const string Type = "Type";
			public const string Conn = "Conn";
			public const string InputID = "InputID";
			public const string DisplayOrder = "DisplayOrder";
			public const string PinType = "PinType";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
			public const string Visible = "Visible";
			public const string Preview = "Preview";
		}
		#endregion

        #region PropertyNames
        public class PropertyNames
        {
			public const string InputGUID = "InputGUID";
			public const string FKEquip = "FKEquip";
			public const string EquipmentID = "EquipmentID";
			public const string Name = "Name";
			public const string Grouping = "Grouping";
			public const string Type = "Type";
			public const string Conn = "Conn";
			public const string InputID = "InputID";
			public const string DisplayOrder = "DisplayOrder";
			public const string PinType = "PinType";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
			public const string Visible = "Visible";
			public const string Preview = "Preview";
		}
        #endregion

		/// <summary>
		/// Looks up the delegate for mapName and invokes it. Registration already ran it once, so
		/// this returns the cached metadata. A name other than "esDefault" or "VISTADB" makes the
		/// dictionary indexer throw KeyNotFoundException. The null branch applies only if a null
		/// delegate had been stored.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault

		   /// <summary>
		   /// Maps to Inputs
		   /// </summary>
		private static int RegisterDelegateesDefault()
		{
			// The lock makes creating the dictionary and instance, and the Add that follows, one
			// step. The null checks let either registration method be the first to run.
			lock (typeof(InputsMetadata))
			{
				if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}

				// Get your Singleton instance 
				if (meta == null)
				{
					meta = new InputsMetadata();
				}
				
				// This mapMethod exposes an Esiprovider mapping 
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				
				// Prepare for index by string  (MapToMeta,esProviderSpecificMetadata) 
			    mapDelegates.Add("esDefault", mapMethod);

				// Invoke the mapMethod to set the delegate
				mapMethod("esDefault");	 
			}

			// The value returned is only there so the method can initialize a static field.
			return 0;
		}
		
		/// <summary>
		/// On the first call it builds the type map and stores it in the base class's
		/// _providerMetadataMaps under "esDefault"; later calls return that stored object. Type map
		/// keys are database column names, so the foreign key appears as FK_Equip.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
		   if (!_providerMetadataMaps.ContainsKey(mapName))
		   {
		      esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
		      

			meta.AddTypeMap("InputGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("FK_Equip", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("EquipmentID", new esTypeMap("int", "System.Int32"));
			meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Grouping", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Type", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Conn", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("InputID", new esTypeMap("int", "System.Int32"));
			meta.AddTypeMap("DisplayOrder", new esTypeMap("smallint", "System.Int16"));
			meta.AddTypeMap("PinType", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));
			meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
			meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
			meta.AddTypeMap("Visible", new esTypeMap("bit", "System.Boolean"));
			meta.AddTypeMap("Preview", new esTypeMap("nvarchar", "System.String"));
			// Both the table read from and the table written to are Inputs.
			meta.Source = "Inputs";
			meta.Destination = "Inputs";
			
			// Stored procedure names for insert, update, delete, load-all and load-by-key; the
			// VISTADB map uses the same names.
			meta.spInsert = "proc_InputsInsert";
			meta.spUpdate = "proc_InputsUpdate";
			meta.spDelete = "proc_InputsDelete";
			meta.spLoadAll = "proc_InputsLoadAll";
			meta.spLoadByPrimaryKey = "proc_InputsLoadByPrimaryKey";
			
		   	this._providerMetadataMaps["esDefault"] = meta;
		   }
		
		   return this._providerMetadataMaps["esDefault"];
		}
				#endregion 
	
		#region MAP VISTADB

		/// <summary>
		/// Maps to Inputs
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(InputsMetadata))
			{
				if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}

				// Get your Singleton instance
				if (meta == null)
				{
					meta = new InputsMetadata();
				}

				// This mapMethod exposes an Esiprovider mapping
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);

				// Prepare for index by string (MapToMeta,esProviderSpecificMetadata)
				mapDelegates.Add("VISTADB", mapMethod);

				// Invoke the mapMethod to set the delegate
				mapMethod("VISTADB");
			}

			return 0;
		}
		
		/// <summary>
		/// Same structure as esDefault. It differs only in the casing of the type names
		/// (UniqueIdentifier, NVarChar, SmallInt, Int, Bit, DateTime) and in caching under the key
		/// "VISTADB".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
		   if (!_providerMetadataMaps.ContainsKey(mapName))
		   {
		      esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
		      

			meta.AddTypeMap("InputGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
			meta.AddTypeMap("FK_Equip", new esTypeMap("UniqueIdentifier", "System.Guid"));
			meta.AddTypeMap("EquipmentID", new esTypeMap("Int", "System.Int32"));
			meta.AddTypeMap("Name", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("Grouping", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("Type", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("Conn", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("InputID", new esTypeMap("Int", "System.Int32"));
			meta.AddTypeMap("DisplayOrder", new esTypeMap("SmallInt", "System.Int16"));
			meta.AddTypeMap("PinType", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));
			meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
			meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
			meta.AddTypeMap("Visible", new esTypeMap("Bit", "System.Boolean"));
			meta.AddTypeMap("Preview", new esTypeMap("NVarChar", "System.String"));
			meta.Source = "Inputs";
			meta.Destination = "Inputs";
			
			meta.spInsert = "proc_InputsInsert";
			meta.spUpdate = "proc_InputsUpdate";
			meta.spDelete = "proc_InputsDelete";
			meta.spLoadAll = "proc_InputsLoadAll";
			meta.spLoadByPrimaryKey = "proc_InputsLoadByPrimaryKey";
			
		   	this._providerMetadataMaps["VISTADB"] = meta;
		   }

		   return this._providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order. meta and mapDelegates have no initializers and
		/// start as null, so esDefault registers first and creates the instance, and VISTADB then
		/// reuses it. Each map name is added only once, because type initialization runs once and
		/// Dictionary.Add throws on a duplicate key.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
	#endregion
}
