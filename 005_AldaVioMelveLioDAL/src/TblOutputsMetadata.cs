/*
 * Describes the tblOutputs table to EntitySpaces through a single instance. That instance holds
 * eleven column definitions with ordinals, types, lengths, defaults and key flags. It also holds
 * per-provider maps naming each column's database type, the source and destination table, and the
 * stored procedures for insert, update, delete and loads. Static field initializers at the bottom
 * run two registration methods: each creates the instance if needed, adds a named delegate to a
 * shared dictionary and calls it at once, so the map is built and cached. GetProviderMetadata
 * later looks a map up by name through that dictionary.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{	
	/// <summary>
	/// Encapsulates the 'tblOutputs' table
	/// </summary>
	
	[Serializable]
	public class TblOutputsMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		/// <summary>
		/// Singleton created under a lock by the first registration method; the constructor is
		/// protected, so outside this class and its subclasses the instance is reached only through
		/// Meta().
		/// </summary>
		static private TblOutputsMetadata meta;

		/// <summary>
		/// Maps a provider map name to the delegate that builds that map; it is filled with
		/// esDefault and ACCESS during type initialization.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Builds the column list in table order; the second constructor argument is the ordinal,
		/// running from 0 to 10, and every column but OutputID is marked nullable.
		/// </summary>
		protected TblOutputsMetadata()
		{
			_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;

			// Defaults are stored as strings, so the literal 0 here and on DisplayOrder is text,
			// not a number.
			c = new esColumnMetadata(ColumnNames.EquipmentID, 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.EquipmentID;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "0";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.Name, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Name;
			c.CharacterMaxLength = 32;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.Type, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Type;
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.Conn, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Conn;
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// OutputID is the only primary-key column, which is why the collection's
			// FindByPrimaryKey takes a single Int32; its default is an expression rather than a
			// literal.
			c = new esColumnMetadata(ColumnNames.OutputID, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.OutputID;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "GenUniqueID()";
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DisplayOrder, 5, typeof(System.Int16), esSystemType.Int16);
			c.PropertyName = PropertyNames.DisplayOrder;
			c.NumericPrecision = 5;
			c.HasDefault = true;
			c.Default = "0";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PinType, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.PinType;
			c.CharacterMaxLength = 10;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			// The byte array columns get no length limit; only the string columns set
			// CharacterMaxLength, which is 32 for Name and 10 for the other three.
			c = new esColumnMetadata(ColumnNames.SColLineage, 7, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = PropertyNames.SColLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.SGeneration, 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.SGeneration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			_columns.Add(c);

			// s_GUID is also marked auto-increment and, like OutputID, has a default expression
			// instead of a literal.
			c = new esColumnMetadata(ColumnNames.SGUID, 9, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.SGUID;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 0;
			c.HasDefault = true;
			c.Default = "GenGUID()";
			c.IsNullable = true;
			_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.SLineage, 10, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = PropertyNames.SLineage;
			c.NumericPrecision = 0;
			c.IsNullable = true;
			_columns.Add(c);

		}		
			
		#endregion

		/// <summary>
		/// Reading the static field makes the runtime run the static initializers first, so the
		/// registered instance is returned rather than null.
		/// </summary>
		static public TblOutputsMetadata Meta()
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
		/// <summary>
		/// Database column names; the four s_ columns differ from their property names, which drop
		/// the underscore.
		/// </summary>
		public class ColumnNames
		{ 
			public const string EquipmentID = "EquipmentID";
			public const string Name = "Name";
			public const string Type = "Type";
			public const string Conn = "Conn";
			public const string OutputID = "OutputID";
			public const string DisplayOrder = "DisplayOrder";
			public const string PinType = "PinType";
			public const string SColLineage = "s_ColLineage";
			public const string SGeneration = "s_Generation";
			public const string SGUID = "s_GUID";
			public const string SLineage = "s_Lineage";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{
			public const string EquipmentID = "EquipmentID";
			public const string Name = "Name";
			public const string Type = "Type";
			public const string Conn = "Conn";
			public const string OutputID = "OutputID";
			public const string DisplayOrder = "DisplayOrder";
			public const string PinType = "PinType";
			public const string SColLineage = "SColLineage";
			public const string SGeneration = "SGeneration";
			public const string SGUID = "SGUID";
			public const string SLineage = "SLineage";
		}
		#endregion	
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null branch is reached only if a null delegate was stored.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs once, from the _esDefault initializer; the lock and null checks make the first of
		/// the two registrations create the shared dictionary and instance, and the second reuse
		/// them.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblOutputsMetadata))
			{
                if (TblOutputsMetadata.mapDelegates == null)
                {
                    TblOutputsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (TblOutputsMetadata.meta == null)
                {
                    TblOutputsMetadata.meta = new TblOutputsMetadata();
                }
                
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a repeated key, so each map name can be registered only
				// once.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate now builds and caches the esDefault map during type
				// initialization instead of on the first lookup.
				mapMethod("esDefault");
			}

			return 0;
		}	
	
		/// <summary>
		/// Builds the provider map on the first call and caches it in _providerMetadataMaps; later
		/// calls return the cached object. Names such as Long, Text and OLE Object are the
		/// database-side types paired with each .NET type.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            if(!_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
				meta.AddTypeMap("EquipmentID", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("Name", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("Type", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("Conn", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("OutputID", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("DisplayOrder", new esTypeMap("Integer", "System.Int16"));			
				meta.AddTypeMap("PinType", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));			
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
			
			
				// Source and Destination are the same table, so reads and writes both target
				// tblOutputs; the sp fields name one stored procedure per operation.
				meta.Source = "tblOutputs";
				meta.Destination = "tblOutputs";
				
				meta.spInsert = "proc_tblOutputsInsert";				
				meta.spUpdate = "proc_tblOutputsUpdate";		
				meta.spDelete = "proc_tblOutputsDelete";
				meta.spLoadAll = "proc_tblOutputsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblOutputsLoadByPrimaryKey";
				
				// Stored under the fixed key esDefault, which is the key read back below and the
				// name passed in by the registration call.
				this._providerMetadataMaps["esDefault"] = meta;				
            }
			
			return this._providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP ACCESS
		
		static private int RegisterDelegateACCESS()
		{
			// This is only executed once per the life of the application
			lock (typeof(TblOutputsMetadata))
			{
				if (TblOutputsMetadata.mapDelegates == null)
				{
					TblOutputsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (TblOutputsMetadata.meta == null)
				{
					TblOutputsMetadata.meta = new TblOutputsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.ACCESS);
				mapDelegates.Add("ACCESS", mapMethod);
				mapMethod("ACCESS");
			}

			return 0;
		}	
	
		/// <summary>
		/// Holds the same entries as esDefault but is cached under ACCESS, so any change to the
		/// column mapping has to be made in both methods.
		/// </summary>
		private esProviderSpecificMetadata ACCESS(string mapName)
		{
            if(!_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
				meta.AddTypeMap("EquipmentID", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("Name", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("Type", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("Conn", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("OutputID", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("DisplayOrder", new esTypeMap("Integer", "System.Int16"));			
				meta.AddTypeMap("PinType", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("s_ColLineage", new esTypeMap("OLE Object", "System.Byte[]"));			
				meta.AddTypeMap("s_Generation", new esTypeMap("Long", "System.Int32"));			
				meta.AddTypeMap("s_GUID", new esTypeMap("Replication ID", "System.Guid"));			
				meta.AddTypeMap("s_Lineage", new esTypeMap("OLE Object", "System.Byte[]"));			
			
			
				meta.Source = "tblOutputs";
				meta.Destination = "tblOutputs";
				
				meta.spInsert = "proc_tblOutputsInsert";				
				meta.spUpdate = "proc_tblOutputsUpdate";		
				meta.spDelete = "proc_tblOutputsDelete";
				meta.spLoadAll = "proc_tblOutputsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblOutputsLoadByPrimaryKey";
				
				this._providerMetadataMaps["ACCESS"] = meta;				
            }
			
			return this._providerMetadataMaps["ACCESS"];
		}
		#endregion
		
        /// <summary>
        /// These initializers exist only for their side effect and both store 0; they run in
        /// textual order, so the esDefault registration runs before ACCESS.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();	
		static private int _ACCESS = RegisterDelegateACCESS();
	}
}
