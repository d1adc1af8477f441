/*
 * Base for a single CircuitsTombstones record holding Id, DeletedPK and DeletedDate. Loading by
 * key goes either through a dynamic query from GetDynamicQuery, which a subclass supplies, or
 * through the spLoadByPrimaryKey stored procedure. The connection's access type or the caller's
 * argument picks the path. Queries set up by InitQuery hand their result table back to
 * OnQueryLoaded, which fills this entity and rejects more than one row. Typed setters raise
 * PropertyChanged when the base setter reports true, and the nested esStrings view converts each
 * column to and from text.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCircuitsTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here, and LoadByPrimaryKeyDynamic dereferences the result, so a subclass
		/// must override it before dynamic loading is used.
		/// </summary>
		virtual protected esCircuitsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esCircuitsTombstones()
		{
		}
		
		public esCircuitsTombstones(DataRow row)
			: base(row)
		{
		}
		
		/// <summary>
		/// Any access type other than DynamicSQL falls back to the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esCircuitsTombstonesQuery query = this.GetDynamicQuery();
			// The condition goes on the query just returned; CircuitsTombstones resets its query
			// on every GetDynamicQuery call, so no earlier conditions are combined with it.
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter is named ID, so the procedure named by es.spLoadByPrimaryKey must
			// accept that name.
			parms.Add("ID", id);
			
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}



	    #region INotifyPropertyChanged Members
		/// <summary>
		/// NonSerialized so subscribers are not carried along when the entity is serialized.
		/// </summary>
		[NonSerialized]
		private System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
									
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized accessors lock the instance, so concurrent subscribe and unsubscribe
			// calls do not lose handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { _propertyChanged += value; }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { _propertyChanged -= value; }
		}		
		
		protected void OnPropertyChanged(string propertyName)
		{
			if ( _propertyChanged != null)
			{
				_propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion	
		
	
		/// <summary>
		/// Each key must be a string or the foreach cast throws; keys are applied one at a time, in
		/// the dictionary's order, through SetProperty.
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
			// Creates a row first, so values set on an empty entity have somewhere to go.
			if (this.Row == null) this.AddNew();
	
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the str converters. For example, an empty
				// string for DeletedDate sets it to null, while non-GUID text for Id makes new
				// Guid throw FormatException.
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
					// Non-string values are set only when their runtime type matches the column
					// exactly; for example, an int passed for Id is ignored without error.
					switch (name)
					{
						case "Id":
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
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			
		}

		
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(CircuitsTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemGuid returns true.
				if(base.SetSystemGuid(CircuitsTombstonesMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged("Id");
			}
		}
		
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(CircuitsTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(CircuitsTombstonesMetadata.ColumnNames.DeletedPK, value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(CircuitsTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(CircuitsTombstonesMetadata.ColumnNames.DeletedDate, value))
					this.OnPropertyChanged("DeletedDate");
			}
		}		
		
		#region String Properties
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use and kept; because the field is NonSerialized, it is rebuilt
				// here after deserialization.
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
			public esStrings(esCircuitsTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// Null reads as an empty string, and an empty or null string writes back null,
					// so the two round-trip.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.Id = null;
					else
						this.entity.Id = new Guid(value);
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.DeletedPK = null;
					else
						this.entity.DeletedPK = new Guid(value);
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Convert.ToString and Convert.ToDateTime use the current culture, so the text
					// form of DeletedDate depends on the thread's culture.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.DeletedDate = null;
					else
						this.entity.DeletedDate = Convert.ToDateTime(value);
				}
			}			
			
			private esCircuitsTombstones entity;
		}
		#endregion		
		
		#region Query Logic		
		protected void InitQuery(esCircuitsTombstonesQuery query)
		{
			// The delegate routes the loaded table to OnQueryLoaded, and the query uses this
			// entity's connection.
			query.OnLoadDelegate = OnQueryLoaded;		
			query.es.Connection = ((IEntity)this).Connection;				
		}
		
		// Called when the query has loaded its data
		// 
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			// The row count is checked only after PopulateEntity has run, so a multi-row result
			// throws after population rather than before.
			bool val = this.PopulateEntity(table);
						
			if (this.RowCount > 1)
			{
				throw new Exception("esCircuitsTombstones can only hold one record of data");
			}
			
			return val;
		}	
		#endregion			

		[NonSerialized]
		private esStrings esstrings = null;
	}
}
