/*
 * Drawings is the data-layer entity for one drawing record. It links the drawing to its child rows
 * (cables, revisions, sysnames, unassigned cables and unassigned systems) and to its parent
 * project. Each child collection and the parent are loaded lazily on first read and cached in a
 * field. They are registered with the entity's save hooks: the parent key is copied in before this
 * row is saved, and this drawing's key is copied into newly added children afterwards. Deleting
 * also writes a tombstone row, and two drawings compare equal when their file paths match ignoring
 * case.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Drawings ({DrawingGUID})")]
	public class Drawings : esDrawings
	{
        #region CablesDrawingsCablesCollectionByDrawingID - Zero To Many
        /// <summary>
        /// Stays null until the getter first runs. A null field means the collection was never
        /// touched, so ApplyPostSaveKeys skips it.
        /// </summary>
        private CablesDrawingsCablesCollection _CablesDrawingsCablesCollectionByDrawingID;

		/// <summary>
		/// Zero to Many
		/// </summary>
		[XmlIgnore]
		public CablesDrawingsCablesCollection CablesDrawingsCablesCollectionByDrawingID
        {
			// The first read builds the collection on this entity's connection and registers it as
			// a post-save dependent. For a drawing that already has a key, it also loads the rows
			// whose DrawingID equals DrawingGUID. Later reads return the cached collection without
			// querying again, even if DrawingGUID has changed since.
			get
			{
				if(_CablesDrawingsCablesCollectionByDrawingID == null)
				{
					_CablesDrawingsCablesCollectionByDrawingID = new CablesDrawingsCablesCollection();
					_CablesDrawingsCablesCollectionByDrawingID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("CablesDrawingsCablesCollectionByDrawingID", _CablesDrawingsCablesCollectionByDrawingID);
				
					// A drawing without a key gets an empty collection and no query runs. Rows
					// added to it receive the key later, in ApplyPostSaveKeys.
					if (this.DrawingGUID.HasValue)
					{
						CablesDrawingsCablesQuery query = _CablesDrawingsCablesCollectionByDrawingID.Query;
						query.Where(query.DrawingID == this.DrawingGUID);
						_CablesDrawingsCablesCollectionByDrawingID.Query.Load();
						// Stores the DrawingID/key pair in the collection's fks map once its rows
						// are loaded.
						_CablesDrawingsCablesCollectionByDrawingID.fks.Add("DrawingID", this.DrawingGUID);
					}
				}

				return _CablesDrawingsCablesCollectionByDrawingID;
			}
			
			// Only null is accepted; any other value throws. Clearing drops the cache and its
			// post-save registration, so the next read reloads from the database. PropertyChanged
			// is raised only when a collection was actually cached.
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(_CablesDrawingsCablesCollectionByDrawingID != null)
				{
					this.RemovePostSave("CablesDrawingsCablesCollectionByDrawingID");
					_CablesDrawingsCablesCollectionByDrawingID = null;

					this.OnPropertyChanged("CablesDrawingsCablesCollectionByDrawingID");
				}
			} 			
        }
		#endregion

        #region DrawingRevisionsCollectionByDrawingID - Zero To Many
        private DrawingRevisionsCollection _DrawingRevisionsCollectionByDrawingID;

		/// <summary>
		/// Zero to Many
		/// </summary>
		[XmlIgnore]
		public DrawingRevisionsCollection DrawingRevisionsCollectionByDrawingID
        {
			// This getter and setter work the same way as the cables collection, but for
			// DrawingRevisions rows filtered on DrawingID.
			get
			{
				if(_DrawingRevisionsCollectionByDrawingID == null)
				{
					_DrawingRevisionsCollectionByDrawingID = new DrawingRevisionsCollection();
					_DrawingRevisionsCollectionByDrawingID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("DrawingRevisionsCollectionByDrawingID", _DrawingRevisionsCollectionByDrawingID);
				
					if (this.DrawingGUID.HasValue)
					{
						DrawingRevisionsQuery query = _DrawingRevisionsCollectionByDrawingID.Query;
						query.Where(query.DrawingID == this.DrawingGUID);
						_DrawingRevisionsCollectionByDrawingID.Query.Load();
						_DrawingRevisionsCollectionByDrawingID.fks.Add("DrawingID", this.DrawingGUID);
					}
				}

				return _DrawingRevisionsCollectionByDrawingID;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(_DrawingRevisionsCollectionByDrawingID != null)
				{
					this.RemovePostSave("DrawingRevisionsCollectionByDrawingID");
					_DrawingRevisionsCollectionByDrawingID = null;

					this.OnPropertyChanged("DrawingRevisionsCollectionByDrawingID");
				}
			} 			
        }
		#endregion

        #region SysnamesDrawingsSysnamesCollectionByDrawingID - Zero To Many
        private SysnamesDrawingsSysnamesCollection _SysnamesDrawingsSysnamesCollectionByDrawingID;

		/// <summary>
		/// Zero to Many
		/// </summary>
		[XmlIgnore]
		public SysnamesDrawingsSysnamesCollection SysnamesDrawingsSysnamesCollectionByDrawingID
        {
			// This follows the same lazy load, cache and clear pattern, applied to
			// SysnamesDrawingsSysnames rows filtered on DrawingID.
			get
			{
				if(_SysnamesDrawingsSysnamesCollectionByDrawingID == null)
				{
					_SysnamesDrawingsSysnamesCollectionByDrawingID = new SysnamesDrawingsSysnamesCollection();
					_SysnamesDrawingsSysnamesCollectionByDrawingID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("SysnamesDrawingsSysnamesCollectionByDrawingID", _SysnamesDrawingsSysnamesCollectionByDrawingID);
				
					if (this.DrawingGUID.HasValue)
					{
						SysnamesDrawingsSysnamesQuery query = _SysnamesDrawingsSysnamesCollectionByDrawingID.Query;
						query.Where(query.DrawingID == this.DrawingGUID);
						_SysnamesDrawingsSysnamesCollectionByDrawingID.Query.Load();
						_SysnamesDrawingsSysnamesCollectionByDrawingID.fks.Add("DrawingID", this.DrawingGUID);
					}
				}

				return _SysnamesDrawingsSysnamesCollectionByDrawingID;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(_SysnamesDrawingsSysnamesCollectionByDrawingID != null)
				{
					this.RemovePostSave("SysnamesDrawingsSysnamesCollectionByDrawingID");
					_SysnamesDrawingsSysnamesCollectionByDrawingID = null;

					this.OnPropertyChanged("SysnamesDrawingsSysnamesCollectionByDrawingID");
				}
			} 			
        }
		#endregion

        #region UnassignedCablesCollectionByFKDrawing - Zero To Many
        private UnassignedCablesCollection _UnassignedCablesCollectionByFKDrawing;

		/// <summary>
		/// Zero to Many
		/// </summary>
		[XmlIgnore]
		public UnassignedCablesCollection UnassignedCablesCollectionByFKDrawing
        {
			// This follows the same pattern, except the child column holding this drawing's key is
			// FKDrawing rather than DrawingID.
			get
			{
				if(_UnassignedCablesCollectionByFKDrawing == null)
				{
					_UnassignedCablesCollectionByFKDrawing = new UnassignedCablesCollection();
					_UnassignedCablesCollectionByFKDrawing.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("UnassignedCablesCollectionByFKDrawing", _UnassignedCablesCollectionByFKDrawing);
				
					if (this.DrawingGUID.HasValue)
					{
						UnassignedCablesQuery query = _UnassignedCablesCollectionByFKDrawing.Query;
						query.Where(query.FKDrawing == this.DrawingGUID);
						_UnassignedCablesCollectionByFKDrawing.Query.Load();
						_UnassignedCablesCollectionByFKDrawing.fks.Add("FKDrawing", this.DrawingGUID);
					}
				}

				return _UnassignedCablesCollectionByFKDrawing;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(_UnassignedCablesCollectionByFKDrawing != null)
				{
					this.RemovePostSave("UnassignedCablesCollectionByFKDrawing");
					_UnassignedCablesCollectionByFKDrawing = null;

					this.OnPropertyChanged("UnassignedCablesCollectionByFKDrawing");
				}
			} 			
        }
		#endregion

        #region UnassignedSystemsCollectionByFKDrawing - Zero To Many
        private UnassignedSystemsCollection _UnassignedSystemsCollectionByFKDrawing;

		/// <summary>
		/// Zero to Many
		/// </summary>
		[XmlIgnore]
		public UnassignedSystemsCollection UnassignedSystemsCollectionByFKDrawing
        {
			// This follows the same pattern for UnassignedSystems rows, which are also keyed
			// through FKDrawing.
			get
			{
				if(_UnassignedSystemsCollectionByFKDrawing == null)
				{
					_UnassignedSystemsCollectionByFKDrawing = new UnassignedSystemsCollection();
					_UnassignedSystemsCollectionByFKDrawing.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("UnassignedSystemsCollectionByFKDrawing", _UnassignedSystemsCollectionByFKDrawing);
				
					if (this.DrawingGUID.HasValue)
					{
						UnassignedSystemsQuery query = _UnassignedSystemsCollectionByFKDrawing.Query;
						query.Where(query.FKDrawing == this.DrawingGUID);
						_UnassignedSystemsCollectionByFKDrawing.Query.Load();
						_UnassignedSystemsCollectionByFKDrawing.fks.Add("FKDrawing", this.DrawingGUID);
					}
				}

				return _UnassignedSystemsCollectionByFKDrawing;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(_UnassignedSystemsCollectionByFKDrawing != null)
				{
					this.RemovePostSave("UnassignedSystemsCollectionByFKDrawing");
					_UnassignedSystemsCollectionByFKDrawing = null;

					this.OnPropertyChanged("UnassignedSystemsCollectionByFKDrawing");
				}
			} 			
        }
		#endregion

		#region UpToProjectInfoByProjectID - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public ProjectInfo UpToProjectInfoByProjectID
		{
			// The parent loads only when nothing is cached and ProjectID is set; with no ProjectID
			// the getter returns null. If the query finds no row, the new, unloaded ProjectInfo is
			// still cached and returned. It is registered as a pre-save dependent, so it is saved
			// ahead of this drawing.
			get
			{
				if(this._UpToProjectInfoByProjectID == null && ProjectID != null)
				{
					this._UpToProjectInfoByProjectID = new ProjectInfo();
					this._UpToProjectInfoByProjectID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToProjectInfoByProjectID", this._UpToProjectInfoByProjectID);
					ProjectInfoQuery query = this._UpToProjectInfoByProjectID.Query;
					query.Where(query.ProejctInfoGUID == this.ProjectID);
					query.Load();
				}
				
				return _UpToProjectInfoByProjectID;
			}
			
			// The old pre-save registration is always removed first, so the hooks never refer to a
			// parent that is no longer set. A null value clears both ProjectID and the cache. A
			// non-null value copies its ProejctInfoGUID into ProjectID and registers it again.
			set
			{
				this.RemovePreSave("UpToProjectInfoByProjectID");
				
				// The result is worked out before the field is overwritten, so PropertyChanged
				// fires only when a different object is assigned.
				bool changed = this._UpToProjectInfoByProjectID != value;
				
				if(value == null)
				{
					this.ProjectID = null;
					this._UpToProjectInfoByProjectID = null;
				}
				else
				{
					this.ProjectID = value.ProejctInfoGUID;
					this._UpToProjectInfoByProjectID = value;
					this.SetPreSave("UpToProjectInfoByProjectID", this._UpToProjectInfoByProjectID);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Each call builds a new list that describes the five child collections, each with a new
		/// template entity of its row type. The project parent is not included in this list.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            props.Add(new esPropertyDescriptor(this, "CablesDrawingsCablesCollectionByDrawingID", typeof(CablesDrawingsCablesCollection), new CablesDrawingsCables()));
            props.Add(new esPropertyDescriptor(this, "DrawingRevisionsCollectionByDrawingID", typeof(DrawingRevisionsCollection), new DrawingRevisions()));
            props.Add(new esPropertyDescriptor(this, "SysnamesDrawingsSysnamesCollectionByDrawingID", typeof(SysnamesDrawingsSysnamesCollection), new SysnamesDrawingsSysnames()));
            props.Add(new esPropertyDescriptor(this, "UnassignedCablesCollectionByFKDrawing", typeof(UnassignedCablesCollection), new UnassignedCables()));
            props.Add(new esPropertyDescriptor(this, "UnassignedSystemsCollectionByFKDrawing", typeof(UnassignedSystemsCollection), new UnassignedSystems()));
			return props;
		}
		
		/// <summary>
		/// Runs before this row is saved and copies the parent's key into ProjectID, picking up a
		/// key the parent received during its own save. This step is skipped for deleted rows.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToProjectInfoByProjectID != null)
			{
				this.ProjectID = this._UpToProjectInfoByProjectID.ProejctInfoGUID;
			}
		}

		/// <summary>
		/// Runs after this row is saved and writes DrawingGUID into every child marked as added, in
		/// each collection that was loaded. Children that already exist keep their stored key, and
		/// collections that were never read are null and are skipped.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(this._CablesDrawingsCablesCollectionByDrawingID != null)
			{
				foreach(CablesDrawingsCables obj in this._CablesDrawingsCablesCollectionByDrawingID)
				{
					if(obj.es.IsAdded)
					{
						obj.DrawingID = this.DrawingGUID;
					}
				}
			}
			if(this._DrawingRevisionsCollectionByDrawingID != null)
			{
				foreach(DrawingRevisions obj in this._DrawingRevisionsCollectionByDrawingID)
				{
					if(obj.es.IsAdded)
					{
						obj.DrawingID = this.DrawingGUID;
					}
				}
			}
			if(this._SysnamesDrawingsSysnamesCollectionByDrawingID != null)
			{
				foreach(SysnamesDrawingsSysnames obj in this._SysnamesDrawingsSysnamesCollectionByDrawingID)
				{
					if(obj.es.IsAdded)
					{
						obj.DrawingID = this.DrawingGUID;
					}
				}
			}
			if(this._UnassignedCablesCollectionByFKDrawing != null)
			{
				foreach(UnassignedCables obj in this._UnassignedCablesCollectionByFKDrawing)
				{
					if(obj.es.IsAdded)
					{
						obj.FKDrawing = this.DrawingGUID;
					}
				}
			}
			if(this._UnassignedSystemsCollectionByFKDrawing != null)
			{
				foreach(UnassignedSystems obj in this._UnassignedSystemsCollectionByFKDrawing)
				{
					if(obj.es.IsAdded)
					{
						obj.FKDrawing = this.DrawingGUID;
					}
				}
			}
		}
		
		/// <summary>
		/// This drawing has no one-to-one dependents, so there are no keys to apply here.
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}

		#region Constructors
		public Drawings() : base() 
		{
		}
		
		/// <summary>
		/// Wraps an existing DataRow instead of creating a new empty row.
		/// </summary>
		public Drawings(DataRow row) : base(row) 
		{
		}
		#endregion

		/// <summary>
		/// Column and table information for this entity comes from the shared DrawingsMetadata.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return DrawingsMetadata.Meta(); }
		}
		
		#region Dynamic Query
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esDrawingsQuery GetDynamicQuery()
		{
			this.QueryReset();
			if(this.query == null)
			{
				this.query = new DrawingsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		/// <summary>
		/// The query is created on first read and kept in the query field. Conditions added through
		/// it build up until QueryReset or GetDynamicQuery discards it.
		/// </summary>
		[Browsable(false)]
		public DrawingsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new DrawingsQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// Drops the cached query, so the next read of Query starts with no conditions.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// One cached query is shared by Query, GetDynamicQuery, Load and GetFromFilePath, so each
		/// of them can replace what the others set.
		/// </summary>
		private DrawingsQuery query;
		#endregion
		
        /// <summary>
        /// Used to explictly load the Query. Accepts a DrawingsQuery
        /// </summary>
        /// <param name="query">Accepts an instance of DrawingsQuery</param>
        /// <returns>Returns the results of query.Load()</returns>
        public bool Load(DrawingsQuery query)
        {
            // The caller's query replaces the cached one and is initialised against this entity
            // before it loads. Its result goes into this object, and any conditions already on it
            // are kept.
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }

        /// <summary>
        /// Marks the Drawing object as deleted in the in memory DataTable. Also adds
        /// a tombstone record. This prevents a file from being added back to a project
        /// automatically.
        /// </summary>
        public override void MarkAsDeleted()
        {
            // When this drawing is not in a DrawingsCollection, the tombstone step is skipped and
            // only the base delete runs.
            try
            {
                DrawingsCollection obj = (DrawingsCollection)this.Collection;
                if (obj != null)
                {
                    DrawingsTombstonesCollection tombstoneColl = obj.GetTombstonesCollection();
                    // A separate collection on the same connection checks for an existing
                    // tombstone. This keeps the lookup from adding rows to the collection that
                    // will be saved.
                    DrawingsTombstonesCollection tombstoneCheck = new DrawingsTombstonesCollection();

                    tombstoneCheck.es.Connection = tombstoneColl.es.Connection;

                    try
                    {
                        tombstoneCheck.Query.Where(tombstoneCheck.Query.DeletedPK == DrawingGUID);

                        // A new tombstone is added only when no tombstone exists yet for this
                        // DrawingGUID, so deleting the same drawing again does not create a second
                        // one.
                        if (!tombstoneCheck.Query.Load())
                        {
                            DrawingsTombstones tomb = tombstoneColl.AddNew();
                            // DeletedDate records local time, not UTC.
                            tomb.DeletedDate = System.DateTime.Now;
                            tomb.DeletedPK = DrawingGUID;

                            Console.WriteLine("Added Tombstone");
                        }
                    }
                    catch
                    {
                        throw;
                    }
                }

                // The base delete runs only when the tombstone step succeeded; a failure there
                // goes to the outer catch, so neither the tombstone nor the delete happens.
                try
                {
                    base.MarkAsDeleted();
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds a Drawings object by its full file system path
        /// </summary>
        public Drawings GetFromFilePath(string pathAndName)
        {
            // Resetting first stops earlier conditions on the shared query from narrowing this
            // lookup. A match loads into this same object and returns it, replacing its current
            // values. When nothing matches, it returns null. The database compares the path
            // exactly as given, without the lower-casing that Equals uses.
            this.QueryReset();
            this.Query.Where(this.Query.DrawingPath == pathAndName);
            if (this.Query.Load())
                return this;

            return null;
        }

        /// <summary>
        /// Simply calls DrawingName. Used to display in collections
        /// </summary>
        public override string ToString()
        {
            // Returns null when DrawingName is not set.
            return this.DrawingName;
        }

        /// <summary>
        /// Quick and dirty compare on full path name.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Drawings are equal when their paths match ignoring case, so "C:\A.DWG" equals
            // "c:\a.dwg". A null DrawingPath equals only another null DrawingPath. GetHashCode is
            // overridden to match.
            Drawings c = obj as Drawings;

            if (c == null)
                return false;
            else if (c.DrawingPath == null || this.DrawingPath == null)
                return c.DrawingPath == this.DrawingPath;
            else
                if (c.DrawingPath.ToLower() == this.DrawingPath.ToLower())
                    return true;
                else
                    return false;
        }

        /// <summary>
        /// Hash on the lower-cased full path name, matching Equals.
        /// </summary>
        public override int GetHashCode()
        {
            // Both Equals and this method lower-case the path, so "C:\A.DWG" and "c:\a.dwg" give
            // the same hash, and every drawing with a null path hashes to 0. Changing DrawingPath
            // changes the hash, which matters while the drawing is a key in a hash-based
            // collection.
            return this.DrawingPath == null ? 0 : this.DrawingPath.ToLower().GetHashCode();
        }
    }
}
