/*
 * Every typed property reads and writes its column through the esEntity Get/SetSystem helpers.
 * PropertyChanged fires only when the helper returns true. The nested esStrings view turns each
 * column into text and back, and SetProperty routes through it when given a string or null. Key
 * loading uses either a dynamic query, supplied by the derived class through GetDynamicQuery, or a
 * stored procedure. Queries are bound to this entity by InitQuery, whose load callback fills the
 * entity and rejects results with more than one row.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Base entity for one row of AldaVio_SalesRows. It holds the column accessors, the string
	/// view and key loading. Navigation, query creation and tombstoning live in the derived
	/// SalesRowData.
	/// </summary>
	[Serializable]
	abstract public class esSalesRowData : EntitySpaces.Core.esEntity, System.ComponentModel.INotifyPropertyChanged
	{		
		/// <summary>
		/// Returns null here, but LoadByPrimaryKeyDynamic uses the result directly. Dynamic key
		/// loads therefore depend on the derived class's override.
		/// </summary>
		protected virtual esSalesRowDataQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esSalesRowData()
		{
		}
		
		public esSalesRowData(DataRow row)
			: base(row)
		{
		}
		
		virtual public bool LoadByPrimaryKey(System.Guid salesRowGUID)
		{
			// The load path follows the connection's configured SqlAccessType. Any value other
			// than DynamicSQL goes to the stored procedure.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(salesRowGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(salesRowGUID);
		}
		
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid salesRowGUID)
		{
			// Same dispatch, except that the caller chooses the access type instead of the
			// connection.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(salesRowGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(salesRowGUID);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid salesRowGUID)
		{
			esSalesRowDataQuery query = this.GetDynamicQuery();
			// The derived override hands back a freshly reset query, so this key condition is its
			// only Where clause.
			query.Where(query.SalesRowGUID == salesRowGUID);
			// The result reports whether a row came back. A result with more than one row throws
			// in OnQueryLoaded instead.
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid salesRowGUID)
		{
			esParameters parms = new esParameters();
			// The parameter is named SalesRowGUID, and the procedure name comes from
			// es.spLoadByPrimaryKey. The stored procedure must therefore accept that parameter
			// name.
			parms.Add("SalesRowGUID", salesRowGUID);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region INotifyPropertyChanged members

		/// <summary>
		/// NonSerialized applies to the event's backing field, so subscribers are not carried along
		/// when the entity is serialized.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propertyName)
		{
			// With no subscribers the event is null, so raising it is skipped.
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
		public override void SetProperties(IDictionary values)
		{
			// The foreach casts each key to string and applies the entries one at a time. An
			// unknown name throws from SetProperty partway through, leaving the earlier entries
			// already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		///
		/// Sets the value for the property with the corrisponding database columnName.
		/// 
		public override void SetProperty(string name, object value)
		{
			// A new entity has no row yet, so one is created before any column is written.
			if (this.Row == null) this.AddNew();
			
			// The lookup is by property name. The switch cases below also use property names, such
			// as FKMaster, rather than column names like FK_Master.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the esStrings view, which parses text into the
				// column type. For example, SetProperty("AldaVioExclusion", "true") stores true
				// through Convert.ToBoolean, while null or "" clears the column to null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "SalesRowGUID": this.str.SalesRowGUID = (string)value; break;
						case "FKMaster":	this.str.FKMaster = (string)value; break;
						case "DocNo":	this.str.DocNo = (string)value; break;
						case "LineNo":	this.str.LineNo = (string)value; break;
						case "AldaVioExclusion":	this.str.AldaVioExclusion = (string)value; break;
						case "AldaVioName":	this.str.AldaVioName = (string)value; break;
						case "ItemNo":	this.str.ItemNo = (string)value; break;
						case "PkgNo":	this.str.PkgNo = (string)value; break;
						case "MfrCode":	this.str.MfrCode = (string)value; break;
						case "VariantCode":	this.str.VariantCode = (string)value; break;
						case "VendorItemNo":	this.str.VendorItemNo = (string)value; break;
						case "ItemDescription":	this.str.ItemDescription = (string)value; break;
						case "OrderQty":	this.str.OrderQty = (string)value; break;
						case "UnitOfMeas":	this.str.UnitOfMeas = (string)value; break;
						case "ChangeOrder":	this.str.ChangeOrder = (string)value; break;
						case "ChangeOrderNo":	this.str.ChangeOrderNo = (string)value; break;
						case "CreatedOn":	this.str.CreatedOn = (string)value; break;
						case "ModifiedOn":	this.str.ModifiedOn = (string)value; break;
						case "RepGUID":	this.str.RepGUID = (string)value; break;
					}	
				}
				else
				{
					// Non-string values are only accepted when their runtime type exactly matches
					// the column type. For example, an int for AldaVioExclusion or a
					// DateTimeOffset for CreatedOn is silently ignored, not converted.
					// String-typed columns have no case here, so non-string values for them are
					// dropped too.
					switch (name)
					{
						case "SalesRowGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SalesRowGUID = (System.Nullable<System.Guid>)value;
							break;
						case "FKMaster":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FKMaster = (System.Nullable<System.Guid>)value;
							break;
						case "AldaVioExclusion":
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.AldaVioExclusion = (System.Nullable<System.Boolean>)value;
							break;
						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.Nullable<System.DateTime>)value;
							break;
						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;
							break;
						case "RepGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (System.Nullable<System.Guid>)value;
							break;
						default:
							break;
					}					
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name with no metadata that still exists as a column in the row's table is
				// written straight to the DataRow. It bypasses the typed setters and their change
				// events.
				this.Row[name] = value;
			}
			else
			{
				// A name that is neither a known property nor a table column is rejected with an
				// exception.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
	

		/// <summary>
		/// Maps to AldaVio_SalesRows.SalesRowGUID
		/// </summary>
		virtual public System.Nullable<System.Guid> SalesRowGUID
		{
			get
			{
				return base.GetSystemGuid("SalesRowGUID");
			}
			
			set
			{
				// The change event depends on the helper's return value. Every typed setter below
				// follows the same pattern.
				if(base.SetSystemGuid("SalesRowGUID", value))
				{
					this.OnPropertyChanged("SalesRowGUID");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.FK_Master
		/// </summary>
		virtual public System.Nullable<System.Guid> FKMaster
		{
			get
			{
				return base.GetSystemGuid("FK_Master");
			}
			
			set
			{
				// A changed key no longer matches the cached parent, so the cache is dropped and
				// the next read of UpToSalesMasterDataByFKMaster reloads it. Listeners are told
				// about both the navigation property and the key.
				if(base.SetSystemGuid("FK_Master", value))
				{
					this._UpToSalesMasterDataByFKMaster = null;
					this.OnPropertyChanged("UpToSalesMasterDataByFKMaster");
					this.OnPropertyChanged("FKMaster");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.DocNo
		/// </summary>
		virtual public System.String DocNo
		{
			get
			{
				return base.GetSystemString("DocNo");
			}
			
			set
			{
				if(base.SetSystemString("DocNo", value))
				{
					this.OnPropertyChanged("DocNo");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.LineNo
		/// </summary>
		virtual public System.String LineNo
		{
			get
			{
				return base.GetSystemString("LineNo");
			}
			
			set
			{
				if(base.SetSystemString("LineNo", value))
				{
					this.OnPropertyChanged("LineNo");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.AldaVioExclusion
		/// </summary>
		virtual public System.Nullable<System.Boolean> AldaVioExclusion
		{
			get
			{
				return base.GetSystemBoolean("AldaVioExclusion");
			}
			
			set
			{
				if(base.SetSystemBoolean("AldaVioExclusion", value))
				{
					this.OnPropertyChanged("AldaVioExclusion");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.AldaVioName
		/// </summary>
		virtual public System.String AldaVioName
		{
			get
			{
				return base.GetSystemString("AldaVioName");
			}
			
			set
			{
				if(base.SetSystemString("AldaVioName", value))
				{
					this.OnPropertyChanged("AldaVioName");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.ItemNo
		/// </summary>
		virtual public System.String ItemNo
		{
			get
			{
				return base.GetSystemString("ItemNo");
			}
			
			set
			{
				if(base.SetSystemString("ItemNo", value))
				{
					this.OnPropertyChanged("ItemNo");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.PkgNo
		/// </summary>
		virtual public System.String PkgNo
		{
			get
			{
				return base.GetSystemString("PkgNo");
			}
			
			set
			{
				if(base.SetSystemString("PkgNo", value))
				{
					this.OnPropertyChanged("PkgNo");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.MfrCode
		/// </summary>
		virtual public System.String MfrCode
		{
			get
			{
				return base.GetSystemString("MfrCode");
			}
			
			set
			{
				if(base.SetSystemString("MfrCode", value))
				{
					this.OnPropertyChanged("MfrCode");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.VariantCode
		/// </summary>
		virtual public System.String VariantCode
		{
			get
			{
				return base.GetSystemString("VariantCode");
			}
			
			set
			{
				if(base.SetSystemString("VariantCode", value))
				{
					this.OnPropertyChanged("VariantCode");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.VendorItemNo
		/// </summary>
		virtual public System.String VendorItemNo
		{
			get
			{
				return base.GetSystemString("VendorItemNo");
			}
			
			set
			{
				if(base.SetSystemString("VendorItemNo", value))
				{
					this.OnPropertyChanged("VendorItemNo");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.ItemDescription
		/// </summary>
		virtual public System.String ItemDescription
		{
			get
			{
				return base.GetSystemString("ItemDescription");
			}
			
			set
			{
				if(base.SetSystemString("ItemDescription", value))
				{
					this.OnPropertyChanged("ItemDescription");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.OrderQty
		/// </summary>
		virtual public System.String OrderQty
		{
			get
			{
				return base.GetSystemString("OrderQty");
			}
			
			set
			{
				if(base.SetSystemString("OrderQty", value))
				{
					this.OnPropertyChanged("OrderQty");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.UnitOfMeas
		/// </summary>
		virtual public System.String UnitOfMeas
		{
			get
			{
				return base.GetSystemString("UnitOfMeas");
			}
			
			set
			{
				if(base.SetSystemString("UnitOfMeas", value))
				{
					this.OnPropertyChanged("UnitOfMeas");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.ChangeOrder
		/// </summary>
		virtual public System.String ChangeOrder
		{
			get
			{
				return base.GetSystemString("ChangeOrder");
			}
			
			set
			{
				if(base.SetSystemString("ChangeOrder", value))
				{
					this.OnPropertyChanged("ChangeOrder");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.ChangeOrderNo
		/// </summary>
		virtual public System.String ChangeOrderNo
		{
			get
			{
				return base.GetSystemString("ChangeOrderNo");
			}
			
			set
			{
				if(base.SetSystemString("ChangeOrderNo", value))
				{
					this.OnPropertyChanged("ChangeOrderNo");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.CreatedOn
		/// </summary>
		virtual public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
				{
					this.OnPropertyChanged("CreatedOn");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.ModifiedOn
		/// </summary>
		virtual public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
				{
					this.OnPropertyChanged("ModifiedOn");
				}
			}
		}
		/// <summary>
		/// Maps to AldaVio_SalesRows.RepGUID
		/// </summary>
		virtual public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
				{
					this.OnPropertyChanged("RepGUID");
				}
			}
		}
		
		[System.ComponentModel.BrowsableAttribute( false )]
		public esStrings str
		{
			// Created on first use and not serialized, so a deserialized entity builds a new view
			// the first time str is read.
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// The view stores no values of its own. Every get and set goes through the entity's
			/// typed properties, so column writes and change events happen there.
			/// </summary>
			public esStrings(esSalesRowData entity)
			{
				this.entity = entity;
			}
			public System.String SalesRowGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SalesRowGUID;
					// Null reads as an empty string. For the string columns this means null and a
					// stored "" both read as "".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the column. Any other text must parse as a GUID,
					// or new Guid throws FormatException. A GUID read from the getter's default
					// hyphenated form parses back to the same value.
					if(value == null || value.Length == 0)
						entity.SalesRowGUID = null;
					else
						entity.SalesRowGUID = new System.Guid(value);
				}
			}
			public System.String FKMaster
			{
				get
				{
					System.Nullable<System.Guid> data = entity.FKMaster;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FKMaster = null;
					else
						entity.FKMaster = new System.Guid(value);
				}
			}
			public System.String DocNo
			{
				get
				{
					System.String data = entity.DocNo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, so writing "" through this view never stores
					// an empty string.
					if(value == null || value.Length == 0)
						entity.DocNo = null;
					else
						entity.DocNo = Convert.ToString(value);
				}
			}
			public System.String LineNo
			{
				get
				{
					System.String data = entity.LineNo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LineNo = null;
					else
						entity.LineNo = Convert.ToString(value);
				}
			}
			public System.String AldaVioExclusion
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.AldaVioExclusion;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case. Text such as
					// "1" or "yes" throws FormatException.
					if(value == null || value.Length == 0)
						entity.AldaVioExclusion = null;
					else
						entity.AldaVioExclusion = Convert.ToBoolean(value);
				}
			}
			public System.String AldaVioName
			{
				get
				{
					System.String data = entity.AldaVioName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AldaVioName = null;
					else
						entity.AldaVioName = Convert.ToString(value);
				}
			}
			public System.String ItemNo
			{
				get
				{
					System.String data = entity.ItemNo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ItemNo = null;
					else
						entity.ItemNo = Convert.ToString(value);
				}
			}
			public System.String PkgNo
			{
				get
				{
					System.String data = entity.PkgNo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PkgNo = null;
					else
						entity.PkgNo = Convert.ToString(value);
				}
			}
			public System.String MfrCode
			{
				get
				{
					System.String data = entity.MfrCode;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.MfrCode = null;
					else
						entity.MfrCode = Convert.ToString(value);
				}
			}
			public System.String VariantCode
			{
				get
				{
					System.String data = entity.VariantCode;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VariantCode = null;
					else
						entity.VariantCode = Convert.ToString(value);
				}
			}
			public System.String VendorItemNo
			{
				get
				{
					System.String data = entity.VendorItemNo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VendorItemNo = null;
					else
						entity.VendorItemNo = Convert.ToString(value);
				}
			}
			public System.String ItemDescription
			{
				get
				{
					System.String data = entity.ItemDescription;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ItemDescription = null;
					else
						entity.ItemDescription = Convert.ToString(value);
				}
			}
			public System.String OrderQty
			{
				get
				{
					System.String data = entity.OrderQty;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderQty = null;
					else
						entity.OrderQty = Convert.ToString(value);
				}
			}
			public System.String UnitOfMeas
			{
				get
				{
					System.String data = entity.UnitOfMeas;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UnitOfMeas = null;
					else
						entity.UnitOfMeas = Convert.ToString(value);
				}
			}
			public System.String ChangeOrder
			{
				get
				{
					System.String data = entity.ChangeOrder;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ChangeOrder = null;
					else
						entity.ChangeOrder = Convert.ToString(value);
				}
			}
			public System.String ChangeOrderNo
			{
				get
				{
					System.String data = entity.ChangeOrderNo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ChangeOrderNo = null;
					else
						entity.ChangeOrderNo = Convert.ToString(value);
				}
			}
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					// Dates are formatted here and parsed by the setter using the current culture.
					// Text written under one culture may therefore not read back the same under
					// another.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime throws FormatException on text it cannot parse.
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}		

			/// <summary>
			/// The entity this view reads and writes; it is set once, in the constructor.
			/// </summary>
			private esSalesRowData entity;
		}
		
		[NonSerialized]
		private esStrings esstrings;		

		/// <summary>
		/// Cached parent for UpToSalesMasterDataByFKMaster. It is declared here so the FKMaster
		/// setter can drop it when the key changes, while the derived class loads and assigns it.
		/// </summary>
		[CLSCompliant(false)]
		protected internal SalesMasterData _UpToSalesMasterDataByFKMaster;

		protected void InitQuery(esSalesRowDataQuery query)
		{
			// Loaded rows come back into this entity through OnQueryLoaded, and the query runs on
			// the entity's own connection. Both Query and Load(query) in the derived class call
			// this before any load.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is copied into the entity before the row count is checked. On a multi-row
			// result, the entity already holds the loaded rows when the exception is thrown.
			bool parentLoadResult = this.PopulateEntity(table);
			
			// If you have more than one record, throw an exception
			if (this.RowCount > 1)
			{
				throw new Exception("esSalesRowData can only hold one record of data");
			}
			
			return parentLoadResult;
		}
	}
}
