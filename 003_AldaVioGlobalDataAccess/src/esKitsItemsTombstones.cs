/*
 * Holds one tombstone record, made of an Id, the DeletedPK of a removed row and its DeletedDate,
 * on top of the EntitySpaces entity base. Loading by primary key uses either a dynamic query or a
 * stored procedure, chosen by the connection's or the caller's access type. A subclass must supply
 * GetDynamicQuery, because the base version returns null. Typed properties raise PropertyChanged
 * only when the underlying setter reports a change, and the nested esStrings wrapper converts each
 * column to and from text. SetProperty routes name and value pairs to one of these two paths
 * depending on the value's type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsItemsTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
	    #region Protected Members

		protected virtual esKitsItemsTombstonesQuery         GetDynamicQuery()        { return null; }

		public esKitsItemsTombstones()
		{
        }

		public esKitsItemsTombstones(DataRow row) : base(row)
		{
        }

		/// <summary>
		/// The connection's SqlAccessType picks the path: DynamicSQL goes through the query, and
		/// any other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(Guid id)
		{
			// This relies on a subclass override, because the base GetDynamicQuery returns null
			// and Where would then be called on null.
			esKitsItemsTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}

	    private bool LoadByPrimaryKeyStoredProcedure(Guid id)
	    {
	        esParameters parms = new esParameters();
            // The key is passed as the parameter "ID" to the procedure named by
            // es.spLoadByPrimaryKey.
            parms.Add("ID", id);
            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
	    }

    	
		#region INotifyPropertyChanged Members

		/// <summary>
		/// The delegate is marked NonSerialized so that serializing the entity does not try to
		/// serialize its subscribers.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler _PropertyChanged;

		public event PropertyChangedEventHandler PropertyChanged
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add 
			{
                _PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(_PropertyChanged, value);
			}
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove 
			{ 
				_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(_PropertyChanged, value);
			}
		}

		/// <summary>
		/// Raises the <see cref="System.ComponentModel.INotifyPropertyChanged.PropertyChanged"/>  event.
		/// </summary>
		/// <param name="propertyName">The name of the property that has been changed.</param>
		protected void OnPropertyChanged(string propertyName)
		{
			if (_PropertyChanged != null)
			{
				_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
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

		public override void SetProperty(string name, object value)
		{
		    // An entity with no row gets one from AddNew first, so the column writes below have
		    // something to write to.
		    if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{			
				// Null values and strings go through the esStrings setters, which parse the text.
				// Any other value is assigned only if its runtime type matches the column, and a
				// mismatched type is silently ignored.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Id": this.str.Id = (string)value; break;
						case "DeletedPK": this.str.DeletedPK = (string)value; break;						
						case "DeletedDate": this.str.DeletedDate = (string)value; break;
					}
				}
				else
				{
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

        public virtual System.Guid? Id
		{
			get 
			{ 
				return this.GetSystemGuid("ID");
			}
			
			set 
			{ 
				// OnPropertyChanged fires only when SetSystemGuid returns true, so assigning an
				// equal value raises no event.
				if (this.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}

        public virtual System.Guid? DeletedPK
		{
			get 
			{ 
				return this.GetSystemGuid("DeletedPK");
			}
			
			set 
			{ 
				if (this.SetSystemGuid("DeletedPK", value))
					this.OnPropertyChanged("DeletedPK");
			}
		}

        public virtual System.DateTime? DeletedDate
		{
			get 
			{ 
				return this.GetSystemDateTime("DeletedDate");
			}
			
			set 
			{ 
				if (this.SetSystemDateTime("DeletedDate", value))
					this.OnPropertyChanged("DeletedDate");
			}
		}

		/// <summary>
		/// The wrapper is created lazily and cached in esstrings, which is excluded from both XML
		/// and binary serialization.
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
		/// Every query is pointed at this entity's connection, and OnQueryLoaded is installed so
		/// that the loaded rows populate this entity.
		/// </summary>
		protected void InitQuery(esKitsItemsTombstonesQuery query)
		{
            query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;			
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The rows are loaded into the entity before the count is checked, so a result with
			// several rows throws only after it has been loaded.
			bool retVal = this.PopulateEntity(table);
            if (this.RowCount > 1) 
            {
                throw new Exception("esKitsItemsTombstones can only hold one record of data");
            }          

            return retVal;
		}		

		#region String Properties

		[System.Xml.Serialization.XmlIgnore]
		[NonSerialized]
		private esStrings esstrings;

		[Serializable]
		sealed public class esStrings
		{			
			public esStrings(esKitsItemsTombstones entity)
			{
				this.entity = entity;
			}
			
            public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A null Guid reads as an empty string rather than null.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the value. Any other text goes to the Guid
					// constructor, which throws on a malformed string.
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
					// Non-empty text is parsed with Convert.ToDateTime, which uses the current
					// culture's date format.
					if (value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			
			private esKitsItemsTombstones entity;
		}
		#endregion

		#endregion
	}
}
