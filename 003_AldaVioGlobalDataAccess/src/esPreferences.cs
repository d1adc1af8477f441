/*
 * Wraps one row of a preferences table as an EntitySpaces entity, with a nullable typed property
 * for each column. Each property reads and writes the row through the base class's
 * GetSystemX/SetSystemX helpers and raises PropertyChanged when the setter reports a change.
 * Loading by the GUID key goes either through a dynamic query, whose result comes back through the
 * delegate wired in InitQuery to OnQueryLoaded, or through the load stored procedure with one
 * PrefsGUID parameter. SetProperty and SetProperties accept values by property name: strings and
 * nulls go through the nested esStrings view, which parses text into the column type, and other
 * values need an exact runtime-type match. The entity holds at most one record, and loading more
 * raises an exception.
 */
namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Abstract, so a concrete subclass supplies the query object. Being serializable, it carries
	/// its row data across serialization, but the two NonSerialized fields (event subscribers and
	/// the cached string view) come back null afterwards.
	/// </summary>
	[System.Serializable]
	abstract public class esPreferences : EntitySpaces.Core.esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Backing delegate for the PropertyChanged event. It is kept out of serialization so that
		/// subscribers are not dragged into the serialized graph. After deserialization it is null,
		/// and OnPropertyChanged does nothing until handlers subscribe again.
		/// </summary>
		[System.NonSerialized]
		System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

		/// <summary>
		/// Creates an entity with no row. Calling SetProperty on such an instance first calls
		/// AddNew, so the first property set by name starts a new record.
		/// </summary>
		public esPreferences()
		{
		}		

		/// <summary>
		/// Wraps an existing DataRow handed over by the base, for example a row from a collection's
		/// table, instead of loading one from the database.
		/// </summary>
		public esPreferences(System.Data.DataRow row)
			: base(row) { }
		
		/// <summary>
		/// Factory for the dynamic query used by LoadByPrimaryKeyDynamic. This base version returns
		/// null, so dynamic loading only works when a subclass overrides it to return a query.
		/// </summary>
		protected virtual esPreferencesQuery GetDynamicQuery()
		{
			return null;
		}		
	
	
		
		/// <summary>
		/// Picks the load path from the connection's configured SqlAccessType: DynamicSQL builds a
		/// WHERE query, and any other access type calls the stored procedure. The bool comes
		/// straight from the chosen path's Load call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid prefsGUID)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(prefsGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(prefsGUID);
		}
	
		/// <summary>
		/// Same as the single-argument overload, but the caller chooses the access type for this
		/// call, ignoring the connection's SqlAccessType setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid prefsGUID)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(prefsGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(prefsGUID);
		}
		
			
		/// <summary>
		/// Builds a query filtered on the key column and loads it. The rows arrive through
		/// OnQueryLoaded when the query was set up with InitQuery.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid prefsGUID)
		{
			// Obtained from the virtual factory. With the base GetDynamicQuery, this is null and
			// the Where call on the next line throws a NullReferenceException.
			esPreferencesQuery query = this.GetDynamicQuery();		
            // The == here is the query column's overloaded operator, which builds a filter
            // condition instead of comparing values, so the query becomes a key-equality lookup.
            query.Where(query.PrefsGUID == prefsGUID);
			// The return value is whatever the query's Load reports. OnQueryLoaded throws if more
			// than one row comes back, so a key matching several rows ends in an exception rather
			// than false.
			return query.Load();
		}
		
		/// <summary>
		/// Loads through the stored procedure named by es.spLoadByPrimaryKey, passing the key as a
		/// single named parameter.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid prefsGUID)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter name must match the procedure's parameter name, which is the same as
			// the key column name.
			parms.Add("PrefsGUID", prefsGUID);

			// Unlike the dynamic path, this calls the base Load directly, so OnQueryLoaded and its
			// one-row check are not involved here.
			return base.Load(EntitySpaces.Interfaces.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		
		
		#region INotifyPropertyChanged Members
		/// <summary>
		/// Custom add/remove accessors keep the handler in the NonSerialized field above instead of
		/// a compiler-generated field, which a plain field-like event would make serializable.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized on an instance accessor locks on the entity itself, so concurrent
			// subscribes and unsubscribes cannot lose one another's Combine/Remove updates.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine returns a new multicast delegate with value appended. A null
				// value leaves the list unchanged, and adding the same handler twice makes it run
				// twice.
				this.propertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(this.propertyChangedHandler, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				// Delegate.Remove drops the last occurrence of value. Removing a handler that was
				// never added leaves the list as it was, and removing the only handler sets the
				// field back to null.
				this.propertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(this.propertyChangedHandler, value);
			}
		}

        /// <summary>
        /// Raises PropertyChanged with this entity as the sender. The property setters call it with
        /// the C# property name, which for the Sc... properties differs in case from the column
        /// name they store to.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the field is null, and the method returns without building event
            // args.
            if (this.propertyChangedHandler != null)
            {
                System.ComponentModel.PropertyChangedEventArgs e =
                    new System.ComponentModel.PropertyChangedEventArgs(propertyName);

                // Invokes every subscribed handler in subscription order. An exception thrown by a
                // handler propagates out of the property setter that triggered it.
                this.propertyChangedHandler(this, e);
            }
        }
		#endregion		


		#region esSetProperties Methods

		/// <summary>
		/// Applies each dictionary entry through SetProperty in key order, so one unknown name
		/// throws partway through and leaves earlier entries already set. Every key must be a
		/// string, or the foreach cast fails.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets a value by property name, which lets callers such as binders and dictionaries
		/// assign without the typed properties. Names known to the metadata go through the typed
		/// properties so that change notification runs. Names that are only raw table columns are
		/// written straight into the row. Any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Makes sure a row exists before any metadata or column lookup, since both the str
			// view and this.Row[name] need one.
			if (this.Row == null) this.AddNew();

			// The lookup uses the property name, so for the Sc... properties the caller passes
			// "ScEquipLib" and not the lowercase column name.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			// A null col means the name is not a mapped property. Control then falls to the
			// raw-column check below.
			if (col != null)
			{
				// Null and strings share this branch because the esStrings setters both clear on
				// null or empty and parse text. The type check compares the exact runtime type
				// name, so only a true System.String qualifies.
				if (value == null || value.GetType().ToString() == "System.String")
				{
				   	// Use the strongly typed property
					switch (name)
					{
						
						// Example: "0f8fe2c4-..."-style text is handed to new Guid(text), so any
						// non-GUID text throws FormatException, while "" or null clears the key.
						case "PrefsGUID" : str.PrefsGUID = (string)value; break;                        
						case "PrefsKey" : str.PrefsKey = (string)value; break;                        
						case "UserID" : str.UserID = (string)value; break;                        
						// BlockDisplayPrefs parses through Convert.ToBoolean, which accepts
						// "True"/"False" in any case. Text such as "1" or "yes" throws
						// FormatException.
						case "BlockDisplayPrefs" : str.BlockDisplayPrefs = (string)value; break;                        
						// String-typed columns such as BlockWidth also pass through str, whose
						// setter turns "" into null. Setting an empty string by name therefore
						// stores null, not an empty value.
						case "BlockWidth" : str.BlockWidth = (string)value; break;                        
						case "BlockPinSpacing" : str.BlockPinSpacing = (string)value; break;                        
						case "BlockColor" : str.BlockColor = (string)value; break;                        
						case "BlockBasePoint" : str.BlockBasePoint = (string)value; break;                        
						case "BlockUseDefaultNames" : str.BlockUseDefaultNames = (string)value; break;                        
						case "BlockTearSettings" : str.BlockTearSettings = (string)value; break;                        
						case "BlockHeight" : str.BlockHeight = (string)value; break;                        
						case "BlockColoredPins" : str.BlockColoredPins = (string)value; break;                        
						case "BlockPinWidth" : str.BlockPinWidth = (string)value; break;                        
						case "CablesAutoPoint" : str.CablesAutoPoint = (string)value; break;                        
						case "CablesRepeat" : str.CablesRepeat = (string)value; break;                        
						case "CablesAutoDraw" : str.CablesAutoDraw = (string)value; break;                        
						case "CablesVerifySettings" : str.CablesVerifySettings = (string)value; break;                        
						case "CablesAutoPlace" : str.CablesAutoPlace = (string)value; break;                        
						case "CablesAutoPlaceDist" : str.CablesAutoPlaceDist = (string)value; break;                        
						case "CablesAssignUseDestType" : str.CablesAssignUseDestType = (string)value; break;                        
						// CablesStartNO is a string column, so the text is stored as given. Only
						// the empty-to-null rule applies.
						case "CablesStartNO" : str.CablesStartNO = (string)value; break;                        
						case "CableTypeDefManu" : str.CableTypeDefManu = (string)value; break;                        
						case "CableTypeDefPN" : str.CableTypeDefPN = (string)value; break;                        
						case "CableSaveEveryTime" : str.CableSaveEveryTime = (string)value; break;                        
						case "CableColorLine" : str.CableColorLine = (string)value; break;                        
						case "CableColorText" : str.CableColorText = (string)value; break;                        
						case "CableSignalLayer" : str.CableSignalLayer = (string)value; break;                        
						case "CableWarnSig" : str.CableWarnSig = (string)value; break;                        
						case "CableAllwaysDisplayOptionAssignment" : str.CableAllwaysDisplayOptionAssignment = (string)value; break;                        
						case "CableWarnConnectorMismatch" : str.CableWarnConnectorMismatch = (string)value; break;                        
						// PinoutMode is kept as text, so no format check happens here. Any meaning
						// of the value is left to the code that reads it.
						case "PinoutMode" : str.PinoutMode = (string)value; break;                        
						case "ScEquipLib" : str.ScEquipLib = (string)value; break;                        
						case "ScCables" : str.ScCables = (string)value; break;                        
						case "ScJFLib" : str.ScJFLib = (string)value; break;                        
						case "ScRTRLib" : str.ScRTRLib = (string)value; break;                        
						case "ScAssSys" : str.ScAssSys = (string)value; break;                        
						case "ScEditSys" : str.ScEditSys = (string)value; break;                        
						case "ScAssCable" : str.ScAssCable = (string)value; break;                        
						case "ScDelCable" : str.ScDelCable = (string)value; break;                        
						case "ScEditCable" : str.ScEditCable = (string)value; break;                        
						case "ScAssJack" : str.ScAssJack = (string)value; break;                        
						case "ScDelJack" : str.ScDelJack = (string)value; break;                        
						case "ScLinkP" : str.ScLinkP = (string)value; break;                        
						case "ScAddJack" : str.ScAddJack = (string)value; break;                        
						case "ScAddJB" : str.ScAddJB = (string)value; break;                        
						case "ScAddRTR" : str.ScAddRTR = (string)value; break;                        
						case "ScAddP" : str.ScAddP = (string)value; break;                        
						case "ScLinkPCont" : str.ScLinkPCont = (string)value; break;                        
						case "SysNameFMT" : str.SysNameFMT = (string)value; break;                        
						case "UseDefaultJack" : str.UseDefaultJack = (string)value; break;                        
						case "UseDefaultJB" : str.UseDefaultJB = (string)value; break;                        
						case "DefaultJack" : str.DefaultJack = (string)value; break;                        
						case "DefaultJB" : str.DefaultJB = (string)value; break;                        
						case "DisplayJackConn" : str.DisplayJackConn = (string)value; break;                        
						case "JFSpacing" : str.JFSpacing = (string)value; break;                        
						case "AutoAlias" : str.AutoAlias = (string)value; break;                        
						case "GenPersistTBs" : str.GenPersistTBs = (string)value; break;                        
						case "GenHideDeleteWarnings" : str.GenHideDeleteWarnings = (string)value; break;                        
						case "PinoutAssignmentSettings" : str.PinoutAssignmentSettings = (string)value; break;                        
						case "AutoSaveDuration" : str.AutoSaveDuration = (string)value; break;                        
						case "DisplayGettingStartedDialog" : str.DisplayGettingStartedDialog = (string)value; break;                        
						case "ModifiedBy" : str.ModifiedBy = (string)value; break;                        
						// ModifiedOn and CreatedOn parse through Convert.ToDateTime, which uses
						// the current culture. The same text can therefore give different dates,
						// or fail, on machines with different regional settings.
						case "ModifiedOn" : str.ModifiedOn = (string)value; break;                        
						case "CreatedOn" : str.CreatedOn = (string)value; break;                        
					}
				}
				else
				{
					// Use the strongly typed property
					switch (name)
					{
						// Non-string, non-null values reach this switch. Each case assigns only
						// when the runtime type matches the column's exact type, so a boxed value
						// of another type does nothing. String-typed properties have no case here,
						// so such a value leaves them untouched.
						case "PrefsGUID": if (value == null || value.GetType().ToString() == "System.Guid") this.PrefsGUID = (System.Guid?)value; break;						
						// Example: SetProperty("PrefsKey", 5) passes a boxed Int32 and assigns 5.
						// SetProperty("PrefsKey", 5L) passes an Int64, fails the type check, and
						// leaves PrefsKey unchanged without an error.
						case "PrefsKey": if (value == null || value.GetType().ToString() == "System.Int32") this.PrefsKey = (System.Int32?)value; break;						
						case "UserID": if (value == null || value.GetType().ToString() == "System.Int32") this.UserID = (System.Int32?)value; break;						
						// Only a boxed System.Boolean is accepted here. To set this from text such
						// as "true", pass the string so the first branch parses it.
						case "BlockDisplayPrefs": if (value == null || value.GetType().ToString() == "System.Boolean") this.BlockDisplayPrefs = (System.Boolean?)value; break;						
						// BlockPinSpacing is Int16. An int literal boxes as Int32 and does not
						// match, so callers must pass (short)value for the assignment to happen.
						case "BlockPinSpacing": if (value == null || value.GetType().ToString() == "System.Int16") this.BlockPinSpacing = (System.Int16?)value; break;						
						case "BlockColor": if (value == null || value.GetType().ToString() == "System.Int16") this.BlockColor = (System.Int16?)value; break;						
						case "BlockUseDefaultNames": if (value == null || value.GetType().ToString() == "System.Boolean") this.BlockUseDefaultNames = (System.Boolean?)value; break;						
						case "BlockTearSettings": if (value == null || value.GetType().ToString() == "System.Boolean") this.BlockTearSettings = (System.Boolean?)value; break;						
						case "BlockHeight": if (value == null || value.GetType().ToString() == "System.Int32") this.BlockHeight = (System.Int32?)value; break;						
						case "BlockColoredPins": if (value == null || value.GetType().ToString() == "System.Boolean") this.BlockColoredPins = (System.Boolean?)value; break;						
						// BlockPinWidth takes System.Single only. A double such as 2.5 boxes as
						// System.Double and is not assigned, while 2.5f is.
						case "BlockPinWidth": if (value == null || value.GetType().ToString() == "System.Single") this.BlockPinWidth = (System.Single?)value; break;						
						case "CablesAutoPoint": if (value == null || value.GetType().ToString() == "System.Boolean") this.CablesAutoPoint = (System.Boolean?)value; break;						
						case "CablesRepeat": if (value == null || value.GetType().ToString() == "System.Boolean") this.CablesRepeat = (System.Boolean?)value; break;						
						case "CablesAutoDraw": if (value == null || value.GetType().ToString() == "System.Boolean") this.CablesAutoDraw = (System.Boolean?)value; break;						
						case "CablesVerifySettings": if (value == null || value.GetType().ToString() == "System.Boolean") this.CablesVerifySettings = (System.Boolean?)value; break;						
						case "CablesAutoPlace": if (value == null || value.GetType().ToString() == "System.Boolean") this.CablesAutoPlace = (System.Boolean?)value; break;						
						case "CablesAutoPlaceDist": if (value == null || value.GetType().ToString() == "System.Int16") this.CablesAutoPlaceDist = (System.Int16?)value; break;						
						case "CablesAssignUseDestType": if (value == null || value.GetType().ToString() == "System.Boolean") this.CablesAssignUseDestType = (System.Boolean?)value; break;						
						case "CableSaveEveryTime": if (value == null || value.GetType().ToString() == "System.Boolean") this.CableSaveEveryTime = (System.Boolean?)value; break;						
						case "CableColorLine": if (value == null || value.GetType().ToString() == "System.Boolean") this.CableColorLine = (System.Boolean?)value; break;						
						case "CableColorText": if (value == null || value.GetType().ToString() == "System.Boolean") this.CableColorText = (System.Boolean?)value; break;						
						case "CableSignalLayer": if (value == null || value.GetType().ToString() == "System.Boolean") this.CableSignalLayer = (System.Boolean?)value; break;						
						case "CableWarnSig": if (value == null || value.GetType().ToString() == "System.Boolean") this.CableWarnSig = (System.Boolean?)value; break;						
						case "CableAllwaysDisplayOptionAssignment": if (value == null || value.GetType().ToString() == "System.Boolean") this.CableAllwaysDisplayOptionAssignment = (System.Boolean?)value; break;						
						case "CableWarnConnectorMismatch": if (value == null || value.GetType().ToString() == "System.Boolean") this.CableWarnConnectorMismatch = (System.Boolean?)value; break;						
						case "UseDefaultJack": if (value == null || value.GetType().ToString() == "System.Boolean") this.UseDefaultJack = (System.Boolean?)value; break;						
						case "UseDefaultJB": if (value == null || value.GetType().ToString() == "System.Boolean") this.UseDefaultJB = (System.Boolean?)value; break;						
						case "DisplayJackConn": if (value == null || value.GetType().ToString() == "System.Boolean") this.DisplayJackConn = (System.Boolean?)value; break;						
						// JFSpacing is Int32, unlike the Int16 spacing and colour fields above, so
						// a plain int literal matches here.
						case "JFSpacing": if (value == null || value.GetType().ToString() == "System.Int32") this.JFSpacing = (System.Int32?)value; break;						
						case "AutoAlias": if (value == null || value.GetType().ToString() == "System.Boolean") this.AutoAlias = (System.Boolean?)value; break;						
						case "GenPersistTBs": if (value == null || value.GetType().ToString() == "System.Boolean") this.GenPersistTBs = (System.Boolean?)value; break;						
						case "GenHideDeleteWarnings": if (value == null || value.GetType().ToString() == "System.Boolean") this.GenHideDeleteWarnings = (System.Boolean?)value; break;						
						case "DisplayGettingStartedDialog": if (value == null || value.GetType().ToString() == "System.Boolean") this.DisplayGettingStartedDialog = (System.Boolean?)value; break;						
						case "ModifiedBy": if (value == null || value.GetType().ToString() == "System.Int32") this.ModifiedBy = (System.Int32?)value; break;						
						// Both date columns accept only a boxed DateTime. A DateTimeOffset or a
						// formatted string takes a different path: it is ignored here, and a
						// string is parsed in the first branch.
						case "ModifiedOn": if (value == null || value.GetType().ToString() == "System.DateTime") this.ModifiedOn = (System.DateTime?)value; break;						
						case "CreatedOn": if (value == null || value.GetType().ToString() == "System.DateTime") this.CreatedOn = (System.DateTime?)value; break;						
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Assignment goes through DataRow's indexer, so the DataColumn's own type rules
				// decide whether the value is accepted or throws.
				this.Row[name] = value;
			}
			else
			{
				// Neither metadata nor the row's table knows the name, so nothing has been written
				// when this throws. A row may already have been added by the AddNew call above.
				throw new System.Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Primary key of the record, and the value matched by LoadByPrimaryKey. Null when the
		/// column holds no value.
		/// </summary>
		public virtual System.Guid? PrefsGUID
		{
			get
			{
				return base.GetSystemGuid("PrefsGUID");
			}
			
			set
			{
				// The base setter returns a bool, and PropertyChanged is raised only when it
				// returns true, so a false result produces no notification for this assignment.
				if(base.SetSystemGuid("PrefsGUID", value))
					OnPropertyChanged("PrefsGUID");
			}
		}
		
		/// <summary>
		/// Nullable 32-bit integer read from and written to the PrefsKey column. SetProperty parses
		/// it from text with Convert.ToInt32.
		/// </summary>
		public virtual System.Int32? PrefsKey
		{
			get
			{
				return base.GetSystemInt32("PrefsKey");
			}
			
			set
			{
				if(base.SetSystemInt32("PrefsKey", value))
					OnPropertyChanged("PrefsKey");
			}
		}
		
		/// <summary>
		/// Nullable integer from the UserID column, exposed as text through str.UserID.
		/// </summary>
		public virtual System.Int32? UserID
		{
			get
			{
				return base.GetSystemInt32("UserID");
			}
			
			set
			{
				if(base.SetSystemInt32("UserID", value))
					OnPropertyChanged("UserID");
			}
		}
		
		public virtual System.Boolean? BlockDisplayPrefs
		{
			get
			{
				return base.GetSystemBoolean("BlockDisplayPrefs");
			}
			
			set
			{
				if(base.SetSystemBoolean("BlockDisplayPrefs", value))
					OnPropertyChanged("BlockDisplayPrefs");
			}
		}
		
		/// <summary>
		/// A text column despite the numeric-sounding name, unlike BlockHeight, which is Int32. Any
		/// string is stored as given.
		/// </summary>
		public virtual System.String BlockWidth
		{
			get
			{
				return base.GetSystemString("BlockWidth");
			}
			
			set
			{
				if(base.SetSystemString("BlockWidth", value))
					OnPropertyChanged("BlockWidth");
			}
		}
		
		/// <summary>
		/// Int16 column, so values are limited to -32768..32767. Text outside that range passed
		/// through str throws OverflowException from Convert.ToInt16.
		/// </summary>
		public virtual System.Int16? BlockPinSpacing
		{
			get
			{
				return base.GetSystemInt16("BlockPinSpacing");
			}
			
			set
			{
				if(base.SetSystemInt16("BlockPinSpacing", value))
					OnPropertyChanged("BlockPinSpacing");
			}
		}
		
		/// <summary>
		/// Also Int16, so a colour stored here is a small integer code and not a packed colour
		/// value.
		/// </summary>
		public virtual System.Int16? BlockColor
		{
			get
			{
				return base.GetSystemInt16("BlockColor");
			}
			
			set
			{
				if(base.SetSystemInt16("BlockColor", value))
					OnPropertyChanged("BlockColor");
			}
		}
		
		/// <summary>
		/// Stored as a string, so any structure inside the base point is not checked at this layer.
		/// </summary>
		public virtual System.String BlockBasePoint
		{
			get
			{
				return base.GetSystemString("BlockBasePoint");
			}
			
			set
			{
				if(base.SetSystemString("BlockBasePoint", value))
					OnPropertyChanged("BlockBasePoint");
			}
		}
		
		public virtual System.Boolean? BlockUseDefaultNames
		{
			get
			{
				return base.GetSystemBoolean("BlockUseDefaultNames");
			}
			
			set
			{
				if(base.SetSystemBoolean("BlockUseDefaultNames", value))
					OnPropertyChanged("BlockUseDefaultNames");
			}
		}
		
		public virtual System.Boolean? BlockTearSettings
		{
			get
			{
				return base.GetSystemBoolean("BlockTearSettings");
			}
			
			set
			{
				if(base.SetSystemBoolean("BlockTearSettings", value))
					OnPropertyChanged("BlockTearSettings");
			}
		}
		
		public virtual System.Int32? BlockHeight
		{
			get
			{
				return base.GetSystemInt32("BlockHeight");
			}
			
			set
			{
				if(base.SetSystemInt32("BlockHeight", value))
					OnPropertyChanged("BlockHeight");
			}
		}
		
		public virtual System.Boolean? BlockColoredPins
		{
			get
			{
				return base.GetSystemBoolean("BlockColoredPins");
			}
			
			set
			{
				if(base.SetSystemBoolean("BlockColoredPins", value))
					OnPropertyChanged("BlockColoredPins");
			}
		}
		
		/// <summary>
		/// The only Single column. str.BlockPinWidth formats and parses it with the current
		/// culture, so "2,5" and "2.5" are read differently depending on locale.
		/// </summary>
		public virtual System.Single? BlockPinWidth
		{
			get
			{
				return base.GetSystemSingle("BlockPinWidth");
			}
			
			set
			{
				if(base.SetSystemSingle("BlockPinWidth", value))
					OnPropertyChanged("BlockPinWidth");
			}
		}
		
		public virtual System.Boolean? CablesAutoPoint
		{
			get
			{
				return base.GetSystemBoolean("CablesAutoPoint");
			}
			
			set
			{
				if(base.SetSystemBoolean("CablesAutoPoint", value))
					OnPropertyChanged("CablesAutoPoint");
			}
		}
		
		public virtual System.Boolean? CablesRepeat
		{
			get
			{
				return base.GetSystemBoolean("CablesRepeat");
			}
			
			set
			{
				if(base.SetSystemBoolean("CablesRepeat", value))
					OnPropertyChanged("CablesRepeat");
			}
		}
		
		public virtual System.Boolean? CablesAutoDraw
		{
			get
			{
				return base.GetSystemBoolean("CablesAutoDraw");
			}
			
			set
			{
				if(base.SetSystemBoolean("CablesAutoDraw", value))
					OnPropertyChanged("CablesAutoDraw");
			}
		}
		
		public virtual System.Boolean? CablesVerifySettings
		{
			get
			{
				return base.GetSystemBoolean("CablesVerifySettings");
			}
			
			set
			{
				if(base.SetSystemBoolean("CablesVerifySettings", value))
					OnPropertyChanged("CablesVerifySettings");
			}
		}
		
		public virtual System.Boolean? CablesAutoPlace
		{
			get
			{
				return base.GetSystemBoolean("CablesAutoPlace");
			}
			
			set
			{
				if(base.SetSystemBoolean("CablesAutoPlace", value))
					OnPropertyChanged("CablesAutoPlace");
			}
		}
		
		/// <summary>
		/// Int16 like BlockPinSpacing. Values beyond 32767 cannot be stored and fail during parsing
		/// through str.
		/// </summary>
		public virtual System.Int16? CablesAutoPlaceDist
		{
			get
			{
				return base.GetSystemInt16("CablesAutoPlaceDist");
			}
			
			set
			{
				if(base.SetSystemInt16("CablesAutoPlaceDist", value))
					OnPropertyChanged("CablesAutoPlaceDist");
			}
		}
		
		public virtual System.Boolean? CablesAssignUseDestType
		{
			get
			{
				return base.GetSystemBoolean("CablesAssignUseDestType");
			}
			
			set
			{
				if(base.SetSystemBoolean("CablesAssignUseDestType", value))
					OnPropertyChanged("CablesAssignUseDestType");
			}
		}
		
		public virtual System.String CablesStartNO
		{
			get
			{
				return base.GetSystemString("CablesStartNO");
			}
			
			set
			{
				if(base.SetSystemString("CablesStartNO", value))
					OnPropertyChanged("CablesStartNO");
			}
		}
		
		public virtual System.String CableTypeDefManu
		{
			get
			{
				return base.GetSystemString("CableTypeDefManu");
			}
			
			set
			{
				if(base.SetSystemString("CableTypeDefManu", value))
					OnPropertyChanged("CableTypeDefManu");
			}
		}
		
		public virtual System.String CableTypeDefPN
		{
			get
			{
				return base.GetSystemString("CableTypeDefPN");
			}
			
			set
			{
				if(base.SetSystemString("CableTypeDefPN", value))
					OnPropertyChanged("CableTypeDefPN");
			}
		}
		
		public virtual System.Boolean? CableSaveEveryTime
		{
			get
			{
				return base.GetSystemBoolean("CableSaveEveryTime");
			}
			
			set
			{
				if(base.SetSystemBoolean("CableSaveEveryTime", value))
					OnPropertyChanged("CableSaveEveryTime");
			}
		}
		
		public virtual System.Boolean? CableColorLine
		{
			get
			{
				return base.GetSystemBoolean("CableColorLine");
			}
			
			set
			{
				if(base.SetSystemBoolean("CableColorLine", value))
					OnPropertyChanged("CableColorLine");
			}
		}
		
		public virtual System.Boolean? CableColorText
		{
			get
			{
				return base.GetSystemBoolean("CableColorText");
			}
			
			set
			{
				if(base.SetSystemBoolean("CableColorText", value))
					OnPropertyChanged("CableColorText");
			}
		}
		
		public virtual System.Boolean? CableSignalLayer
		{
			get
			{
				return base.GetSystemBoolean("CableSignalLayer");
			}
			
			set
			{
				if(base.SetSystemBoolean("CableSignalLayer", value))
					OnPropertyChanged("CableSignalLayer");
			}
		}
		
		public virtual System.Boolean? CableWarnSig
		{
			get
			{
				return base.GetSystemBoolean("CableWarnSig");
			}
			
			set
			{
				if(base.SetSystemBoolean("CableWarnSig", value))
					OnPropertyChanged("CableWarnSig");
			}
		}
		
		public virtual System.Boolean? CableAllwaysDisplayOptionAssignment
		{
			get
			{
				return base.GetSystemBoolean("CableAllwaysDisplayOptionAssignment");
			}
			
			set
			{
				if(base.SetSystemBoolean("CableAllwaysDisplayOptionAssignment", value))
					OnPropertyChanged("CableAllwaysDisplayOptionAssignment");
			}
		}
		
		public virtual System.Boolean? CableWarnConnectorMismatch
		{
			get
			{
				return base.GetSystemBoolean("CableWarnConnectorMismatch");
			}
			
			set
			{
				if(base.SetSystemBoolean("CableWarnConnectorMismatch", value))
					OnPropertyChanged("CableWarnConnectorMismatch");
			}
		}
		
		public virtual System.String PinoutMode
		{
			get
			{
				return base.GetSystemString("PinoutMode");
			}
			
			set
			{
				if(base.SetSystemString("PinoutMode", value))
					OnPropertyChanged("PinoutMode");
			}
		}
		
		/// <summary>
		/// The column name passed to the base is lowercase "scEquipLib", while the property and its
		/// change notification use "ScEquipLib". Code that indexes the row directly must use the
		/// lowercase column name.
		/// </summary>
		public virtual System.String ScEquipLib
		{
			get
			{
				// Reads the lowercase column. Renaming it here without matching the table mapping
				// would break the lookup.
				return base.GetSystemString("scEquipLib");
			}
			
			set
			{
				// The notification carries the property name, so binding to "ScEquipLib" sees the
				// change even though the column name starts in lowercase.
				if(base.SetSystemString("scEquipLib", value))
					OnPropertyChanged("ScEquipLib");
			}
		}
		
		public virtual System.String ScCables
		{
			get
			{
				return base.GetSystemString("scCables");
			}
			
			set
			{
				if(base.SetSystemString("scCables", value))
					OnPropertyChanged("ScCables");
			}
		}
		
		/// <summary>
		/// Same lowercase-column and capitalized-property split as the other Sc... properties.
		/// </summary>
		public virtual System.String ScJFLib
		{
			get
			{
				return base.GetSystemString("scJFLib");
			}
			
			set
			{
				if(base.SetSystemString("scJFLib", value))
					OnPropertyChanged("ScJFLib");
			}
		}
		
		public virtual System.String ScRTRLib
		{
			get
			{
				return base.GetSystemString("scRTRLib");
			}
			
			set
			{
				if(base.SetSystemString("scRTRLib", value))
					OnPropertyChanged("ScRTRLib");
			}
		}
		
		public virtual System.String ScAssSys
		{
			get
			{
				return base.GetSystemString("scAssSys");
			}
			
			set
			{
				if(base.SetSystemString("scAssSys", value))
					OnPropertyChanged("ScAssSys");
			}
		}
		
		public virtual System.String ScEditSys
		{
			get
			{
				return base.GetSystemString("scEditSys");
			}
			
			set
			{
				if(base.SetSystemString("scEditSys", value))
					OnPropertyChanged("ScEditSys");
			}
		}
		
		public virtual System.String ScAssCable
		{
			get
			{
				return base.GetSystemString("scAssCable");
			}
			
			set
			{
				if(base.SetSystemString("scAssCable", value))
					OnPropertyChanged("ScAssCable");
			}
		}
		
		public virtual System.String ScDelCable
		{
			get
			{
				return base.GetSystemString("scDelCable");
			}
			
			set
			{
				if(base.SetSystemString("scDelCable", value))
					OnPropertyChanged("ScDelCable");
			}
		}
		
		public virtual System.String ScEditCable
		{
			get
			{
				return base.GetSystemString("scEditCable");
			}
			
			set
			{
				if(base.SetSystemString("scEditCable", value))
					OnPropertyChanged("ScEditCable");
			}
		}
		
		public virtual System.String ScAssJack
		{
			get
			{
				return base.GetSystemString("scAssJack");
			}
			
			set
			{
				if(base.SetSystemString("scAssJack", value))
					OnPropertyChanged("ScAssJack");
			}
		}
		
		public virtual System.String ScDelJack
		{
			get
			{
				return base.GetSystemString("scDelJack");
			}
			
			set
			{
				if(base.SetSystemString("scDelJack", value))
					OnPropertyChanged("ScDelJack");
			}
		}
		
		public virtual System.String ScLinkP
		{
			get
			{
				return base.GetSystemString("scLinkP");
			}
			
			set
			{
				if(base.SetSystemString("scLinkP", value))
					OnPropertyChanged("ScLinkP");
			}
		}
		
		public virtual System.String ScAddJack
		{
			get
			{
				return base.GetSystemString("scAddJack");
			}
			
			set
			{
				if(base.SetSystemString("scAddJack", value))
					OnPropertyChanged("ScAddJack");
			}
		}
		
		public virtual System.String ScAddJB
		{
			get
			{
				return base.GetSystemString("scAddJB");
			}
			
			set
			{
				if(base.SetSystemString("scAddJB", value))
					OnPropertyChanged("ScAddJB");
			}
		}
		
		public virtual System.String ScAddRTR
		{
			get
			{
				return base.GetSystemString("scAddRTR");
			}
			
			set
			{
				if(base.SetSystemString("scAddRTR", value))
					OnPropertyChanged("ScAddRTR");
			}
		}
		
		public virtual System.String ScAddP
		{
			get
			{
				return base.GetSystemString("scAddP");
			}
			
			set
			{
				if(base.SetSystemString("scAddP", value))
					OnPropertyChanged("ScAddP");
			}
		}
		
		public virtual System.String ScLinkPCont
		{
			get
			{
				return base.GetSystemString("scLinkPCont");
			}
			
			set
			{
				if(base.SetSystemString("scLinkPCont", value))
					OnPropertyChanged("ScLinkPCont");
			}
		}
		
		/// <summary>
		/// Plain string column with no format validation at this layer. The empty-to-null rule of
		/// str still applies when set by name.
		/// </summary>
		public virtual System.String SysNameFMT
		{
			get
			{
				return base.GetSystemString("SysNameFMT");
			}
			
			set
			{
				if(base.SetSystemString("SysNameFMT", value))
					OnPropertyChanged("SysNameFMT");
			}
		}
		
		public virtual System.Boolean? UseDefaultJack
		{
			get
			{
				return base.GetSystemBoolean("UseDefaultJack");
			}
			
			set
			{
				if(base.SetSystemBoolean("UseDefaultJack", value))
					OnPropertyChanged("UseDefaultJack");
			}
		}
		
		public virtual System.Boolean? UseDefaultJB
		{
			get
			{
				return base.GetSystemBoolean("UseDefaultJB");
			}
			
			set
			{
				if(base.SetSystemBoolean("UseDefaultJB", value))
					OnPropertyChanged("UseDefaultJB");
			}
		}
		
		public virtual System.String DefaultJack
		{
			get
			{
				return base.GetSystemString("DefaultJack");
			}
			
			set
			{
				if(base.SetSystemString("DefaultJack", value))
					OnPropertyChanged("DefaultJack");
			}
		}
		
		public virtual System.String DefaultJB
		{
			get
			{
				return base.GetSystemString("DefaultJB");
			}
			
			set
			{
				if(base.SetSystemString("DefaultJB", value))
					OnPropertyChanged("DefaultJB");
			}
		}
		
		public virtual System.Boolean? DisplayJackConn
		{
			get
			{
				return base.GetSystemBoolean("DisplayJackConn");
			}
			
			set
			{
				if(base.SetSystemBoolean("DisplayJackConn", value))
					OnPropertyChanged("DisplayJackConn");
			}
		}
		
		/// <summary>
		/// Int32 column. SetProperty accepts only a boxed Int32 or text for it.
		/// </summary>
		public virtual System.Int32? JFSpacing
		{
			get
			{
				return base.GetSystemInt32("JFSpacing");
			}
			
			set
			{
				if(base.SetSystemInt32("JFSpacing", value))
					OnPropertyChanged("JFSpacing");
			}
		}
		
		public virtual System.Boolean? AutoAlias
		{
			get
			{
				return base.GetSystemBoolean("AutoAlias");
			}
			
			set
			{
				if(base.SetSystemBoolean("AutoAlias", value))
					OnPropertyChanged("AutoAlias");
			}
		}
		
		public virtual System.Boolean? GenPersistTBs
		{
			get
			{
				return base.GetSystemBoolean("GenPersistTBs");
			}
			
			set
			{
				if(base.SetSystemBoolean("GenPersistTBs", value))
					OnPropertyChanged("GenPersistTBs");
			}
		}
		
		public virtual System.Boolean? GenHideDeleteWarnings
		{
			get
			{
				return base.GetSystemBoolean("GenHideDeleteWarnings");
			}
			
			set
			{
				if(base.SetSystemBoolean("GenHideDeleteWarnings", value))
					OnPropertyChanged("GenHideDeleteWarnings");
			}
		}
		
		public virtual System.String PinoutAssignmentSettings
		{
			get
			{
				return base.GetSystemString("PinoutAssignmentSettings");
			}
			
			set
			{
				if(base.SetSystemString("PinoutAssignmentSettings", value))
					OnPropertyChanged("PinoutAssignmentSettings");
			}
		}
		
		/// <summary>
		/// Kept as a string and not a number or TimeSpan, so callers must parse it themselves.
		/// Setting it to "" through str stores null.
		/// </summary>
		public virtual System.String AutoSaveDuration
		{
			get
			{
				return base.GetSystemString("AutoSaveDuration");
			}
			
			set
			{
				if(base.SetSystemString("AutoSaveDuration", value))
					OnPropertyChanged("AutoSaveDuration");
			}
		}
		
		public virtual System.Boolean? DisplayGettingStartedDialog
		{
			get
			{
				return base.GetSystemBoolean("DisplayGettingStartedDialog");
			}
			
			set
			{
				if(base.SetSystemBoolean("DisplayGettingStartedDialog", value))
					OnPropertyChanged("DisplayGettingStartedDialog");
			}
		}
		
		/// <summary>
		/// Stored as Int32, so SetProperty accepts only a boxed Int32 or numeric text for it.
		/// </summary>
		public virtual System.Int32? ModifiedBy
		{
			get
			{
				return base.GetSystemInt32("ModifiedBy");
			}
			
			set
			{
				if(base.SetSystemInt32("ModifiedBy", value))
					OnPropertyChanged("ModifiedBy");
			}
		}
		
		/// <summary>
		/// Nullable DateTime with no time-zone handling here. The Kind of the DateTime depends on
		/// the value set or loaded.
		/// </summary>
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		/// <summary>
		/// Paired with ModifiedOn. Both are set like any other column, since nothing in this class
		/// fills them in on save.
		/// </summary>
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					OnPropertyChanged("CreatedOn");
			}
		}
		#endregion		
	
		#region String Properties

		/// <summary>
		/// Hidden from property grids and designers so that the string view is not shown as a
		/// nested property of the entity.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created on first access and then reused, so every str call on one entity shares
				// a single esStrings bound to it. After deserialization the field is null and a
				// fresh view is built.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}


		/// <summary>
		/// Excluded from serialization because the view can always be rebuilt from the entity.
		/// </summary>
		[System.NonSerialized] 
		private esStrings esstrings = null;
		
		/// <summary>
		/// Text view over the entity. Each getter formats a typed property with Convert.ToString
		/// and returns String.Empty for null. Each setter turns null or "" into a null property and
		/// otherwise parses the text with Convert, so parse failures surface as FormatException or
		/// OverflowException.
		/// </summary>
		[System.Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Holds the entity it reads and writes through. It keeps no values of its own, so it
			/// always reflects the current row.
			/// </summary>
			public esStrings(esPreferences entity)
			{
				this.entity = entity;
			}
			/// <summary>
			/// Round trip: a null GUID reads as "", and writing "" back clears it, so null and
			/// empty text mean the same thing here.
			/// </summary>
			public string PrefsGUID
			{
				get
				{
					System.Guid? data = entity.PrefsGUID;
					// Convert.ToString on the boxed Guid gives the standard hyphenated
					// 36-character form.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// new Guid(string) accepts the usual hyphenated, braced or 32-digit forms and
					// throws FormatException for anything else. The write then goes through the
					// typed property, so PropertyChanged still fires.
					if(value == null || value.Length == 0) entity.PrefsGUID = null;
					else entity.PrefsGUID = new System.Guid?(new System.Guid(value));
				}
			}
			
			public string PrefsKey
			{
				get
				{
					System.Int32? data = entity.PrefsKey;
					// Formats with the current culture. For Int32 this gives plain digits with a
					// leading minus sign for negatives.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 throws FormatException for non-numeric text such as "12a"
					// and OverflowException for values beyond Int32's range.
					if(value == null || value.Length == 0) entity.PrefsKey = null;
					else entity.PrefsKey = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			
			public string UserID
			{
				get
				{
					System.Int32? data = entity.UserID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.UserID = null;
					else entity.UserID = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			
			public string BlockDisplayPrefs
			{
				get
				{
					System.Boolean? data = entity.BlockDisplayPrefs;
					// A boolean formats as "True" or "False", which Convert.ToBoolean parses back,
					// so the text round-trips.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Only "True"/"False" are accepted, ignoring case and surrounding white space.
					// "0", "1", "yes" and similar text throw FormatException.
					if(value == null || value.Length == 0) entity.BlockDisplayPrefs = null;
					else entity.BlockDisplayPrefs = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string BlockWidth
			{
				get
				{
					System.String data = entity.BlockWidth;
					// For a string column, Convert.ToString returns the same string, so the only
					// change is null becoming "".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// "" becomes null, so an empty string can never be stored in this column
					// through str or SetProperty.
					if(value == null || value.Length == 0) entity.BlockWidth = null;
					else entity.BlockWidth = System.Convert.ToString(value);
				}
			}
			
			public string BlockPinSpacing
			{
				get
				{
					System.Int16? data = entity.BlockPinSpacing;
					// Int16 formatting, for example 12 becomes "12".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Example: "300" stores 300, and "40000" throws OverflowException because it
					// exceeds Int16.MaxValue 32767.
					if(value == null || value.Length == 0) entity.BlockPinSpacing = null;
					else entity.BlockPinSpacing = new System.Int16?(System.Convert.ToInt16(value));
				}
			}
			
			public string BlockColor
			{
				get
				{
					System.Int16? data = entity.BlockColor;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.BlockColor = null;
					else entity.BlockColor = new System.Int16?(System.Convert.ToInt16(value));
				}
			}
			
			public string BlockBasePoint
			{
				get
				{
					System.String data = entity.BlockBasePoint;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.BlockBasePoint = null;
					else entity.BlockBasePoint = System.Convert.ToString(value);
				}
			}
			
			public string BlockUseDefaultNames
			{
				get
				{
					System.Boolean? data = entity.BlockUseDefaultNames;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.BlockUseDefaultNames = null;
					else entity.BlockUseDefaultNames = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string BlockTearSettings
			{
				get
				{
					System.Boolean? data = entity.BlockTearSettings;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.BlockTearSettings = null;
					else entity.BlockTearSettings = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string BlockHeight
			{
				get
				{
					System.Int32? data = entity.BlockHeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.BlockHeight = null;
					else entity.BlockHeight = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			
			public string BlockColoredPins
			{
				get
				{
					System.Boolean? data = entity.BlockColoredPins;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.BlockColoredPins = null;
					else entity.BlockColoredPins = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string BlockPinWidth
			{
				get
				{
					System.Single? data = entity.BlockPinWidth;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToSingle uses the current culture's decimal separator. Text that
					// rounds, for example "0.1", is stored as the nearest Single value.
					if(value == null || value.Length == 0) entity.BlockPinWidth = null;
					else entity.BlockPinWidth = new System.Single?(System.Convert.ToSingle(value));
				}
			}
			
			public string CablesAutoPoint
			{
				get
				{
					System.Boolean? data = entity.CablesAutoPoint;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CablesAutoPoint = null;
					else entity.CablesAutoPoint = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string CablesRepeat
			{
				get
				{
					System.Boolean? data = entity.CablesRepeat;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CablesRepeat = null;
					else entity.CablesRepeat = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string CablesAutoDraw
			{
				get
				{
					System.Boolean? data = entity.CablesAutoDraw;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CablesAutoDraw = null;
					else entity.CablesAutoDraw = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string CablesVerifySettings
			{
				get
				{
					System.Boolean? data = entity.CablesVerifySettings;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CablesVerifySettings = null;
					else entity.CablesVerifySettings = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string CablesAutoPlace
			{
				get
				{
					System.Boolean? data = entity.CablesAutoPlace;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CablesAutoPlace = null;
					else entity.CablesAutoPlace = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string CablesAutoPlaceDist
			{
				get
				{
					System.Int16? data = entity.CablesAutoPlaceDist;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CablesAutoPlaceDist = null;
					else entity.CablesAutoPlaceDist = new System.Int16?(System.Convert.ToInt16(value));
				}
			}
			
			public string CablesAssignUseDestType
			{
				get
				{
					System.Boolean? data = entity.CablesAssignUseDestType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CablesAssignUseDestType = null;
					else entity.CablesAssignUseDestType = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string CablesStartNO
			{
				get
				{
					System.String data = entity.CablesStartNO;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Stored as given apart from the empty-to-null rule. Leading zeros are kept,
					// for example "007" stays "007".
					if(value == null || value.Length == 0) entity.CablesStartNO = null;
					else entity.CablesStartNO = System.Convert.ToString(value);
				}
			}
			
			public string CableTypeDefManu
			{
				get
				{
					System.String data = entity.CableTypeDefManu;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CableTypeDefManu = null;
					else entity.CableTypeDefManu = System.Convert.ToString(value);
				}
			}
			
			public string CableTypeDefPN
			{
				get
				{
					System.String data = entity.CableTypeDefPN;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CableTypeDefPN = null;
					else entity.CableTypeDefPN = System.Convert.ToString(value);
				}
			}
			
			public string CableSaveEveryTime
			{
				get
				{
					System.Boolean? data = entity.CableSaveEveryTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CableSaveEveryTime = null;
					else entity.CableSaveEveryTime = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string CableColorLine
			{
				get
				{
					System.Boolean? data = entity.CableColorLine;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CableColorLine = null;
					else entity.CableColorLine = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string CableColorText
			{
				get
				{
					System.Boolean? data = entity.CableColorText;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CableColorText = null;
					else entity.CableColorText = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string CableSignalLayer
			{
				get
				{
					System.Boolean? data = entity.CableSignalLayer;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CableSignalLayer = null;
					else entity.CableSignalLayer = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string CableWarnSig
			{
				get
				{
					System.Boolean? data = entity.CableWarnSig;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CableWarnSig = null;
					else entity.CableWarnSig = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string CableAllwaysDisplayOptionAssignment
			{
				get
				{
					System.Boolean? data = entity.CableAllwaysDisplayOptionAssignment;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CableAllwaysDisplayOptionAssignment = null;
					else entity.CableAllwaysDisplayOptionAssignment = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string CableWarnConnectorMismatch
			{
				get
				{
					System.Boolean? data = entity.CableWarnConnectorMismatch;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CableWarnConnectorMismatch = null;
					else entity.CableWarnConnectorMismatch = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string PinoutMode
			{
				get
				{
					System.String data = entity.PinoutMode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.PinoutMode = null;
					else entity.PinoutMode = System.Convert.ToString(value);
				}
			}
			
			public string ScEquipLib
			{
				get
				{
					System.String data = entity.ScEquipLib;
					// Reads through the entity property, which itself reads the lowercase
					// "scEquipLib" column.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScEquipLib = null;
					else entity.ScEquipLib = System.Convert.ToString(value);
				}
			}
			
			public string ScCables
			{
				get
				{
					System.String data = entity.ScCables;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScCables = null;
					else entity.ScCables = System.Convert.ToString(value);
				}
			}
			
			public string ScJFLib
			{
				get
				{
					System.String data = entity.ScJFLib;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScJFLib = null;
					else entity.ScJFLib = System.Convert.ToString(value);
				}
			}
			
			public string ScRTRLib
			{
				get
				{
					System.String data = entity.ScRTRLib;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScRTRLib = null;
					else entity.ScRTRLib = System.Convert.ToString(value);
				}
			}
			
			public string ScAssSys
			{
				get
				{
					System.String data = entity.ScAssSys;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScAssSys = null;
					else entity.ScAssSys = System.Convert.ToString(value);
				}
			}
			
			public string ScEditSys
			{
				get
				{
					System.String data = entity.ScEditSys;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScEditSys = null;
					else entity.ScEditSys = System.Convert.ToString(value);
				}
			}
			
			public string ScAssCable
			{
				get
				{
					System.String data = entity.ScAssCable;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScAssCable = null;
					else entity.ScAssCable = System.Convert.ToString(value);
				}
			}
			
			public string ScDelCable
			{
				get
				{
					System.String data = entity.ScDelCable;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScDelCable = null;
					else entity.ScDelCable = System.Convert.ToString(value);
				}
			}
			
			public string ScEditCable
			{
				get
				{
					System.String data = entity.ScEditCable;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScEditCable = null;
					else entity.ScEditCable = System.Convert.ToString(value);
				}
			}
			
			public string ScAssJack
			{
				get
				{
					System.String data = entity.ScAssJack;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScAssJack = null;
					else entity.ScAssJack = System.Convert.ToString(value);
				}
			}
			
			public string ScDelJack
			{
				get
				{
					System.String data = entity.ScDelJack;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScDelJack = null;
					else entity.ScDelJack = System.Convert.ToString(value);
				}
			}
			
			public string ScLinkP
			{
				get
				{
					System.String data = entity.ScLinkP;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScLinkP = null;
					else entity.ScLinkP = System.Convert.ToString(value);
				}
			}
			
			public string ScAddJack
			{
				get
				{
					System.String data = entity.ScAddJack;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScAddJack = null;
					else entity.ScAddJack = System.Convert.ToString(value);
				}
			}
			
			public string ScAddJB
			{
				get
				{
					System.String data = entity.ScAddJB;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScAddJB = null;
					else entity.ScAddJB = System.Convert.ToString(value);
				}
			}
			
			public string ScAddRTR
			{
				get
				{
					System.String data = entity.ScAddRTR;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScAddRTR = null;
					else entity.ScAddRTR = System.Convert.ToString(value);
				}
			}
			
			public string ScAddP
			{
				get
				{
					System.String data = entity.ScAddP;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScAddP = null;
					else entity.ScAddP = System.Convert.ToString(value);
				}
			}
			
			public string ScLinkPCont
			{
				get
				{
					System.String data = entity.ScLinkPCont;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ScLinkPCont = null;
					else entity.ScLinkPCont = System.Convert.ToString(value);
				}
			}
			
			public string SysNameFMT
			{
				get
				{
					System.String data = entity.SysNameFMT;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.SysNameFMT = null;
					else entity.SysNameFMT = System.Convert.ToString(value);
				}
			}
			
			public string UseDefaultJack
			{
				get
				{
					System.Boolean? data = entity.UseDefaultJack;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.UseDefaultJack = null;
					else entity.UseDefaultJack = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string UseDefaultJB
			{
				get
				{
					System.Boolean? data = entity.UseDefaultJB;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.UseDefaultJB = null;
					else entity.UseDefaultJB = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string DefaultJack
			{
				get
				{
					System.String data = entity.DefaultJack;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.DefaultJack = null;
					else entity.DefaultJack = System.Convert.ToString(value);
				}
			}
			
			public string DefaultJB
			{
				get
				{
					System.String data = entity.DefaultJB;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.DefaultJB = null;
					else entity.DefaultJB = System.Convert.ToString(value);
				}
			}
			
			public string DisplayJackConn
			{
				get
				{
					System.Boolean? data = entity.DisplayJackConn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.DisplayJackConn = null;
					else entity.DisplayJackConn = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string JFSpacing
			{
				get
				{
					System.Int32? data = entity.JFSpacing;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.JFSpacing = null;
					else entity.JFSpacing = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			
			public string AutoAlias
			{
				get
				{
					System.Boolean? data = entity.AutoAlias;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.AutoAlias = null;
					else entity.AutoAlias = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string GenPersistTBs
			{
				get
				{
					System.Boolean? data = entity.GenPersistTBs;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.GenPersistTBs = null;
					else entity.GenPersistTBs = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string GenHideDeleteWarnings
			{
				get
				{
					System.Boolean? data = entity.GenHideDeleteWarnings;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.GenHideDeleteWarnings = null;
					else entity.GenHideDeleteWarnings = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string PinoutAssignmentSettings
			{
				get
				{
					System.String data = entity.PinoutAssignmentSettings;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.PinoutAssignmentSettings = null;
					else entity.PinoutAssignmentSettings = System.Convert.ToString(value);
				}
			}
			
			public string AutoSaveDuration
			{
				get
				{
					System.String data = entity.AutoSaveDuration;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.AutoSaveDuration = null;
					else entity.AutoSaveDuration = System.Convert.ToString(value);
				}
			}
			
			public string DisplayGettingStartedDialog
			{
				get
				{
					System.Boolean? data = entity.DisplayGettingStartedDialog;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.DisplayGettingStartedDialog = null;
					else entity.DisplayGettingStartedDialog = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			public string ModifiedBy
			{
				get
				{
					System.Int32? data = entity.ModifiedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.ModifiedBy = null;
					else entity.ModifiedBy = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			
			public string ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					// DateTime text uses the current culture's general format, so the string
					// differs between machines. On a different locale it may fail to parse back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture. Text that is not a date
					// for that culture throws FormatException.
					if(value == null || value.Length == 0) entity.ModifiedOn = null;
					else entity.ModifiedOn = new System.DateTime?(System.Convert.ToDateTime(value));
				}
			}
			
			public string CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CreatedOn = null;
					else entity.CreatedOn = new System.DateTime?(System.Convert.ToDateTime(value));
				}
			}

			/// <summary>
			/// The entity this view wraps. It is set once in the constructor and never reassigned.
			/// </summary>
			private esPreferences entity;
		}
		#endregion
		

		#region Query Logic
		/// <summary>
		/// Prepares a query to feed this entity: its load result is routed to OnQueryLoaded, and it
		/// shares this entity's connection, so the query runs on the same connection as the entity.
		/// </summary>
		protected void InitQuery(esPreferencesQuery query)
		{
			// Without this delegate, the query's loaded table would not be handed to this entity,
			// and LoadByPrimaryKeyDynamic would not populate the row.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// The cast to IEntity reaches the explicitly implemented Connection member, which this
			// class cannot reach by name otherwise.
			query.es.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
		}
	
		/// <summary>
		/// Marked so that the debugger steps over this callback by default and does not stop inside
		/// it during query loads.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{			
			// The base copies the loaded table into the entity before any row count is checked, so
			// a failing load still leaves the rows in place when the exception is thrown.
			bool retVal = base.PopulateEntity(table);
			
			// Example: a query matching three rows gives RowCount 3 and throws, while zero or one
			// row returns the PopulateEntity result.
			if (base.RowCount > 1)
			{				
				throw new System.Exception("esPreferences can only hold one record of data");
			}
			// Returns PopulateEntity's result unchanged, which becomes the bool that
			// LoadByPrimaryKey gives back on the dynamic path.
			return retVal;
		}		
		#endregion
		
	}
}
