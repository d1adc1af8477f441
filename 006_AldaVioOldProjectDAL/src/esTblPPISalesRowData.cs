/*
 * Abstract base for one TblPPISalesRowData row. Typed nullable properties read and write named
 * columns through esEntity, and the nested esStrings wrapper gives a string view of every column,
 * which SetProperty also uses. A load by primary key goes either through the dynamic query a
 * subclass supplies via GetDynamicQuery or through a stored procedure, chosen by the connection's
 * access type or an explicit argument. Queries are passed through InitQuery so that their results
 * come back into OnQueryLoaded, which rejects more than one row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblPPISalesRowData : esEntity
	{		
		/// <summary>
		/// Picks the load path from the connection setting. DynamicSQL builds a PK = pk condition,
		/// and any other access type calls the stored procedure. Returns the load result of
		/// whichever path ran.
		/// </summary>
		public virtual bool LoadByPrimaryKey( System.Int32 pk)
		{	
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(pk);
			else
				return this.LoadByPrimaryKeyStoredProcedure(pk);
		}

		/// <summary>
		/// Same dispatch as above, but the caller chooses the access type instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int32 pk)
		{	
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(pk);
			else
				return this.LoadByPrimaryKeyStoredProcedure(pk);
		}
		
		/// <summary>
		/// Relies on a subclass override of GetDynamicQuery, because the base version returns null.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int32 pk)
		{
			esTblPPISalesRowDataQuery query = this.GetDynamicQuery();
			query.Where(query.Pk == pk);
			return query.Load();
		}
		
		/// <summary>
		/// Passes the key as parameter PK to the procedure whose name is held in
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 pk)
		{
			esParameters parms = new esParameters();
			parms.Add("PK",pk);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties

		/// <summary>
		/// Every key must be a string, since the foreach casts each key to string. Each pair goes
		/// through SetProperty in the order of the dictionary's keys.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets one value by property name and creates a row first if there is none. For a known
		/// property, null and string values go through the esStrings converters. A non-string value
		/// is applied only for Pk with an Int32 or AldaVioExclusion with a Boolean; any other
		/// combination leaves the row unchanged. A name with no property but a matching column in
		/// the row's table is written raw, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Compares the exact runtime type name. For example, Pk given "42" is parsed to
				// 42, while "" or null clears it to null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Pk": this.str.Pk = (string)value; break;						
						case "DocNo": this.str.DocNo = (string)value; break;						
						case "LineNo": this.str.LineNo = (string)value; break;						
						case "AldaVioExclusion": this.str.AldaVioExclusion = (string)value; break;						
						case "AldaVioName": this.str.AldaVioName = (string)value; break;						
						case "ItemNo": this.str.ItemNo = (string)value; break;						
						case "PkgNo": this.str.PkgNo = (string)value; break;						
						case "MfrCode": this.str.MfrCode = (string)value; break;						
						case "VariantCode": this.str.VariantCode = (string)value; break;						
						case "VendorItemNo": this.str.VendorItemNo = (string)value; break;						
						case "ItemDescription": this.str.ItemDescription = (string)value; break;						
						case "OrderQty": this.str.OrderQty = (string)value; break;						
						case "UnitOfMeas": this.str.UnitOfMeas = (string)value; break;						
						case "ChangeOrder": this.str.ChangeOrder = (string)value; break;						
						case "ChangeOrderNo": this.str.ChangeOrderNo = (string)value; break;	
					}
				}
				else switch (name)
				{
					// For example, 7 as an Int32 is assigned, but 7L fails the type-name check and
					// is ignored.
					case "Pk": if (value == null || value.GetType().ToString() == "System.Int32")
							this.Pk = (System.Int32?)value;							
						break;
					case "AldaVioExclusion": if (value == null || value.GetType().ToString() == "System.Boolean")
							this.AldaVioExclusion = (System.Boolean?)value;							
						break;
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// The value is stored as given, with no conversion.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to the column named PK. Every other property uses its own name as the column name.
		/// </summary>
		virtual public System.Int32? Pk
		{
			get
			{
				return base.GetSystemInt32("PK");
			}
			
			set
			{
				base.SetSystemInt32("PK", value);
			}
		}
		
		virtual public System.String DocNo
		{
			get
			{
				return base.GetSystemString("DocNo");
			}
			
			set
			{
				base.SetSystemString("DocNo", value);
			}
		}
		
		virtual public System.String LineNo
		{
			get
			{
				return base.GetSystemString("LineNo");
			}
			
			set
			{
				base.SetSystemString("LineNo", value);
			}
		}
		
		/// <summary>
		/// Nullable Boolean; its text form is handled by esStrings.AldaVioExclusion.
		/// </summary>
		virtual public System.Boolean? AldaVioExclusion
		{
			get
			{
				return base.GetSystemBoolean("AldaVioExclusion");
			}
			
			set
			{
				base.SetSystemBoolean("AldaVioExclusion", value);
			}
		}
		
		virtual public System.String AldaVioName
		{
			get
			{
				return base.GetSystemString("AldaVioName");
			}
			
			set
			{
				base.SetSystemString("AldaVioName", value);
			}
		}
		
		virtual public System.String ItemNo
		{
			get
			{
				return base.GetSystemString("ItemNo");
			}
			
			set
			{
				base.SetSystemString("ItemNo", value);
			}
		}
		
		virtual public System.String PkgNo
		{
			get
			{
				return base.GetSystemString("PkgNo");
			}
			
			set
			{
				base.SetSystemString("PkgNo", value);
			}
		}
		
		virtual public System.String MfrCode
		{
			get
			{
				return base.GetSystemString("MfrCode");
			}
			
			set
			{
				base.SetSystemString("MfrCode", value);
			}
		}
		
		virtual public System.String VariantCode
		{
			get
			{
				return base.GetSystemString("VariantCode");
			}
			
			set
			{
				base.SetSystemString("VariantCode", value);
			}
		}
		
		virtual public System.String VendorItemNo
		{
			get
			{
				return base.GetSystemString("VendorItemNo");
			}
			
			set
			{
				base.SetSystemString("VendorItemNo", value);
			}
		}
		
		virtual public System.String ItemDescription
		{
			get
			{
				return base.GetSystemString("ItemDescription");
			}
			
			set
			{
				base.SetSystemString("ItemDescription", value);
			}
		}
		
		/// <summary>
		/// Stored and exposed as a string, not a number.
		/// </summary>
		virtual public System.String OrderQty
		{
			get
			{
				return base.GetSystemString("OrderQty");
			}
			
			set
			{
				base.SetSystemString("OrderQty", value);
			}
		}
		
		virtual public System.String UnitOfMeas
		{
			get
			{
				return base.GetSystemString("UnitOfMeas");
			}
			
			set
			{
				base.SetSystemString("UnitOfMeas", value);
			}
		}
		
		virtual public System.String ChangeOrder
		{
			get
			{
				return base.GetSystemString("ChangeOrder");
			}
			
			set
			{
				base.SetSystemString("ChangeOrder", value);
			}
		}
		
		virtual public System.String ChangeOrderNo
		{
			get
			{
				return base.GetSystemString("ChangeOrderNo");
			}
			
			set
			{
				base.SetSystemString("ChangeOrderNo", value);
			}
		}
		#endregion

		#region String Properties

		/// <summary>
		/// Created on first access and then kept. The backing field is not serialized, so after
		/// deserialization a new wrapper is made here.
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

		/// <summary>
		/// String view over the entity. Getters turn null into an empty string. Setters turn null
		/// or empty into null and otherwise convert to the column's type.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblPPISalesRowData entity)
			{
				this.entity = entity;
			}

			/// <summary>
			/// Convert.ToInt32 turns "-5" into -5. It throws FormatException for text such as "abc"
			/// and OverflowException for values beyond Int32 range.
			/// </summary>
			public System.String Pk
			{
				get
				{
					System.Int32? data = entity.Pk;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.Pk = null;
					else entity.Pk = Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Convert.ToString returns a string unchanged, so the setter's only effect is to turn
			/// an empty string into null.
			/// </summary>
			public System.String DocNo
			{
				get
				{
					System.String data = entity.DocNo;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.DocNo = null;
					else entity.DocNo = Convert.ToString(value);
				}
			}
			
			public System.String LineNo
			{
				get
				{
					System.String data = entity.LineNo;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.LineNo = null;
					else entity.LineNo = Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Reads back "True" or "False". The setter accepts those words in any letter case and
			/// throws FormatException for other text such as "1".
			/// </summary>
			public System.String AldaVioExclusion
			{
				get
				{
					System.Boolean? data = entity.AldaVioExclusion;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.AldaVioExclusion = null;
					else entity.AldaVioExclusion = Convert.ToBoolean(value);
				}
			}
			
			public System.String AldaVioName
			{
				get
				{
					System.String data = entity.AldaVioName;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.AldaVioName = null;
					else entity.AldaVioName = Convert.ToString(value);
				}
			}
			
			public System.String ItemNo
			{
				get
				{
					System.String data = entity.ItemNo;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ItemNo = null;
					else entity.ItemNo = Convert.ToString(value);
				}
			}
			
			public System.String PkgNo
			{
				get
				{
					System.String data = entity.PkgNo;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.PkgNo = null;
					else entity.PkgNo = Convert.ToString(value);
				}
			}
			
			public System.String MfrCode
			{
				get
				{
					System.String data = entity.MfrCode;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.MfrCode = null;
					else entity.MfrCode = Convert.ToString(value);
				}
			}
			
			public System.String VariantCode
			{
				get
				{
					System.String data = entity.VariantCode;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.VariantCode = null;
					else entity.VariantCode = Convert.ToString(value);
				}
			}
			
			public System.String VendorItemNo
			{
				get
				{
					System.String data = entity.VendorItemNo;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.VendorItemNo = null;
					else entity.VendorItemNo = Convert.ToString(value);
				}
			}
			
			public System.String ItemDescription
			{
				get
				{
					System.String data = entity.ItemDescription;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ItemDescription = null;
					else entity.ItemDescription = Convert.ToString(value);
				}
			}
			
			public System.String OrderQty
			{
				get
				{
					System.String data = entity.OrderQty;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.OrderQty = null;
					else entity.OrderQty = Convert.ToString(value);
				}
			}
			
			public System.String UnitOfMeas
			{
				get
				{
					System.String data = entity.UnitOfMeas;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.UnitOfMeas = null;
					else entity.UnitOfMeas = Convert.ToString(value);
				}
			}
			
			public System.String ChangeOrder
			{
				get
				{
					System.String data = entity.ChangeOrder;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ChangeOrder = null;
					else entity.ChangeOrder = Convert.ToString(value);
				}
			}
			
			public System.String ChangeOrderNo
			{
				get
				{
					System.String data = entity.ChangeOrderNo;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ChangeOrderNo = null;
					else entity.ChangeOrderNo = Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// The entity this wrapper reads and writes; no strings are stored in the wrapper
			/// itself.
			/// </summary>
			private esTblPPISalesRowData entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Ties a query to this entity by setting its load callback to OnQueryLoaded and giving it
		/// this entity's connection. Subclasses call this on every query they create or accept.
		/// </summary>
		protected void InitQuery(esTblPPISalesRowDataQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;			
		}

		/// <summary>
		/// Fills the entity from the loaded table, then throws if more than one row came back. For
		/// example, a query matching 3 rows populates RowCount 3 and then throws, so queries must
		/// select at most one row. Otherwise it returns PopulateEntity's result.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esTblPPISalesRowData can only hold one record of data");
			}

			return val;
		}
		#endregion
			
		/// <summary>
		/// Hook for subclasses. The base returns null, so dynamic loading needs an override.
		/// </summary>
		protected virtual esTblPPISalesRowDataQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblPPISalesRowData() {}

		/// <summary>
		/// Wraps an existing DataRow, as the collection does for each loaded row.
		/// </summary>
		public esTblPPISalesRowData(DataRow row)
			: base(row) {}

		[NonSerialized]
		private esTblPPISalesRowData.esStrings esstrings;
	}
}
