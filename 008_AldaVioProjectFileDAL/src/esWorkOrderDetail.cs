/*
 * Holds the typed columns of a single work order detail row and loads it by its GUID key.
 * LoadByPrimaryKey picks dynamic SQL or a stored procedure from the access type. The dynamic path
 * relies on a subclass overriding GetDynamicQuery, and InitQuery wires that query so OnQueryLoaded
 * fills this entity. Typed properties read and write the row through the base getters and setters
 * and raise PropertyChanged on change. The esStrings wrapper converts the same columns to and from
 * text, and SetProperty uses it for null and string input. The FKWorkOrder setter clears the
 * cached parent work order shared with the subclass.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esWorkOrderDetail : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here, so LoadByPrimaryKeyDynamic needs a subclass that overrides this to
		/// return an initialized query.
		/// </summary>
		virtual protected esWorkOrderDetailQuery GetDynamicQuery()
		{
			return null;
		}

		public esWorkOrderDetail()
		{
		}

		public esWorkOrderDetail(DataRow row)
			: base(row)
		{
		}

		/// <summary>
		/// The access type comes from this entity's connection; the overload below lets the caller
		/// force one path instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid workDetGUID)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(workDetGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(workDetGUID);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid workDetGUID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(workDetGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(workDetGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid workDetGUID)
		{
			esWorkOrderDetailQuery query = this.GetDynamicQuery();
			query.Where(query.WorkDetGUID == workDetGUID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid workDetGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("WorkDetGUID",workDetGUID);			  
			// The stored procedure name comes from es.spLoadByPrimaryKey, and the procedure
			// receives the key as the WorkDetGUID parameter.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Handlers are excluded from serialization, so a deserialized entity starts with no
		/// subscribers.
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
		
		public override void SetProperties(IDictionary values)
		{
			// Each key is applied in turn through SetProperty, so an unknown key throws after
			// earlier keys have already been set.
			foreach (string propertyName in values.Keys)
			{
			    this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// A row is created first so the raw-row branch below has a table whose columns it can
			// check.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and text values go through the esStrings wrapper, which turns null or empty
				// text into a null column and parses the rest. For example, SetProperty("CableID",
				// "") stores null, and badly formed GUID text throws from the Guid constructor.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "WorkDetGUID": this.str.WorkDetGUID = (string)value; break;
						case "Item": this.str.Item = (string)value; break;
						case "Description": this.str.Description = (string)value; break;
						case "CableID": this.str.CableID = (string)value; break;
						case "SysNameID": this.str.SysNameID = (string)value; break;
						case "CktID": this.str.CktID = (string)value; break;
						case "FKWorkOrder": this.str.FKWorkOrder = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
					}
				}
				else
				{
					// Other values are assigned only when their runtime type is exactly Guid or
					// DateTime as the column expects. Anything else is ignored without error, such
					// as an int for CreatedOn or any non-string value for Item or Description.
					switch (name)
					{
						case "WorkDetGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.WorkDetGUID = (System.Nullable<System.Guid>)value;
							break;
						case "CableID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.CableID = (System.Nullable<System.Guid>)value;
							break;
						case "SysNameID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SysNameID = (System.Nullable<System.Guid>)value;
							break;
						case "CktID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.CktID = (System.Nullable<System.Guid>)value;
							break;
						case "FKWorkOrder":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FKWorkOrder = (System.Nullable<System.Guid>)value;
							break;
						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.Nullable<System.DateTime>)value;
							break;
						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;
							break;
					
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Each typed property reads and writes its column through the base class helpers and
		/// raises PropertyChanged only when the base setter returns true.
		/// </summary>
		virtual public System.Nullable<System.Guid> WorkDetGUID
		{
			get
			{
				return base.GetSystemGuid(WorkOrderDetailMetadata.ColumnNames.WorkDetGUID);
			}
			
			set
			{
				if (base.SetSystemGuid(WorkOrderDetailMetadata.ColumnNames.WorkDetGUID, value))
				{
					if (this.PropertyChanged != null)
					{
						this.PropertyChanged(this, new PropertyChangedEventArgs(WorkOrderDetailMetadata.PropertyNames.WorkDetGUID));
					}
				}
			}
		}		
		
		virtual public System.String Item
		{
			get
			{
				return base.GetSystemString(WorkOrderDetailMetadata.ColumnNames.Item);
			}
			
			set
			{
				if (base.SetSystemString(WorkOrderDetailMetadata.ColumnNames.Item, value))
				{
					if (this.PropertyChanged != null)
					{
						this.PropertyChanged(this, new PropertyChangedEventArgs(WorkOrderDetailMetadata.PropertyNames.Item));
					}
				}
			}
		}		
		
		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString(WorkOrderDetailMetadata.ColumnNames.Description);
			}
			
			set
			{
				if (base.SetSystemString(WorkOrderDetailMetadata.ColumnNames.Description, value))
				{
					if (this.PropertyChanged != null)
					{
						this.PropertyChanged(this, new PropertyChangedEventArgs(WorkOrderDetailMetadata.PropertyNames.Description));
					}
				}
			}
		}		
		
		virtual public System.Nullable<System.Guid> CableID
		{
			get
			{
				return base.GetSystemGuid(WorkOrderDetailMetadata.ColumnNames.CableID);
			}
			
			set
			{
				if (base.SetSystemGuid(WorkOrderDetailMetadata.ColumnNames.CableID, value))
				{
					if (this.PropertyChanged != null)
					{
						this.PropertyChanged(this, new PropertyChangedEventArgs(WorkOrderDetailMetadata.PropertyNames.CableID));
					}
				}
			}
		}		
		
		virtual public System.Nullable<System.Guid> SysNameID
		{
			get
			{
				return base.GetSystemGuid(WorkOrderDetailMetadata.ColumnNames.SysNameID);
			}
			
			set
			{
				if (base.SetSystemGuid(WorkOrderDetailMetadata.ColumnNames.SysNameID, value))
				{
					if (this.PropertyChanged != null)
					{
						this.PropertyChanged(this, new PropertyChangedEventArgs(WorkOrderDetailMetadata.PropertyNames.SysNameID));
					}
				}
			}
		}		
		
		virtual public System.Nullable<System.Guid> CktID
		{
			get
			{
				return base.GetSystemGuid(WorkOrderDetailMetadata.ColumnNames.CktID);
			}
			
			set
			{
				if (base.SetSystemGuid(WorkOrderDetailMetadata.ColumnNames.CktID, value))
				{
					if (this.PropertyChanged != null)
					{
						this.PropertyChanged(this, new PropertyChangedEventArgs(WorkOrderDetailMetadata.PropertyNames.CktID));
					}
				}
			}
		}		
		
		virtual public System.Nullable<System.Guid> FKWorkOrder
		{
			get
			{
				return base.GetSystemGuid(WorkOrderDetailMetadata.ColumnNames.FKWorkOrder);
			}
			
			set
			{
				if (base.SetSystemGuid(WorkOrderDetailMetadata.ColumnNames.FKWorkOrder, value))
				{
					// Dropping the cached parent makes the next UpToWorkOrderByFKWorkOrder read
					// load the work order for the new key. The association's change is raised
					// before the FKWorkOrder change itself.
					this._UpToWorkOrderByFKWorkOrder = null;
					this.OnPropertyChanged("UpToWorkOrderByFKWorkOrder");

					if (this.PropertyChanged != null)
					{
						this.PropertyChanged(this, new PropertyChangedEventArgs(WorkOrderDetailMetadata.PropertyNames.FKWorkOrder));
					}
				}
			}
		}		
		
		virtual public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(WorkOrderDetailMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if (base.SetSystemDateTime(WorkOrderDetailMetadata.ColumnNames.CreatedOn, value))
				{
					if (this.PropertyChanged != null)
					{
						this.PropertyChanged(this, new PropertyChangedEventArgs(WorkOrderDetailMetadata.PropertyNames.CreatedOn));
					}
				}
			}
		}		
		
		virtual public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(WorkOrderDetailMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if (base.SetSystemDateTime(WorkOrderDetailMetadata.ColumnNames.ModifiedOn, value))
				{
					if (this.PropertyChanged != null)
					{
						this.PropertyChanged(this, new PropertyChangedEventArgs(WorkOrderDetailMetadata.PropertyNames.ModifiedOn));
					}
				}
			}
		}		
		
		#region UpToWorkOrderByFKWorkOrder - Many To One
		/// <summary>
		/// Cache for the parent work order, filled by the subclass getter and setter and cleared
		/// whenever FKWorkOrder changes.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal WorkOrder _UpToWorkOrderByFKWorkOrder;
		#endregion

		
		/// <summary>
		/// Created on first use. Its field is not serialized, so a deserialized entity builds a
		/// fresh wrapper.
		/// </summary>
		[BrowsableAttribute(false)]
		public esWorkOrderDetail.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esWorkOrderDetail.esStrings(this);
				}
				return esstrings;
			}
		}		
		
		/// <summary>
		/// Text view of the entity's columns. Getters return an empty string for null and otherwise
		/// Convert.ToString of the value, and setters map null or empty text to null before
		/// converting.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esWorkOrderDetail entity)
			{
				this.entity = entity;
			}
			public System.String WorkDetGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.WorkDetGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Uses the Guid string constructor, which throws FormatException for text not
					// in a recognized GUID format.
					entity.WorkDetGUID = (value == null || value == System.String.Empty) ? null : new System.Guid(value);
				}
			}
			
			public System.String Item
			{
				get
				{
					System.String data = entity.Item;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.Item = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.Description = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String CableID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.CableID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.CableID = (value == null || value == System.String.Empty) ? null : new System.Guid(value);
				}
			}
			
			public System.String SysNameID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SysNameID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.SysNameID = (value == null || value == System.String.Empty) ? null : new System.Guid(value);
				}
			}
			
			public System.String CktID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.CktID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.CktID = (value == null || value == System.String.Empty) ? null : new System.Guid(value);
				}
			}
			
			public System.String FKWorkOrder
			{
				get
				{
					System.Nullable<System.Guid> data = entity.FKWorkOrder;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.FKWorkOrder = (value == null || value == System.String.Empty) ? null : new System.Guid(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					// Date text follows the current culture both here and in the setter's
					// Convert.ToDateTime, so text written under one culture may not parse under
					// another.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.CreatedOn = (value == null || value == System.String.Empty) ? null : System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.ModifiedOn = (value == null || value == System.String.Empty) ? null : System.Convert.ToDateTime(value);
				}
			}
			
			private esWorkOrderDetail entity;
		}

		[NonSerialized]
		private esWorkOrderDetail.esStrings esstrings = null;

		/// <summary>
		/// Must run on a query before it loads, so the returned table is routed to OnQueryLoaded
		/// and the query uses this entity's connection.
		/// </summary>
		protected void InitQuery(esWorkOrderDetailQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is populated before the count check, so a query matching two rows fills
			// the entity and then throws. Zero rows passes the check, and PopulateEntity's result
			// is returned.
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esWorkOrderDetail can only hold one record of data");
			}

			return val;
		}		
	}
}
