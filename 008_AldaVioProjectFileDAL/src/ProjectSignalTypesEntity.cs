/*
 * Maps one row of project signal type data to a typed entity: each property reads or writes its
 * column through the base class's typed getters and setters, and raises PropertyChanged only when
 * the setter reports a change. Loading by primary key goes either through a dynamic query or
 * through a stored procedure, depending on the connection's access type or the caller's choice.
 * The concrete ProjectSignalTypes class supplies the query object, and InitQuery points the
 * query's load callback at OnQueryLoaded, which fills the entity and rejects results with more
 * than one row. The nested esStrings class exposes every column as text, turning null or empty
 * input into null. Before deleting, MarkAsDeleted adds a tombstone row to the owning collection's
 * tombstone set when the key has none stored yet.
 */
using System;
using System.Collections;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data.Common;
using System.ComponentModel;





namespace AldaVio.ProjectFile.DAL
{

	/// <summary>
	/// Abstract base holding the column properties and load logic; the query object comes from a
	/// derived class through GetDynamicQuery.
	/// </summary>
	[Serializable]
	abstract public class esProjectSignalTypes : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here, and LoadByPrimaryKeyDynamic uses the result without a null check, so
		/// the dynamic path needs a derived class that overrides this.
		/// </summary>
		protected virtual esProjectSignalTypesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esProjectSignalTypes()
		{

		}
		
		public esProjectSignalTypes(DataRow row)
			: base(row)
		{

		}
			
		#region LoadByPrimaryKey

		/// <summary>
		/// Picks the path from the connection's SqlAccessType: DynamicSQL uses a generated query,
		/// and every other value uses the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid signalTypeGUID)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
        		return LoadByPrimaryKeyDynamic(signalTypeGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(signalTypeGUID);
		}
		
