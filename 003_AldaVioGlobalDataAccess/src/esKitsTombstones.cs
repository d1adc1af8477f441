using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// This returns null here, so a subclass must override it before dynamic SQL loading,
		/// because LoadByPrimaryKeyDynamic calls Where on the result.
		/// </summary>
		virtual protected esKitsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esKitsTombstones()
		{
		}

		public esKitsTombstones(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// The connection's access type picks the path; any value other than DynamicSQL goes to the
		/// stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(id);
			else
                return this.LoadByPrimaryKeyStoredProcedure(id);
		}

        /// <summary>
        /// Lets the caller choose the path whatever the connection is set to.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(id);
            else
                return this.LoadByPrimaryKeyStoredProcedure(id);
        }

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
            esKitsTombstonesQuery query = this.GetDynamicQuery();
            query.Where(query.Id == id);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
            esParameters parms = new esParameters();
            // The name "ID" must match the stored procedure's parameter name.
            parms.Add("ID",id);

            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

	    /// <summary>
	    /// Not serialized; the str getter rebuilds the wrapper on first use after deserialization.
	    /// </summary>
	    [NonSerialized]
		private esKitsTombstones.esStrings esstrings;

		[System.ComponentModel.Browsable(false)]
		public esKitsTombstones.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esKitsTombstones.esStrings(this);
				}

				return esstrings;
			}
		}

		#region INotifyPropertyChanged Members
        /// <summary>
        /// Subscribers are not serialized, so a deserialized entity starts with no handlers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _PropertyChangedHandlers;

		public event PropertyChangedEventHandler PropertyChanged
		{
			// Null handlers are ignored rather than combined.
			add
			{
				if (value != null)
                    _PropertyChangedHandlers += value;
			}
            remove
			{
				if (value != null)
                    _PropertyChangedHandlers -= value;
			}
		}

		protected void OnPropertyChanged(string propertyName)
		{
			if (_PropertyChangedHandlers != null)
			{
                _PropertyChangedHandlers(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		/// <summary>
		/// Every key must be a string; a key of another type fails the cast in the loop.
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
			// A row is added first so a property can be set on an entity that has no data yet.
			if (this.Row == null) this.AddNew();

            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
		     	// Null and strings go through the string wrappers, which parse them: "" clears the
		     	// column and malformed Guid text throws.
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
					// Other values are applied only when their runtime type matches the column
					// exactly; an int given for Id, for example, is dropped without error.
					switch (name)
					{
						case "Id":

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
				// A name with no metadata can still reach a raw column of the row; a name matching
				// neither throws.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid(KitsTombstonesMetadata.ColumnNames.Id);
			}

			set
			{
				// PropertyChanged is raised only when the base setter returns true.
				if(base.SetSystemGuid(KitsTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged("Id");
			}
		}

		virtual public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid(KitsTombstonesMetadata.ColumnNames.DeletedPK);
			}

			set
			{
				if(base.SetSystemGuid(KitsTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged("DeletedPK");
			}
		}

		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(KitsTombstonesMetadata.ColumnNames.DeletedDate);
			}

			set
			{
				if(base.SetSystemDateTime(KitsTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged("DeletedDate");
			}
		}

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esKitsTombstones entity)
			{
				this.entity = entity;
			}

			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// Null or empty text clears the column; any other text must parse as a Guid or
					// the Guid constructor throws.
					if (value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new Guid(value);
				}
			}

			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new Guid(value);
				}
			}

			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					if (data == null) return String.Empty;
					// Both formatting and parsing use the current culture, so text written under
					// one culture may not parse back under another.
					return Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}

			private esKitsTombstones entity;
		}

		protected void InitQuery(esKitsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The rows are loaded before the count check, so when a result has more than one row
			// the entity is already populated as the exception is thrown.
			bool dataFound = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esKitsTombstones can only hold one record of data");
			}
			return dataFound;
		}
	}
}
