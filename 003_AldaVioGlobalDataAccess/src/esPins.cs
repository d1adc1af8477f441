/*
 * Holds the column-level behaviour for one Pins row: typed getters and setters over the underlying
 * row, change notification, loading by primary key and setting values by property name. Each typed
 * setter writes through the esEntity base and raises PropertyChanged only when the base reports a
 * change. LoadByPrimaryKey picks dynamic SQL or a stored procedure. The dynamic path takes its
 * query from GetDynamicQuery, overridden in Pins, and that query's load callback, OnQueryLoaded,
 * fills the entity and rejects more than one row. The nested esStrings wrapper reads and writes
 * every column as text, and SetProperty routes string input through it.
 */
using System;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'Pins' table
	/// </summary>

	[Serializable]
	abstract public class esPins : EntitySpaces.Core.esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Backing delegate for PropertyChanged; marked NonSerialized, so subscribers are not
		/// carried through serialization.
		/// </summary>
		[NonSerialized]
		private System.ComponentModel.PropertyChangedEventHandler al;
        /// <summary>
        /// Returns null here; the dynamic load path depends on a derived class overriding it with a
        /// real query.
        /// </summary>
        protected virtual esPinsQuery GetDynamicQuery()
        {
            return null;
        }

		public esPins()
		{
		}

		public esPins(System.Data.DataRow row) : base(row) {}

		/// <summary>
		/// The connection's configured access type chooses between a dynamic query and the stored
		/// procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid pinoutGUID)
		{
            if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(pinoutGUID);
            else
                return this.LoadByPrimaryKeyStoredProcedure(pinoutGUID);
		}

        /// <summary>
        /// Same choice as the overload above, but the caller picks the access type; anything other
        /// than DynamicSQL goes to the stored procedure.
        /// </summary>
        public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid pinoutGUID)
		{
            if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(pinoutGUID);
            else
                return this.LoadByPrimaryKeyStoredProcedure(pinoutGUID);
		}

        private bool LoadByPrimaryKeyDynamic(System.Guid pinoutGUID)
        {
            // Adds the key condition to the shared query; loading calls OnQueryLoaded, which fills
            // this entity.
            esPinsQuery query = this.GetDynamicQuery();
            query.Where(query.PinoutGUID == pinoutGUID);
            return query.Load();
        }

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid pinoutGUID)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter name has to match the stored procedure's parameter.
			parms.Add("PinoutGUID", pinoutGUID);
			return base.Load(EntitySpaces.Interfaces.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region INotifyPropertyChanged Members

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{ 
		    // Synchronized locks on the entity instance, so concurrent subscribe and unsubscribe
		    // calls do not overwrite each other's delegate update.
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    add
		    {
                this.al += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.al -= value;
            }
        } 
 
		/// <summary>
		/// Does nothing when there are no subscribers.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (this.al != null)
			{
				this.al(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		/// <summary>
		/// Applies the keys one at a time in enumeration order; an unknown key throws and leaves
		/// keys applied before it in place.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
            // Creating a row first lets a brand-new entity accept values before anything was
            // loaded.
            if (this.Row == null) this.AddNew();
            
            EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
            if (col != null)
			{
                // Null and string values go through the esStrings parsers:
                // SetProperty("PinOutKey", "42") stores 42, "" stores null, and text that is not a
                // number makes Convert.ToInt32 throw.
                if (value == null || value.GetType().ToString() == "System.String")
                {
                    // Use the strongly typed property
                    switch (name)
				    {
						case "PinoutGUID": this.str.PinoutGUID = (string)value; break;
						case "FkConnector": this.str.FkConnector = (string)value; break;
						case "PinOutKey": this.str.PinOutKey = (string)value; break;
						case "ConnectorKey": this.str.ConnectorKey = (string)value; break;
						case "ConnectorName": this.str.ConnectorName = (string)value; break;
						case "ProfileName": this.str.ProfileName = (string)value; break;
						case "PinNumber": this.str.PinNumber = (string)value; break;
						case "Function": this.str.Function = (string)value; break;
						case "Conductor": this.str.Conductor = (string)value; break;
						case "JumperedTo": this.str.JumperedTo = (string)value; break;
						case "ModifiedBy": this.str.ModifiedBy = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
					}
                }
                else
                {
                    // Other values are assigned only when their runtime type matches the column
                    // exactly: an Int32 42 is stored for PinOutKey, but a long 42L matches no
                    // check and the column is left unchanged. String columns have no case here, so
                    // a non-string value for one of them is also left unapplied.
                    switch (name)
				    {
						case "PinoutGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.PinoutGUID = (System.Guid?)value;
							break;
						case "FkConnector":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FkConnector = (System.Guid?)value;
							break;
						case "PinOutKey":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.PinOutKey = (System.Int32?)value;
							break;
						case "ConnectorKey":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ConnectorKey = (System.Int32?)value;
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
					}
                }
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Set the non-typed column directly
				this.Row[name] = value;
			}
			else
			{
				// Newly added property that hasn't been regenerated
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Each typed property reads and writes its column through the esEntity base; the Set call
		/// returns true only when the stored value changed, and only then is PropertyChanged
		/// raised.
		/// </summary>
		virtual public System.Guid? PinoutGUID
		{
			get
			{
				return base.GetSystemGuid(PinsMetadata.ColumnNames.PinoutGUID);
			}

			set
			{
				if (base.SetSystemGuid(PinsMetadata.ColumnNames.PinoutGUID, value))
					OnPropertyChanged(PinsMetadata.PropertyNames.PinoutGUID);
			}
		}

		virtual public System.Guid? FkConnector
		{
			get
			{
				return base.GetSystemGuid(PinsMetadata.ColumnNames.FkConnector);
			}

			set
			{
				// A changed key drops the cached connector so the next read of
				// UpToConnectorsByFkConnector reloads it, and listeners are told about both the
				// link and the key.
				if (base.SetSystemGuid(PinsMetadata.ColumnNames.FkConnector, value))
				{
					this._UpToConnectorsByFkConnector = null;
					this.OnPropertyChanged("UpToConnectorsByFkConnector");
					OnPropertyChanged(PinsMetadata.PropertyNames.FkConnector);
				}
			}
		}
		
		virtual public System.Int32? PinOutKey
		{
			get
			{
				return base.GetSystemInt32(PinsMetadata.ColumnNames.PinOutKey);
			}

			set
			{
				if (base.SetSystemInt32(PinsMetadata.ColumnNames.PinOutKey, value))
					OnPropertyChanged(PinsMetadata.PropertyNames.PinOutKey);
			}
		}
		
		virtual public System.Int32? ConnectorKey
		{
			get
			{
				return base.GetSystemInt32(PinsMetadata.ColumnNames.ConnectorKey);
			}

			set
			{
				if (base.SetSystemInt32(PinsMetadata.ColumnNames.ConnectorKey, value))
					OnPropertyChanged(PinsMetadata.PropertyNames.ConnectorKey);
			}
		}
		
		virtual public System.String ConnectorName
		{
			get
			{
				return base.GetSystemString(PinsMetadata.ColumnNames.ConnectorName);
			}

			set
			{
				if (base.SetSystemString(PinsMetadata.ColumnNames.ConnectorName, value))
					OnPropertyChanged(PinsMetadata.PropertyNames.ConnectorName);
			}
		}
		
		virtual public System.String ProfileName
		{
			get
			{
				return base.GetSystemString(PinsMetadata.ColumnNames.ProfileName);
			}

			set
			{
				if (base.SetSystemString(PinsMetadata.ColumnNames.ProfileName, value))
					OnPropertyChanged(PinsMetadata.PropertyNames.ProfileName);
			}
		}
		
		virtual public System.String PinNumber
		{
			get
			{
				return base.GetSystemString(PinsMetadata.ColumnNames.PinNumber);
			}

			set
			{
				if (base.SetSystemString(PinsMetadata.ColumnNames.PinNumber, value))
					OnPropertyChanged(PinsMetadata.PropertyNames.PinNumber);
			}
		}
		
		virtual public System.String Function
		{
			get
			{
				return base.GetSystemString(PinsMetadata.ColumnNames.Function);
			}

			set
			{
				if (base.SetSystemString(PinsMetadata.ColumnNames.Function, value))
					OnPropertyChanged(PinsMetadata.PropertyNames.Function);
			}
		}
		
		virtual public System.String Conductor
		{
			get
			{
				return base.GetSystemString(PinsMetadata.ColumnNames.Conductor);
			}

			set
			{
				if (base.SetSystemString(PinsMetadata.ColumnNames.Conductor, value))
					OnPropertyChanged(PinsMetadata.PropertyNames.Conductor);
			}
		}
		
		virtual public System.String JumperedTo
		{
			get
			{
				return base.GetSystemString(PinsMetadata.ColumnNames.JumperedTo);
			}

			set
			{
				if (base.SetSystemString(PinsMetadata.ColumnNames.JumperedTo, value))
					OnPropertyChanged(PinsMetadata.PropertyNames.JumperedTo);
			}
		}
		
		virtual public System.Int32? ModifiedBy
		{
			get
			{
				return base.GetSystemInt32(PinsMetadata.ColumnNames.ModifiedBy);
			}

			set
			{
				if (base.SetSystemInt32(PinsMetadata.ColumnNames.ModifiedBy, value))
					OnPropertyChanged(PinsMetadata.PropertyNames.ModifiedBy);
			}
		}
		
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(PinsMetadata.ColumnNames.ModifiedOn);
			}

			set
			{
				if (base.SetSystemDateTime(PinsMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged(PinsMetadata.PropertyNames.ModifiedOn);
			}
		}
		
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(PinsMetadata.ColumnNames.CreatedOn);
			}

			set
			{
				if (base.SetSystemDateTime(PinsMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged(PinsMetadata.PropertyNames.CreatedOn);
			}
		}
		
		/// <summary>
		/// Cache for the connector that Pins loads lazily; protected internal so the FkConnector
		/// setter here can clear it.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Connectors _UpToConnectorsByFkConnector;

		/// <summary>
		/// Created on first use by str; marked NonSerialized, so str builds a new one after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		[System.ComponentModel.Browsable(false)]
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
		/// Must run on a query before it loads: it points the load callback at this entity and
		/// gives the query this entity's connection.
		/// </summary>
		protected void InitQuery(esPinsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			// Fills the entity from the table first, then throws if more than one row came back,
			// so a query matching several pins fails rather than leaving several rows in one
			// entity.
			bool retVal = base.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esPins can only hold one record of data");
			}
			
			return retVal;
		}

		/// <summary>
		/// Text view of the entity: getters return an empty string for null and otherwise
		/// Convert.ToString of the value; setters treat null or empty text as null and otherwise
		/// parse it, so Guid, Int32 and DateTime columns throw on text in the wrong format.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esPins entity)
			{ 
				this.entity = entity; 
			} 
			public System.String PinoutGUID
			{
				get
				{
					System.Guid? data = entity.PinoutGUID;
                	if (data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)	entity.PinoutGUID = null;
                	else entity.PinoutGUID = new System.Guid(value);
				}
			}
			public System.String FkConnector
			{
				get
				{
					System.Guid? data = entity.FkConnector;
                	if (data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)	entity.FkConnector = null;
                	else entity.FkConnector = new System.Guid(value);
				}
			}
			public System.String PinOutKey
			{
				get
				{
					System.Int32? data = entity.PinOutKey;
                	if (data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					// Convert.ToInt32 accepts only text within the Int32 range, so "3000000000"
					// throws an OverflowException instead of being stored.
					if(value == null || value.Length == 0)	entity.PinOutKey = null;
                	else entity.PinOutKey = System.Convert.ToInt32(value);
				}
			}
			public System.String ConnectorKey
			{
				get
				{
					System.Int32? data = entity.ConnectorKey;
                	if (data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)	entity.ConnectorKey = null;
                	else entity.ConnectorKey = System.Convert.ToInt32(value);
				}
			}
			public System.String ConnectorName
			{
				get
				{
					System.String data = entity.ConnectorName;
                	if (data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)	entity.ConnectorName = null;
                	else entity.ConnectorName = System.Convert.ToString(value);
				}
			}
			public System.String ProfileName
			{
				get
				{
					System.String data = entity.ProfileName;
                	if (data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)	entity.ProfileName = null;
                	else entity.ProfileName = System.Convert.ToString(value);
				}
			}
			public System.String PinNumber
			{
				get
				{
					System.String data = entity.PinNumber;
                	if (data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)	entity.PinNumber = null;
                	else entity.PinNumber = System.Convert.ToString(value);
				}
			}
			public System.String Function
			{
				get
				{
					System.String data = entity.Function;
                	if (data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)	entity.Function = null;
                	else entity.Function = System.Convert.ToString(value);
				}
			}
			public System.String Conductor
			{
				get
				{
					System.String data = entity.Conductor;
                	if (data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)	entity.Conductor = null;
                	else entity.Conductor = System.Convert.ToString(value);
				}
			}
			public System.String JumperedTo
			{
				get
				{
					System.String data = entity.JumperedTo;
                	if (data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)	entity.JumperedTo = null;
                	else entity.JumperedTo = System.Convert.ToString(value);
				}
			}
			public System.String ModifiedBy
			{
				get
				{
					System.Int32? data = entity.ModifiedBy;
                	if (data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)	entity.ModifiedBy = null;
                	else entity.ModifiedBy = System.Convert.ToInt32(value);
				}
			}
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
                	if (data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					// Convert.ToDateTime here and Convert.ToString in the getter both use the
					// current culture, so the accepted and produced date text depends on the
					// culture the code runs under.
					if(value == null || value.Length == 0)	entity.ModifiedOn = null;
                	else entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
                	if (data == null)
						return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)	entity.CreatedOn = null;
                	else entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}

			/// <summary>
			/// The entity every read and write goes to, set by the constructor.
			/// </summary>
			private esPins entity;
		}
	}
}
