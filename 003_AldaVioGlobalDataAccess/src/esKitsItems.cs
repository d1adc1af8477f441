/*
 * Base entity for the kit-item link table, keyed by the pair PkKitGUID and PkEquipGUID and built
 * on EntitySpaces' esEntity. Typed properties read and write the underlying row through the base
 * Get/Set helpers and raise PropertyChanged when the base setter reports a change; changing a key
 * also drops the cached navigation object. LoadByPrimaryKey picks dynamic SQL through the
 * subclass's GetDynamicQuery or a stored procedure, and InitQuery plus OnQueryLoaded route query
 * results into this single-row entity. esStrings gives a string view of each column, and
 * SetProperty accepts either strings or typed values by property name.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsItems : esEntity, INotifyPropertyChanged
	{				
		/// <summary>
		/// Returns null here, so a subclass must override it or LoadByPrimaryKeyDynamic fails when
		/// it calls Where on the result.
		/// </summary>
		virtual protected esKitsItemsQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esKitsItems()
		{

		}
	
		public esKitsItems(DataRow row)
			: base(row)
		{

		}

    #region LoadBy Primary Key Functions

		/// <summary>
		/// The connection's SqlAccessType decides the path: DynamicSQL builds a query, and any
		/// other value calls the stored procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid pkKitGUID, System.Guid pkEquipGUID)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			   return this.LoadByPrimaryKeyDynamic(pkKitGUID, pkEquipGUID); 
		    else
				return this.LoadByPrimaryKeyStoredProcedure(pkKitGUID, pkEquipGUID);
		}

		/// <summary>
		/// Same choice, but the caller's access type takes the place of the connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid pkKitGUID, System.Guid pkEquipGUID)
		{
		    if(sqlAccessType == esSqlAccessType.DynamicSQL)
			   return this.LoadByPrimaryKeyDynamic(pkKitGUID, pkEquipGUID); 
		    else
				return this.LoadByPrimaryKeyStoredProcedure(pkKitGUID, pkEquipGUID);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid pkKitGUID, System.Guid pkEquipGUID)
		{
		    esKitsItemsQuery query = this.GetDynamicQuery();
            // Both key columns are constrained; if the query still returns several rows,
            // OnQueryLoaded throws.
            query.Where(query.PkKitGUID == pkKitGUID, query.PkEquipGUID == pkEquipGUID);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid pkKitGUID, System.Guid pkEquipGUID)
		{
			esParameters parms = new esParameters();
			// The two keys are passed by name; this path does not use GetDynamicQuery, so it works
			// without a subclass query.
			parms.Add("PkKitGUID", pkKitGUID);
			parms.Add("PkEquipGUID", pkEquipGUID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

        #endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// NonSerialized on the event's backing field keeps subscribers out of the entity's
		/// serialized state.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			// Nothing is raised when there are no subscribers.
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region SetProperties

		/// <summary>
		/// Applies each entry through SetProperty, so an unknown key throws partway through and the
		/// entries already applied stay set.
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
			// Creates a row first so a value can be set on an entity that has not loaded or added
			// one.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings go through the esStrings converters, so null clears the column
				// and text is parsed; for example "5" for Quantity becomes 5 through
				// Convert.ToInt32. Any other runtime type must match the column's type exactly or
				// the value is ignored, as is a metadata column not named in the switch.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "PkKitGUID": this.str.PkKitGUID = (string)value; break;
						case "PkEquipGUID": this.str.PkEquipGUID = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "Quantity": this.str.Quantity = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "PkKitGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.PkKitGUID = (System.Guid?)value;
							break;

						case "PkEquipGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.PkEquipGUID = (System.Guid?)value;
							break;

						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;

						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;

						case "Quantity":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Quantity = (System.Int32?)value;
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
	
		public virtual System.Guid? PkKitGUID
		{
			get
			{
				return base.GetSystemGuid("PkKitGUID");
			}
			
			set
			{
				// When the stored key changes, the cached Kits parent is dropped so the navigation
				// getter reloads it, and both the navigation and key names are announced.
				if(base.SetSystemGuid("PkKitGUID", value))
				{
					this._UpToKitsByPkKitGUID = null;
					OnPropertyChanged("UpToKitsByPkKitGUID");
					OnPropertyChanged("PkKitGUID");
				}
			}
		}		
		
		public virtual System.Guid? PkEquipGUID
		{
			get
			{
				return base.GetSystemGuid("PkEquipGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("PkEquipGUID", value))
				{
					// Same pattern for the Equipment parent.
					this._UpToEquipmentByPkEquipGUID = null;
					OnPropertyChanged("UpToEquipmentByPkEquipGUID");
					OnPropertyChanged("PkEquipGUID");
				}
			}
		}		
		
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value)) OnPropertyChanged("CreatedOn");
			}
		}		
		
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value)) OnPropertyChanged("ModifiedOn");
			}
		}		
		
		public virtual System.Int32? Quantity
		{
			get
			{
				return base.GetSystemInt32("Quantity");
			}
			
			set
			{
				if(base.SetSystemInt32("Quantity", value)) OnPropertyChanged("Quantity");
			}
		}		
		
		/// <summary>
		/// Hidden from designers; created lazily and not serialized, so it is rebuilt on first
		/// access after deserialization.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if(esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}		

		/// <summary>
		/// Must run on each query this entity loads through: it hooks OnQueryLoaded as the load
		/// callback and gives the query this entity's connection.
		/// </summary>
		protected void InitQuery(esKitsItemsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
	
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Fills the entity from the loaded table first and then checks the one-row rule, so
			// with two or more rows it throws after populating.
			bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esKitsItems can only hold one record of data");
			}
			
			return val;
		}
	#endregion
	
	#region String Properties

		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esKitsItems entity)
			{
				this.entity = entity;
			}
			
			public System.String PkKitGUID
			{
				get
				{
					System.Guid? data = entity.PkKitGUID;
					// Null becomes an empty string; a Guid is written in its default format.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the column; other text goes to the Guid
					// constructor, which throws on a malformed value.
					if (value == null || value.Length == 0)
						entity.PkKitGUID = null;
					else
						entity.PkKitGUID = new Guid(value);
				}
			}
			
			public System.String PkEquipGUID
			{
				get
				{
					System.Guid? data = entity.PkEquipGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.PkEquipGUID = null;
					else
						entity.PkEquipGUID = new Guid(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Convert.ToString and Convert.ToDateTime both use the current culture, so the
					// text round-trips only under the same culture settings.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String Quantity
			{
				get
				{
					System.Int32? data = entity.Quantity;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 throws on non-numeric text and on values outside the Int32
					// range, such as "3000000000".
					if (value == null || value.Length == 0)
						entity.Quantity = null;
					else
						entity.Quantity = Convert.ToInt32(value);
				}
			}
			

			private esKitsItems entity;
		}
		#endregion
		
		#region Navigation Link Private Members

		/// <summary>
		/// Cache fields for the navigation getters in KitsItems; protected internal so the subclass
		/// and the key setters here can fill or clear them.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Equipment _UpToEquipmentByPkEquipGUID;

		[CLSCompliant(false)]
		protected internal Kits _UpToKitsByPkKitGUID;

		#endregion		

		[NonSerialized]
		private esKitsItems.esStrings esstrings;
	}
}
