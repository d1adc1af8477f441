/*
 * Abstract base for the Manufacturers entity. Typed properties read and write this entity's row
 * through the base Get/Set helpers, and raise PropertyChanged only when a setter reports a change.
 * LoadByPrimaryKey uses either a dynamic query from the overridable GetDynamicQuery or the stored
 * procedure named in es.spLoadByPrimaryKey, chosen by the access type. A dynamic query's results
 * come back through OnQueryLoaded, which fills the entity and rejects more than one row.
 * SetProperty sends string or null values through the esStrings text wrapper, other values to the
 * matching typed property, and names without metadata straight to the row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esManufacturers : esEntity, INotifyPropertyChanged
	{		
		#region Constructors
		
		public esManufacturers()
		{
		}
		
		public esManufacturers(DataRow row)
			: base(row)
		{
		}
		
		#endregion
		
		#region OnPropertyChanged
		
		/// <summary>
		/// Handlers are not serialized with the entity; after deserialization the event has no
		/// subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The event field is null when no handler is attached, hence the check.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
 			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
		#region IntitializeQuery, ApplyFilters, and ApplySorts Methods
		
		/// <summary>
		/// Returns null here, and LoadByPrimaryKeyDynamic calls Where on the result, so dynamic
		/// loading needs a subclass override (Manufacturers supplies one).
		/// </summary>
		protected virtual esManufacturersQuery GetDynamicQuery()
		{
			return null;
		}
	
		#endregion
		
		#region InitializeQuery
		
		/// <summary>
		/// Routes the query's result table into this entity and runs the query on this entity's
		/// connection.
		/// </summary>
		protected void InitQuery(esManufacturersQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;

			query.es.Connection = ((IEntity)this).Connection;
		}
		#endregion
			
		#region Query Logic
			
		/// <summary>
		/// The entity is populated before the row check, so a query matching two rows fills the
		/// entity and then throws. A match of zero or one row returns PopulateEntity's result.
		/// </summary>
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esManufacturers can only hold one record of data");
			}
			
			return retVal;
		}		
		
			
		#endregion
		
		#region Load
		/// <summary>
		/// Any access type other than DynamicSQL, taken from this entity's connection, uses the
		/// stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid manuGUID)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(manuGUID);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(manuGUID);
			}
		}
		
		/// <summary>
		/// Same as the overload above, but the caller's access type replaces the connection's
		/// setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid manuGUID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(manuGUID);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(manuGUID);
			}
		}

		/// <summary>
		/// Adds ManuGUID == key to the query from GetDynamicQuery; in Manufacturers that is the
		/// cached query, so earlier conditions stay on it.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid manuGUID)
		{
			esManufacturersQuery query = GetDynamicQuery();
			query.Where(query.ManuGUID == manuGUID);
			return query.Load();
		}
		
		/// <summary>
		/// The parameter name "ManuGUID" must match the stored procedure's parameter.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid manuGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("ManuGUID",manuGUID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties


		/// <summary>
		/// Applies the entries one by one, so an unknown name throws after the earlier entries are
		/// already set. Keys must be strings, because the loop casts each one.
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
			// With no row loaded, AddNew creates one, so setting a property on an empty entity
			// starts a new record.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings go through esStrings, which parses the text; null or "" clears
				// the column. Example: "true" for DisplayInEquipment sets true. ManufacturerImage
				// has no case here, so a string or null for it is ignored.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "ManuGUID": this.str.ManuGUID = (System.String)value; break;
						case "ManufacturerID": this.str.ManufacturerID = (System.String)value; break;
						case "ManufacturerName": this.str.ManufacturerName = (System.String)value; break;
						case "DisplayInEquipment": this.str.DisplayInEquipment = (System.String)value; break;
						case "DisplayInCableTypes": this.str.DisplayInCableTypes = (System.String)value; break;
						case "ManfacturerWebSite": this.str.ManfacturerWebSite = (System.String)value; break;
						case "UserAdded": this.str.UserAdded = (System.String)value; break;
						case "ModifiedBy": this.str.ModifiedBy = (System.String)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (System.String)value; break;
						case "CreatedOn": this.str.CreatedOn = (System.String)value; break;
					}
				}
				else
				{
					// A value is assigned only when its runtime type matches exactly. An Int64 for
					// ModifiedBy, or a non-string for ManufacturerName, reaches no assignment and
					// is silently ignored.
					if (value != null)
					{
						switch (name)
						{ 
							case "ManuGUID":
								if (value.GetType().ToString() == "System.Guid")
									this.ManuGUID = (System.Guid?)value;
								break;
							case "DisplayInEquipment":
								if (value.GetType().ToString() == "System.Boolean")
									this.DisplayInEquipment = (System.Boolean?)value;
								break;
							case "DisplayInCableTypes":
								if (value.GetType().ToString() == "System.Boolean")
									this.DisplayInCableTypes = (System.Boolean?)value;
								break;
							case "ManufacturerImage":
								if (value.GetType().ToString() == "System.Byte[]")
									this.ManufacturerImage = (System.Byte[])value;
								break;
							case "ModifiedBy":
								if (value.GetType().ToString() == "System.Int32")
									this.ModifiedBy = (System.Int32?)value;
								break;
							case "ModifiedOn":
								if (value.GetType().ToString() == "System.DateTime")
									this.ModifiedOn = (System.DateTime?)value;
								break;
							case "CreatedOn":
								if (value.GetType().ToString() == "System.DateTime" || value == null)
									this.CreatedOn = (System.DateTime?)value;
								break;
						}
					}
				}
			}
			else
			{
				// Names without property metadata are written straight to the row when its table
				// has that column; otherwise SetProperty throws.
				if (this.Row.Table.Columns.Contains(name))
				{
					this.Row[name] = value;
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}
	
		/// <summary>
		/// Maps to Manufacturers.ManuGUID
		/// </summary>
		virtual public System.Guid? ManuGUID
		{
			get
			{
				// Returns null when the column holds no value.
				return base.GetSystemGuid(ManufacturersMetadata.ColumnNames.ManuGUID);
			}
			
			set
			{
				// The Set helpers return true only when the value changed, so assigning the
				// current value raises no PropertyChanged. Every property setter below follows
				// this pattern.
				if(base.SetSystemGuid(ManufacturersMetadata.ColumnNames.ManuGUID, value))
					OnPropertyChanged(ManufacturersMetadata.PropertyNames.ManuGUID);
			}
		}
		
		/// <summary>
		/// Maps to Manufacturers.ManufacturerID
		/// </summary>
		virtual public System.String ManufacturerID
		{
			get
			{
				return base.GetSystemString(ManufacturersMetadata.ColumnNames.ManufacturerID);
			}
			
			set
			{
				if(base.SetSystemString(ManufacturersMetadata.ColumnNames.ManufacturerID, value))
					OnPropertyChanged(ManufacturersMetadata.PropertyNames.ManufacturerID);
			}
		}
		
		/// <summary>
		/// Maps to Manufacturers.ManufacturerName
		/// </summary>
		virtual public System.String ManufacturerName
		{
			get
			{
				return base.GetSystemString(ManufacturersMetadata.ColumnNames.ManufacturerName);
			}
			
			set
			{
				if(base.SetSystemString(ManufacturersMetadata.ColumnNames.ManufacturerName, value))
					OnPropertyChanged(ManufacturersMetadata.PropertyNames.ManufacturerName);
			}
		}
		
		/// <summary>
		/// Maps to Manufacturers.DisplayInEquipment
		/// </summary>
		virtual public System.Boolean? DisplayInEquipment
		{
			get
			{
				return base.GetSystemBoolean(ManufacturersMetadata.ColumnNames.DisplayInEquipment);
			}
			
			set
			{
				if(base.SetSystemBoolean(ManufacturersMetadata.ColumnNames.DisplayInEquipment, value))
					OnPropertyChanged(ManufacturersMetadata.PropertyNames.DisplayInEquipment);
			}
		}
		
		/// <summary>
		/// Maps to Manufacturers.DisplayInCableTypes
		/// </summary>
		virtual public System.Boolean? DisplayInCableTypes
		{
			get
			{
				return base.GetSystemBoolean(ManufacturersMetadata.ColumnNames.DisplayInCableTypes);
			}
			
			set
			{
				if(base.SetSystemBoolean(ManufacturersMetadata.ColumnNames.DisplayInCableTypes, value))
					OnPropertyChanged(ManufacturersMetadata.PropertyNames.DisplayInCableTypes);
			}
		}
		
		/// <summary>
		/// Maps to Manufacturers.ManfacturerWebSite
		/// </summary>
		virtual public System.String ManfacturerWebSite
		{
			get
			{
				return base.GetSystemString(ManufacturersMetadata.ColumnNames.ManfacturerWebSite);
			}
			
			set
			{
				if(base.SetSystemString(ManufacturersMetadata.ColumnNames.ManfacturerWebSite, value))
					OnPropertyChanged(ManufacturersMetadata.PropertyNames.ManfacturerWebSite);
			}
		}
		
		/// <summary>
		/// Maps to Manufacturers.ManufacturerImage
		/// </summary>
		virtual public System.Byte[] ManufacturerImage
		{
			get
			{
				return base.GetSystemByteArray(ManufacturersMetadata.ColumnNames.ManufacturerImage);
			}
			
			set
			{
				if(base.SetSystemByteArray(ManufacturersMetadata.ColumnNames.ManufacturerImage, value))
					OnPropertyChanged(ManufacturersMetadata.PropertyNames.ManufacturerImage);
			}
		}
		
		/// <summary>
		/// Maps to Manufacturers.UserAdded
		/// </summary>
		virtual public System.String UserAdded
		{
			get
			{
				return base.GetSystemString(ManufacturersMetadata.ColumnNames.UserAdded);
			}
			
			set
			{
				if(base.SetSystemString(ManufacturersMetadata.ColumnNames.UserAdded, value))
					OnPropertyChanged(ManufacturersMetadata.PropertyNames.UserAdded);
			}
		}
		
		/// <summary>
		/// Maps to Manufacturers.ModifiedBy
		/// </summary>
		virtual public System.Int32? ModifiedBy
		{
			get
			{
				return base.GetSystemInt32(ManufacturersMetadata.ColumnNames.ModifiedBy);
			}
			
			set
			{
				if(base.SetSystemInt32(ManufacturersMetadata.ColumnNames.ModifiedBy, value))
					OnPropertyChanged(ManufacturersMetadata.PropertyNames.ModifiedBy);
			}
		}
		
		/// <summary>
		/// Maps to Manufacturers.ModifiedOn
		/// </summary>
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(ManufacturersMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(ManufacturersMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged(ManufacturersMetadata.PropertyNames.ModifiedOn);
			}
		}
		
		/// <summary>
		/// Maps to Manufacturers.CreatedOn
		/// </summary>
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(ManufacturersMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(ManufacturersMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged(ManufacturersMetadata.PropertyNames.CreatedOn);
			}
		}
		#endregion
		
		#region String Properties

		/// <summary>
		/// Text view of the typed properties. Getters turn null into "", and setters turn null or
		/// "" into null and otherwise convert the text. ManufacturerImage has no string form.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esManufacturers entity)
			{
				this.entity = entity;
			}
			
			public System.String ManuGUID
			{
				get
				{
					System.Guid? data = entity.ManuGUID;
					// A Guid is formatted by its ToString, the hyphenated 32-digit form.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Malformed text throws FormatException from the Guid constructor.
					if(value == null || value.Length == 0)
						entity.ManuGUID = null;
					else
						entity.ManuGUID = new System.Guid(value);
				}
			}
				
			public System.String ManufacturerID
			{
				get
				{
					System.String data = entity.ManufacturerID;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManufacturerID = null;
					else
						entity.ManufacturerID = Convert.ToString(value);
				}
			}
				
			public System.String ManufacturerName
			{
				get
				{
					System.String data = entity.ManufacturerName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManufacturerName = null;
					else
						entity.ManufacturerName = Convert.ToString(value);
				}
			}
				
			public System.String DisplayInEquipment
			{
				get
				{
					System.Boolean? data = entity.DisplayInEquipment;
					// Formats as "True" or "False".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "true" or "false" in any case; "1" or "yes" throws
					// FormatException.
					if(value == null || value.Length == 0)
						entity.DisplayInEquipment = null;
					else
						entity.DisplayInEquipment = Convert.ToBoolean(value);
				}
			}
				
			public System.String DisplayInCableTypes
			{
				get
				{
					System.Boolean? data = entity.DisplayInCableTypes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DisplayInCableTypes = null;
					else
						entity.DisplayInCableTypes = Convert.ToBoolean(value);
				}
			}
				
			public System.String ManfacturerWebSite
			{
				get
				{
					System.String data = entity.ManfacturerWebSite;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManfacturerWebSite = null;
					else
						entity.ManfacturerWebSite = Convert.ToString(value);
				}
			}
			

				
			public System.String UserAdded
			{
				get
				{
					System.String data = entity.UserAdded;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserAdded = null;
					else
						entity.UserAdded = Convert.ToString(value);
				}
			}
				
			public System.String ModifiedBy
			{
				get
				{
					System.Int32? data = entity.ModifiedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Example: "42" sets 42, "abc" throws FormatException, and "3000000000" throws
					// OverflowException.
					if(value == null || value.Length == 0)
						entity.ModifiedBy = null;
					else
						entity.ModifiedBy = Convert.ToInt32(value);
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					// Date text uses the current culture, so "01/02/2020" may parse as a different
					// day on a machine with other settings.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			

			private esManufacturers entity;
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Built on first use and bound to this entity; it is not serialized, so after
				// deserialization it is rebuilt on the next access.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}	
		
		[NonSerialized]
		private esStrings esstrings = null;
		#endregion			

	}
}
