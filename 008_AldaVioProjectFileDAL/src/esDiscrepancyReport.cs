/*
 * Abstract base entity for one discrepancy report row. Typed properties read and write the
 * underlying row through esEntity helpers and raise PropertyChanged only when a setter reports a
 * change. The nested esStrings view converts each field to and from text; SetProperty routes by
 * name and value type into either that view or the typed properties. Primary key loads go either
 * through a dynamic query, which comes from a subclass's GetDynamicQuery and is wired up by
 * InitQuery, or through a stored procedure. OnQueryLoaded rejects results of more than one row.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace AldaVio.ProjectFile.DAL
{
[Serializable]
public abstract class esDiscrepancyReport : esEntity, INotifyPropertyChanged
{
	/// <summary>
	/// Not serialised, so subscribers are dropped when the entity is serialised; the add and remove
	/// accessors are synchronised so concurrent subscribing does not lose a handler.
	/// </summary>
	[NonSerialized]
	private PropertyChangedEventHandler propertyChangedHandler;
	public event PropertyChangedEventHandler PropertyChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { propertyChangedHandler += value; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { propertyChangedHandler -= value; }
	}
	protected void OnPropertyChanged(string propertyName)
	{
		if (propertyChangedHandler != null)
		{
			propertyChangedHandler(this, new PropertyChangedEventArgs(propertyName));
		}
	}

	[NonSerialized]
	private esDiscrepancyReport.esStrings esstrings;

	protected virtual esDiscrepancyReportQuery GetDynamicQuery()
	{
		return null;
	}

	public esDiscrepancyReport()
	{

	}

	public esDiscrepancyReport(DataRow row)
		: base(row)
	{

	}
	#region LoadByPrimaryKey
	
	/// <summary>
	/// Picks the load path from the connection's configured access type; any value other than
	/// DynamicSQL uses the stored procedure.
	/// </summary>
	public virtual bool LoadByPrimaryKey(System.Guid discrepGUID)
	{
		if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			return LoadByPrimaryKeyDynamic(discrepGUID);
		else
			return LoadByPrimaryKeyStoredProcedure(discrepGUID);
	}

	public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid discrepGUID)
	{
		if (sqlAccessType == esSqlAccessType.DynamicSQL)
			return LoadByPrimaryKeyDynamic(discrepGUID);
		else
			return LoadByPrimaryKeyStoredProcedure(discrepGUID);
	}
	
	/// <summary>
	/// In this base class GetDynamicQuery returns null, so this path depends on a subclass such as
	/// DiscrepancyReport overriding it to hand back a query wired to this entity.
	/// </summary>
	private bool LoadByPrimaryKeyDynamic(System.Guid discrepGUID)
	{
		esDiscrepancyReportQuery query = this.GetDynamicQuery();
        query.Where(query.DiscrepGUID == discrepGUID);
        return query.Load();
	}

	/// <summary>
	/// Passes the GUID as the single parameter "DiscrepGUID" to the stored procedure name
	/// configured in this entity's metadata.
	/// </summary>
	private bool LoadByPrimaryKeyStoredProcedure(System.Guid discrepGUID)
	{
        esParameters parms = new esParameters();
        parms.Add("DiscrepGUID",discrepGUID);
        return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
	}
	#endregion
	
	#region SetProperties
	
	public override void SetProperties(IDictionary values)
	{
		foreach (string propertyName in values.Keys)
		{
			this.SetProperty(propertyName, values[propertyName]);
		}
	}

	/// <summary>
	/// Routes a named value into the entity: a null or string value goes through the str view,
	/// which parses it, while a typed value is assigned only when its runtime type matches the
	/// column exactly. Names missing from the metadata can still write to an extra column present
	/// in the row's DataTable; any other name throws.
	/// </summary>
	public override void SetProperty(string name, object value)
	{
		// Creates a row first, so setting a property on an empty entity starts a new record.
		if (this.Row == null) this.AddNew();
		
		esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
		if (col != null)
		{
			// A null value also takes this path, so SetProperty("RepGUID", null) clears the field
			// through str.RepGUID. Likewise SetProperty("CreatedOn", "2020-01-02") is parsed by
			// Convert.ToDateTime.
			if (value == null || value.GetType().ToString() == "System.String")
			{
				switch (name)
				{
					case "DiscrepGUID": this.str.DiscrepGUID = (string)value; break;
					case "Category": this.str.Category = (string)value; break;
					case "SysName": this.str.SysName = (string)value; break;
					case "Port": this.str.Port = (string)value; break;
					case "PortType": this.str.PortType = (string)value; break;
					case "Description": this.str.Description = (string)value; break;
					case "CableNo": this.str.CableNo = (string)value; break;
					case "CreatedOn": this.str.CreatedOn = (string)value; break;
					case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
					case "RepGUID": this.str.RepGUID = (string)value; break;
				}
			}
			else
			{
				// Values of any other type are silently ignored. For example, a boxed int for
				// "CreatedOn" matches no branch, and a Guid for "Category" has no case at all.
				switch (name)
				{
					case "DiscrepGUID":
						if (value.GetType().ToString() == "System.Guid")
							this.DiscrepGUID = (System.Nullable<System.Guid>)value;
						break;
					
					case "CreatedOn":
						if (value.GetType().ToString() == "System.DateTime")
							this.CreatedOn = (System.Nullable<System.DateTime>)value;
						break;
					
					case "ModifiedOn":
						if (value.GetType().ToString() == "System.DateTime")
							this.ModifiedOn = (System.Nullable<System.DateTime>)value;
						break;
					
					case "RepGUID":
						if (value.GetType().ToString() == "System.Guid")
							this.RepGUID = (System.Nullable<System.Guid>)value;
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
	#endregion
	
	#region Properties
	
	public virtual System.Nullable<System.Guid> DiscrepGUID
	{
		get
		{
			return base.GetSystemGuid("DiscrepGUID");
		}
		
		set
		{
			if(base.SetSystemGuid("DiscrepGUID", value))
				OnPropertyChanged("DiscrepGUID");
		}
	}
	
	public virtual System.String Category
	{
		get
		{
			return base.GetSystemString("Category");
		}
		
		set
		{
			if(base.SetSystemString("Category", value))
				OnPropertyChanged("Category");
		}
	}
	
	public virtual System.String SysName
	{
		get
		{
			return base.GetSystemString("SysName");
		}
		
		set
		{
			if(base.SetSystemString("SysName", value))
				OnPropertyChanged("SysName");
		}
	}
	
	public virtual System.String Port
	{
		get
		{
			return base.GetSystemString("Port");
		}
		
		set
		{
			if(base.SetSystemString("Port", value))
				OnPropertyChanged("Port");
		}
	}
	
	public virtual System.String PortType
	{
		get
		{
			return base.GetSystemString("PortType");
		}
		
		set
		{
			if(base.SetSystemString("PortType", value))
				OnPropertyChanged("PortType");
		}
	}
	
	public virtual System.String Description
	{
		get
		{
			return base.GetSystemString("Description");
		}
		
		set
		{
			if(base.SetSystemString("Description", value))
				OnPropertyChanged("Description");
		}
	}
	
	public virtual System.String CableNo
	{
		get
		{
			return base.GetSystemString("CableNo");
		}
		
		set
		{
			if(base.SetSystemString("CableNo", value))
				OnPropertyChanged("CableNo");
		}
	}
	
	public virtual System.Nullable<System.DateTime> CreatedOn
	{
		get
		{
			return base.GetSystemDateTime("CreatedOn");
		}
		
		set
		{
			if(base.SetSystemDateTime("CreatedOn", value))
				OnPropertyChanged("CreatedOn");
		}
	}
	
	public virtual System.Nullable<System.DateTime> ModifiedOn
	{
		get
		{
			return base.GetSystemDateTime("ModifiedOn");
		}
		
		set
		{
			if(base.SetSystemDateTime("ModifiedOn", value))
				OnPropertyChanged("ModifiedOn");
		}
	}
	
	public virtual System.Nullable<System.Guid> RepGUID
	{
		get
		{
			return base.GetSystemGuid("RepGUID");
		}
		
		set
		{
			if(base.SetSystemGuid("RepGUID", value))
				OnPropertyChanged("RepGUID");
		}
	}
	#endregion
	
	#region String Properties
	
	/// <summary>
	/// Created on first access and not serialised, so it is rebuilt after deserialisation. It holds
	/// a reference back to this entity, so reads and writes through it act on this entity's current
	/// row.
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
	/// Text view of each field. Getters turn null into an empty string, and setters turn null or an
	/// empty string into null before parsing.
	/// </summary>
	[Serializable]
	public sealed class esStrings
	{
		public esStrings(esDiscrepancyReport entity)
		{
			this.entity = entity;
		}
		
		public System.String DiscrepGUID
		{
			get
			{
				System.Nullable<System.Guid> data = entity.DiscrepGUID;
				// Convert.ToString on the boxed Guid uses the standard hyphenated form, e.g.
				// "3f2504e0-4f89-11d3-9a0c-0305e82c3301".
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(value == null || value.Length == 0)
					entity.DiscrepGUID = null;
				else
				{
					// new Guid throws FormatException for text that is not a GUID, and the entity
					// is left unchanged.
					Guid data = new Guid(value);
					entity.DiscrepGUID = data;
				}
			}
		}
			
		public System.String Category
		{
			get
			{
				System.String data = entity.Category;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(value == null || value.Length == 0)
					entity.Category = null;
				else
				{
					System.String data = value;
					entity.Category = data;
				}
			}
		}
			
		public System.String SysName
		{
			get
			{
				System.String data = entity.SysName;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(value == null || value.Length == 0)
					entity.SysName = null;
				else
				{
					System.String data = value;
					entity.SysName = data;
				}
			}
		}
			
		public System.String Port
		{
			get
			{
				System.String data = entity.Port;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(value == null || value.Length == 0)
					entity.Port = null;
				else
				{
					System.String data = value;
					entity.Port = data;
				}
			}
		}
			
		public System.String PortType
		{
			get
			{
				System.String data = entity.PortType;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(value == null || value.Length == 0)
					entity.PortType = null;
				else
				{
					System.String data = value;
					entity.PortType = data;
				}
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
				if(value == null || value.Length == 0)
					entity.Description = null;
				else
				{
					System.String data = value;
					entity.Description = data;
				}
			}
		}
			
		public System.String CableNo
		{
			get
			{
				System.String data = entity.CableNo;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(value == null || value.Length == 0)
					entity.CableNo = null;
				else
				{
					System.String data = value;
					entity.CableNo = data;
				}
			}
		}
			
		public System.String CreatedOn
		{
			get
			{
				System.Nullable<System.DateTime> data = entity.CreatedOn;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(value == null || value.Length == 0)
					entity.CreatedOn = null;
				else
				{
					// Convert.ToDateTime parses with the current culture, so the same text can
					// give a different date or fail under another locale.
					System.DateTime data = System.Convert.ToDateTime(value);
					entity.CreatedOn = data;
				}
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
				if(value == null || value.Length == 0)
					entity.ModifiedOn = null;
				else
				{
					System.DateTime data = System.Convert.ToDateTime(value);
					entity.ModifiedOn = data;
				}
			}
		}
			
		public System.String RepGUID
		{
			get
			{
				System.Nullable<System.Guid> data = entity.RepGUID;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(value == null || value.Length == 0)
					entity.RepGUID = null;
				else
				{
					Guid data = new Guid(value);
					entity.RepGUID = data;
				}
			}
		}
			
		private esDiscrepancyReport entity;
	}
	#endregion

	#region Query Logic
	/// <summary>
	/// Makes the query report its loaded table back to OnQueryLoaded, so the rows fill this entity.
	/// It also gives the query this entity's connection, so both use the same provider.
	/// </summary>
	protected void InitQuery(esDiscrepancyReportQuery query)
	{
		query.OnLoadDelegate = OnQueryLoaded;
		query.es.Connection = ((IEntity)this).Connection;
	}
	
	[DebuggerNonUserCode]
	protected bool OnQueryLoaded(DataTable table)
	{
		bool val = this.PopulateEntity(table);
		
		// The table is already copied into the entity before this check, so a two-row result
		// throws after the entity has been populated.
		if(this.RowCount > 1)
		{
			throw new Exception("esDiscrepancyReport can only hold one record of data");
		}
		return val;
	}
	#endregion
}
}
