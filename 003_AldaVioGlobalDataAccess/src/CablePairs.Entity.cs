/*
 * Holds one CablePairs row as an EntitySpaces entity and exposes each column as a nullable typed
 * property. Each property raises PropertyChanged when the base setter returns true. Loading goes
 * either through a dynamic query, built by GetDynamicQuery and wired by InitQuery, or through the
 * stored procedure named by es.spLoadByPrimaryKey; on the dynamic path OnQueryLoaded rejects
 * results with more than one row. The str view and SetProperty let callers assign columns from
 * strings, which are parsed into the typed properties. The concrete CablePairs adds a lazily
 * loaded parent CableTypes kept in step with FKCableType, and queues a tombstone in its owning
 * collection when deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{	
	[Serializable]
	abstract public class esCablePairs : esEntity, INotifyPropertyChanged
	{
		#region Events Code
 
		/// <summary>
		/// Marked NonSerialized so subscribers are not carried along when the entity is serialized;
		/// a deserialized entity starts with no handlers.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler propertyChanged;
		public event PropertyChangedEventHandler PropertyChanged
		{				
			// Add and remove are synchronized on the instance, so concurrent subscriptions cannot
			// lose a handler while the delegate is being combined or removed.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				propertyChanged += value;
			}
	
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				propertyChanged -= value;			
			}
		}
		
		/// <summary>
		/// Every property setter below calls this only when its base Set call returns true, so a
		/// false result raises no event.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if(this.propertyChanged != null)
			{
				this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion
		
		/// <summary>
		/// Cached parent row for FKCableType. It stays null until the derived getter loads it, and
		/// the FKCableType setter resets it to null so the next read reloads it for the new key.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal CableTypes _UpToCableTypesByFKCableType;
		
		/// <summary>
		/// Returns null here, and LoadByPrimaryKeyDynamic calls methods on the result, so the
		/// dynamic path needs a derived override such as the one in CablePairs.
		/// </summary>
		protected virtual esCablePairsQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esCablePairs()
		{

		}
	
		/// <summary>
		/// Wraps an existing DataRow, so the property reads and writes below go to that row.
		/// </summary>
		public esCablePairs(DataRow row)
			: base(row)
		{

		}
	
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the connection's configured access type; anything other than
		/// DynamicSQL falls through to the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid pairGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pairGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(pairGUID);
		}

		/// <summary>
		/// Same dispatch as the overload above, but the caller chooses the access type instead of
		/// the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid pairGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pairGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(pairGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid pairGUID)
		{
			// This is the same lazily built query object that the Query property returns, so both
			// calls on one entity work on one query instance.
			esCablePairsQuery query = this.GetDynamicQuery();
			query.Where(query.PairGUID == pairGUID);
			// The load delegate set by InitQuery fills this entity from the result and throws if
			// more than one row comes back.
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid pairGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name is passed to the stored procedure as given, so it has to match
			// that procedure's parameter.
			parms.Add("PairGUID",pairGUID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties
		
        /// <summary>
        /// Maps to CablePairs.PairGUID
        /// </summary>
		virtual public System.Guid? PairGUID
		{
			get
			{
				return base.GetSystemGuid("PairGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("PairGUID", value))
				{
					OnPropertyChanged("PairGUID");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CablePairs.FK_CableType
		/// </summary>
		virtual public System.Guid? FKCableType
		{
			get
			{
				return base.GetSystemGuid("FK_CableType");
			}
			
			set
			{
                if (base.SetSystemGuid("FK_CableType", value))
				{
					// Drops the cached parent so the next UpToCableTypesByFKCableType read reloads
					// it for the new key. Listeners are told that both the relation and the key
					// changed.
					this._UpToCableTypesByFKCableType = null;
					this.OnPropertyChanged("UpToCableTypesByFKCableType");
					OnPropertyChanged("FKCableType");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CablePairs.PairID
		/// </summary>
		virtual public System.Int32? PairID
		{
			get
			{
				return base.GetSystemInt32("PairID");
			}
			
			set
			{
				if(base.SetSystemInt32("PairID", value))
				{
					OnPropertyChanged("PairID");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CablePairs.CableTypeID
		/// </summary>
		virtual public System.Int32? CableTypeID
		{
			get
			{
				return base.GetSystemInt32("CableTypeID");
			}
			
			set
			{
				if(base.SetSystemInt32("CableTypeID", value))
				{
					OnPropertyChanged("CableTypeID");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CablePairs.PairNumber
		/// </summary>
		virtual public System.Int32? PairNumber
		{
			get
			{
				return base.GetSystemInt32("PairNumber");
			}
			
			set
			{
				if(base.SetSystemInt32("PairNumber", value))
				{
					OnPropertyChanged("PairNumber");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CablePairs.PairColorCode
		/// </summary>
		virtual public System.String PairColorCode
		{
			get
			{
				return base.GetSystemString("PairColorCode");
			}
			
			set
			{
				if(base.SetSystemString("PairColorCode", value))
				{
					OnPropertyChanged("PairColorCode");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CablePairs.ConductorNumber
		/// </summary>
		virtual public System.String ConductorNumber
		{
			get
			{
				return base.GetSystemString("ConductorNumber");
			}
			
			set
			{
				if(base.SetSystemString("ConductorNumber", value))
				{
					OnPropertyChanged("ConductorNumber");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CablePairs.ConductorColor
		/// </summary>
		virtual public System.String ConductorColor
		{
			get
			{
				return base.GetSystemString("ConductorColor");
			}
			
			set
			{
				if(base.SetSystemString("ConductorColor", value))
				{
					OnPropertyChanged("ConductorColor");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CablePairs.ConductorGauge
		/// </summary>
		virtual public System.String ConductorGauge
		{
			get
			{
				return base.GetSystemString("ConductorGauge");
			}
			
			set
			{
				if(base.SetSystemString("ConductorGauge", value))
				{
					OnPropertyChanged("ConductorGauge");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CablePairs.Note
		/// </summary>
		virtual public System.String Note
		{
			get
			{
				return base.GetSystemString("Note");
			}
			
			set
			{
				if(base.SetSystemString("Note", value))
				{
					OnPropertyChanged("Note");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CablePairs.CreatedOn
		/// </summary>
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
				{
					OnPropertyChanged("CreatedOn");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CablePairs.ModifiedOn
		/// </summary>
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
				{
					OnPropertyChanged("ModifiedOn");
				}
			}
		}		

		virtual public System.String PairName
		{
			get
			{
				return base.GetSystemString("PairName");
			}
			
			set
			{
				if(base.SetSystemString("PairName", value))
				{
					OnPropertyChanged("PairName");
				}
			}
		}		

		virtual public System.String CorePairs
		{
			get
			{
				return base.GetSystemString("CorePairs");
			}
			
			set
			{
				if(base.SetSystemString("CorePairs", value))
				{
					OnPropertyChanged("CorePairs");
				}
			}
		}		
		
		#endregion
		
		#region String Properties
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			// Created on first use and kept in a NonSerialized field, so a deserialized entity
			// rebuilds it lazily.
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
		/// A string facade over the entity. Getters turn null into an empty string, and setters
		/// turn null or empty into null and otherwise parse the text into the typed property, so a
		/// parse failure throws from the conversion.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esCablePairs entity)
			{
				this.entity = entity;
			}
			public System.String PairGUID
			{
				get
				{
					// Null becomes empty text; any other value is formatted by Convert.ToString.
					System.Guid? data = entity.PairGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Example: "" sets PairGUID to null, while well-formed GUID text is parsed by
					// the Guid constructor, which throws FormatException on anything else.
					if(value == null || value.Length == 0)
						entity.PairGUID = null;
					else
						entity.PairGUID = new System.Guid(value);
				}
			}
			public System.String FKCableType
			{
				get
				{
					System.Guid? data = entity.FKCableType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.FKCableType = null;
					else
						entity.FKCableType = new System.Guid(value);
				}
			}
			public System.String PairID
			{
				get
				{
					System.Int32? data = entity.PairID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Example: "42" stores 42, "4x" makes Convert.ToInt32 throw FormatException,
					// and numbers beyond the Int32 range throw OverflowException.
					if(value == null || value.Length == 0)
						entity.PairID = null;
					else
						entity.PairID = System.Convert.ToInt32(value);
				}
			}
			public System.String CableTypeID
			{
				get
				{
					System.Int32? data = entity.CableTypeID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.CableTypeID = null;
					else
						entity.CableTypeID = System.Convert.ToInt32(value);
				}
			}
			public System.String PairNumber
			{
				get
				{
					System.Int32? data = entity.PairNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PairNumber = null;
					else
						entity.PairNumber = System.Convert.ToInt32(value);
				}
			}
			public System.String PairColorCode
			{
				get
				{
					System.String data = entity.PairColorCode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PairColorCode = null;
					else
						entity.PairColorCode = System.Convert.ToString(value);
				}
			}
			public System.String ConductorNumber
			{
				get
				{
					System.String data = entity.ConductorNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConductorNumber = null;
					else
						entity.ConductorNumber = System.Convert.ToString(value);
				}
			}
			public System.String ConductorColor
			{
				get
				{
					System.String data = entity.ConductorColor;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConductorColor = null;
					else
						entity.ConductorColor = System.Convert.ToString(value);
				}
			}
			public System.String ConductorGauge
			{
				get
				{
					System.String data = entity.ConductorGauge;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConductorGauge = null;
					else
						entity.ConductorGauge = System.Convert.ToString(value);
				}
			}
			public System.String Note
			{
				get
				{
					System.String data = entity.Note;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.Note = null;
					else
						entity.Note = System.Convert.ToString(value);
				}
			}
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Convert.ToDateTime parses with the current culture, and the getter also
					// formats with it, so the same text can give different dates on machines with
					// different culture settings.
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}

			public System.String PairName
			{
				get
				{
					System.String data = entity.PairName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PairName = null;
					else
						entity.PairName = System.Convert.ToString(value);
				}
			}

			public System.String CorePairs
			{
				get
				{
					System.String data = entity.CorePairs;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.CorePairs = null;
					else
						entity.CorePairs = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// The entity whose typed properties every getter and setter in this facade reads and
			/// writes.
			/// </summary>
			private esCablePairs entity;
		}
		#endregion

		/// <summary>
		/// Applies each key in turn through SetProperty, so an unknown key throws partway through
		/// and leaves the keys before it already set.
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
			// Setting a property on an entity with no row first creates one, so the row and its
			// table exist for the checks below.
			if (this.Row == null) this.AddNew();
		
			// The lookup is by property name, which is the name the switches below use.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)	
			{
				// Null and strings go through the str facade, which parses text into the column's
				// type. The type-name comparison matches only an exact System.String.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "PairGUID": this.str.PairGUID = (string)value; break;						
						case "FKCableType": this.str.FKCableType = (string)value; break;						
						case "PairID": this.str.PairID = (string)value; break;						
						case "CableTypeID": this.str.CableTypeID = (string)value; break;						
						case "PairNumber": this.str.PairNumber = (string)value; break;						
						case "PairColorCode": this.str.PairColorCode = (string)value; break;						
						case "ConductorNumber": this.str.ConductorNumber = (string)value; break;						
						case "ConductorColor": this.str.ConductorColor = (string)value; break;						
						case "ConductorGauge": this.str.ConductorGauge = (string)value; break;						
						case "Note": this.str.Note = (string)value; break;						
						case "CreatedOn": this.str.CreatedOn = (string)value; break;						
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "PairName": this.str.PairName = (string)value; break;						
						case "CorePairs": this.str.CorePairs = (string)value; break;						
					}
				}
				else
				{
					// Any other value is stored only when its runtime type exactly matches the
					// property type. For example, a long for PairID, or a non-string for
					// PairColorCode, which has no case here, is ignored without error.
					switch (name)
					{
						case "PairGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.PairGUID = (System.Guid?)value;
							break;
						case "FKCableType":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FKCableType = (System.Guid?)value;
							break;
						case "PairID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.PairID = (System.Int32?)value;
							break;
						case "CableTypeID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.CableTypeID = (System.Int32?)value;
							break;
						case "PairNumber":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.PairNumber = (System.Int32?)value;
							break;
						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Set the value even though it's not in the metadata
				this.Row[name] = value;
			}
			else
			{
				// Reached only when the name is neither in the metadata nor a column of the
				// underlying DataTable; columns outside the metadata are written straight into the
				// row by the branch above.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#region Query Logic
		/// <summary>
		/// Needs to run on each query this entity loads through. It routes loaded rows back into
		/// this entity and gives the query this entity's connection.
		/// </summary>
		protected void InitQuery(esCablePairsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is populated before the count check, so when the exception is thrown the
			// entity already holds all the returned rows.
			bool retVal = this.PopulateEntity(table);
			if (this.RowCount > 1)
			{
				throw new Exception("esCablePairs can only hold one record of data");
			}

			return retVal;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings;
	}

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("CablePairs ({PairGUID})")]
	public class CablePairs : esCablePairs
	{
		public CablePairs()
		{

		}
	
		public CablePairs(DataRow row)
			: base(row)
		{

		}

		/// <summary>
		/// A null PairNumber or PairColorCode formats as empty text, because string.Format writes
		/// null arguments that way.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Pair Number: {0} - Color Code {1}", this.PairNumber, this.PairColorCode);
		}

		#region UpToProperties
		
		/// <summary>
		/// Many to One
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CableTypes UpToCableTypesByFKCableType
		{
			get
            {
                // Loads the parent at most once per cache fill, and only when a key is present; a
                // null FKCableType makes the getter return null. The new object uses this entity's
                // connection name and is registered for the hierarchical pre-save under the
                // relation name.
                if (this._UpToCableTypesByFKCableType == null && this.FKCableType != null)
                {
                    this._UpToCableTypesByFKCableType = new CableTypes();
                    this._UpToCableTypesByFKCableType.es.Connection.Name = this.es.Connection.Name;
                    this.SetPreSave("UpToCableTypesByFKCableType", this._UpToCableTypesByFKCableType);
                    // Matches the parent by CableTypeGUID. If no row matches, the empty CableTypes
                    // object is still cached and returned.
                    this._UpToCableTypesByFKCableType.Query.Where(this._UpToCableTypesByFKCableType.Query.CableTypeGUID == this.FKCableType);
                    this._UpToCableTypesByFKCableType.Query.Load();
                }
                return this._UpToCableTypesByFKCableType;
            }
			set
			{
				// The old registration is removed first; a non-null parent is registered again
				// below.
				this.RemovePreSave("UpToCableTypesByFKCableType");
				
				// Computed before any assignment, because the FKCableType setter below already
				// clears the cache.
				bool changed = this._UpToCableTypesByFKCableType != value;

                if (value == null)
                {
                    this.FKCableType = null;
                    this._UpToCableTypesByFKCableType = null;
                }

                else
                {
                    // The key is set before the cache because the FKCableType setter clears the
                    // cache, and reversing these lines would discard the new parent. Example: a
                    // parent whose CableTypeGUID differs from the current key makes the key setter
                    // raise events for FKCableType and the relation, and the relation event is
                    // raised again below.
                    this.FKCableType = value.CableTypeGUID;
                    this._UpToCableTypesByFKCableType = value;
                    this.SetPreSave("UpToCableTypesByFKCableType", this._UpToCableTypesByFKCableType);
                }
				
				if (changed)
				{
					this.OnPropertyChanged("UpToCableTypesByFKCableType");
				}
				
			}
		}
		#endregion

		/// <summary>
		/// No child collections are exposed, so the list is always empty.
		/// </summary>
		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		/// <summary>
		/// Used internally for retrieving keys
		/// during hierarchical PreSave.
		/// </summary> 
		override protected void ApplyPreSaveKeys() 
		{
			// Before a save, the key is refreshed from the cached parent's current CableTypeGUID
			// unless this row is deleted. Without a cached parent, FKCableType keeps its value.
			if(!this.es.IsDeleted && this._UpToCableTypesByFKCableType != null)
			{
				this.FKCableType = this._UpToCableTypesByFKCableType.CableTypeGUID;
			}
		}

		/// <summary>
		/// Used internally for retrieving keys
		/// during hierarchical PostSave.
		/// </summary> 
		override protected void ApplyPostSaveKeys() 
		{

		}

        /// <summary>
        /// Used internally for retrieving keys
        /// during hierarchical PostOneSave.
        /// </summary> 
        override protected void ApplyPostOneSaveKeys() 
        {

        }

		#region Query Logic

		override protected IMetadata Meta
		{
			get { return CablePairsMetadata.Meta(); }
		}

		override protected esCablePairsQuery GetDynamicQuery()
		{
			// GetDynamicQuery and Query share this one lazily built field, so primary-key loads
			// and caller-built queries use the same object until QueryReset clears it.
			if (this.query == null)
			{
				this.query = new CablePairsQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		[BrowsableAttribute( false )]
		public CablePairsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CablePairsQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		public void QueryReset()
		{
			// The next Query or GetDynamicQuery access builds and initializes a fresh query.
			this.query = null;
		}

		public bool Load(CablePairsQuery query)
		{
			// The caller's query replaces the cached one and is wired to this entity before
			// loading, so its rows populate this entity under the one-row rule in OnQueryLoaded.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		private CablePairsQuery query;
		#endregion

		public override void MarkAsDeleted()
		{
			// A tombstone is recorded only when the entity belongs to a collection; a standalone
			// entity goes straight to the base deletion.
			CablePairsCollection collection = (CablePairsCollection)this.Collection;
			if (collection != null)
			{
				CablePairsTombstonesCollection tombstones = collection.GetTombstonesCollection();
				// A separate collection on the tombstones' connection checks the database for an
				// existing tombstone with this key, so deleting the same PairGUID again adds no
				// second stored one.
				CablePairsTombstonesCollection existing = new CablePairsTombstonesCollection();
				existing.es.Connection = tombstones.es.Connection;
				existing.Query.Where(existing.Query.DeletedPK.Equal(this.PairGUID));
				// A true result means matching rows were found, so a new tombstone is added only
				// when none exist.
				if (!existing.Query.Load())
				{
					CablePairsTombstones tombstone = tombstones.AddNew();
					// DateTime.Now stamps the deletion in local time.
					tombstone.DeletedDate = DateTime.Now;
					tombstone.DeletedPK = this.PairGUID;
					Console.WriteLine("Added Tombstone");
				}
			}
			// Runs whether or not a tombstone was added.
			base.MarkAsDeleted();
		}
	}
}
