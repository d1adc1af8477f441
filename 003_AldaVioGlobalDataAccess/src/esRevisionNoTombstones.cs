/*
 * Implements an entity that holds at most one row with the columns ID, DeletedPK and DeletedDate,
 * loaded by its Guid ID through either a dynamic query or a stored procedure. Typed properties
 * read and write the row through the base class's Get/Set helpers and raise PropertyChanged when a
 * setter reports a change. The nested esStrings wrapper exposes the same values as text and parses
 * text back. SetProperty routes loosely typed values to one or the other, and the query hook
 * rejects any load that yields more than one row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esRevisionNoTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here. LoadByPrimaryKeyDynamic calls Where on the result, so the dynamic
		/// path needs a derived class that overrides this method.
		/// </summary>
		virtual protected esRevisionNoTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esRevisionNoTombstones()
		{
		}
		
		public esRevisionNoTombstones(DataRow row) : base(row)
		{
		}
			
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Chooses the load path from the connection's SqlAccessType: DynamicSQL uses the query,
		/// and any other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(id);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(id);
			}
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(id);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(id);
			}
		}
	
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esRevisionNoTombstonesQuery query = this.GetDynamicQuery();
			query.Where
					(
							query.Id == id
					);
				
			return query.Load();
		}

		/// <summary>
		/// Passes the Guid as the parameter named ID to the procedure named in
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("ID", id);
			
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region INotifyPropertyChanged Members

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
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		#region SetProperty
		
		/// <summary>
		/// Null and string values go through str, which parses text. Other values are assigned only
		/// when their runtime type is exactly Guid or DateTime for that property and are otherwise
		/// ignored; a DateTime passed for Id changes nothing. Names unknown to the metadata fall
		/// back to a raw row column of that name, or else an Exception is thrown.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Creates a row first so the assignments below have somewhere to write.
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
						default: break;
					}
				}
				else
				{
					switch (name)
					{	
						case "Id": if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Guid?)value;
							break;
						case "DeletedPK": if (value == null || value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Guid?)value;
							break;
						case "DeletedDate": if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (System.DateTime?)value;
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
		#endregion
		
		#region Properties
	
		public virtual System.Guid? Id
		{
			get
			{
				// Property Id reads the column named ID.
				return base.GetSystemGuid("ID");
			}
			
			set
			{	
				if (base.SetSystemGuid("ID", value))
				{
					this.OnPropertyChanged("Id");
				}
			}
		}		
		
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{	
				if (base.SetSystemGuid("DeletedPK", value))
				{
					this.OnPropertyChanged("DeletedPK");
				}
			}
		}		
		
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{	
				if (base.SetSystemDateTime("DeletedDate", value))
				{
					this.OnPropertyChanged("DeletedDate");
				}
			}
		}		
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			// Built lazily and cached. Because esstrings is NonSerialized, a deserialized entity
			// recreates it on first access.
			get
			{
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
			public esStrings(esRevisionNoTombstones entity)
			{
				this.entity = entity;
			}
			
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
			
				// Null or empty text clears the value. Other text must be a format that new Guid
				// accepts, or a FormatException is thrown.
				set
				{
					if(value == null || value.Length == 0) 
						entity.Id = null;
					else
						entity.Id = new System.Guid(value);
				}
			}
				
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new System.Guid(value);
				}
			}
				
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
			
				// Parsed with Convert.ToDateTime, which follows the current culture, as does
				// Convert.ToString in the getter.
				set
				{
					if(value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			private esRevisionNoTombstones entity;
		}
		#endregion

		#region Query Logic
		protected void InitQuery(esRevisionNoTombstonesQuery query)
		{
			// Hooks OnQueryLoaded to the query and gives it this entity's connection, so the
			// query's result populates this entity.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = base.PopulateEntity(table);
			
			// Checked after PopulateEntity, so a result of two or more rows has already been
			// loaded when the exception is thrown.
			if (this.RowCount > 1)
			{
				throw new Exception("esRevisionNoTombstones can only hold one record of data");
			}
			return retVal;
		}
		#endregion	
		
		[NonSerialized]
		private esStrings esstrings;		
	}
}
