/*
 * Base entity for one ConnectorsTombstones row, holding an Id key, a DeletedPK guid and a
 * DeletedDate. LoadByPrimaryKey picks dynamic SQL or the stored procedure by access type; the
 * dynamic path depends on a subclass overriding GetDynamicQuery, and InitQuery hooks OnQueryLoaded
 * so query results fill this entity. The typed setters raise PropertyChanged only when the base
 * setter returns true. SetProperty and the nested esStrings let callers assign columns by name or
 * from text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esConnectorsTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{	
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Returns null here, and the dynamic load path dereferences the result, so a subclass has
		/// to override it.
		/// </summary>
		protected virtual esConnectorsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esConnectorsTombstones() {}

		public esConnectorsTombstones(DataRow row) : base(row) {}		
		
		#region LoadByPrimaryKey
		virtual public bool LoadByPrimaryKey(System.Guid id)
		{
			// The connection's SqlAccessType decides the path: DynamicSQL builds a WHERE on ID,
			// and any other value calls the spLoadByPrimaryKey procedure.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);

			return LoadByPrimaryKeyStoredProcedure(id);
		}

		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);

			return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esConnectorsTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter is named "ID", the same name the query item Id uses for the column.
			parms.Add("ID", id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region INotifyPropertyChanged Members

		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		override public void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		override public void SetProperty(string name, object value)
		{
			// A missing row is created first, so the typed setters and the DataRow fallback have
			// somewhere to write.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// null and strings go through the esStrings parsers, which turn empty text into
				// null and parse anything else. For example, "Id" with an empty string clears the
				// key.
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
						case "Id":
							// The runtime type must match exactly, or the value is dropped without
							// error. SetProperty("Id", 5) finds the column but sets nothing,
							// because System.Int32 is not System.Guid.
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Guid?)value;
							break;
						case "DeletedPK":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Guid?)value;
							break;
						case "DeletedDate":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (System.DateTime?)value;
							break;
						default: break;
					}
				}
			}
			else if(this.Row.Table.Columns.Contains(name))
			{
				// Sets the value in the underlying DataRow
				this.Row[name] = value;
			}
			else
			{
				// Names that are neither mapped properties nor extra DataRow columns are rejected
				// here.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#region Properties
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(ConnectorsTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				if(base.SetSystemGuid(ConnectorsTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged("Id");
			}
		}

		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(ConnectorsTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(ConnectorsTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged("DeletedPK");
			}
		}

		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(ConnectorsTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(ConnectorsTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged("DeletedDate");
			}
		}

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
		#endregion

		protected void InitQuery(esConnectorsTombstonesQuery query)
		{
			// Setting OnLoadDelegate routes the query's DataTable to OnQueryLoaded, and the query
			// borrows this entity's connection.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is filled before the count check, so a result with two rows fills it and
			// then throws.
			bool result = this.PopulateEntity(table);
			if (this.RowCount > 1)
				throw new Exception("esConnectorsTombstones can only hold one record of data");
			return result;
		}

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esConnectorsTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A null Guid reads as String.Empty, not null.
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty text clears the column. Other text goes to the Guid
					// constructor, which throws FormatException when the text is not a valid Guid.
					if(value == null || value.Length == 0)
						this.entity.Id = null;
					else
						this.entity.Id = new System.Guid(value);
				}
			}

			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						this.entity.DeletedPK = null;
					else
						this.entity.DeletedPK = new System.Guid(value);
				}
			}

			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, so the same text can
					// give a different date, or fail, under another culture setting.
					if(value == null || value.Length == 0)
						this.entity.DeletedDate = null;
					else
						this.entity.DeletedDate = Convert.ToDateTime(value);
				}
			}

		
			private esConnectorsTombstones entity;
		}

	}
}
