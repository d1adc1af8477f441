/*
 * Base entity for one tombstone row: a key, the key of the deleted record, and when it was
 * deleted. It loads by primary key either through a dynamic query from GetDynamicQuery or through
 * the stored procedure named in the metadata, chosen by the connection's access type. Typed
 * properties read and write the row through the base getters and setters and raise PropertyChanged
 * on change. The str wrapper and SetProperty convert between text and typed values. OnQueryLoaded
 * enforces that a load yields at most one row.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Runtime.CompilerServices;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'WorkOrderDetail_tombstones' table
	/// </summary>

	[Serializable]
	public abstract class esWorkOrderDetailTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing delegate for PropertyChanged. It is not serialized, so handlers must be attached
		/// again after deserialization.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler dg;
		[NonSerialized]
		private esWorkOrderDetailTombstones.esStrings esstrings;
		/// <summary>
		/// Returns null here. LoadByPrimaryKeyDynamic would fail with it, so a derived class must
		/// override it, as WorkOrderDetailTombstones does.
		/// </summary>
		protected virtual esWorkOrderDetailTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		public esWorkOrderDetailTombstones()
		{
		}
		public esWorkOrderDetailTombstones(DataRow row)
		: base(row)
		{
		}
		/// <summary>
		/// Uses the connection's SqlAccessType: DynamicSQL builds a query, and any other value
		/// calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Guid id)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) return LoadByPrimaryKeyDynamic(id);
			else return LoadByPrimaryKeyStoredProcedure(id);
		}
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL) return LoadByPrimaryKeyDynamic(id);
			else return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Load returns through OnQueryLoaded, which fills this entity from the matching row.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Guid id)
		{
			esWorkOrderDetailTombstonesQuery query = GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}

		/// <summary>
		/// The parameter is named after the database column "ID", and the procedure name comes from
		/// the provider metadata's spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("ID", id);
			return Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}

		#region INotifyPropertyChanged Members
		/// <summary>
		/// Synchronized add and remove lock on the instance, so concurrent subscriptions do not
		/// lose handlers.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add
			{
				dg = (PropertyChangedEventHandler) Delegate.Combine(dg, value);
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove
			{
				dg = (PropertyChangedEventHandler) Delegate.Remove(dg, value);
			}
		}
		protected void OnPropertyChanged(String propertyName)
		{
			if (dg != null)
			{
				dg(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		/// <summary>
		/// Creates a row first when none exists. Null and string values go through str, which
		/// parses text. Other values are assigned only when their runtime type is exactly Guid or
		/// DateTime; for example, an int passed for "DeletedPK" is silently ignored. Names absent
		/// from the metadata but present in the table are written straight to the row, and any
		/// other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Id": this.str.Id = (string)value; break;
						case "DeletedPK": this.str.DeletedPK = (string)value; break;
						case "DeletedDate": this.str.DeletedDate = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "Id":
							if (value==null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Nullable<System.Guid>)value;
							break;
						case "DeletedPK":
							if (value==null || value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Nullable<System.Guid>)value;
							break;
						case "DeletedDate":
							if (value==null || value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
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
		/// Maps to WorkOrderDetail_tombstones.ID
		/// </summary>
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			set
			{
				if(base.SetSystemGuid("ID", value))
				{
					if (dg != null)
					{
						dg(this, new PropertyChangedEventArgs("Id"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to WorkOrderDetail_tombstones.DeletedPK
		/// </summary>
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
				{
					if (dg != null)
					{
						dg(this, new PropertyChangedEventArgs("DeletedPK"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to WorkOrderDetail_tombstones.DeletedDate
		/// </summary>
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
				{
					if (dg != null)
					{
						dg(this, new PropertyChangedEventArgs("DeletedDate"));
					}
				}
			}
		}
		
		/// <summary>
		/// Created on first use and not serialized, so it is rebuilt after deserialization.
		/// </summary>
		[Browsable(false)]
		public esWorkOrderDetailTombstones.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esWorkOrderDetailTombstones.esStrings(this);
				}
				return esstrings;
			}
		}		
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esWorkOrderDetailTombstones entity)
			{
				this.entity = entity;
			}
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// Null maps to an empty string. The setter maps null or empty text back to
					// null, and new Guid throws FormatException on text that is not a Guid.
					return (data == null ? String.Empty : Convert.ToString(data));
				}
				set
				{
					entity.Id = (value == null || value == string.Empty) ? (System.Nullable<System.Guid>)null : new System.Guid(value);
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return (data == null ? String.Empty : Convert.ToString(data));
				}
				set
				{
					entity.DeletedPK = (value == null || value == string.Empty) ? (System.Nullable<System.Guid>)null : new System.Guid(value);
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					// Formatting and Convert.ToDateTime both use the current culture, so the text
					// may not parse back under a different culture.
					return (data == null ? String.Empty : Convert.ToString(data));
				}
				set
				{
					entity.DeletedDate = (value == null || value == string.Empty) ? (System.Nullable<System.DateTime>)null : Convert.ToDateTime(value);
				}
			}
			
			private esWorkOrderDetailTombstones entity;
		}
		
		
		/// <summary>
		/// The query shares this entity's connection, and its results come back through
		/// OnQueryLoaded.
		/// </summary>
		protected void InitQuery(esWorkOrderDetailTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		/// <summary>
		/// The entity is populated before the row count is checked, so a query matching two or more
		/// rows throws after filling it. Otherwise the result of PopulateEntity is returned.
		/// </summary>
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);
			if (this.RowCount > 1)
			{
				throw new Exception("esWorkOrderDetailTombstones can only hold one record of data");
			}
			return val;
		}	
	}
}
