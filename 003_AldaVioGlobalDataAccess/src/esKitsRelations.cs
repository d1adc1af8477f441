/*
 * Base entity for one KitsRelations row. It offers typed nullable properties backed by the
 * EntitySpaces column accessors, a string view of the same values, and loading by the
 * KitRelationGUID key. A load either runs a dynamic query that a subclass supplies through
 * GetDynamicQuery or calls the stored procedure named in the metadata. On the dynamic path, the
 * query's load callback passes the result table to OnQueryLoaded, which fills this entity and
 * rejects more than one row. SetProperty and SetProperties route loosely typed values into the
 * typed or string setters, and each setter that reports a change raises PropertyChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public abstract class esKitsRelations : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here. The dynamic primary-key load uses the result directly, so a subclass
		/// must override this before that path runs.
		/// </summary>
		protected virtual esKitsRelationsQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esKitsRelations()
		{

		}
		
		public esKitsRelations(DataRow row)
			: base(row)
		{

		}
		
		/// <summary>
		/// Marked NonSerialized so subscribers are not carried along when the entity is serialized.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void OnPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	
		/// <summary>
		/// Picks the load path from the connection's SqlAccessType. DynamicSQL builds a WHERE on
		/// the key, and any other value calls spLoadByPrimaryKey. The method returns the result of
		/// that load.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid kitRelationGUID)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(kitRelationGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(kitRelationGUID);
		}
		
		/// <summary>
		/// Makes the same choice as the overload above, but the caller names the access type
		/// instead of reading it from the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid kitRelationGUID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(kitRelationGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(kitRelationGUID);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid kitRelationGUID)
		{
			esKitsRelationsQuery query = this.GetDynamicQuery();
			query.Where(query.KitRelationGUID == kitRelationGUID);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid kitRelationGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("KitRelationGUID", kitRelationGUID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}	
		
		#region Properties
		
		/// <summary>
		/// Each setter raises PropertyChanged only when the base SetSystem call returns true; a
		/// false result leaves listeners unnotified.
		/// </summary>
		virtual public System.Guid? KitRelationGUID
		{
			get
			{
				return base.GetSystemGuid(KitsRelationsMetadata.ColumnNames.KitRelationGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(KitsRelationsMetadata.ColumnNames.KitRelationGUID, value))
					OnPropertyChanged("KitRelationGUID");
			}
		}
		
		virtual public System.Guid? Fkkit
		{
			get
			{
				return base.GetSystemGuid(KitsRelationsMetadata.ColumnNames.Fkkit);
			}
			
			set
			{
				if(base.SetSystemGuid(KitsRelationsMetadata.ColumnNames.Fkkit, value))
					OnPropertyChanged("Fkkit");
			}
		}
		
		virtual public System.Guid? FkEquip
		{
			get
			{
				return base.GetSystemGuid(KitsRelationsMetadata.ColumnNames.FkEquip);
			}
			
			set
			{
				if(base.SetSystemGuid(KitsRelationsMetadata.ColumnNames.FkEquip, value))
					OnPropertyChanged("FkEquip");
			}
		}
		
		virtual public System.Int64? Qty
		{
			get
			{
				return base.GetSystemInt64(KitsRelationsMetadata.ColumnNames.Qty);
			}
			
			set
			{
				if(base.SetSystemInt64(KitsRelationsMetadata.ColumnNames.Qty, value))
					OnPropertyChanged("Qty");
			}
		}
		
		virtual public System.Int32? ModifiedBy
		{
			get
			{
				return base.GetSystemInt32(KitsRelationsMetadata.ColumnNames.ModifiedBy);
			}
			
			set
			{
				if(base.SetSystemInt32(KitsRelationsMetadata.ColumnNames.ModifiedBy, value))
					OnPropertyChanged("ModifiedBy");
			}
		}
		
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(KitsRelationsMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(KitsRelationsMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(KitsRelationsMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(KitsRelationsMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Created on first access and cached in esstrings. Because that field is NonSerialized, it
		/// is null after deserialization and gets rebuilt here.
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
		/// Exposes each column as text. Getters return an empty string for null. Setters treat null
		/// or empty as null and otherwise parse the text: "12" sets Qty to 12, while a malformed
		/// GUID or number throws.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esKitsRelations entity)
			{
				this.entity = entity;
			}
			
	
			public System.String KitRelationGUID
			{
				get
				{
					System.Guid? data = entity.KitRelationGUID;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.KitRelationGUID = value == string.Empty || value == null ? (System.Guid?) null : new Guid(value);
				}
			}
			
			public System.String Fkkit
			{
				get
				{
					System.Guid? data = entity.Fkkit;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.Fkkit = value == string.Empty || value == null ? (System.Guid?) null : new Guid(value);
				}
			}
			
			public System.String FkEquip
			{
				get
				{
					System.Guid? data = entity.FkEquip;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.FkEquip = value == string.Empty || value == null ? (System.Guid?) null : new Guid(value);
				}
			}
			
			public System.String Qty
			{
				get
				{
					System.Int64? data = entity.Qty;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.Qty = value == string.Empty || value == null ? (System.Int64?) null : Convert.ToInt64(value);
				}
			}
			
			public System.String ModifiedBy
			{
				get
				{
					System.Int32? data = entity.ModifiedBy;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.ModifiedBy = value == string.Empty || value == null ? (System.Int32?) null : Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Both directions go through Convert with the current culture, so text read here
			/// parses back reliably only under the same culture.
			/// </summary>
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.ModifiedOn = value == string.Empty || value == null ? (System.DateTime?) null : Convert.ToDateTime(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.CreatedOn = value == string.Empty || value == null ? (System.DateTime?) null : Convert.ToDateTime(value);
				}
			}
			
			private esKitsRelations entity;
		}
		#endregion
		
		[NonSerialized]
		private esKitsRelations.esStrings esstrings;
		
		/// <summary>
		/// Wires a query to this entity: its results come back through OnQueryLoaded, and it uses
		/// the entity's connection. KitsRelations calls this whenever it creates or receives a
		/// query.
		/// </summary>
		protected void InitQuery(esKitsRelationsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
	
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity( table );

			if (this.RowCount > 1)
			{
				throw new Exception("esKitsRelations can only hold one record of data");
			}
			
			return retVal;

		}
		
		/// <summary>
		/// The foreach casts each key to string, so a non-string key throws InvalidCastException.
		/// Entries are applied in the dictionary's enumeration order.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Creates a row first if none exists. For a name found in the metadata, a null or string
		/// value goes through the str parsers. Any other value is assigned only when its runtime
		/// type matches exactly. For example, SetProperty("Qty", "5") and SetProperty("Qty", 5L)
		/// both store 5, but an Int32 5 is ignored without error.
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
						case "KitRelationGUID": this.str.KitRelationGUID = (string)value; break; 
						case "Fkkit": this.str.Fkkit = (string)value; break; 
						case "FkEquip": this.str.FkEquip = (string)value; break; 
						case "Qty": this.str.Qty = (string)value; break; 
						case "ModifiedBy": this.str.ModifiedBy = (string)value; break; 
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break; 
						case "CreatedOn": this.str.CreatedOn = (string)value; break; 
					}
				}
				else
				{
					switch (name)
					{ 
						case "KitRelationGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.KitRelationGUID = (System.Guid?)value;
							break;
						case "Fkkit":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.Fkkit = (System.Guid?)value;
							break;
						case "FkEquip":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FkEquip = (System.Guid?)value;
							break;
						case "Qty":
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.Qty = (System.Int64?)value;
							break;
						case "ModifiedBy":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ModifiedBy = (System.Int32?)value;
							break;
						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
						default: break;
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
	}
}
