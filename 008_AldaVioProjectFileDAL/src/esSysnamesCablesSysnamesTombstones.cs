/*
 * Base entity for one SysnamesCablesSysnamesTombstones row: a Guid key, a nullable Guid DeletedPK
 * and a nullable DeletedDate, accessed through EntitySpaces column accessors keyed by the
 * metadata's column names. Loading by key goes through one of two paths. The first is a dynamic
 * query that a subclass supplies through GetDynamicQuery and that InitQuery wires to
 * OnQueryLoaded. The second is the mapped load-by-key stored procedure. SetProperty sends string
 * values through the esStrings wrapper, which parses them, and sends typed values to the typed
 * properties, whose setters raise PropertyChanged when the base setter reports a change.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
			
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;
		
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSysnamesCablesSysnamesTombstones : esEntity, INotifyPropertyChanged
	{
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Returns null here, so dynamic loading depends on a subclass override that returns a
		/// query already passed to InitQuery.
		/// </summary>
		protected virtual esSysnamesCablesSysnamesTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esSysnamesCablesSysnamesTombstones()
		{
			
		}

		public esSysnamesCablesSysnamesTombstones(DataRow row)
			: base(row)
		{
			
		}

		public virtual bool LoadByPrimaryKey(Guid id)
		{
			// Any access type other than DynamicSQL takes the stored procedure path.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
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
			esSysnamesCablesSysnamesTombstonesQuery query = this.GetDynamicQuery();
			// Filters on the key. OnQueryLoaded then throws if more than one row comes back.
			query.Where(query.Id == id);
			return query.Load();
		}

        private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
        {
            esParameters parms = new esParameters();
            // The parameter name "ID" is the column name from the metadata, not the property name
            // "Id".
            parms.Add("ID", id);

            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#region SetProperties Method

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{	
			// Adds a row first, so setting a property on an empty entity creates one.
			if (this.Row == null) this.AddNew();			
	
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through str, which turns null or "" into null and
				// parses anything else. For example, "" for DeletedDate clears it, while a
				// malformed Guid string makes the Guid constructor throw FormatException.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "Id": this.str.Id = (string)value; break;						
						case "DeletedPK": this.str.DeletedPK = (string)value; break;						
						case "DeletedDate": this.str.DeletedDate = (string)value; break;							
						default: break; 
					}
				}
				else
				{
					switch (name)
					{
						case "Id": 
							// A typed value is assigned only when its runtime type matches
							// exactly; an int passed for Id falls through and is ignored without
							// error.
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
				// Names that are not mapped properties but exist as columns of the row's DataTable
				// are written raw, with no type check or change event.
				this.Row[name] = value;
			}
			else
			{
				// A name that is neither a mapped property nor a table column throws.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion		

		#region Properties


		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid(SysnamesCablesSysnamesTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemGuid returns true.
				if(base.SetSystemGuid(SysnamesCablesSysnamesTombstonesMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged("Id");
			}
		}
		
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid(SysnamesCablesSysnamesTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(SysnamesCablesSysnamesTombstonesMetadata.ColumnNames.DeletedPK, value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(SysnamesCablesSysnamesTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(SysnamesCablesSysnamesTombstonesMetadata.ColumnNames.DeletedDate, value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily. The backing field is NonSerialized, so after deserialization the
				// wrapper is rebuilt on first access.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		#endregion		

		#region String Properties

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esSysnamesCablesSysnamesTombstones entity)
			{
				this.entity = entity;
			}
			
	
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// A null value yields String.Empty rather than null, and passing that back to
					// the setter stores null again.
					return data.HasValue ? System.Convert.ToString(data) : String.Empty;
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Id = null;
					else
					{
						entity.Id = new System.Nullable<System.Guid>(new System.Guid(value));
					}
				}
			}
			
	
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data.HasValue ? System.Convert.ToString(data) : String.Empty;
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
					{
						entity.DeletedPK = new System.Nullable<System.Guid>(new System.Guid(value));
					}
				}
			}
			
	
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data.HasValue ? System.Convert.ToString(data) : String.Empty;
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
					{
						// Convert.ToDateTime parses with the current culture and throws
						// FormatException on text it cannot parse.
						entity.DeletedDate = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
					}
				}
			}
			

			private esSysnamesCablesSysnamesTombstones entity;
		}
		#endregion	

		#region Query Logic
		protected void InitQuery(esSysnamesCablesSysnamesTombstonesQuery query)
		{
			// The callback makes rows the query loads land in this entity, and the query shares
			// the entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);

			// The entity is populated before the count check, so a query matching three rows
			// leaves them loaded and still throws.
			if (this.RowCount > 1)
			{
				throw new Exception("esSysnamesCablesSysnamesTombstones can only hold one record of data");
			}

			return val;
		}
		#endregion
		
		[NonSerialized]
		private esSysnamesCablesSysnamesTombstones.esStrings esstrings = null;
	}
}
