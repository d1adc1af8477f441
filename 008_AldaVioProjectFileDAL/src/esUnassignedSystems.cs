/*
 * Holds the column-level behaviour of an UnassignedSystems entity: typed accessors over the row,
 * change notification, text conversion, setting values by name, and loading by primary key. Each
 * typed setter writes through a base Set method and raises PropertyChanged only when that method
 * reports a change. SetProperty sends strings and null through the esStrings helper and other
 * values through the typed properties after an exact type check. LoadByPrimaryKey uses dynamic SQL
 * or a stored procedure, and the dynamic path rejects results with more than one row.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUnassignedSystems : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		[NonSerialized]
		private PropertyChangedEventHandler hf;

		public esUnassignedSystems()
		{
		}

		public esUnassignedSystems(DataRow row)
			: base(row)
		{
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized add and remove lock on the instance, so concurrent subscriptions do not
			// overwrite each other's combined delegate.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.hf = (PropertyChangedEventHandler)System.Delegate.Combine(this.hf, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.hf = (PropertyChangedEventHandler)System.Delegate.Remove(this.hf, value);
			}
		}

		protected void OnPropertyChanged(string propertyName)
		{
			if (this.hf != null)
			{
				hf(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Returns null here; the derived entity overrides it to supply the query that
		/// LoadByPrimaryKeyDynamic uses.
		/// </summary>
		protected virtual esUnassignedSystemsQuery GetDynamicQuery()
		{
			return null;
		}

		public override void SetProperties(IDictionary values)
		{
			// Applies each key in turn through SetProperty, so an unknown name throws partway
			// through and leaves the earlier keys already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Creates a row first so a brand-new entity can be filled by name.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Strings and null are parsed by esStrings. For example, SetProperty("FKDrawing",
				// "") sets FKDrawing to null, while a string that is not a GUID throws from the
				// Guid constructor.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "SysNameGUID": this.str.SysNameGUID = (string)value; break;							
						case "FKDrawing": this.str.FKDrawing = (string)value; break;							
						case "FigureHandle": this.str.FigureHandle = (string)value; break;							
						case "Manufacturer": this.str.Manufacturer = (string)value; break;							
						case "EquipmentName": this.str.EquipmentName = (string)value; break;							
						case "EntityType": this.str.EntityType = (string)value; break;							
						case "CurrentProjectRevision": this.str.CurrentProjectRevision = (string)value; break;							
						case "CreatedOn": this.str.CreatedOn = (string)value; break;							
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;							
						case "FigureID": this.str.FigureID = (string)value; break;							
					}
				}
				else
				{
					// Non-string values are accepted only for GUID and DateTime columns, and only
					// when the runtime type matches exactly. A value of any other type, or a
					// non-string for a string column, is ignored without error.
					switch (name)
					{
						case "SysNameGUID":			
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SysNameGUID = (System.Guid?)value;
							break;
						case "FKDrawing":			
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FKDrawing = (System.Guid?)value;
							break;
						case "CreatedOn":			
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
						case "ModifiedOn":			
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						case "FigureID":			
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FigureID = (System.Guid?)value;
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

		public virtual System.Guid? SysNameGUID
		{
			get
			{
				return base.GetSystemGuid(UnassignedSystemsMetadata.ColumnNames.SysNameGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(UnassignedSystemsMetadata.ColumnNames.SysNameGUID, value))
					this.OnPropertyChanged("SysNameGUID");
			}
		}
		
		public virtual System.Guid? FKDrawing
		{
			get
			{
				return base.GetSystemGuid(UnassignedSystemsMetadata.ColumnNames.FKDrawing);
			}
			
			set
			{
				// When the key changes, the cached parent is dropped so the next
				// UpToDrawingsByFKDrawing read loads the parent for the new key. Both the
				// navigation property and the key raise notifications.
				if(base.SetSystemGuid(UnassignedSystemsMetadata.ColumnNames.FKDrawing, value))
				{
					this._UpToDrawingsByFKDrawing = null;
					this.OnPropertyChanged("UpToDrawingsByFKDrawing");
					this.OnPropertyChanged("FKDrawing");
				}
			}
		}
		
		[CLSCompliant(false)]
		protected internal Drawings _UpToDrawingsByFKDrawing;
		
		public virtual string FigureHandle
		{
			get
			{
				return base.GetSystemString(UnassignedSystemsMetadata.ColumnNames.FigureHandle);
			}
			
			set
			{
				if(base.SetSystemString(UnassignedSystemsMetadata.ColumnNames.FigureHandle, value))
					this.OnPropertyChanged("FigureHandle");
			}
		}
		
		public virtual string Manufacturer
		{
			get
			{
				return base.GetSystemString(UnassignedSystemsMetadata.ColumnNames.Manufacturer);
			}
			
			set
			{
				if(base.SetSystemString(UnassignedSystemsMetadata.ColumnNames.Manufacturer, value))
					this.OnPropertyChanged("Manufacturer");
			}
		}
		
		public virtual string EquipmentName
		{
			get
			{
				return base.GetSystemString(UnassignedSystemsMetadata.ColumnNames.EquipmentName);
			}
			
			set
			{
				if(base.SetSystemString(UnassignedSystemsMetadata.ColumnNames.EquipmentName, value))
					this.OnPropertyChanged("EquipmentName");
			}
		}
		
		public virtual string EntityType
		{
			get
			{
				return base.GetSystemString(UnassignedSystemsMetadata.ColumnNames.EntityType);
			}
			
			set
			{
				if(base.SetSystemString(UnassignedSystemsMetadata.ColumnNames.EntityType, value))
					this.OnPropertyChanged("EntityType");
			}
		}
		
		public virtual string CurrentProjectRevision
		{
			get
			{
				return base.GetSystemString(UnassignedSystemsMetadata.ColumnNames.CurrentProjectRevision);
			}
			
			set
			{
				if(base.SetSystemString(UnassignedSystemsMetadata.ColumnNames.CurrentProjectRevision, value))
					this.OnPropertyChanged("CurrentProjectRevision");
			}
		}
		
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(UnassignedSystemsMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(UnassignedSystemsMetadata.ColumnNames.CreatedOn, value))
					this.OnPropertyChanged("CreatedOn");
			}
		}
		
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(UnassignedSystemsMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(UnassignedSystemsMetadata.ColumnNames.ModifiedOn, value))
					this.OnPropertyChanged("ModifiedOn");
			}
		}
		
		public virtual System.Guid? FigureID
		{
			get
			{
				return base.GetSystemGuid(UnassignedSystemsMetadata.ColumnNames.FigureID);
			}
			
			set
			{
				if(base.SetSystemGuid(UnassignedSystemsMetadata.ColumnNames.FigureID, value))
				{
					this._UpToDrawingsByFKDrawing = null;
					this.OnPropertyChanged("UpToDrawingsByFKDrawing");
					this.OnPropertyChanged("FigureID");
				}
			}
		}
		
		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use and reused afterwards. The backing field is NonSerialized,
				// so a deserialized entity builds a new one.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}

		/// <summary>
		/// Presents every column as text. Getters turn null into an empty string and setters turn
		/// null or empty into null, so "" and null are treated alike in both directions.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esUnassignedSystems entity)
			{
				this.entity = entity;
			}
			public System.String SysNameGUID
			{
				get
				{
					System.Guid? data = entity.SysNameGUID;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// A non-empty value must be in a format the Guid constructor accepts;
					// otherwise it throws FormatException and the column keeps its old value.
					if(value == null || value.Length == 0) 
						this.entity.SysNameGUID = null;
					else 
						this.entity.SysNameGUID = new System.Guid(value);
				}
			}
			
			public System.String FKDrawing
			{
				get
				{
					System.Guid? data = entity.FKDrawing;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.FKDrawing = null;
					else 
						this.entity.FKDrawing = new System.Guid(value);
				}
			}
			
			public System.String FigureHandle
			{
				get
				{
					System.String data = entity.FigureHandle;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.FigureHandle = null;
					else 
						this.entity.FigureHandle = Convert.ToString(value);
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
					if(value == null || value.Length == 0) 
						this.entity.Manufacturer = null;
					else 
						this.entity.Manufacturer = Convert.ToString(value);
				}
			}
			
			public System.String EquipmentName
			{
				get
				{
					System.String data = entity.EquipmentName;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.EquipmentName = null;
					else 
						this.entity.EquipmentName = Convert.ToString(value);
				}
			}
			
			public System.String EntityType
			{
				get
				{
					System.String data = entity.EntityType;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.EntityType = null;
					else 
						this.entity.EntityType = Convert.ToString(value);
				}
			}
			
			public System.String CurrentProjectRevision
			{
				get
				{
					System.String data = entity.CurrentProjectRevision;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.CurrentProjectRevision = null;
					else 
						this.entity.CurrentProjectRevision = Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Formats with Convert.ToString under the current culture, so the text differs
					// between culture settings.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Parses with Convert.ToDateTime under the current culture. Text written by
					// the getter on a machine with another culture may fail or give a different
					// date.
					if(value == null || value.Length == 0) 
						this.entity.CreatedOn = null;
					else 
						this.entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ModifiedOn = null;
					else 
						this.entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String FigureID
			{
				get
				{
					System.Guid? data = entity.FigureID;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.FigureID = null;
					else 
						this.entity.FigureID = new System.Guid(value);
				}
			}
			

			private esUnassignedSystems entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings = null;

		/// <summary>
		/// Picks the load path from the connection's SqlAccessType; the second overload lets the
		/// caller choose the path explicitly.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid sysNameGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(sysNameGUID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(sysNameGUID);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid sysNameGUID)
		{ 
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(sysNameGUID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(sysNameGUID);
		}

		#region Dynamic/StoredProcedure Code
		
		private bool LoadByPrimaryKeyDynamic(System.Guid sysNameGUID)
		{
			// The derived GetDynamicQuery resets its cached query and returns a new one, so
			// conditions from an earlier load do not stack with this key.
			esUnassignedSystemsQuery query = this.GetDynamicQuery();
			query.Where(query.SysNameGUID == sysNameGUID);
			return query.Load();
		}
	
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid sysNameGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name must match what the stored procedure named by
			// es.spLoadByPrimaryKey expects.
			parms.Add("SysNameGUID",sysNameGUID);

			return base.Load(esQueryType.StoredProcedure, 
				this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion

		/// <summary>
		/// Routes loaded tables to OnQueryLoaded and gives the query this entity's connection, so
		/// each query built in UnassignedSystems fills this entity.
		/// </summary>
		protected void InitQuery(esUnassignedSystemsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Populates the entity first, then throws if the table held more than one row. A
			// zero-row result simply returns what PopulateEntity reports.
			bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esUnassignedSystems can only hold one record of data");
			}
			
			return val;

		}
	}
}
