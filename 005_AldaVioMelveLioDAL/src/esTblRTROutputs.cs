/*
 * Base for a single-row entity whose typed properties read and write named DataRow columns through
 * the esEntity getters and setters. Loading by OutputID takes one of two paths, chosen by the
 * connection's SqlAccessType or by the caller. One path filters the query returned by the
 * GetDynamicQuery override on OutputID; the other calls the stored procedure named by
 * es.spLoadByPrimaryKey. Loaded tables come back through OnQueryLoaded, which InitQuery installs
 * and which rejects more than one row. SetProperty routes untyped values either through the
 * esStrings wrapper, which parses text, or through the typed properties after an exact type check.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblRTROutputs : esEntity
	{
	
		/// <summary>
		/// Returns null here; the dynamic load path relies on a subclass override such as
		/// TblRTROutputs.GetDynamicQuery to return a hooked-up query.
		/// </summary>
		virtual protected esTblRTROutputsQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTblRTROutputs()
		{

		}
	
		public esTblRTROutputs(DataRow row)
			: base(row)
		{

		}
		
		/// <summary>
		/// Picks the load path from the entity connection's SqlAccessType: DynamicSQL builds a
		/// filtered query, and any other value calls the stored procedure.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Int32 outputID)
		{
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(outputID); 
			else
				return LoadByPrimaryKeyStoredProcedure(outputID);
		}
		
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 outputID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(outputID); 
			else
				return LoadByPrimaryKeyStoredProcedure(outputID);
		}		
		
		private bool LoadByPrimaryKeyDynamic(System.Int32 outputID)
		{
			esTblRTROutputsQuery query = this.GetDynamicQuery();
			// The filter is added to the query object the override returns, which TblRTROutputs
			// caches and reuses until QueryReset.
			query.Where(query.OutputID == outputID);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 outputID)
		{
			esParameters parms = new esParameters();
			parms.Add("OutputID", outputID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Applies each dictionary entry through SetProperty in the dictionary's key order; an
		/// unknown key throws partway through, leaving earlier entries already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}	
				
		/// <summary>
		/// Null or string values go through the esStrings parsers, and other values go through the
		/// typed properties. For example, name OutputID with "42" calls str.OutputID, which stores
		/// 42, while "" stores null.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Creates a row first so that setting a value on an empty entity does not dereference
			// a null Row.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Property names with no case in the switch below, such as SColLineage or SLineage
				// given null, fall to default and leave the column unchanged.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						
						case "EquipmentID": this.str.EquipmentID = (string)value; break;							
						
						case "Name": this.str.Name = (string)value; break;							
						
						case "Type": this.str.Type = (string)value; break;							
						
						case "Conn": this.str.Conn = (string)value; break;							
						
						case "OutputID": this.str.OutputID = (string)value; break;							
						
						case "DisplayOrder": this.str.DisplayOrder = (string)value; break;							
						
						case "PinType": this.str.PinType = (string)value; break;							
						
						case "SGeneration": this.str.SGeneration = (string)value; break;							
						
						case "SGUID": this.str.SGUID = (string)value; break;							
						
						default: break;
					}
				}
				else
				{
					switch (name)
					{
						
						// The exact runtime type must match: an Int64 or Int16 value for
						// EquipmentID fails the check and is ignored without error, as are
						// non-string values for Name, Type, Conn and PinType.
						case "EquipmentID":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.EquipmentID = (System.Nullable<System.Int32>)value;
							break;						
						
						case "OutputID":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.OutputID = (System.Nullable<System.Int32>)value;
							break;						
						
						case "DisplayOrder":
						
							if (value == null || value.GetType().ToString() == "System.Int16")
								this.DisplayOrder = (System.Nullable<System.Int16>)value;
							break;						
						
						case "SColLineage":
						
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;						
						
						case "SGeneration":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Nullable<System.Int32>)value;
							break;						
						
						case "SGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Nullable<System.Guid>)value;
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
				// Columns without metadata but present on the row's table are written raw, with no
				// type conversion.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		/// <summary>
		/// Each typed property maps to a DataRow column by name; SColLineage, SGeneration, SGUID
		/// and SLineage use the s_ prefixed column names.
		/// </summary>
		virtual public System.Nullable<System.Int32> EquipmentID
		{
			get
			{
				return base.GetSystemInt32("EquipmentID");
			}
			
			set
			{
				base.SetSystemInt32("EquipmentID", value);
			}
		}
		
		virtual public System.String Name
		{
			get
			{
				return base.GetSystemString("Name");
			}
			
			set
			{
				base.SetSystemString("Name", value);
			}
		}
		
		virtual public System.String Type
		{
			get
			{
				return base.GetSystemString("Type");
			}
			
			set
			{
				base.SetSystemString("Type", value);
			}
		}
		
		virtual public System.String Conn
		{
			get
			{
				return base.GetSystemString("Conn");
			}
			
			set
			{
				base.SetSystemString("Conn", value);
			}
		}
		
		virtual public System.Nullable<System.Int32> OutputID
		{
			get
			{
				return base.GetSystemInt32("OutputID");
			}
			
			set
			{
				base.SetSystemInt32("OutputID", value);
			}
		}
		
		virtual public System.Nullable<System.Int16> DisplayOrder
		{
			get
			{
				return base.GetSystemInt16("DisplayOrder");
			}
			
			set
			{
				base.SetSystemInt16("DisplayOrder", value);
			}
		}
		
		virtual public System.String PinType
		{
			get
			{
				return base.GetSystemString("PinType");
			}
			
			set
			{
				base.SetSystemString("PinType", value);
			}
		}
		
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
		
		virtual public System.Nullable<System.Int32> SGeneration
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
		
		virtual public System.Nullable<System.Guid> SGUID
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
		
		/// <summary>
		/// Not serialized; the str getter recreates the wrapper on demand after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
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
		
		#region String Properties
			
		/// <summary>
		/// Text view over the entity: getters turn null into an empty string and format values with
		/// Convert.ToString, while setters turn null or empty text into null and parse the rest.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblRTROutputs entity)
			{
				this.entity = entity;
			}
			
			public System.String EquipmentID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.EquipmentID;
					// EquipmentID 5 reads as "5", and an unset one reads as "".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.EquipmentID = null;
					else
						entity.EquipmentID = System.Convert.ToInt32(value);
				}
			}
			
			public System.String Name
			{
				get
				{
					System.String data = entity.Name;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Name = null;
					else
						entity.Name = System.Convert.ToString(value);
				}
			}
			
			public System.String Type
			{
				get
				{
					System.String data = entity.Type;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Type = null;
					else
						entity.Type = System.Convert.ToString(value);
				}
			}
			
			public System.String Conn
			{
				get
				{
					System.String data = entity.Conn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Conn = null;
					else
						entity.Conn = System.Convert.ToString(value);
				}
			}
			
			public System.String OutputID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.OutputID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.OutputID = null;
					else
						entity.OutputID = System.Convert.ToInt32(value);
				}
			}
			
			public System.String DisplayOrder
			{
				get
				{
					System.Nullable<System.Int16> data = entity.DisplayOrder;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt16 throws OverflowException outside -32768 to 32767, so "40000"
					// fails here, and any non-numeric text throws FormatException.
					if (value == null || value.Length == 0) 
						entity.DisplayOrder = null;
					else
						entity.DisplayOrder = System.Convert.ToInt16(value);
				}
			}
			
			public System.String PinType
			{
				get
				{
					System.String data = entity.PinType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.PinType = null;
					else
						entity.PinType = System.Convert.ToString(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.SGeneration = null;
					else
						entity.SGeneration = System.Convert.ToInt32(value);
				}
			}
			
			public System.String SGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				// new Guid throws FormatException for text that is not in a GUID format.
				set
				{
					if (value == null || value.Length == 0) 
						entity.SGUID = null;
					else
						entity.SGUID = new System.Guid(value);
				}
			}
			
		
			private esTblRTROutputs entity;
		}
		#endregion
		
		/// <summary>
		/// Binds a query to this entity: its results are delivered to OnQueryLoaded and it uses the
		/// entity's connection.
		/// </summary>
		protected void InitQuery(esTblRTROutputsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is populated before the row count is checked, so a query returning two
			// rows fills the entity and then throws.
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esTblRTROutputs can only hold one record of data");
			}

			return val;
		}
	}
}
