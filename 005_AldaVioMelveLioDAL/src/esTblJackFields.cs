/*
 * Base entity for one jack field record that exposes each column as a typed property backed by the
 * EntitySpaces row accessors. Loading by key runs either a query supplied by the derived class's
 * GetDynamicQuery or a stored procedure, chosen by the access type. Query results come back
 * through OnQueryLoaded, which InitQuery registers on the query. SetProperty and SetProperties
 * accept values by property name. They send nulls and strings through the nested esStrings
 * wrapper, which parses text into the typed properties, and send other values straight to the
 * typed properties when the runtime type matches.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblJackFields : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Not serialized, so after deserialization it is null and the str getter rebuilds it on
		/// first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Returns null at this level; LoadByPrimaryKeyDynamic calls it, so the dynamic path relies
		/// on a derived override that returns a query already wired through InitQuery.
		/// </summary>
		virtual protected AldaVio.MelveLio.DAL.esTblJackFieldsQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTblJackFields()
		{
			
		}
		
		public esTblJackFields(DataRow row) : base(row) 
		{
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the connection's configured access type: DynamicSQL builds a
		/// WHERE query on the key, and any other value calls the load-by-key stored procedure.
		/// Returns whatever the chosen load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey( int jackFieldID)
		{
			if (base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(jackFieldID); 
			else
				return LoadByPrimaryKeyStoredProcedure(jackFieldID);
		}

		/// <summary>
		/// Same choice as the other overload, but the caller's access type replaces the connection
		/// setting for this call only.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, int jackFieldID)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(jackFieldID); 
			else
				return LoadByPrimaryKeyStoredProcedure(jackFieldID);
		}

		private bool LoadByPrimaryKeyDynamic(int jackFieldID)
		{
			// Uses the entity's own query, so the loaded table flows back through OnQueryLoaded
			// into this entity.
			AldaVio.MelveLio.DAL.esTblJackFieldsQuery query = this.GetDynamicQuery();
			query.Where(query.JackFieldID == jackFieldID);
			// OnQueryLoaded throws if the key somehow matches more than one row.
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(int jackFieldID)
		{
			// The key is passed under the parameter name JackFieldID.
			esParameters parms = new esParameters();
			parms.Add("JackFieldID",jackFieldID);

			// The procedure name comes from base.es.spLoadByPrimaryKey, and the result table
			// populates this entity through the base Load.
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		/// <summary>
		/// Applies each pair through SetProperty in the dictionary's enumeration order, so an
		/// unknown name throws partway through and leaves the earlier pairs already applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Creates a row first so that setting a value on a new, unloaded entity has somewhere
			// to write.
			if (this.Row == null) this.AddNew();

			// Lookup is by property name (for example SGeneration), which can differ from the
			// column name the accessors use (s_Generation).
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

            if (col != null)
            {
				// Nulls and strings go through the esStrings wrapper, which turns empty text into
				// null and parses number, decimal and Guid text; for example "42" for EquipmentH
				// becomes 42. SColLineage and SLineage have no case in this switch, so a null or
				// string for them changes nothing.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
				{
						// Matching is case-sensitive, so "JfCost1" and "JFCost2" must be spelled
						// exactly as here.
						case "ManufacturerID":			this.str.ManufacturerID = (string)value;
							break;
						case "JackFieldID":				this.str.JackFieldID = (string)value;
							break;
						case "JackFieldName":			this.str.JackFieldName = (string)value;
							break;
						case "JFRows":					this.str.JFRows = (string)value;
							break;
						case "JFCols":					this.str.JFCols = (string)value;
							break;
						case "FrontConn":				this.str.FrontConn = (string)value;
							break;
						case "RearConn":				this.str.RearConn = (string)value;
							break;
						case "EquipmentDescription":	this.str.EquipmentDescription = (string)value;
							break;
						case "EquipmentWeight":			this.str.EquipmentWeight = (string)value;
							break;
						case "EquipmentWeightValue":	this.str.EquipmentWeightValue = (string)value;
							break;
						case "EquipmentH":				this.str.EquipmentH = (string)value;
							break;
						case "EquipmentHValue":			this.str.EquipmentHValue = (string)value;
							break;
						case "EquipmentW":				this.str.EquipmentW = (string)value;
							break;
						case "EquipmentWValue":			this.str.EquipmentWValue = (string)value;
							break;
						case "EquipmentD":				this.str.EquipmentD = (string)value;
							break;
						case "EquipmentDValue":			this.str.EquipmentDValue = (string)value;
							break;
						case "EquipmentP":				this.str.EquipmentP = (string)value;
							break;
						case "EquipmentPValue":			this.str.EquipmentPValue = (string)value;
							break;
						case "EquipmentV":				this.str.EquipmentV = (string)value;
							break;
						case "EquipmentVValue":			this.str.EquipmentVValue = (string)value;
							break;
						case "JFVendor1":				this.str.JFVendor1 = (string)value;
							break;
						case "JFVendor2":				this.str.JFVendor2 = (string)value;
							break;
						case "JfCost1":					this.str.JfCost1 = (string)value;
							break;
						case "JFCost2":					this.str.JFCost2 = (string)value;
							break;
						case "SGeneration":				this.str.SGeneration = (string)value;
							break;
						case "SGUID":					this.str.SGUID = (string)value;
							break;
					}
				}
				else
				{
					// Non-string values are assigned only when their runtime type matches the
					// column type exactly; for example a long 5 for JackFieldID, or a double for
					// JfCost1, matches no test and is ignored without error.
					switch (name)
					{
						case "JackFieldID":
							if (value.GetType().ToString() == "System.Int32")
								this.JackFieldID = (System.Nullable<System.Int32>)value;
							break;
						case "EquipmentWeight":
							if (value.GetType().ToString() == "System.Int32")
								this.EquipmentWeight = (System.Nullable<System.Int32>)value;
							break;
						case "EquipmentH":
							if (value.GetType().ToString() == "System.Int32")
								this.EquipmentH = (System.Nullable<System.Int32>)value;
							break;
						case "EquipmentW":
							if (value.GetType().ToString() == "System.Int32")
								this.EquipmentW = (System.Nullable<System.Int32>)value;
							break;
						case "EquipmentD":
							if (value.GetType().ToString() == "System.Int32")
								this.EquipmentD = (System.Nullable<System.Int32>)value;
							break;
						case "EquipmentP":
							if (value.GetType().ToString() == "System.Int32")
								this.EquipmentP = (System.Nullable<System.Int32>)value;
							break;
						case "EquipmentV":
							if (value.GetType().ToString() == "System.Int32")
								this.EquipmentV = (System.Nullable<System.Int32>)value;
							break;
						case "JfCost1":
							if (value.GetType().ToString() == "System.Decimal")
								this.JfCost1 = (System.Nullable<System.Decimal>)value;
							break;
						case "JFCost2":
							if (value.GetType().ToString() == "System.Decimal")
								this.JFCost2 = (System.Nullable<System.Decimal>)value;
							break;
						// The two lineage columns accept only byte arrays, and only through this
						// branch.
						case "SColLineage":
							if (value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;
						case "SGeneration":
							if (value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Nullable<System.Int32>)value;
							break;
						case "SGUID":
							if (value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Nullable<System.Guid>)value;
							break;
						case "SLineage":
							if (value.GetType().ToString() == "System.Byte[]")
								this.SLineage = (System.Byte[])value;
							break;
					}
				}
            }
            else
			{
				// Names outside the metadata but present in the row's table, such as extra columns
				// in a loaded result, are written straight into the row; a name matching neither
				// throws.
				if (this.Row.Table.Columns.Contains(name))
					this.Row[name] = value;
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Each property reads and writes the current row through the base class's typed accessors,
		/// keyed by column name.
		/// </summary>
		virtual public System.String ManufacturerID
		{
			get
			{
				return base.GetSystemString("ManufacturerID");
			}
			
			set
			{
				base.SetSystemString("ManufacturerID", value);
			}
		}
		
		virtual public System.Int32? JackFieldID
		{
			get
			{
				return base.GetSystemInt32("JackFieldID");
			}
			
			set
			{
				base.SetSystemInt32("JackFieldID", value);
			}
		}
		
		virtual public System.String JackFieldName
		{
			get
			{
				return base.GetSystemString("JackFieldName");
			}
			
			set
			{
				base.SetSystemString("JackFieldName", value);
			}
		}
		
		virtual public System.String JFRows
		{
			get
			{
				return base.GetSystemString("JFRows");
			}
			
			set
			{
				base.SetSystemString("JFRows", value);
			}
		}
		
		virtual public System.String JFCols
		{
			get
			{
				return base.GetSystemString("JFCols");
			}
			
			set
			{
				base.SetSystemString("JFCols", value);
			}
		}
		
		virtual public System.String FrontConn
		{
			get
			{
				return base.GetSystemString("FrontConn");
			}
			
			set
			{
				base.SetSystemString("FrontConn", value);
			}
		}
		
		virtual public System.String RearConn
		{
			get
			{
				return base.GetSystemString("RearConn");
			}
			
			set
			{
				base.SetSystemString("RearConn", value);
			}
		}
		
		virtual public System.String EquipmentDescription
		{
			get
			{
				return base.GetSystemString("EquipmentDescription");
			}
			
			set
			{
				base.SetSystemString("EquipmentDescription", value);
			}
		}
		
		virtual public System.Int32? EquipmentWeight
		{
			get
			{
				return base.GetSystemInt32("EquipmentWeight");
			}
			
			set
			{
				base.SetSystemInt32("EquipmentWeight", value);
			}
		}
		
		/// <summary>
		/// A text column beside the integer EquipmentWeight; the H, W, D, P and V properties repeat
		/// the same pairing of an Int32? property with a String property.
		/// </summary>
		virtual public System.String EquipmentWeightValue
		{
			get
			{
				return base.GetSystemString("EquipmentWeightValue");
			}
			
			set
			{
				base.SetSystemString("EquipmentWeightValue", value);
			}
		}
		
		virtual public System.Int32? EquipmentH
		{
			get
			{
				return base.GetSystemInt32("EquipmentH");
			}
			
			set
			{
				base.SetSystemInt32("EquipmentH", value);
			}
		}
		
		virtual public System.String EquipmentHValue
		{
			get
			{
				return base.GetSystemString("EquipmentHValue");
			}
			
			set
			{
				base.SetSystemString("EquipmentHValue", value);
			}
		}
		
		virtual public System.Int32? EquipmentW
		{
			get
			{
				return base.GetSystemInt32("EquipmentW");
			}
			
			set
			{
				base.SetSystemInt32("EquipmentW", value);
			}
		}
		
		virtual public System.String EquipmentWValue
		{
			get
			{
				return base.GetSystemString("EquipmentWValue");
			}
			
			set
			{
				base.SetSystemString("EquipmentWValue", value);
			}
		}
		
		virtual public System.Int32? EquipmentD
		{
			get
			{
				return base.GetSystemInt32("EquipmentD");
			}
			
			set
			{
				base.SetSystemInt32("EquipmentD", value);
			}
		}
		
		virtual public System.String EquipmentDValue
		{
			get
			{
				return base.GetSystemString("EquipmentDValue");
			}
			
			set
			{
				base.SetSystemString("EquipmentDValue", value);
			}
		}
		
		virtual public System.Int32? EquipmentP
		{
			get
			{
				return base.GetSystemInt32("EquipmentP");
			}
			
			set
			{
				base.SetSystemInt32("EquipmentP", value);
			}
		}
		
		virtual public System.String EquipmentPValue
		{
			get
			{
				return base.GetSystemString("EquipmentPValue");
			}
			
			set
			{
				base.SetSystemString("EquipmentPValue", value);
			}
		}
		
		virtual public System.Int32? EquipmentV
		{
			get
			{
				return base.GetSystemInt32("EquipmentV");
			}
			
			set
			{
				base.SetSystemInt32("EquipmentV", value);
			}
		}
		
		virtual public System.String EquipmentVValue
		{
			get
			{
				return base.GetSystemString("EquipmentVValue");
			}
			
			set
			{
				base.SetSystemString("EquipmentVValue", value);
			}
		}
		
		virtual public System.String JFVendor1
		{
			get
			{
				return base.GetSystemString("JFVendor1");
			}
			
			set
			{
				base.SetSystemString("JFVendor1", value);
			}
		}
		
		virtual public System.String JFVendor2
		{
			get
			{
				return base.GetSystemString("JFVendor2");
			}
			
			set
			{
				base.SetSystemString("JFVendor2", value);
			}
		}
		
		/// <summary>
		/// Spelled JfCost1 while its pair is JFCost2; SetProperty and the str wrapper use these
		/// exact spellings.
		/// </summary>
		virtual public System.Decimal? JfCost1
		{
			get
			{
				return base.GetSystemDecimal("JfCost1");
			}
			
			set
			{
				base.SetSystemDecimal("JfCost1", value);
			}
		}
		
		virtual public System.Decimal? JFCost2
		{
			get
			{
				return base.GetSystemDecimal("JFCost2");
			}
			
			set
			{
				base.SetSystemDecimal("JFCost2", value);
			}
		}
		
		/// <summary>
		/// Property name and column name differ here: SColLineage reads s_ColLineage, and
		/// SGeneration, SGUID and SLineage follow the same pattern.
		/// </summary>
		virtual public System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray("s_ColLineage");
			}
			
			set
			{
				base.SetSystemByteArray("s_ColLineage", value);
			}
		}
		
		virtual public System.Int32? SGeneration
		{
			get
			{
				return base.GetSystemInt32("s_Generation");
			}
			
			set
			{
				base.SetSystemInt32("s_Generation", value);
			}
		}
		
		virtual public System.Guid? SGUID
		{
			get
			{
				return base.GetSystemGuid("s_GUID");
			}
			
			set
			{
				base.SetSystemGuid("s_GUID", value);
			}
		}
		
		virtual public System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray("s_Lineage");
			}
			
			set
			{
				base.SetSystemByteArray("s_Lineage", value);
			}
		}
		
		
		#region String Properties

		/// <summary>
		/// Lazily creates one esStrings wrapper per entity and reuses it; SetProperty relies on it
		/// for string and null input.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Runs on each query this entity loads through: it routes the query's result table into
		/// OnQueryLoaded and gives the query this entity's connection.
		/// </summary>
		protected void InitQuery(esTblJackFieldsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{  
			bool retVal;
			
			// Population happens before the row count check, so a result of, say, three rows
			// throws after the data has already been copied in.
			retVal = this.PopulateEntity(table);
			if (this.RowCount > 1)
			{
				throw new Exception("esTblJackFields can only hold one record of data");
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Text view of the entity: getters return String.Empty for null, and setters store null
		/// for null or empty input, otherwise converting to the property's type.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblJackFields entity)
			{
				this.entity = entity;
			}
			public System.String ManufacturerID
			{
				get
				{
					System.String data = entity.ManufacturerID;
					// Convert.ToString returns a string unchanged; the null test is what supplies
					// the empty string.
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ManufacturerID = null;
					else
						entity.ManufacturerID = Convert.ToString(value);
				}
			}
			public System.String JackFieldID
			{
				get
				{
					System.Int32? data = entity.JackFieldID;
					// Formats through the boxed value, so 17 gives "17"; null gives String.Empty
					// rather than null.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
				// Convert.ToInt32 throws FormatException for text such as "abc" and
				// OverflowException for values beyond Int32, leaving the property unchanged.
				if(value == null || value.Length == 0) entity.JackFieldID = null;
					else entity.JackFieldID = System.Convert.ToInt32(value);
				}
			}
			public System.String JackFieldName
			{
				get
				{
					System.String data = entity.JackFieldName;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.JackFieldName = null;
					else
						entity.JackFieldName = Convert.ToString(value);
				}
			}
			public System.String JFRows
			{
				get
				{
					System.String data = entity.JFRows;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.JFRows = null;
					else
						entity.JFRows = Convert.ToString(value);
				}
			}
			public System.String JFCols
			{
				get
				{
					System.String data = entity.JFCols;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.JFCols = null;
					else
						entity.JFCols = Convert.ToString(value);
				}
			}
			public System.String FrontConn
			{
				get
				{
					System.String data = entity.FrontConn;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.FrontConn = null;
					else
						entity.FrontConn = Convert.ToString(value);
				}
			}
			public System.String RearConn
			{
				get
				{
					System.String data = entity.RearConn;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.RearConn = null;
					else
						entity.RearConn = Convert.ToString(value);
				}
			}
			public System.String EquipmentDescription
			{
				get
				{
					System.String data = entity.EquipmentDescription;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentDescription = null;
					else
						entity.EquipmentDescription = Convert.ToString(value);
				}
			}
			public System.String EquipmentWeight
			{
				get
				{
					System.Int32? data = entity.EquipmentWeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
				if(value == null || value.Length == 0) entity.EquipmentWeight = null;
					else entity.EquipmentWeight = System.Convert.ToInt32(value);
				}
			}
			public System.String EquipmentWeightValue
			{
				get
				{
					System.String data = entity.EquipmentWeightValue;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentWeightValue = null;
					else
						entity.EquipmentWeightValue = Convert.ToString(value);
				}
			}
			public System.String EquipmentH
			{
				get
				{
					System.Int32? data = entity.EquipmentH;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
				if(value == null || value.Length == 0) entity.EquipmentH = null;
					else entity.EquipmentH = System.Convert.ToInt32(value);
				}
			}
			public System.String EquipmentHValue
			{
				get
				{
					System.String data = entity.EquipmentHValue;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentHValue = null;
					else
						entity.EquipmentHValue = Convert.ToString(value);
				}
			}
			public System.String EquipmentW
			{
				get
				{
					System.Int32? data = entity.EquipmentW;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
				if(value == null || value.Length == 0) entity.EquipmentW = null;
					else entity.EquipmentW = System.Convert.ToInt32(value);
				}
			}
			public System.String EquipmentWValue
			{
				get
				{
					System.String data = entity.EquipmentWValue;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentWValue = null;
					else
						entity.EquipmentWValue = Convert.ToString(value);
				}
			}
			public System.String EquipmentD
			{
				get
				{
					System.Int32? data = entity.EquipmentD;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
				if(value == null || value.Length == 0) entity.EquipmentD = null;
					else entity.EquipmentD = System.Convert.ToInt32(value);
				}
			}
			public System.String EquipmentDValue
			{
				get
				{
					System.String data = entity.EquipmentDValue;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentDValue = null;
					else
						entity.EquipmentDValue = Convert.ToString(value);
				}
			}
			public System.String EquipmentP
			{
				get
				{
					System.Int32? data = entity.EquipmentP;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
				if(value == null || value.Length == 0) entity.EquipmentP = null;
					else entity.EquipmentP = System.Convert.ToInt32(value);
				}
			}
			public System.String EquipmentPValue
			{
				get
				{
					System.String data = entity.EquipmentPValue;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentPValue = null;
					else
						entity.EquipmentPValue = Convert.ToString(value);
				}
			}
			public System.String EquipmentV
			{
				get
				{
					System.Int32? data = entity.EquipmentV;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
				if(value == null || value.Length == 0) entity.EquipmentV = null;
					else entity.EquipmentV = System.Convert.ToInt32(value);
				}
			}
			public System.String EquipmentVValue
			{
				get
				{
					System.String data = entity.EquipmentVValue;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentVValue = null;
					else
						entity.EquipmentVValue = Convert.ToString(value);
				}
			}
			public System.String JFVendor1
			{
				get
				{
					System.String data = entity.JFVendor1;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.JFVendor1 = null;
					else
						entity.JFVendor1 = Convert.ToString(value);
				}
			}
			public System.String JFVendor2
			{
				get
				{
					System.String data = entity.JFVendor2;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.JFVendor2 = null;
					else
						entity.JFVendor2 = Convert.ToString(value);
				}
			}
			public System.String JfCost1
			{
				get
				{
					System.Decimal? data = entity.JfCost1;
					// Decimal text keeps its scale and uses the current culture, so 12.50m gives
					// "12.50" under a culture that uses a period separator.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
				// Convert.ToDecimal parses with the current culture, so the same text such as
				// "12,50" can give different values depending on the thread's culture.
				if(value == null || value.Length == 0) entity.JfCost1 = null;
					else entity.JfCost1 = System.Convert.ToDecimal(value);
				}
			}
			public System.String JFCost2
			{
				get
				{
					System.Decimal? data = entity.JFCost2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
				if(value == null || value.Length == 0) entity.JFCost2 = null;
					else entity.JFCost2 = System.Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Because SGeneration has a text form here, SetProperty can pass it a string;
			/// SColLineage and SLineage have none.
			/// </summary>
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
				if(value == null || value.Length == 0) entity.SGeneration = null;
					else entity.SGeneration = System.Convert.ToInt32(value);
				}
			}
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					// A Guid formats in its default hyphenated 32-digit form, which the setter
					// below can read back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
				// new Guid(string) accepts the standard Guid text layouts and throws
				// FormatException for anything else, leaving SGUID unchanged.
				if(value == null || value.Length == 0) entity.SGUID = null;
					else entity.SGUID = new System.Guid(value);
				}
			}
			
			/// <summary>
			/// Set once in the constructor; every property reads and writes through this entity, so
			/// the wrapper holds no values of its own.
			/// </summary>
			private esTblJackFields entity;
		}
	}
}
