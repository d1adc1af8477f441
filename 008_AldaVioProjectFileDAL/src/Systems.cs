/*
 * Extends the generated esSystems entity with hand-kept behaviour: two link-table collections
 * keyed by SysNameGUID that load on first read, tombstone records when a row in a collection is
 * deleted, string properties held only in memory, and a readable ToString. The link collections
 * load on the entity's connection and are registered with SetPostSave. ApplyPostSaveKeys later
 * stamps this entity's SysNameGUID into their newly added rows. Query, Load, QueryReset and
 * GetDynamicQuery share one cached query field. InitQuery copies the connection name into
 * whichever query ends up in use.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Text;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using AldaVio.ProjectFile;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// The entity for one Systems row, with SysNameGUID as its key, as shown by the debugger
    /// display, the link-table filters and the tombstone lookup.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Systems ({SysNameGUID})")]
    public class Systems : esSystems
    {
        #region Many To Many
        
        /// <summary>
        /// Many to Many Enumerable Property 
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public SysnamesCablesSysnamesCollection SysnamesCablesSysnamesCollectionBySysNameID
		{
			// Loads the collection on the first read only, and returns the cached instance after
			// that. The collection takes this entity's connection name so that its query runs
			// against the same connection. SetPostSave registers it to be saved as a child of this
			// entity.
			get
			{
				if(_SysnamesCablesSysnamesCollectionBySysNameID == null)
				{
					_SysnamesCablesSysnamesCollectionBySysNameID = new SysnamesCablesSysnamesCollection();
					_SysnamesCablesSysnamesCollectionBySysNameID.es.Connection.Name = this.es.Connection.Name;
					base.SetPostSave("SysnamesCablesSysnamesCollectionBySysNameID", _SysnamesCablesSysnamesCollectionBySysNameID);
					
					// A new entity with no SysNameGUID yet gets an empty collection, with no query
					// and no foreign key registered. Rows added to it get their key later from
					// ApplyPostSaveKeys.
					if(this.SysNameGUID.HasValue)
					{
						// Loads only the link rows whose SysNameID equals this entity's key.
						_SysnamesCablesSysnamesCollectionBySysNameID.Query.Where(_SysnamesCablesSysnamesCollectionBySysNameID.Query.SysNameID == this.SysNameGUID);
						_SysnamesCablesSysnamesCollectionBySysNameID.Query.Load();
						
						// Auto-hookup Foreign Keys
						_SysnamesCablesSysnamesCollectionBySysNameID.fks.Add(SysnamesCablesSysnamesMetadata.ColumnNames.SysNameID, this.SysNameGUID);
					}
				}
				
				return _SysnamesCablesSysnamesCollectionBySysNameID;
			}
			
			set
			{
				// Only null is accepted, and it means "forget the cached collection". The next
				// read then builds and reloads it from the database.
				if(value != null) throw new Exception("'value' Must be null");
				
				if(_SysnamesCablesSysnamesCollectionBySysNameID != null) 
				{
					// Unregisters the collection first, so that a discarded collection is not
					// saved along with this entity.
					base.RemovePostSave("SysnamesCablesSysnamesCollectionBySysNameID");
					_SysnamesCablesSysnamesCollectionBySysNameID = null;
					
					this.OnPropertyChanged("SysnamesCablesSysnamesCollectionBySysNameID");
				}
			}
		}

		/// <summary>
		/// Null until the first read of the property, and null again after it is set to null.
		/// </summary>
		private SysnamesCablesSysnamesCollection _SysnamesCablesSysnamesCollectionBySysNameID;
			
		/// <summary>
        /// Many to Many Enumerable Property 
        /// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public SysnamesDrawingsSysnamesCollection SysnamesDrawingsSysnamesCollectionBySysNameID
		{
			// Same pattern as the cables collection above, applied to the drawings link table:
			// load on first read, filter by SysNameID, register for saving after this entity.
			get
			{
				if(_SysnamesDrawingsSysnamesCollectionBySysNameID == null)
				{
					_SysnamesDrawingsSysnamesCollectionBySysNameID = new SysnamesDrawingsSysnamesCollection();
					_SysnamesDrawingsSysnamesCollectionBySysNameID.es.Connection.Name = this.es.Connection.Name;
					base.SetPostSave("SysnamesDrawingsSysnamesCollectionBySysNameID", _SysnamesDrawingsSysnamesCollectionBySysNameID);
					
					if(this.SysNameGUID.HasValue)
					{
						_SysnamesDrawingsSysnamesCollectionBySysNameID.Query.Where(_SysnamesDrawingsSysnamesCollectionBySysNameID.Query.SysNameID == this.SysNameGUID);
						_SysnamesDrawingsSysnamesCollectionBySysNameID.Query.Load();
						
						// Auto-hookup Foreign Keys
						_SysnamesDrawingsSysnamesCollectionBySysNameID.fks.Add(SysnamesDrawingsSysnamesMetadata.ColumnNames.SysNameID, this.SysNameGUID);
					}
				}
				
				return _SysnamesDrawingsSysnamesCollectionBySysNameID;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(_SysnamesDrawingsSysnamesCollectionBySysNameID != null) 
				{
					base.RemovePostSave("SysnamesDrawingsSysnamesCollectionBySysNameID");
					_SysnamesDrawingsSysnamesCollectionBySysNameID = null;
					
					this.OnPropertyChanged("SysnamesDrawingsSysnamesCollectionBySysNameID");
				}
			}
		}

		private SysnamesDrawingsSysnamesCollection _SysnamesDrawingsSysnamesCollectionBySysNameID;
				
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Each descriptor pairs a property name with its collection type and a blank element
			// instance. These names must match the two properties above exactly.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "SysnamesCablesSysnamesCollectionBySysNameID", typeof(SysnamesCablesSysnamesCollection), new SysnamesCablesSysnames()));
			props.Add(new esPropertyDescriptor(this, "SysnamesDrawingsSysnamesCollectionBySysNameID", typeof(SysnamesDrawingsSysnamesCollection), new SysnamesDrawingsSysnames()));
			return props;
		}
        
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Reads the backing fields, not the properties, so a collection that was never loaded
			// is skipped instead of being loaded here.
			if(this._SysnamesCablesSysnamesCollectionBySysNameID != null)
			{
				foreach(SysnamesCablesSysnames obj in this._SysnamesCablesSysnamesCollectionBySysNameID)
				{
					// Only rows still marked as added get the key. Rows that were loaded already
					// carry their SysNameID. For example, a link row added to a new Systems before
					// that entity had a key receives its SysNameGUID here.
					if(obj.es.IsAdded)
					{
						obj.SysNameID = this.SysNameGUID;
					}
				}
			}
			if(this._SysnamesDrawingsSysnamesCollectionBySysNameID != null)
			{
				foreach(SysnamesDrawingsSysnames obj in this._SysnamesDrawingsSysnamesCollectionBySysNameID)
				{
					if(obj.es.IsAdded)
					{
						obj.SysNameID = this.SysNameGUID;
					}
				}
			}
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostOneSave. Only called if the entity
		/// do not implement a multi-part key. One-to-One relationships.
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}
        #endregion
              
		
		#region Protected Constructors
		
		public Systems()
		{
		}
		
		/// <summary>
		/// Builds the entity over an existing DataRow, as collections do when they load rows.
		/// </summary>
		public Systems(DataRow row) : base(row)
		{
		}		
		
		// This is to avoid the problem with the metadata singleton getting cleaned up
		// by the garbage collector before there are no longer any instances of Systems.
		protected override IMetadata Meta
		{
			// Returns the shared SystemsMetadata instance. Each entity that reads it through this
			// override holds a reference to it, as the comment above explains.
			get { return SystemsMetadata.Meta(); }
		}
		#endregion	
		
		#region Dynamic Query Support
		/// <summary>
		/// Calls QueryReset first, so the cached query is always null at the check. Every call
		/// therefore discards any earlier query and returns a fresh one set up with this entity's
		/// connection name.
		/// </summary>
		protected override esSystemsQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new SystemsQuery();
				this.InitQuery(query);
			}
		
			return this.query;
		}		
		#endregion 
		
		#region Query Logic
		
		private SystemsQuery query;
		
		/// <summary>
		/// Copies the connection name only when this entity has one, so a query's own default is
		/// left alone otherwise.
		/// </summary>
		private void InitQuery(esSystemsQuery query)
		{
			if(this.es.Connection.Name != null)
			{
				query.es.Connection.Name = this.es.Connection.Name;
			}
		}
			
		[System.ComponentModel.Browsable(false)]		
		public SystemsQuery Query
		{
			// Creates the query once and reuses it on later reads, until QueryReset or Load
			// replaces it.
			get
			{
				if (this.query == null)
				{
					this.query = new SystemsQuery();
					this.InitQuery(query);
				}
		
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Adopts the caller's query as the cached one and gives it this entity's connection name.
		/// It then loads through Query, which now returns that same query.
		/// </summary>
		public bool Load(SystemsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion

		/// <summary>
		/// Records a tombstone before marking the row deleted, but only when the entity sits in a
		/// collection. The explicit cast requires that collection to be a SystemsCollection.
		/// </summary>
		public override void MarkAsDeleted()
		{
			//  Inform the Parent Collection of a Delete
			SystemsCollection coll = (SystemsCollection)base.Collection;
			if (coll != null)
			{
				SystemsTombstonesCollection ts = coll.GetTombstonesCollection();
				
				SystemsTombstonesCollection existingTombs = new SystemsTombstonesCollection();
				// The lookup uses the connection of the tombstones collection, so the check and
				// any new tombstone refer to the same database.
				existingTombs.es.Connection = ts.es.Connection;
				
				try
				{
					existingTombs.Query.Where(existingTombs.Query.DeletedPK == this.SysNameGUID);
					
					// A tombstone is added only when none is stored yet for this key. The
					// tombstone holds the deleted key and the local time of deletion.
					if(existingTombs.Query.Load() == false)
					{
						SystemsTombstones t = ts.AddNew();
						t.DeletedDate = DateTime.Now;
						t.DeletedPK = this.SysNameGUID;
						Console.WriteLine("Added Tombstone");
					}
				}
				catch
				{
					throw;
				}
			}
			// Runs last, while SysNameGUID can still be read as a current value. SystemsProxyStub
			// reads a deleted row's key from its original column value instead.
			base.MarkAsDeleted();
		}

        #region Hooked US Questions

        /// <summary>
        /// These fields are not columns. They live only on this object, and
        /// GetLocalBindingProperties exposes all of them except closeSet for binding.
        /// </summary>
        private string dBRef = null;
        private string handle = null;
        private string appID = null;
        private string closeSet = null;
        private string entityType = null;
        private string equipmentType = null;
        private string description = null;

        public string DBRef
        {
            get { return this.dBRef; }
            set { this.dBRef = value; }
        }

        public string Handle
        {
            get { return this.handle; }
            set { this.handle = value; }
        }

        public string AppID
        {
            get { return this.appID; }
            set { this.appID = value; }
        }

        public string CloseSet
        {
            get { return this.closeSet; }
            set { this.closeSet = value; }
        }

        public string EntityType
        {
            get { return this.entityType; }
            set { this.entityType = value; }
        }

        public string EquipmentType
        {
            get { return this.equipmentType; }
            set { this.equipmentType = value; }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        /// <summary>
        /// Gets the a '.' concatenated location string
        /// </summary>
        public string QualifiedLocation
        {
            // Joins Location and Elevation with a dot and substitutes placeholder words when
            // either is empty. For example, "B1" and "L2" give "B1.L2"; an empty Location with
            // "L2" gives "Location.L2"; "B1" with an empty Elevation gives just "B1"; both empty
            // give "Location.Elevation".
            get
            {
                string location = null;

                if (string.IsNullOrEmpty(this.Elevation))
                {
                    if (String.IsNullOrEmpty(this.Location))
                        location = "Location.Elevation";
                    else
                        location = this.Location;
                }
                else
                {
                    if (String.IsNullOrEmpty(this.Location))
                        location = "Location." + this.Elevation;
                    else
                        location = this.Location + "." + this.Elevation;
                }

                return location;
            }

        }
        
        /// <summary>
        /// Adds descriptors for the in-memory properties so that they can be bound like columns.
        /// QualifiedLocation has only a getter, so binding can only read it.
        /// </summary>
        protected override List<esPropertyDescriptor> GetLocalBindingProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

            props.Add(new esPropertyDescriptor(this, "Handle", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "DBRef", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "AppID", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "EntityType", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "EquipmentType", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "Description", typeof(System.String)));

            props.Add(new esPropertyDescriptor(this, "QualifiedLocation", typeof(System.String)));

            return props;
        }

        #endregion

        /// <summary>
        /// Formats the entity as Sysname @ QualifiedLocation-[Manufacturer-EquipmentName], using a
        /// placeholder word for each empty part. For example, an empty Sysname, Location "B1",
        /// Elevation "L2", Manufacturer "M1" and an empty EquipmentName give "SysName @
        /// B1.L2-[M1-EquipmentName]".
        /// </summary>
        public override string ToString()
        {
            StringBuilder text = new StringBuilder();

            // Sysname @ Location.Elevation-[Manufacturer-EquipmentName]
            text.Append(!string.IsNullOrEmpty(this.Sysname) ? this.Sysname : "SysName");
            text.Append(" @ ");
            text.Append(this.QualifiedLocation);
            text.Append("-[");
            text.Append(!string.IsNullOrEmpty(this.Manufacturer) ? this.Manufacturer : "Manufacturer");
            text.Append("-");
            text.Append(!string.IsNullOrEmpty(this.EquipmentName) ? this.EquipmentName : "EquipmentName");
            text.Append("]");

            return text.ToString();
        }
	}
}