		/// <summary>
		/// Same as the overload above, but the caller's sqlAccessType decides the path and the
		/// connection's setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid signalTypeGUID)
		{
        	if (sqlAccessType == esSqlAccessType.DynamicSQL)
        		return LoadByPrimaryKeyDynamic(signalTypeGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(signalTypeGUID);
		}
			
		
		
        /// <summary>
        /// In ProjectSignalTypes the query is rebuilt on each call, so only this key condition
        /// applies; Load hands the rows to OnQueryLoaded through the delegate set in InitQuery.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(System.Guid signalTypeGUID)
        {
            esProjectSignalTypesQuery query = this.GetDynamicQuery();
            query.Where(query.SignalTypeGUID == signalTypeGUID);
            return query.Load();
        }
        
        private bool LoadByPrimaryKeyStoredProcedure(System.Guid signalTypeGUID)
        {

            esParameters parms = new esParameters();
			
			// The parameter name has to match the stored procedure's parameter name; the procedure
			// itself is taken from es.spLoadByPrimaryKey.
			parms.Add("SignalTypeGUID",signalTypeGUID);

            return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
        }
        #endregion

    	#region Properties
    	
		/// <summary>
		/// Nullable because the column can hold no value. Like every property below, the setter
		/// raises PropertyChanged only when SetSystemGuid returns true, so assigning the value the
		/// column already reports raises no event.
		/// </summary>
		public virtual System.Guid? SignalTypeGUID
		{
			get
			{
				return base.GetSystemGuid(ProjectSignalTypesMetadata.ColumnNames.SignalTypeGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(ProjectSignalTypesMetadata.ColumnNames.SignalTypeGUID, value))
					OnPropertyChanged(ProjectSignalTypesMetadata.PropertyNames.SignalTypeGUID);
			}
		}
		
		public virtual System.String Type
		{
			get
			{
				return base.GetSystemString(ProjectSignalTypesMetadata.ColumnNames.Type);
			}
			
			set
			{
				if(base.SetSystemString(ProjectSignalTypesMetadata.ColumnNames.Type, value))
					OnPropertyChanged(ProjectSignalTypesMetadata.PropertyNames.Type);
			}
		}
		
		public virtual System.String Color
		{
			get
			{
				return base.GetSystemString(ProjectSignalTypesMetadata.ColumnNames.Color);
			}
			
			set
			{
				if(base.SetSystemString(ProjectSignalTypesMetadata.ColumnNames.Color, value))
					OnPropertyChanged(ProjectSignalTypesMetadata.PropertyNames.Color);
			}
		}
		
		public virtual System.String SignalType
		{
			get
			{
				return base.GetSystemString(ProjectSignalTypesMetadata.ColumnNames.SignalType);
			}
			
			set
			{
				if(base.SetSystemString(ProjectSignalTypesMetadata.ColumnNames.SignalType, value))
					OnPropertyChanged(ProjectSignalTypesMetadata.PropertyNames.SignalType);
			}
		}
		
		public virtual System.String CableManu
		{
			get
			{
				return base.GetSystemString(ProjectSignalTypesMetadata.ColumnNames.CableManu);
			}
			
			set
			{
				if(base.SetSystemString(ProjectSignalTypesMetadata.ColumnNames.CableManu, value))
					OnPropertyChanged(ProjectSignalTypesMetadata.PropertyNames.CableManu);
			}
		}
		
		public virtual System.String CableRange
		{
			get
			{
				return base.GetSystemString(ProjectSignalTypesMetadata.ColumnNames.CableRange);
			}
			
			set
			{
				if(base.SetSystemString(ProjectSignalTypesMetadata.ColumnNames.CableRange, value))
					OnPropertyChanged(ProjectSignalTypesMetadata.PropertyNames.CableRange);
			}
		}
		
		public virtual System.String CableType
		{
			get
			{
				return base.GetSystemString(ProjectSignalTypesMetadata.ColumnNames.CableType);
			}
			
			set
			{
				if(base.SetSystemString(ProjectSignalTypesMetadata.ColumnNames.CableType, value))
					OnPropertyChanged(ProjectSignalTypesMetadata.PropertyNames.CableType);
			}
		}
		
		public virtual System.String CableNoPrefix
		{
			get
			{
				return base.GetSystemString(ProjectSignalTypesMetadata.ColumnNames.CableNoPrefix);
			}
			
			set
			{
				if(base.SetSystemString(ProjectSignalTypesMetadata.ColumnNames.CableNoPrefix, value))
					OnPropertyChanged(ProjectSignalTypesMetadata.PropertyNames.CableNoPrefix);
			}
		}
		
		public virtual System.String LineType
		{
			get
			{
				return base.GetSystemString(ProjectSignalTypesMetadata.ColumnNames.LineType);
			}
			
			set
			{
				if(base.SetSystemString(ProjectSignalTypesMetadata.ColumnNames.LineType, value))
					OnPropertyChanged(ProjectSignalTypesMetadata.PropertyNames.LineType);
			}
		}
		
		public virtual System.String LineTypeScale
		{
			get
			{
				return base.GetSystemString(ProjectSignalTypesMetadata.ColumnNames.LineTypeScale);
			}
			
			set
			{
				if(base.SetSystemString(ProjectSignalTypesMetadata.ColumnNames.LineTypeScale, value))
					OnPropertyChanged(ProjectSignalTypesMetadata.PropertyNames.LineTypeScale);
			}
		}
		
		/// <summary>
		/// DateTime columns follow the same pattern; the esStrings wrapper turns them to and from
		/// text using the current culture.
		/// </summary>
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(ProjectSignalTypesMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(ProjectSignalTypesMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged(ProjectSignalTypesMetadata.PropertyNames.CreatedOn);
			}
		}
		
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(ProjectSignalTypesMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(ProjectSignalTypesMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged(ProjectSignalTypesMetadata.PropertyNames.ModifiedOn);
			}
		}
		
		public virtual System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(ProjectSignalTypesMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(ProjectSignalTypesMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged(ProjectSignalTypesMetadata.PropertyNames.RepGUID);
			}
		}
		
		/// <summary>
		/// Keys are applied one at a time in the dictionary's order, so an unknown key throws
		/// partway through and leaves the earlier keys already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Looks up the name among the metadata property names first. Strings and null go through
		/// the esStrings conversions. Other values are assigned only to the Guid and DateTime
		/// columns, and only when their exact runtime type matches. Names missing from the metadata
		/// but present in the DataTable are written raw. Anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Makes sure a row exists before writing, so calling this on an empty entity creates a
			// new row first.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
		        // Example: SetProperty("SignalTypeGUID", "") clears the column through
		        // str.SignalTypeGUID, while a malformed GUID string makes the Guid constructor
		        // throw.
		        if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "SignalTypeGUID": this.str.SignalTypeGUID = (string)value; break;							
						case "Type": this.str.Type = (string)value; break;							
						case "Color": this.str.Color = (string)value; break;							
						case "SignalType": this.str.SignalType = (string)value; break;							
						case "CableManu": this.str.CableManu = (string)value; break;							
						case "CableRange": this.str.CableRange = (string)value; break;							
						case "CableType": this.str.CableType = (string)value; break;							
						case "CableNoPrefix": this.str.CableNoPrefix = (string)value; break;							
						case "LineType": this.str.LineType = (string)value; break;							
						case "LineTypeScale": this.str.LineTypeScale = (string)value; break;							
						case "CreatedOn": this.str.CreatedOn = (string)value; break;							
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;							
						case "RepGUID": this.str.RepGUID = (string)value; break;												
					}
				}
				else
				{
					switch (name)
					{
						case "SignalTypeGUID":
						
							// Compares type names exactly, so a boxed Guid is accepted and a
							// string or other type falls through without setting anything.
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SignalTypeGUID = (System.Guid?)value;
							break;
							
						case "CreatedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
							
						case "ModifiedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
							
						case "RepGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (System.Guid?)value;
							break;
						
						// The string columns have no case here, so a non-string value such as an
						// int for "Color" is dropped without an error.
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Written straight into the row: no type conversion is done and no PropertyChanged
				// event is raised.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Created on first use and cached. The backing field is NonSerialized, so after
		/// deserialization the wrapper is created again on demand.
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
		#endregion
		
		#region INotifyPropertyChanged Members
		
		/// <summary>
		/// Marked so the field is not serialized, which keeps subscribers out of the serialized
		/// entity.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void OnPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
		/// <summary>
		/// Has to run on any query before it loads, so that the results fill this entity and the
		/// query uses the entity's connection.
		/// </summary>
		protected void InitQuery(esProjectSignalTypesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		#region Private Methods
		/// <summary>
		/// The entity is populated before the row count is checked, so when more than one row comes
		/// back the exception is thrown with those rows already loaded.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esProjectSignalTypes can only hold one record of data");
			}
			return retVal;
		}			
		#endregion

		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Text view over the entity's columns. Getters return String.Empty for null, and setters
		/// store null for null or empty input and otherwise convert the text to the column's type.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esProjectSignalTypes entity)
			{
				this.entity = entity;
			}
			
			public System.String SignalTypeGUID
			{
				get
				{
					System.Guid? data = entity.SignalTypeGUID;
					// Example: a null GUID gives "", and a set GUID gives its standard hyphenated
					// string form.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Both null and "" clear the column, so an empty value cannot be stored as an
					// empty string through this wrapper.
					if(value == null || value.Length == 0) 
						this.entity.SignalTypeGUID = null;
					else
						this.entity.SignalTypeGUID = new System.Guid(value);						
				}
			}
			
			public System.String Type
			{
				get
				{
					System.String data = entity.Type;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.Type = null;
					else
						this.entity.Type = Convert.ToString(value);						
				}
			}
			
			public System.String Color
			{
				get
				{
					System.String data = entity.Color;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.Color = null;
					else
						this.entity.Color = Convert.ToString(value);						
				}
			}
			
			public System.String SignalType
			{
				get
				{
					System.String data = entity.SignalType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.SignalType = null;
					else
						this.entity.SignalType = Convert.ToString(value);						
				}
			}
			
			public System.String CableManu
			{
				get
				{
					System.String data = entity.CableManu;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.CableManu = null;
					else
						this.entity.CableManu = Convert.ToString(value);						
				}
			}
			
			public System.String CableRange
			{
				get
				{
					System.String data = entity.CableRange;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.CableRange = null;
					else
						this.entity.CableRange = Convert.ToString(value);						
				}
			}
			
			public System.String CableType
			{
				get
				{
					System.String data = entity.CableType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.CableType = null;
					else
						this.entity.CableType = Convert.ToString(value);						
				}
			}
			
			public System.String CableNoPrefix
			{
				get
				{
					System.String data = entity.CableNoPrefix;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.CableNoPrefix = null;
					else
						this.entity.CableNoPrefix = Convert.ToString(value);						
				}
			}
			
			public System.String LineType
			{
				get
				{
					System.String data = entity.LineType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.LineType = null;
					else
						this.entity.LineType = Convert.ToString(value);						
				}
			}
			
			public System.String LineTypeScale
			{
				get
				{
					System.String data = entity.LineTypeScale;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.LineTypeScale = null;
					else
						this.entity.LineTypeScale = Convert.ToString(value);						
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, and text it cannot parse
					// throws a FormatException.
					if(value == null || value.Length == 0) 
						this.entity.CreatedOn = null;
					else
						this.entity.CreatedOn = Convert.ToDateTime(value);						
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ModifiedOn = null;
					else
						this.entity.ModifiedOn = Convert.ToDateTime(value);						
				}
			}
			
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Accepts the formats System.Guid parses; malformed text throws a
					// FormatException.
					if(value == null || value.Length == 0) 
						this.entity.RepGUID = null;
					else
						this.entity.RepGUID = new System.Guid(value);						
				}
			}
			

			private esProjectSignalTypes entity;
		}
		
	}

	/// <summary>
	/// Concrete entity that owns the query object and writes tombstones on delete.
	/// </summary>
	[Serializable]
	
	[System.Diagnostics.DebuggerDisplay("ProjectSignalTypes ({SignalTypeGUID})")]
	public class ProjectSignalTypes : esProjectSignalTypes
	{
		/// <summary>
		/// One query shared by Query, GetDynamicQuery and Load; whichever of them ran last decides
		/// which query object is held.
		/// </summary>
		private ProjectSignalTypesQuery query;
		
		#pragma warning disable 1591
		
		/// <summary>
		/// Always returns an empty list, so no hierarchical properties are exposed.
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			return props;
		}

		/// <summary>
		/// These three save-stage hooks are empty, so no key work is done before or after a save.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}

		protected override void ApplyPostSaveKeys()
		{
		}

		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		#pragma warning restore 1591
		
		public ProjectSignalTypes()
		{

		}
	
		public ProjectSignalTypes(DataRow row)
			: base(row)
		{

		}
		
		#region Dynamic Query Related

        override protected esProjectSignalTypesQuery GetDynamicQuery()
        {
            // A fresh query is started on each call, so conditions from an earlier load do not
            // carry over.
            this.QueryReset();
            // QueryReset has just cleared the field, so this check always succeeds here and a new
            // query is wired through InitQuery.
            if (this.query == null)
            {
                this.query = new ProjectSignalTypesQuery();
				this.InitQuery(query);
            }
            return this.query;
        }
		#endregion
		
		#region IMetadata
		
		protected override IMetadata Meta
		{
			get { return ProjectSignalTypesMetadata.Meta(); }
		}
		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Created on first access and reused afterwards, so conditions added through it pile up
		/// until QueryReset or GetDynamicQuery replaces it.
		/// </summary>
		[BrowsableAttribute( false )]
		public ProjectSignalTypesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectSignalTypesQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Adopts the caller's query and rewires its load callback and connection to this entity,
		/// replacing the query's own connection; this.Query then returns that same object.
		/// </summary>
		public bool Load(ProjectSignalTypesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		

		
        /// <summary>
        /// Tombstones are recorded only when the entity belongs to a collection; the base deletion
        /// runs in every case.
        /// </summary>
        public override void MarkAsDeleted()
        {
            if (this.Collection != null)
            {
	            // The cast requires the owning collection to be a ProjectSignalTypesCollection.
	            AldaVio.ProjectFile.DAL.ProjectSignalTypesCollection graph = (AldaVio.ProjectFile.DAL.ProjectSignalTypesCollection)this.Collection;
            
	            AldaVio.ProjectFile.DAL.ProjectSignalTypesTombstonesCollection tombstones = graph.GetTombstonesCollection();
	            // A separate collection is used for the lookup so that the loaded rows do not end
	            // up in the tombstone collection being added to.
	            AldaVio.ProjectFile.DAL.ProjectSignalTypesTombstonesCollection tompstonesLookup = new AldaVio.ProjectFile.DAL.ProjectSignalTypesTombstonesCollection();
	            tompstonesLookup.es.Connection = tombstones.es.Connection;
	            tompstonesLookup.Query.Where(tompstonesLookup.Query.DeletedPK.Equal(this.SignalTypeGUID));

                // The lookup reads stored rows only, so tombstones already added to the collection
                // but not yet saved are not counted.
                bool exists = tompstonesLookup.Query.Load();
                if (!exists)
                {
	                // The tombstone is only added to the collection here and is written to the
	                // database when that collection is saved.
	                AldaVio.ProjectFile.DAL.ProjectSignalTypesTombstones entity = tombstones.AddNew();
	                // Stamped with local time from DateTime.Now.
	                entity.DeletedDate = DateTime.Now;
	                entity.DeletedPK = this.SignalTypeGUID;
                    Console.WriteLine("Added Tombstone");
                }

            }

            base.MarkAsDeleted();
        }
	}


	/// <summary>
	/// Each property returns a new esQueryItem tied to this query, with its column name and type,
	/// for building conditions such as query.SignalTypeGUID == value.
	/// </summary>
	[Serializable]
	abstract public class esProjectSignalTypesQuery : esDynamicQuery
	{
		
		override protected IMetadata Meta
		{
			get { return ProjectSignalTypesMetadata.Meta(); }
		}
		
		public esQueryItem SignalTypeGUID
		{
			get { return new esQueryItem(this, ProjectSignalTypesMetadata.ColumnNames.SignalTypeGUID, esSystemType.Guid); }
		}
		
		public esQueryItem Type
		{
			get { return new esQueryItem(this, ProjectSignalTypesMetadata.ColumnNames.Type, esSystemType.String); }
		}
		
		public esQueryItem Color
		{
			get { return new esQueryItem(this, ProjectSignalTypesMetadata.ColumnNames.Color, esSystemType.String); }
		}
		
		public esQueryItem SignalType
		{
			get { return new esQueryItem(this, ProjectSignalTypesMetadata.ColumnNames.SignalType, esSystemType.String); }
		}
		
		public esQueryItem CableManu
		{
			get { return new esQueryItem(this, ProjectSignalTypesMetadata.ColumnNames.CableManu, esSystemType.String); }
		}
		
		public esQueryItem CableRange
		{
			get { return new esQueryItem(this, ProjectSignalTypesMetadata.ColumnNames.CableRange, esSystemType.String); }
		}
		
		public esQueryItem CableType
		{
			get { return new esQueryItem(this, ProjectSignalTypesMetadata.ColumnNames.CableType, esSystemType.String); }
		}
		
		public esQueryItem CableNoPrefix
		{
			get { return new esQueryItem(this, ProjectSignalTypesMetadata.ColumnNames.CableNoPrefix, esSystemType.String); }
		}
		
		public esQueryItem LineType
		{
			get { return new esQueryItem(this, ProjectSignalTypesMetadata.ColumnNames.LineType, esSystemType.String); }
		}
		
		public esQueryItem LineTypeScale
		{
			get { return new esQueryItem(this, ProjectSignalTypesMetadata.ColumnNames.LineTypeScale, esSystemType.String); }
		}
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, ProjectSignalTypesMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		}
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, ProjectSignalTypesMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		}
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, ProjectSignalTypesMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		}
		
	}


	/// <summary>
	/// Concrete query; its DebuggerDisplay shows the last query text generated.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class ProjectSignalTypesQuery : esProjectSignalTypesQuery
	{
		public ProjectSignalTypesQuery()
		{

		}
		
		/// <summary>
		/// The alias names this query when it is joined with other queries.
		/// </summary>
		public ProjectSignalTypesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

}
