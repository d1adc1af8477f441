/*
 * Base for a single unassigned-systems tombstone. It provides typed Id, DeletedPK and DeletedDate
 * properties over the row's ID, DeletedPK and DeletedDate columns, a string view of them, and
 * name-based setters. Loading by primary key goes either through a dynamic query from a derived
 * GetDynamicQuery or through the stored procedure named by es.spLoadByPrimaryKey. Query results
 * pass through OnQueryLoaded, which allows at most one row. The property setters raise
 * PropertyChanged when the base setter reports true.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUnassignedSystemsTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here. The dynamic key load uses the result directly, so DynamicSQL loading
		/// needs a derived class that overrides this method.
		/// </summary>
		protected virtual esUnassignedSystemsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esUnassignedSystemsTombstones()
		{

		}
		
		public esUnassignedSystemsTombstones(DataRow row)
			: base(row)
		{

		}


		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// Picks the load path from the connection's SqlAccessType: DynamicSQL builds a query,
			// and any other value uses the stored procedure.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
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

		#region Dynamic Sql
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esUnassignedSystemsTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		#endregion
		

		#region StoredProceures
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter is named ID, after the column, not after the Id property.
			parms.Add("ID",id);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#endregion
		
		#region INotifyPropertyChanged Members

		[NonSerialized]
		private PropertyChangedEventHandler propertyChanged;
		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.propertyChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.propertyChanged -= value;
			}
		}

		protected void OnPropertyChanged(string propertyName)
		{
			if(this.propertyChanged != null)
			{
				this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion



		#region SetProperty - Generic Setter
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Setting a value before any load first creates a new row to write into.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
						
			if (col != null)
			{
				// Null values and strings go through the str view, which parses text. For example,
				// null or an empty string for Id sets Id to null, and text that is not a Guid
				// makes the Guid constructor throw a FormatException.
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
					
							// Only an exact runtime type match is assigned. An int for DeletedPK,
							// or a DateTimeOffset for DeletedDate, falls through and is silently
							// ignored.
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
				
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Names that are not properties but are columns of the row's table are written
				// straight into the DataRow, with no type check and no PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		#endregion
		
		

		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// PropertyChanged fires only when SetSystemGuid returns true. The event carries
				// the property name Id, while the column is named ID.
				if(base.SetSystemGuid("ID", value))
				{
					OnPropertyChanged("Id");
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
				if(base.SetSystemGuid("DeletedPK", value))
				{
					OnPropertyChanged("DeletedPK");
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
				if(base.SetSystemDateTime("DeletedDate", value))
				{
					OnPropertyChanged("DeletedDate");
				}
			}
		}
	
		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use and not serialized, so it is recreated after
				// deserialization.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		

		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esUnassignedSystemsTombstones entity)
			{
				this.entity = entity;
			}
			private esUnassignedSystemsTombstones entity;

			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// Null maps to an empty string, so reading through str never returns null.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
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
					if (value == null || value.Length == 0)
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
				
				set
				{
					// Null or empty text clears the value. Other text is parsed by
					// Convert.ToDateTime using the current culture, which throws a FormatException
					// on unparsable text.
					if (value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}

		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(esUnassignedSystemsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntity)this).Connection;
		}

		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool dataFound = this.PopulateEntity(table);

			// This entity holds one record, so a query returning more than one row throws, even
			// though PopulateEntity has already run.
			if (this.RowCount > 1)
			{
				throw new Exception("esUnassignedSystemsTombstones can only hold one record of data");
			}

			return dataFound;
		}
		#endregion		
		
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
