namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'ColorCodes' table
	/// </summary>
    [System.Serializable]
	public abstract class esColorCodes : EntitySpaces.Core.esEntity, System.ComponentModel.INotifyPropertyChanged
	{
        /// <summary>
        /// Backing delegate for PropertyChanged. The property setters read it directly, so handlers
        /// added through the event are the ones they invoke.
        /// </summary>
        [System.NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

		/// <summary>
		/// Returns null here, so the dynamic load path needs a subclass that overrides this with a
		/// query bound to the entity. Otherwise LoadByPrimaryKeyDynamic fails on its first
		/// dereference.
		/// </summary>
		protected virtual esColorCodesQuery GetDynamicQuery()
		{
			return null;
		}

		public esColorCodes()
		{
			
		}

		/// <summary>
		/// Used internally by the entity when it is loaded with a DataRow that 
		/// represents a single record in the database.
		/// </summary>
		/// <param name="row">DataRow object</param>
		public esColorCodes(System.Data.DataRow row) : base(row) { }
		
		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
		/// <param name="colorCodeGUID">System.Guid</param>
		public virtual bool LoadByPrimaryKey(System.Guid colorCodeGUID)
		{
            // Any access type other than DynamicSQL falls through to the stored procedure path.
            // Only an explicit DynamicSQL connection builds a query.
            if (es.Connection.SqlAccessType != EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyStoredProcedure(colorCodeGUID);
            else
                return LoadByPrimaryKeyDynamic(colorCodeGUID);
		}	

        /// <summary>
        /// Loads an entity by primary key.
        /// </summary>
        /// <param name="sqlAccessType">EntitySpaces.Interfaces.esSqlAccessType.</param>
        /// <param name="colorCodeGUID">System.Guid.</param>
        public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid colorCodeGUID)
        {
            // This overload ignores the connection's own setting and chooses the path from the
            // argument alone. Here too, everything except DynamicSQL goes to the stored procedure.
            if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(colorCodeGUID);
            else
                return LoadByPrimaryKeyStoredProcedure(colorCodeGUID);
        }

        private bool LoadByPrimaryKeyDynamic(System.Guid colorCodeGUID)
		{
            // Reuses the query from GetDynamicQuery, so a Where added here is added to that same
            // query object.
            esColorCodesQuery query = this.GetDynamicQuery();
            // The key is the only filter. OnQueryLoaded rejects a result with more than one row.
            query.Where(query.ColorCodeGUID == colorCodeGUID);
			return query.Load();
        }

        private bool LoadByPrimaryKeyStoredProcedure(System.Guid colorCodeGUID)
		{
            EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
            // The parameter name must match the one the stored procedure named in
            // es.spLoadByPrimaryKey declares.
            parms.Add("ColorCodeGUID", colorCodeGUID);
            return Load(EntitySpaces.Interfaces.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
		#region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so concurrent add and remove calls cannot lose a
            // handler while the delegate is combined and reassigned.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this._propertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(this._propertyChanged, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this._propertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(this._propertyChanged, value);
            }
        }

        /// <summary>
        /// Property setters inline this same null check and invoke, so changing how notification
        /// works means changing both places.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (this._propertyChanged != null)
            {
                this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
	
		#endregion
		
		/// <summary>
		/// Sets the current values of a new or existing record.
		/// </summary>
		/// <param name="values">The property names and their values.</param>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Keys are cast to string as they are enumerated. A dictionary with a non-string key
			// throws InvalidCastException partway through, leaving earlier properties already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets the current value for a field or custom property. You can use this method instead of just 
		/// setting the value in order to cause your before and after attached delegates to fire when 
		/// working with auto generated business objects. Or with your custom properties.
		/// </summary>
		/// <param name="name">The name of the field or property.</param>
		/// <param name="value">The value.</param>
        /// <exception cref="Exception">
        /// Thrown if the name is neither a field of the entity nor a column of its row.
        /// </exception>
		public override void SetProperty(string name, object value)
		{
			// A property set on an entity with no row first creates a new record, so setting
			// values on an unloaded entity produces an insert rather than an edit.
			if (this.Row == null) this.AddNew();
			
            EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Null and string values go through the str accessors, which parse text into the
				// native type. Null therefore reaches the str setter, which clears the field.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						// Throws FormatException when the text is not a valid Guid.
						case "ColorCodeGUID":   this.str.ColorCodeGUID = (string)value; break;
						case "Ccid":   this.str.Ccid = (string)value; break;
						case "CCName":   this.str.CCName = (string)value; break;
						case "CCDescription":   this.str.CCDescription = (string)value; break;
						case "ConductorNumber":   this.str.ConductorNumber = (string)value; break;
						case "ColorCode":   this.str.ColorCode = (string)value; break;
						case "Notes":   this.str.Notes = (string)value; break;
						case "ModifiedBy":   this.str.ModifiedBy = (string)value; break;
						case "ModifiedOn":   this.str.ModifiedOn = (string)value; break;
						case "CreatedOn":   this.str.CreatedOn = (string)value; break;
					}
				}				
				else
				{
					// A non-string value of the wrong runtime type is silently ignored. For
					// example, a long passed for Ccid leaves the field unchanged, with no
					// exception.
					switch (name)
					{
						// The string columns have no case here, so a non-string, non-null value
						// for CCName, CCDescription, ConductorNumber, ColorCode or Notes is
						// dropped without effect.
						case "ColorCodeGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.ColorCodeGUID = (System.Nullable<System.Guid>)value;
							break;
						case "Ccid":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Ccid = (System.Nullable<System.Int32>)value;
							break;
						case "ModifiedBy":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ModifiedBy = (System.Nullable<System.Int32>)value;
							break;
						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;
							break;
						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.Nullable<System.DateTime>)value;
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A column that exists in the row but has no property metadata is written raw. No
				// type check and no PropertyChanged event apply.
				this.Row[name] = value;
			}
			else
			{
				// The name must be either a mapped property name or a row column name. The
				// comparison uses the property name, such as "Ccid", not the column name "CCID".
				throw new System.Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to 'ColorCodes.ColorCodeGUID'.
        /// NotNull, Property is not auto incrementing at the database level.
		/// </summary>
		public virtual System.Nullable<System.Guid> ColorCodeGUID
		{
			get
			{
				return base.GetSystemGuid("ColorCodeGUID");
			}
			
			set
			{
                // The event is raised only when the base setter reports a change. Assigning the
                // current value again notifies no one.
                if (base.SetSystemGuid("ColorCodeGUID", value))
				{
                    if (this._propertyChanged != null) { this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ColorCodeGUID")); }
				}
			}
		}		
		/// <summary>
		/// Maps to 'ColorCodes.CCID'.
		/// </summary>
		public virtual System.Nullable<System.Int32> Ccid
		{
			get
			{
				// The column name "CCID" differs in case from the property name Ccid. The event
				// below uses the property name.
				return base.GetSystemInt32("CCID");
			}
			
			set
			{
                if (base.SetSystemInt32("CCID", value))
				{
                    if (this._propertyChanged != null) { this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Ccid")); }
				}
			}
		}		
		/// <summary>
		/// Maps to 'ColorCodes.CCName'.
		/// </summary>
		public virtual System.String CCName
		{
			get
			{
				return base.GetSystemString("CCName");
			}
			
			set
			{
                if (base.SetSystemString("CCName", value))
				{
                    if (this._propertyChanged != null) { this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CCName")); }
				}
			}
		}		
		/// <summary>
		/// Maps to 'ColorCodes.CCDescription'.
		/// </summary>
		public virtual System.String CCDescription
		{
			get
			{
				return base.GetSystemString("CCDescription");
			}
			
			set
			{
                if (base.SetSystemString("CCDescription", value))
				{
                    if (this._propertyChanged != null) { this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CCDescription")); }
				}
			}
		}		
		/// <summary>
		/// Maps to 'ColorCodes.ConductorNumber'.
		/// </summary>
		public virtual System.String ConductorNumber
		{
			get
			{
				return base.GetSystemString("ConductorNumber");
			}
			
			set
			{
                if (base.SetSystemString("ConductorNumber", value))
				{
                    if (this._propertyChanged != null) { this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ConductorNumber")); }
				}
			}
		}		
		/// <summary>
		/// Maps to 'ColorCodes.ColorCode'.
		/// </summary>
		public virtual System.String ColorCode
		{
			get
			{
				return base.GetSystemString("ColorCode");
			}
			
			set
			{
                if (base.SetSystemString("ColorCode", value))
				{
                    if (this._propertyChanged != null) { this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ColorCode")); }
				}
			}
		}		
		/// <summary>
		/// Maps to 'ColorCodes.Notes'.
		/// </summary>
		public virtual System.String Notes
		{
			get
			{
				return base.GetSystemString("Notes");
			}
			
			set
			{
                if (base.SetSystemString("Notes", value))
				{
                    if (this._propertyChanged != null) { this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Notes")); }
				}
			}
		}		
		/// <summary>
		/// Maps to 'ColorCodes.ModifiedBy'.
		/// </summary>
		public virtual System.Nullable<System.Int32> ModifiedBy
		{
			get
			{
				return base.GetSystemInt32("ModifiedBy");
			}
			
			set
			{
                if (base.SetSystemInt32("ModifiedBy", value))
				{
                    if (this._propertyChanged != null) { this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ModifiedBy")); }
				}
			}
		}		
		/// <summary>
		/// Maps to 'ColorCodes.ModifiedOn'.
		/// </summary>
		public virtual System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
                if (base.SetSystemDateTime("ModifiedOn", value))
				{
                    if (this._propertyChanged != null) { this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ModifiedOn")); }
				}
			}
		}		
		/// <summary>
		/// Maps to 'ColorCodes.CreatedOn'.
		/// </summary>
		public virtual System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
                if (base.SetSystemDateTime("CreatedOn", value))
				{
                    if (this._propertyChanged != null) { this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CreatedOn")); }
				}
			}
		}		
		
		#region String Properties
		
        /// <summary>
        /// Hidden from designers and property grids so the text mirror of every field is not listed
        /// beside the typed properties.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public esStrings str
        {
            get
            {
                // Created lazily and not serialized, so after deserialization it is rebuilt on
                // first use.
                if (esstrings == null)
                {
                    esstrings = new esStrings(this);
                }

                return esstrings;
            }
        }
		
        [System.Serializable]
		public sealed class esStrings
		{
		    /// <summary>
		    /// For advanced users.
		    /// </summary>
		    /// <param name="entity">The sibling entity that created me.</param>
			public esStrings(esColorCodes entity)
			{
				this.entity = entity;
			}

			/// <summary>
			/// Gets or sets the value.
			/// </summary>
			/// <remarks>
            ///	NotNull, Property is not auto incrementing at the database level.<br/>
			/// This is a special property, like dates and money, this number masks
			/// format conversions and null validation. If appropriate a string
			/// representing this type will be returned with formatting and when
			/// setting the property if a string is passed in it will be converted
			/// to the native type correctly. 
			/// </remarks>
			public System.String ColorCodeGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.ColorCodeGUID;
					// A null value becomes an empty string. Reading therefore cannot tell null
					// apart from a genuinely empty value.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Both null and an empty string clear the field. An empty string is never
					// stored.
					if (value == null || value.Length == 0)
						entity.ColorCodeGUID = null;
					else
						entity.ColorCodeGUID = new System.Guid(value);
				}
			}
			
			/// <summary>
			/// Gets or sets the value, natively this type is a Int32.
			/// </summary>
			/// <remarks>
			/// This is a special property, like dates and money, this number masks
			/// format conversions and null validation. If appropriate a string
			/// representing this type will be returned with formatting and when
			/// setting the property if a string is passed in it will be converted
			/// to the native type correctly. 
			/// </remarks>
			public System.String Ccid
			{
				get
				{
					System.Nullable<System.Int32> data = entity.Ccid;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Ccid = null;
					else
						entity.Ccid = System.Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Gets or sets the value, natively this type is a String.
			/// </summary>
			/// <remarks>
			/// This is a special property, like dates and money, this number masks
			/// format conversions and null validation. If appropriate a string
			/// representing this type will be returned with formatting and when
			/// setting the property if a string is passed in it will be converted
			/// to the native type correctly. 
			/// </remarks>
			public System.String CCName
			{
				get
				{
					System.String data = entity.CCName;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty name is saved as null, so a round trip of "" through str yields
					// null in the entity.
					if (value == null || value.Length == 0)
						entity.CCName = null;
					else
						entity.CCName = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Gets or sets the value, natively this type is a String.
			/// </summary>
			/// <remarks>
			/// This is a special property, like dates and money, this number masks
			/// format conversions and null validation. If appropriate a string
			/// representing this type will be returned with formatting and when
			/// setting the property if a string is passed in it will be converted
			/// to the native type correctly. 
			/// </remarks>
			public System.String CCDescription
			{
				get
				{
					System.String data = entity.CCDescription;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CCDescription = null;
					else
						entity.CCDescription = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Gets or sets the value, natively this type is a String.
			/// </summary>
			/// <remarks>
			/// This is a special property, like dates and money, this number masks
			/// format conversions and null validation. If appropriate a string
			/// representing this type will be returned with formatting and when
			/// setting the property if a string is passed in it will be converted
			/// to the native type correctly. 
			/// </remarks>
			public System.String ConductorNumber
			{
				get
				{
					System.String data = entity.ConductorNumber;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ConductorNumber = null;
					else
						entity.ConductorNumber = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Gets or sets the value, natively this type is a String.
			/// </summary>
			/// <remarks>
			/// This is a special property, like dates and money, this number masks
			/// format conversions and null validation. If appropriate a string
			/// representing this type will be returned with formatting and when
			/// setting the property if a string is passed in it will be converted
			/// to the native type correctly. 
			/// </remarks>
			public System.String ColorCode
			{
				get
				{
					System.String data = entity.ColorCode;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ColorCode = null;
					else
						entity.ColorCode = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Gets or sets the value, natively this type is a String.
			/// </summary>
			/// <remarks>
			/// This is a special property, like dates and money, this number masks
			/// format conversions and null validation. If appropriate a string
			/// representing this type will be returned with formatting and when
			/// setting the property if a string is passed in it will be converted
			/// to the native type correctly. 
			/// </remarks>
			public System.String Notes
			{
				get
				{
					System.String data = entity.Notes;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Notes = null;
					else
						entity.Notes = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Gets or sets the value, natively this type is a Int32.
			/// </summary>
			/// <remarks>
			/// This is a special property, like dates and money, this number masks
			/// format conversions and null validation. If appropriate a string
			/// representing this type will be returned with formatting and when
			/// setting the property if a string is passed in it will be converted
			/// to the native type correctly. 
			/// </remarks>
			public System.String ModifiedBy
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ModifiedBy;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedBy = null;
					else
						entity.ModifiedBy = System.Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Gets or sets the value, natively this type is a DateTime.
			/// </summary>
			/// <remarks>
			/// This is a special property, like dates and money, this number masks
			/// format conversions and null validation. If appropriate a string
			/// representing this type will be returned with formatting and when
			/// setting the property if a string is passed in it will be converted
			/// to the native type correctly. 
			/// </remarks>
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					// Formats with the current culture. A value written on one machine may not
					// parse back with ToDateTime under a different culture.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}
			
			/// <summary>
			/// Gets or sets the value, natively this type is a DateTime.
			/// </summary>
			/// <remarks>
			/// This is a special property, like dates and money, this number masks
			/// format conversions and null validation. If appropriate a string
			/// representing this type will be returned with formatting and when
			/// setting the property if a string is passed in it will be converted
			/// to the native type correctly. 
			/// </remarks>
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}
			

			private esColorCodes entity;
		}
		#endregion
		
		
		#region Query Logic
		
		protected void InitQuery(esColorCodesQuery query)
		{
            // Results arrive through OnQueryLoaded, which fills this entity from the returned
            // table.
            query.OnLoadDelegate = this.OnQueryLoaded;
            // The query shares the entity's connection, so it loads from the same database the
            // entity saves to.
            query.es.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
		}

        [System.Diagnostics.DebuggerNonUserCode]
        protected bool OnQueryLoaded(System.Data.DataTable table)
        {
            bool val = this.PopulateEntity(table);
            // The check runs after PopulateEntity has already filled the entity. On failure the
            // entity still holds the rows while the exception propagates.
            if (this.RowCount > 1)
            {
                throw new System.Exception("esColorCodes can only hold one record of data");
            }
            return val;
        }
		#endregion

        [System.NonSerialized]
        private esColorCodes.esStrings esstrings;
	}
}
