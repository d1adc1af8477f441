/*
 * Generated base for the single-row discrepancy report tombstone entity. It provides typed Id,
 * DeletedPK and DeletedDate properties with change notification, string forms of them, primary key
 * loading, and name-based property setting used during deserialization. Loading by key either
 * builds a dynamic query through the subclass's GetDynamicQuery or calls a stored procedure.
 * InitQuery wires each query to OnQueryLoaded, which fills the entity and rejects results with
 * more than one row.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDiscrepancyReportTombstones : esEntity, INotifyPropertyChanged
	{
		#region Protected Methods
		/// <summary>
		/// Returns null here; LoadByPrimaryKeyDynamic depends on a subclass overriding it.
		/// </summary>
		virtual protected esDiscrepancyReportTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		#endregion
		
		public esDiscrepancyReportTombstones()
		{
		}
		
		public esDiscrepancyReportTombstones(DataRow row)
			: base(row)
		{
		}
	
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Chooses by the connection's access type: only DynamicSQL builds a query, and every other
		/// type uses the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			 	return LoadByPrimaryKeyDynamic(id); 
			else
				return LoadByPrimaryKeyStoredProcedure(id); 
		}
		
			

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			 	return LoadByPrimaryKeyDynamic(id); 
			else
				return LoadByPrimaryKeyStoredProcedure(id); 
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esDiscrepancyReportTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		/// <summary>
		/// The parameter is named ID to match the key column. The procedure name comes from
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
	    	esParameters parms = new esParameters();
			parms.Add("ID", id);
            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		
		#region INotifyPropertyChanged Members

		/// <summary>
		/// Not serialized, so handlers attached to the entity are not carried along when it is
		/// serialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion	
		
		// Common Code
		#region SetProperties
		
		/// <summary>
		/// Used internally by code generation during the deserialization of an entity.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Used internally by code generation during the deserialization of an entity.
		/// </summary>	
		public override void SetProperty(string name, object value)
		{
			// A row must exist before any column can be written, so an entity with no row gets a
			// new one first.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings go through the str helpers, which parse text. For example, ""
				// for DeletedDate sets it to null, and a Guid string for Id is parsed into a Guid.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{									
						case "Id":				this.str.Id = (string)value; break;							
						case "DeletedPK":				this.str.DeletedPK = (string)value; break;							
						case "DeletedDate":				this.str.DeletedDate = (string)value; break;							
						default:
							break;
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches exactly. For
					// example, a DateTime passed for Id matches no test and is left unset without
					// error.
					switch (name)
					{	
						case "Id":					
							if (value == null || value.GetType().ToString() == "System.Guid")							
							this.Id = (System.Nullable<System.Guid>)value;
							break;
							
						case "DeletedPK":					
							if (value == null || value.GetType().ToString() == "System.Guid")							
							this.DeletedPK = (System.Nullable<System.Guid>)value;
							break;
							
						case "DeletedDate":					
							if (value == null || value.GetType().ToString() == "System.DateTime")							
							this.DeletedDate = (System.Nullable<System.DateTime>)value;
							break;
						
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name that maps to no property but exists as a column of the row's table is
				// written straight into the row.
				this.Row[name] = value;
			}
			else
			{
				// Any other name throws, so a misspelled name fails at once instead of being
				// ignored.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}			
		}
		
		#endregion			

	
		/// <summary>
		/// Maps to DiscrepancyReport_tombstones.ID
		/// </summary>
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(DiscrepancyReportTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				// Listeners are notified only when the base setter returns true.
				if(base.SetSystemGuid(DiscrepancyReportTombstonesMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged(DiscrepancyReportTombstonesMetadata.PropertyNames.Id);
			}
		}		
		
		/// <summary>
		/// Maps to DiscrepancyReport_tombstones.DeletedPK
		/// </summary>
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(DiscrepancyReportTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(DiscrepancyReportTombstonesMetadata.ColumnNames.DeletedPK, value))
					this.OnPropertyChanged(DiscrepancyReportTombstonesMetadata.PropertyNames.DeletedPK);
			}
		}		
		
		/// <summary>
		/// Maps to DiscrepancyReport_tombstones.DeletedDate
		/// </summary>
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(DiscrepancyReportTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(DiscrepancyReportTombstonesMetadata.ColumnNames.DeletedDate, value))
					this.OnPropertyChanged(DiscrepancyReportTombstonesMetadata.PropertyNames.DeletedDate);
			}
		}		
		
		#region String Properties
		
		/// <summary>
		/// Following are Strongly typed string properties, if the underlying column property is NOT a string the following
		/// property will convert from the native type to the desired "string" type. All implicit conversions take place in 
		/// the base property, the below properties simply provide a strongly typed string property. No matter what the 
		/// native type is, if it can be retrieved as a string, value types will be boxed, a string returned. If the value 
		/// is Null then String.Empty will be returned.
		/// </summary>
		[BrowsableAttribute(false)]
		public esStrings str
		{
			// Created on first use. The backing field is not serialized, so after deserialization
			// a new helper is built on demand.
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}	
		
		[NonSerialized]
		private esStrings esstrings = null;				
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esDiscrepancyReportTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null and empty text both clear the value. Any other text must be a valid
					// Guid, or the Guid constructor throws FormatException.
					if(value == null || value.Length == 0) 
						this.entity.Id = null;
					else
					{
						this.entity.Id = new System.Guid(value);
					}
				}
			}
				
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.DeletedPK = null;
					else
					{
						this.entity.DeletedPK = new System.Guid(value);
					}
				}
			}
				
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					// Null reads back as an empty string, which the setter turns back into null.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.DeletedDate = null;
					else
					{
						// Convert.ToDateTime parses with the current culture, so the same text can
						// give different dates under different regional settings.
						this.entity.DeletedDate = Convert.ToDateTime(value);
					}
				}
			}
			

			private esDiscrepancyReportTombstones entity;
		}
		
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Sets the callback the query invokes with its result table, and gives the query this
		/// entity's connection.
		/// </summary>
		protected void InitQuery(esDiscrepancyReportTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;			
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);
			
			// Checked after population. A query that matches two rows fills the entity and then
			// throws, so single-row loads must filter on a unique value such as the key.
			if (this.RowCount > 1)
			{
				throw new Exception("esDiscrepancyReportTombstones can only hold one record of data");
			}
			
			return val;
		}
		#endregion
		
	}
}
