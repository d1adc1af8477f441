/*
 * Base entity for a single TblBOM row. Its typed properties read and write named columns through
 * the base getters and setters, and the nested esStrings view offers the same values as strings.
 * LoadByPrimaryKey uses either dynamic SQL, through the query from GetDynamicQuery, or a stored
 * procedure, depending on the access type. InitQuery wires a query so that its loaded DataTable
 * flows into OnQueryLoaded, which fills this entity and rejects results with more than one row.
 * SetProperty sends a name and value through esStrings or through the typed properties, depending
 * on the value's runtime type.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AldaVio.OldProject.DAL;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblBOM : esEntity
	{
		/// <summary>
		/// Returns null here, so a subclass must override it, because LoadByPrimaryKeyDynamic calls
		/// methods on the result without a null check.
		/// </summary>
		virtual protected esTblBOMQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTblBOM() {}
		public esTblBOM(DataRow row) : base(row) {}
		
	
		public virtual bool LoadByPrimaryKey(int itemKey)
		{
			// The path follows the access type set on this entity's connection; the overload below
			// lets the caller force one path instead.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(itemKey);
			else
				return LoadByPrimaryKeyStoredProcedure(itemKey);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int itemKey)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(itemKey);
			else
				return LoadByPrimaryKeyStoredProcedure(itemKey);
		}
		
		private bool LoadByPrimaryKeyDynamic(int itemKey)
		{
			esTblBOMQuery query = GetDynamicQuery();
			// Filters on the key and then loads. The rows reach this entity through the
			// OnLoadDelegate that InitQuery sets on the query, so the query returned by
			// GetDynamicQuery must have passed through InitQuery, as the TblBOM override does.
			query.Where(query.ItemKey == itemKey);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(int itemKey)
		{
			esParameters parms = new esParameters();
			// The parameter is named ItemKey and the procedure name comes from
			// es.spLoadByPrimaryKey, so both must match the stored procedure's signature.
			parms.Add("ItemKey", itemKey);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
	
		/// <summary>
		///	Sets the properties for this esEntity instance. The collection must be a name/value collection
		/// and the names must be the column name, not the field/property name.  You cannot pass in nested
		/// indexed values.  This method LOOPS the values collection and calls SetProperty for you.
		/// </summary>
		/// <param name="values">A collection of values that will be applied to this esEntity</param>
		public override void SetProperties(IDictionary values)
		{
			// The loop casts each key to string, so a non-string key throws an
			// InvalidCastException. Keys go to SetProperty one at a time, so a key that fails
			// there throws and leaves the earlier keys already applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		///	Sets an individual property for this esEntity instance. 
		//	If you pass in the const value NULL the column value is set to System.DBNull.Value
		///		if the value is System.DBNull.Value is is set to null and the underlying column is set to NULL
		///		otherwise Convert.ChangeType is called and the input value is converted to match the underlying datatype.
		/// </summary>
		/// <param name="name">A String representing the property or column name to lookup</param>
		/// <param name="value">The value to set</param>
		public override void SetProperty(string name, object value)
		{
			// A missing row is created first, so that later writes and the raw-column fallback
			// below have a row to work on.
			if (this.Row == null) this.AddNew();
		
			// The switches below match property names such as Qty and SColLineage, not the column
			// names QTY and s_ColLineage.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
						
			if (col != null)
			{
				// Null and strings go through esStrings, which parses text into the column type.
				// For example, SetProperty("Qty", "12") sets Qty to 12, and SetProperty("Qty",
				// null) sets it to null because that setter's null-or-empty check clears it.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "ItemKey":			this.str.ItemKey = (string)value; break;							
						case "FileName":			this.str.FileName = (string)value; break;							
						case "BOMClass":			this.str.BOMClass = (string)value; break;							
						case "Manufacturer":			this.str.Manufacturer = (string)value; break;							
						case "Item":			this.str.Item = (string)value; break;							
						case "Qty":			this.str.Qty = (string)value; break;							
						case "Vendor1":			this.str.Vendor1 = (string)value; break;							
						case "Vendor2":			this.str.Vendor2 = (string)value; break;							
						case "Cost1":			this.str.Cost1 = (string)value; break;							
						case "Cost2":			this.str.Cost2 = (string)value; break;							
						case "Ext1":			this.str.Ext1 = (string)value; break;							
						case "Ext2":			this.str.Ext2 = (string)value; break;							
						case "Status":			this.str.Status = (string)value; break;							
						case "SGeneration":			this.str.SGeneration = (string)value; break;							
						// SColLineage and SLineage have no case here, so passing null or a string
						// for either changes nothing.
						case "SGUID":			this.str.SGUID = (string)value; break;							
					}
				}
				else
				{
					switch (name)
					{
						// A non-string value is assigned only when its runtime type is exactly the
						// column's type; an Int64 or a boxed Int16 for ItemKey fails the check and
						// is ignored without error.
						case "ItemKey":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ItemKey = (System.Int32?)value;
							break;
						
						case "Qty":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Qty = (System.Int32?)value;
							break;
						
						case "Cost1":
						
							// Cost1 and Cost2 need a Single, so a Double such as 2.5 is ignored
							// rather than converted.
							if (value == null || value.GetType().ToString() == "System.Single")
								this.Cost1 = (System.Single?)value;
							break;
						
						case "Cost2":
						
							if (value == null || value.GetType().ToString() == "System.Single")
								this.Cost2 = (System.Single?)value;
							break;
						
						case "Ext1":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.Ext1 = (System.Decimal?)value;
							break;
						
						case "Ext2":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.Ext2 = (System.Decimal?)value;
							break;
						
						case "SColLineage":
						
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;
						
						case "SGeneration":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Int32?)value;
							break;
						
						case "SGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Guid?)value;
							break;
						
						case "SLineage":
						
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SLineage = (System.Byte[])value;
							break;
						
						// A name that has metadata but no case here, such as FileName given a
						// non-string value, is left unchanged.
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A column in the row's table that has no metadata entry is written raw, with no
				// type conversion.
				this.Row[name] = value;
			}
			else
			{
				// A name that matches neither the metadata nor a table column throws, and this
				// also stops SetProperties partway through.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
		virtual public System.Int32? ItemKey
		{
			get
			{
				// Each property reads and writes its column by name through the typed base
				// helpers, so each name string must match its table column exactly.
				return base.GetSystemInt32("ItemKey");
			}
	
			set
			{
				base.SetSystemInt32("ItemKey", value);
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
		virtual public System.String FileName
		{
			get
			{
				return base.GetSystemString("FileName");
			}
	
			set
			{
				base.SetSystemString("FileName", value);
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
		virtual public System.String BOMClass
		{
			get
			{
				return base.GetSystemString("BOMClass");
			}
	
			set
			{
				base.SetSystemString("BOMClass", value);
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
		virtual public System.String Manufacturer
		{
			get
			{
				return base.GetSystemString("Manufacturer");
			}
	
			set
			{
				base.SetSystemString("Manufacturer", value);
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
		virtual public System.String Item
		{
			get
			{
				return base.GetSystemString("Item");
			}
	
			set
			{
				base.SetSystemString("Item", value);
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
		virtual public System.Int32? Qty
		{
			get
			{
				// The column is QTY, not Qty; the Qty query item in esTblBOMQuery uses QTY as
				// well.
				return base.GetSystemInt32("QTY");
			}
	
			set
			{
				base.SetSystemInt32("QTY", value);
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
		virtual public System.String Vendor1
		{
			get
			{
				return base.GetSystemString("Vendor1");
			}
	
			set
			{
				base.SetSystemString("Vendor1", value);
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
		virtual public System.String Vendor2
		{
			get
			{
				return base.GetSystemString("Vendor2");
			}
	
			set
			{
				base.SetSystemString("Vendor2", value);
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
		virtual public System.Single? Cost1
		{
			get
			{
				return base.GetSystemSingle("Cost1");
			}
	
			set
			{
				base.SetSystemSingle("Cost1", value);
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
		virtual public System.Single? Cost2
		{
			get
			{
				return base.GetSystemSingle("Cost2");
			}
	
			set
			{
				base.SetSystemSingle("Cost2", value);
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
		virtual public System.Decimal? Ext1
		{
			get
			{
				return base.GetSystemDecimal("Ext1");
			}
	
			set
			{
				base.SetSystemDecimal("Ext1", value);
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
		virtual public System.Decimal? Ext2
		{
			get
			{
				return base.GetSystemDecimal("Ext2");
			}
	
			set
			{
				base.SetSystemDecimal("Ext2", value);
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
		virtual public System.String Status
		{
			get
			{
				return base.GetSystemString("Status");
			}
	
			set
			{
				base.SetSystemString("Status", value);
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
		virtual public System.Byte[] SColLineage
		{
			get
			{
				// The last four properties map to column names with an s_ prefix, and esStrings
				// has no members for the two byte-array ones.
				return base.GetSystemByteArray("s_ColLineage");
			}
	
			set
			{
				base.SetSystemByteArray("s_ColLineage", value);
			}
		}
		
		/// <summary>
		///								NULLABLE
		/// </summary>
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
		
		/// <summary>
		///								NULLABLE
		/// </summary>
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
		
		/// <summary>
		///								NULLABLE
		/// </summary>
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
		
		/// <summary>
		/// Not serialized, so after deserialization it is null and the str getter makes a new
		/// wrapper on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created on first access and then reused, so every str call on one entity works
				// on the same wrapper.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
		
				return esstrings;
			}
		}
				
		protected void InitQuery(esTblBOMQuery query)
		{
			// Points the query's load callback at OnQueryLoaded and gives the query this entity's
			// connection, so loading the query fills this entity over the same connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is copied into the entity before the row count is checked, so a result
			// with two or more rows throws only after the entity has been filled.
			bool retVal = this.PopulateEntity(table);
		
			if (this.RowCount > 1)
			{
				throw new Exception("esTblBOM can only hold one record of data");
			}
		
			return retVal;
		}
		
		/// <summary>
		/// Wraps one entity and shows each column as text. Getters turn null into an empty string.
		/// Setters turn null or empty into null and otherwise parse with Convert, which throws a
		/// FormatException on bad text such as Qty = "abc".
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblBOM entity)
			{
				this.entity = entity;
			}
			
			public System.String ItemKey
			{
				get
				{
					System.Int32? data = entity.ItemKey;
					// An unset key reads as an empty string, setting "" or null writes null, and
					// "42" becomes 42.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ItemKey = null;
					else
						entity.ItemKey = Convert.ToInt32(value);
				}
			}
			
			public System.String FileName
			{
				get
				{
					System.String data = entity.FileName;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.FileName = null;
					else
						entity.FileName = Convert.ToString(value);
				}
			}
			
			public System.String BOMClass
			{
				get
				{
					System.String data = entity.BOMClass;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.BOMClass = null;
					else
						entity.BOMClass = Convert.ToString(value);
				}
			}
			
			public System.String Manufacturer
			{
				get
				{
					System.String data = entity.Manufacturer;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.Manufacturer = null;
					else
						entity.Manufacturer = Convert.ToString(value);
				}
			}
			
			public System.String Item
			{
				get
				{
					System.String data = entity.Item;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.Item = null;
					else
						entity.Item = Convert.ToString(value);
				}
			}
			
			public System.String Qty
			{
				get
				{
					System.Int32? data = entity.Qty;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.Qty = null;
					else
						entity.Qty = Convert.ToInt32(value);
				}
			}
			
			public System.String Vendor1
			{
				get
				{
					System.String data = entity.Vendor1;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.Vendor1 = null;
					else
						entity.Vendor1 = Convert.ToString(value);
				}
			}
			
			public System.String Vendor2
			{
				get
				{
					System.String data = entity.Vendor2;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.Vendor2 = null;
					else
						entity.Vendor2 = Convert.ToString(value);
				}
			}
			
			public System.String Cost1
			{
				get
				{
					System.Single? data = entity.Cost1;
					// Convert.ToString and Convert.ToSingle use the current culture, so Cost1 2.5
					// reads as "2,5" under a culture with a comma decimal separator, and the
					// setter expects the same form.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.Cost1 = null;
					else
						entity.Cost1 = Convert.ToSingle(value);
				}
			}
			
			public System.String Cost2
			{
				get
				{
					System.Single? data = entity.Cost2;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.Cost2 = null;
					else
						entity.Cost2 = Convert.ToSingle(value);
				}
			}
			
			public System.String Ext1
			{
				get
				{
					System.Decimal? data = entity.Ext1;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.Ext1 = null;
					else
						entity.Ext1 = Convert.ToDecimal(value);
				}
			}
			
			public System.String Ext2
			{
				get
				{
					System.Decimal? data = entity.Ext2;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.Ext2 = null;
					else
						entity.Ext2 = Convert.ToDecimal(value);
				}
			}
			
			public System.String Status
			{
				get
				{
					System.String data = entity.Status;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.Status = null;
					else
						entity.Status = Convert.ToString(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.SGeneration = null;
					else
						entity.SGeneration = Convert.ToInt32(value);
				}
			}
			
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
		
				set
				{
					// The Guid constructor accepts the standard formats and throws a
					// FormatException otherwise, while "" still clears the value.
					if(string.IsNullOrEmpty(value))
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}
			}
			
			/// <summary>
			/// The wrapped entity; every property reads and writes through it, so the wrapper holds
			/// no values of its own.
			/// </summary>
			private esTblBOM entity;
		}
	}
}
