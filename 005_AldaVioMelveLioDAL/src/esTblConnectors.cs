/*
 * Abstract base for one connectors-table row, exposing typed properties over its columns, a string
 * view of them, and a name-based SetProperty for bulk assignment. Loading by primary key uses
 * either a dynamic query from GetDynamicQuery or a stored procedure, depending on the connection's
 * access type. Queries are wired through InitQuery so their results come back through
 * OnQueryLoaded. OnQueryLoaded fills this entity and rejects results with more than one row.
 */
using System;
using System.Collections;
using System.Data;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public abstract class esTblConnectors : esEntity
	{
		/// <summary>
		/// Returns null here; LoadByPrimaryKeyDynamic relies on a subclass such as TblConnectors
		/// overriding this with a real query.
		/// </summary>
		virtual protected esTblConnectorsQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTblConnectors()
		{
		}
		
		public esTblConnectors(DataRow row) : base(row)
		{
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Chooses dynamic SQL or the stored procedure from the entity's connection setting; the
		/// overload below lets the caller choose instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int primaryKey)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(primaryKey);
			else
				return LoadByPrimaryKeyStoredProcedure(primaryKey);
		}
		
		/// <summary>
		/// Uses the given access type regardless of the connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int primaryKey)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(primaryKey);
			else
				return LoadByPrimaryKeyStoredProcedure(primaryKey);
		}
		
		private bool LoadByPrimaryKeyDynamic(int primaryKey)
		{
            // The query must already be wired by InitQuery, as TblConnectors' override does, so
            // that Load fills this object through OnQueryLoaded.
            esTblConnectorsQuery query = this.GetDynamicQuery();	
			query.Where(query.PrimaryKey == primaryKey);
			return query.Load();
		}	
		
		private bool LoadByPrimaryKeyStoredProcedure(int primaryKey)
		{
			esParameters parms = new esParameters();
			parms.Add("Primarykey", primaryKey);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion		

		
		
		#region SetProperties
		
		/// <summary>
		/// Applies each dictionary entry through SetProperty, so an unknown key throws partway and
		/// leaves the earlier entries already set.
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
			// Creates a row on first assignment, so setting properties on a fresh entity works
			// without calling AddNew first.
			if (this.Row == null) this.AddNew();
			
			// The lookup is by property name as recorded in the metadata; a name with no metadata
			// column falls through to the raw DataRow check below.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings go through the esStrings converters, so
				// SetProperty("ConnCost1", "12.5") stores the decimal 12.5 and an empty string
				// stores null; names with no case here, such as SLineage, are ignored in this
				// branch.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "PrimaryKey": this.str.PrimaryKey = (string)value; break;
						case "Connector": this.str.Connector = (string)value; break;
						case "Description": this.str.Description = (string)value; break;
						case "DefaultPinOut": this.str.DefaultPinOut = (string)value; break;
						case "Manufacturer": this.str.Manufacturer = (string)value; break;
						case "PartNumber": this.str.PartNumber = (string)value; break;
						case "TerminationMethod": this.str.TerminationMethod = (string)value; break;
						case "ConnVendor1": this.str.ConnVendor1 = (string)value; break;
						case "ConnVendor2": this.str.ConnVendor2 = (string)value; break;
						case "ConnCost1": this.str.ConnCost1 = (string)value; break;
						case "ConnCost2": this.str.ConnCost2 = (string)value; break;
						case "SGeneration": this.str.SGeneration = (string)value; break;
						case "SGUID": this.str.SGUID = (string)value; break;
					}
				}
				else
				{
					// Other values are assigned only when their runtime type matches exactly: an
					// Int32 of 5 for ConnCost1 is not a Decimal and is dropped without error, and
					// string properties such as Connector are never set from a non-string.
					switch (name)
					{
						case "PrimaryKey":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.PrimaryKey = (System.Int32?)value;
							break;
						
						case "ConnCost1":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.ConnCost1 = (System.Decimal?)value;
							break;
						
						case "ConnCost2":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.ConnCost2 = (System.Decimal?)value;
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
						
						default:
							break;
					}					
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Names that are not in the metadata but exist in the row's table are written
				// straight into the row.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}				
		}
		#endregion
		#region PrimaryKey
		
		virtual public System.Int32? PrimaryKey
		{
			get
			{
				// The column name here is "Primary key" with a space, while the property name used
				// by SetProperty and esStrings is PrimaryKey.
				return base.GetSystemInt32("Primary key");
			}
			
			set
			{
				base.SetSystemInt32("Primary key", value);
			}
		}
		#endregion
		#region Connector

		/// <summary>
		/// String columns are plain strings, so the esStrings view only swaps null for an empty
		/// string for them.
		/// </summary>
		virtual public System.String Connector
		{
			get
			{
				return base.GetSystemString("Connector");
			}

			set
			{
				base.SetSystemString("Connector", value);
			}
		}
		#endregion
		#region Description

		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}

			set
			{
				base.SetSystemString("Description", value);
			}
		}
		#endregion
		#region DefaultPinOut

		virtual public System.String DefaultPinOut
		{
			get
			{
				return base.GetSystemString("DefaultPinOut");
			}

			set
			{
				base.SetSystemString("DefaultPinOut", value);
			}
		}
		#endregion
		#region Manufacturer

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
		#endregion
		#region PartNumber

		virtual public System.String PartNumber
		{
			get
			{
				return base.GetSystemString("PartNumber");
			}

			set
			{
				base.SetSystemString("PartNumber", value);
			}
		}
		#endregion
		#region TerminationMethod

		virtual public System.String TerminationMethod
		{
			get
			{
				return base.GetSystemString("TerminationMethod");
			}

			set
			{
				base.SetSystemString("TerminationMethod", value);
			}
		}
		#endregion
		#region ConnVendor1

		virtual public System.String ConnVendor1
		{
			get
			{
				return base.GetSystemString("ConnVendor1");
			}

			set
			{
				base.SetSystemString("ConnVendor1", value);
			}
		}
		#endregion
		#region ConnVendor2

		virtual public System.String ConnVendor2
		{
			get
			{
				return base.GetSystemString("ConnVendor2");
			}

			set
			{
				base.SetSystemString("ConnVendor2", value);
			}
		}
		#endregion
		#region ConnCost1
		
		virtual public System.Decimal? ConnCost1
		{
			get
			{
				return base.GetSystemDecimal("ConnCost1");
			}
			
			set
			{
				base.SetSystemDecimal("ConnCost1", value);
			}
		}
		#endregion
		#region ConnCost2
		
		virtual public System.Decimal? ConnCost2
		{
			get
			{
				return base.GetSystemDecimal("ConnCost2");
			}
			
			set
			{
				base.SetSystemDecimal("ConnCost2", value);
			}
		}
		#endregion
		#region SColLineage
		
		/// <summary>
		/// Replication columns are read by their s_ column names, while the properties drop the
		/// prefix.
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
		#endregion
		#region SGeneration
		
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
		#endregion
		#region SGUID
		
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
		#endregion
		#region SLineage
		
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
		#endregion

		#region String Properties
		
		/// <summary>
		/// Created on first access and then reused; the backing field is NonSerialized, so after
		/// deserialization a new one is made on demand.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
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
			
		/// <summary>
		/// String view of the entity: getters turn null into an empty string, and setters turn null
		/// or empty into null and parse any other text to the column type.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblConnectors entity)
			{
				this.entity = entity;
			}
			
			public System.String PrimaryKey
			{
				get
				{
					System.Int32? data = entity.PrimaryKey;
					// A null key reads as an empty string, and a key of 42 reads as "42".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				// Convert.ToInt32 throws FormatException for non-numeric text such as "abc" and
				// OverflowException for values beyond the Int32 range.
				set
				{
					if (value == null || value.Length == 0)
						entity.PrimaryKey = null;
					else
						entity.PrimaryKey = Convert.ToInt32(value);
				}
			}
				
			public System.String Connector
			{
				get
				{
					System.String data = entity.Connector;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Connector = null;
					else
						entity.Connector = Convert.ToString(value);
				}
			}
				
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Description = null;
					else
						entity.Description = Convert.ToString(value);
				}
			}
				
			public System.String DefaultPinOut
			{
				get
				{
					System.String data = entity.DefaultPinOut;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DefaultPinOut = null;
					else
						entity.DefaultPinOut = Convert.ToString(value);
				}
			}
				
			public System.String Manufacturer
			{
				get
				{
					System.String data = entity.Manufacturer;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Manufacturer = null;
					else
						entity.Manufacturer = Convert.ToString(value);
				}
			}
				
			public System.String PartNumber
			{
				get
				{
					System.String data = entity.PartNumber;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.PartNumber = null;
					else
						entity.PartNumber = Convert.ToString(value);
				}
			}
				
			public System.String TerminationMethod
			{
				get
				{
					System.String data = entity.TerminationMethod;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.TerminationMethod = null;
					else
						entity.TerminationMethod = Convert.ToString(value);
				}
			}
				
			public System.String ConnVendor1
			{
				get
				{
					System.String data = entity.ConnVendor1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ConnVendor1 = null;
					else
						entity.ConnVendor1 = Convert.ToString(value);
				}
			}
				
			public System.String ConnVendor2
			{
				get
				{
					System.String data = entity.ConnVendor2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ConnVendor2 = null;
					else
						entity.ConnVendor2 = Convert.ToString(value);
				}
			}
				
			public System.String ConnCost1
			{
				get
				{
					System.Decimal? data = entity.ConnCost1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				// Convert.ToDecimal parses with the current culture, so "1,5" and "1.5" can give
				// different results depending on the locale.
				set
				{
					if (value == null || value.Length == 0)
						entity.ConnCost1 = null;
					else
						entity.ConnCost1 = Convert.ToDecimal(value);
				}
			}
				
			public System.String ConnCost2
			{
				get
				{
					System.Decimal? data = entity.ConnCost2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ConnCost2 = null;
					else
						entity.ConnCost2 = Convert.ToDecimal(value);
				}
			}
				
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				// Non-empty text must be in a format the Guid constructor accepts; otherwise it
				// throws FormatException.
				set
				{
					if (value == null || value.Length == 0)
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}
			}


			/// <summary>
			/// The owning entity; all reads and writes go straight through its typed properties, so
			/// this view holds no data of its own.
			/// </summary>
			private esTblConnectors entity;
		}
		#endregion
		
		#region Query Logic
        /// <summary>
        /// Must run before a query loads: it routes the loaded table to OnQueryLoaded and gives the
        /// query this entity's connection.
        /// </summary>
        protected void InitQuery(esTblConnectorsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode] 
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is populated before the row count is checked, so a two-row result throws
			// after the rows are already loaded; otherwise PopulateEntity's result becomes the
			// load result.
			bool val = this.PopulateEntity(table);
 
			if (this.RowCount > 1)
			{
				throw new Exception("esTblConnectors can only hold one record of data");
			}
			return val;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings;
	}
}
