using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Diagnostics.CodeAnalysis;
using AldaVio.ProjectFile.DAL;

/// <summary>
/// Encapsulates the 'CableNoFormatMaster' table
/// </summary>

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public  abstract class esCableNoFormatMaster : esEntity, INotifyPropertyChanged
	{

        /// <summary>
        /// Returns null here, so LoadByPrimaryKeyDynamic depends on a subclass override;
        /// CableNoFormatMaster supplies one.
        /// </summary>
        protected virtual esCableNoFormatMasterQuery GetDynamicQuery()
        {
            return null;
        }

		public esCableNoFormatMaster()
		{
		}

		public esCableNoFormatMaster(DataRow row)
			: base(row)
		{
		}
		
        #region LoadByPrimaryKey
        
		/// <summary>
		/// Loads an entity from the current datasource ask by the primary key(s).
		/// </summary>
		/// <param name="formatGUID">FormatGUID</param>
		public virtual bool LoadByPrimaryKey(System.Guid formatGUID)
		{
			// Any access type other than DynamicSQL falls through to the stored-procedure load.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(formatGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(formatGUID);
		}
		
        /// <summary>
		/// Loads an entity from the current datasource ask by the primary key(s).
		/// </summary>
		/// <param name="sqlAccessType">The <see cref="esSqlAccessType">data access pattern</see>.</param>
		/// <param name="formatGUID">FormatGUID</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid formatGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(formatGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(formatGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid formatGUID)
		{	
			esCableNoFormatMasterQuery query = this.GetDynamicQuery();
			// FormatGUID is the only key column, so at most one row should match; OnQueryLoaded
			// throws if more come back.
			query.Where(query.FormatGUID == formatGUID);   
			return query.Load();
		}
        
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid formatGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter exactly.
			parms.Add("FormatGUID", formatGUID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
	
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fires only when a setter reports the stored value changed, so assigning an equal value
		/// raises nothing.
		/// </summary>
		protected void OnPropertyChanged(string propertyName) 
	    {
	    	if (PropertyChanged != null)
	    	{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}	
		}	
		#region Override SetProperties

		/// <summary>
		/// Assigns values from the supplied IDictionary hashtable to the entity properties.   The dictionary
		/// is usually a HttpContext.Current.Request.Form (NameValueCollection) but it can any IDictionary hashtable.   
		/// The key name must match the entity property name.  For example if you have a property called FirstName then 
		/// the IDictionary must contain an element called FirstName. 
		/// </summary>
		/// <param name="values">An IDictionary hashtable containing properties to be set.</param>
		override public void SetProperties(IDictionary values)
		{
			// Keys are cast to string, so a non-string key throws an InvalidCastException; values
			// are applied in the dictionary's own order.
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Assigns a value to the entity properties.   The column name is where the value should be set.
		/// </summary>
		/// <param name="name">The column name.</param>
		/// <param name="value">The value to set</param>
		public override  void SetProperty(string name, object value)
		{
			// Setting a property on an empty entity first creates a new row, which then counts as
			// an added record.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
                // Null and string values go through the str setters, which parse text and turn an
                // empty string into null.
                if (value == null || value.GetType().ToString() == "System.String")
                {
                	// Use the strongly typed property
					switch (name)
					{ 	
		                case "FormatGUID": this.str.FormatGUID = (string)value; break; 	
		                case "FormatName": this.str.FormatName = (string)value; break; 	
		                case "FormatDescription": this.str.FormatDescription = (string)value; break; 	
		                case "FormatMaskSimple": this.str.FormatMaskSimple = (string)value; break; 	
		                case "FormatMaskComplex": this.str.FormatMaskComplex = (string)value; break; 	
		                case "SelectedFormat": this.str.SelectedFormat = (string)value; break; 	
		                case "CreatedOn": this.str.CreatedOn = (string)value; break; 	
		                case "ModifiedOn": this.str.ModifiedOn = (string)value; break; 	
		                case "RepGUID": this.str.RepGUID = (string)value; break; 	
						// Names that match a column but are not listed here are ignored without
						// error.
						default: break;
					}
                                
                }
                else
                {
                    // Non-string values are applied only when their runtime type matches the
                    // column exactly; for example, an int passed for SelectedFormat is dropped
                    // without error.
                    switch (name)
            		{
                        case "FormatGUID":
							
								// FormatName and the mask and description columns have no case
								// here, so non-string values for them are ignored.
								if (value==null || value.GetType().ToString() == "System.Guid")
									this.FormatGUID = (System.Guid?)value;
								break;
                        case "SelectedFormat":
							
								if (value==null || value.GetType().ToString() == "System.Boolean")
									this.SelectedFormat = (System.Boolean?)value;
								break;
                        case "CreatedOn":
							
								if (value==null || value.GetType().ToString() == "System.DateTime")
									this.CreatedOn = (System.DateTime?)value;
								break;
                        case "ModifiedOn":
							
								if (value==null || value.GetType().ToString() == "System.DateTime")
									this.ModifiedOn = (System.DateTime?)value;
								break;
                        case "RepGUID":
							
								if (value==null || value.GetType().ToString() == "System.Guid")
									this.RepGUID = (System.Guid?)value;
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
				// Names that are neither a property nor a row column throw here.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			
		}
		#endregion
	
		#region Columns Properties
		
		/// <summary>
		/// Maps to CableNoFormatMaster.FormatGUID
		/// </summary>
		virtual public System.Guid? FormatGUID
		{
			get
			{
				return base.GetSystemGuid(CableNoFormatMasterMetadata.ColumnNames.FormatGUID);
			}
			
			set
			{
				// The Set helpers return true only on a real change, and only then is
				// PropertyChanged raised.
				if(base.SetSystemGuid(CableNoFormatMasterMetadata.ColumnNames.FormatGUID, value))
					this.OnPropertyChanged(CableNoFormatMasterMetadata.PropertyNames.FormatGUID);
			}
		}
		
		/// <summary>
		/// Maps to CableNoFormatMaster.FormatName
		/// </summary>
		virtual public System.String FormatName
		{
			get
			{
				return base.GetSystemString(CableNoFormatMasterMetadata.ColumnNames.FormatName);
			}
			
			set
			{
				if(base.SetSystemString(CableNoFormatMasterMetadata.ColumnNames.FormatName, value))
					this.OnPropertyChanged(CableNoFormatMasterMetadata.PropertyNames.FormatName);
			}
		}
		
		/// <summary>
		/// Maps to CableNoFormatMaster.FormatDescription
		/// </summary>
		virtual public System.String FormatDescription
		{
			get
			{
				return base.GetSystemString(CableNoFormatMasterMetadata.ColumnNames.FormatDescription);
			}
			
			set
			{
				if(base.SetSystemString(CableNoFormatMasterMetadata.ColumnNames.FormatDescription, value))
					this.OnPropertyChanged(CableNoFormatMasterMetadata.PropertyNames.FormatDescription);
			}
		}
		
		/// <summary>
		/// Maps to CableNoFormatMaster.FormatMaskSimple
		/// </summary>
		virtual public System.String FormatMaskSimple
		{
			get
			{
				return base.GetSystemString(CableNoFormatMasterMetadata.ColumnNames.FormatMaskSimple);
			}
			
			set
			{
				if(base.SetSystemString(CableNoFormatMasterMetadata.ColumnNames.FormatMaskSimple, value))
					this.OnPropertyChanged(CableNoFormatMasterMetadata.PropertyNames.FormatMaskSimple);
			}
		}
		
		/// <summary>
		/// Maps to CableNoFormatMaster.FormatMaskComplex
		/// </summary>
		virtual public System.String FormatMaskComplex
		{
			get
			{
				return base.GetSystemString(CableNoFormatMasterMetadata.ColumnNames.FormatMaskComplex);
			}
			
			set
			{
				if(base.SetSystemString(CableNoFormatMasterMetadata.ColumnNames.FormatMaskComplex, value))
					this.OnPropertyChanged(CableNoFormatMasterMetadata.PropertyNames.FormatMaskComplex);
			}
		}
		
		/// <summary>
		/// Maps to CableNoFormatMaster.SelectedFormat
		/// </summary>
		virtual public System.Boolean? SelectedFormat
		{
			get
			{
				return base.GetSystemBoolean(CableNoFormatMasterMetadata.ColumnNames.SelectedFormat);
			}
			
			set
			{
				if(base.SetSystemBoolean(CableNoFormatMasterMetadata.ColumnNames.SelectedFormat, value))
					this.OnPropertyChanged(CableNoFormatMasterMetadata.PropertyNames.SelectedFormat);
			}
		}
		
		/// <summary>
		/// Maps to CableNoFormatMaster.CreatedOn
		/// </summary>
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(CableNoFormatMasterMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(CableNoFormatMasterMetadata.ColumnNames.CreatedOn, value))
					this.OnPropertyChanged(CableNoFormatMasterMetadata.PropertyNames.CreatedOn);
			}
		}
		
		/// <summary>
		/// Maps to CableNoFormatMaster.ModifiedOn
		/// </summary>
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(CableNoFormatMasterMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(CableNoFormatMasterMetadata.ColumnNames.ModifiedOn, value))
					this.OnPropertyChanged(CableNoFormatMasterMetadata.PropertyNames.ModifiedOn);
			}
		}
		
		/// <summary>
		/// Maps to CableNoFormatMaster.RepGUID
		/// </summary>
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(CableNoFormatMasterMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(CableNoFormatMasterMetadata.ColumnNames.RepGUID, value))
					this.OnPropertyChanged(CableNoFormatMasterMetadata.PropertyNames.RepGUID);
			}
		}
		#endregion
		
		#region String Properties

		/// <summary>
		/// Use this 'str' property to load or set string values.  For setting values, it is preferable
		/// to use the 'str' property because the Set methods automatically handle empty strings and 
		/// null values.  It is not that values cannot be set using standard C# syntax (entity.Value = xxx), 
		/// it is just easier, and cleaner to use the str property.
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
				
				return esstrings ;
			}		
		}
		
		/// <summary>
		/// Not serialized; the getter recreates it on first use after deserialization.
		/// </summary>
		[System.NonSerialized]
	    private esStrings esstrings = null;
	
		
		/// <summary>
		/// When loading entities from the database, null fields cause a problem.  The
		/// esEntity object works along side the esDataReader and esDataTable objects
		/// to provide safe data access.  After successfully calling a Load method  
		/// (Load, LoadAll, LoadByPrimaryKey, Query.Load, etc) you will be able to call 
		/// any of the 'str' property Getters safely (I repeat - only the Getters).  They are
		/// designed to convert values to strings.
		/// 
		/// Example: es.CardCode = dr["CardCode] as string;
		/// </summary>
		[Serializable]
	    public sealed class esStrings
	    {
	    	public esStrings(esCableNoFormatMaster entity)
			{
				this.entity = entity;
			}
			
				
			/// <summary>
			/// Gets or sets the value to the database.
			/// </summary>
			public System.String FormatGUID
			{
				get
				{
					System.Guid? data = entity.FormatGUID;
					// Null reads back as an empty string, so after the round trip null and empty
					// are the same.
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty string clears the column, and any other text must parse as a Guid
					// or the constructor throws a FormatException.
					if(string.IsNullOrEmpty(value))
						entity.FormatGUID = null;
					else
						entity.FormatGUID = new System.Guid(value);
				}
			}
			
				
			/// <summary>
			/// Gets or sets the value to the database.
			/// </summary>
			public System.String FormatName
			{
				get
				{
					System.String data = entity.FormatName;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.FormatName = null;
					else
						entity.FormatName = System.Convert.ToString(value);
				}
			}
			
				
			/// <summary>
			/// Gets or sets the value to the database.
			/// </summary>
			public System.String FormatDescription
			{
				get
				{
					System.String data = entity.FormatDescription;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.FormatDescription = null;
					else
						entity.FormatDescription = System.Convert.ToString(value);
				}
			}
			
				
			/// <summary>
			/// Gets or sets the value to the database.
			/// </summary>
			public System.String FormatMaskSimple
			{
				get
				{
					System.String data = entity.FormatMaskSimple;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.FormatMaskSimple = null;
					else
						entity.FormatMaskSimple = System.Convert.ToString(value);
				}
			}
			
				
			/// <summary>
			/// Gets or sets the value to the database.
			/// </summary>
			public System.String FormatMaskComplex
			{
				get
				{
					System.String data = entity.FormatMaskComplex;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.FormatMaskComplex = null;
					else
						entity.FormatMaskComplex = System.Convert.ToString(value);
				}
			}
			
				
			/// <summary>
			/// Gets or sets the value to the database.
			/// </summary>
			public System.String SelectedFormat
			{
				get
				{
					System.Boolean? data = entity.SelectedFormat;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts only "True" or "False" in any case; other text
					// throws a FormatException.
					if(string.IsNullOrEmpty(value))
						entity.SelectedFormat = null;
					else
						entity.SelectedFormat = System.Convert.ToBoolean(value);
				}
			}
			
				
			/// <summary>
			/// Gets or sets the value to the database.
			/// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed with the current culture, so the same text can give different dates
					// on different machines.
					if(string.IsNullOrEmpty(value))
						entity.CreatedOn = null;
					else
						entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}
			
				
			/// <summary>
			/// Gets or sets the value to the database.
			/// </summary>
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}
			
				
			/// <summary>
			/// Gets or sets the value to the database.
			/// </summary>
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
			

			private esCableNoFormatMaster entity;
		}
		#endregion
		
		#region Query Logic
		
		protected void InitQuery(esCableNoFormatMasterQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// Ties the query to this entity's connection so the load hits the same data source.
			query.es.Connection = ((IEntity)this).Connection;
		}

		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool dataFound = this.PopulateEntity(table);

			// The row is populated before this check, so a multi-row result throws after the
			// entity already holds the data.
			if (this.RowCount > 1)
			{
				throw new Exception("esCableNoFormatMaster can only hold one record of data");
			}

			return dataFound;
		}
		#endregion
	}

	[Serializable]
	[DebuggerDisplay("CableNoFormatMaster ({FormatGUID})")]
	public class CableNoFormatMaster : esCableNoFormatMaster
	{
		public CableNoFormatMaster()
		{
		}

		public CableNoFormatMaster(DataRow row)
			: base(row)
		{
		}
		
		private CableNoFormatMasterQuery query;
		
		/// <summary>
		/// Loaded lazily on first access and kept until the property is set to null.
		/// </summary>
		private CableNoFormatDetailCollection _CableNoFormatDetailCollectionByFKCableFormatMaster;
		
		#region CableNoFormatDetailCollectionByFKCableFormatMaster
		
		/// <summary>
		/// Zero to Many
		/// Foreign Key Name - FK_CableFormatMaster
		/// </summary>
		[XmlIgnore]
		public CableNoFormatDetailCollection CableNoFormatDetailCollectionByFKCableFormatMaster
		{
			get
			{
				if(_CableNoFormatDetailCollectionByFKCableFormatMaster == null)
				{
					_CableNoFormatDetailCollectionByFKCableFormatMaster = new CableNoFormatDetailCollection();
					// Only the connection name is copied, so the detail rows are read from the
					// same named connection.
					_CableNoFormatDetailCollectionByFKCableFormatMaster.es.Connection.Name = base.es.Connection.Name;
					// Registered to be saved after this master, so new detail rows can receive the
					// master's key in ApplyPostSaveKeys.
					this.SetPostSave("CableNoFormatDetailCollectionByFKCableFormatMaster", _CableNoFormatDetailCollectionByFKCableFormatMaster);
				
					// A master with no key yet gets an empty, unloaded collection, and no foreign
					// key is attached to it.
					if (this.FormatGUID != null)
					{
						_CableNoFormatDetailCollectionByFKCableFormatMaster.Query.Where(_CableNoFormatDetailCollectionByFKCableFormatMaster.Query.FKCableFormatMaster == this.FormatGUID);
						_CableNoFormatDetailCollectionByFKCableFormatMaster.Query.Load();

						// Auto-hook up Foreign Key
						_CableNoFormatDetailCollectionByFKCableFormatMaster.fks.Add(CableNoFormatDetailMetadata.ColumnNames.FKCableFormatMaster, this.FormatGUID);
					}
				}

				return _CableNoFormatDetailCollectionByFKCableFormatMaster;
			}
			
			set
			{
				// Only null may be assigned; it drops the cached detail rows so the next get
				// reloads them.
				if (value != null) throw new Exception("'value' Must be null");
				
				if(_CableNoFormatDetailCollectionByFKCableFormatMaster != null)
				{
					// Removing the post-save link means unsaved changes in the dropped detail rows
					// are not saved with this master.
					this.RemovePostSave("CableNoFormatDetailCollectionByFKCableFormatMaster");
					_CableNoFormatDetailCollectionByFKCableFormatMaster = null;
					
					this.OnPropertyChanged("CableNoFormatDetailCollectionByFKCableFormatMaster");
				}
			}			
		}
		#endregion
		
		#region Protected - Common Methods
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "CableNoFormatDetailCollectionByFKCableFormatMaster", typeof(CableNoFormatDetailCollection), new CableNoFormatDetail()));
		
			return props;
		}
		
		#endregion
		
		#region Protected - Custom Save Handlers
		
		protected override void ApplyPreSaveKeys()
		{
		}
		
		protected override void ApplyPostSaveKeys()
		{
			// Runs after this master is saved; only details added since the last load get the key,
			// while existing rows keep theirs.
			if (this._CableNoFormatDetailCollectionByFKCableFormatMaster != null)
			{
				foreach(CableNoFormatDetail obj in this._CableNoFormatDetailCollectionByFKCableFormatMaster)
				{
					if (obj.es.IsAdded)
					{
						obj.FKCableFormatMaster = this.FormatGUID;
					}
				}
			}
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		#endregion
		
		#region Protected - Abstracted DAL Setup
	
		protected override IMetadata Meta
		{
			get
			{
				return CableNoFormatMasterMetadata.Meta();
			}
		}
		
		#region Dynamic Query Mechanism - Retained for backwards compatibility
		
		/// <summary>
		/// A Reference to the CableNoFormatMasterQuery object that was used to load this object.
		/// </summary>
		[BrowsableAttribute(false)]
		public CableNoFormatMasterQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CableNoFormatMasterQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		/// <summary>
		/// Resets the dynamic query used to load this entity.  Forcing the
		/// Query to be recreated and reset on the next load.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Loads a single entity using the passed in CableNoFormatMasterQuery
		/// as a template. 
		/// </summary>
		public bool Load(CableNoFormatMasterQuery query)
		{
			// The given query replaces the cached one, so later calls to Query and
			// LoadByPrimaryKey reuse it and its conditions.
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}		

		protected override esCableNoFormatMasterQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new CableNoFormatMasterQuery();
				this.InitQuery(query);
			}
			
			return this.query;		
		}
		#endregion

		#endregion
		
		#region Protected - Overrides
		
		public  override void MarkAsDeleted() 
		{ 
			// The direct cast throws if the entity belongs to some other collection type; a
			// standalone entity has a null parent and records no tombstone.
			CableNoFormatMasterCollection parent = (CableNoFormatMasterCollection)this.Collection;
			
			if (parent != null)
			{
				CableNoFormatMasterTombstonesCollection tombstones = parent.GetTombstonesCollection();
				CableNoFormatMasterTombstonesCollection testForExist = new CableNoFormatMasterTombstonesCollection();
				
				testForExist.es.Connection = tombstones.es.Connection;
				// Checks the store for an existing tombstone with this key so that deleting the
				// same format twice does not add a second one.
				testForExist.Query.Where(testForExist.Query.DeletedPK.Equal(this.FormatGUID));

				if (!testForExist.Query.Load())
				{
					CableNoFormatMasterTombstones tombstone = tombstones.AddNew();
				
					// Local time, not UTC, is recorded as the deletion time.
					tombstone.DeletedDate = DateTime.Now;
					tombstone.DeletedPK = this.FormatGUID;
					
					System.Console.WriteLine("Added Tombstone");
				}
			}

			// Always called, so the entity is deleted whether or not a tombstone was added.
			base.MarkAsDeleted();
		}

		#endregion
	}
}
