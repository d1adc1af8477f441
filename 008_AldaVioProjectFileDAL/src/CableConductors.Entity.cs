/*
 * Represents one row of the CableConductors table as an entity that writes a tombstone when
 * deleted, lazily loads its parent Cables row through CableID, and keeps a single reusable dynamic
 * query. Before deleting, it checks the tombstone table for the row's PtoPID and only then adds a
 * tombstone, before handing over to the base deletion. The parent link is registered for pre-save,
 * so ApplyPreSaveKeys copies the parent's CableGUID into CableID before saving. Query, QueryReset,
 * GetDynamicQuery and Load all share the one query field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("CableConductors ({PtoPID})")]
    public class CableConductors : esCableConductors
    {
        CableConductorsQuery query;
        /// <summary>
        /// Only an entity held in a CableConductorsCollection gets a tombstone; a standalone entity
        /// is just marked deleted.
        /// </summary>
        public override void MarkAsDeleted()
        {
            CableConductorsCollection coll = (CableConductorsCollection)(object)this.Collection;
           if (coll != null)
            {
                CableConductorsTombstonesCollection deletedConds = coll.GetTombstonesCollection();

                // A separate collection on the same connection looks in the database for an
                // existing tombstone for this PtoPID, so deleting the same key again adds no
                // second row; Load returning false means none was found.
                CableConductorsTombstonesCollection tsCol2 = new CableConductorsTombstonesCollection();
                tsCol2.es.Connection = deletedConds.es.Connection;
                tsCol2.Query.Where(tsCol2.Query.DeletedPK == this.PtoPID);
                if (tsCol2.Query.Load() == false)
                {
                    // The new tombstone goes into the collection's tombstone list, stamped with
                    // local time.
                    CableConductorsTombstones deletedCond = deletedConds.AddNew();
                    deletedCond.DeletedDate = System.DateTime.Now;
                    deletedCond.DeletedPK = PtoPID;

                    Console.WriteLine("Added Tombstone");
                }

            }
            base.MarkAsDeleted();
        }

        #region UpToCablesByCableID - Many To One
        /// <summary>
        /// Many to One
        /// </summary>
        [XmlIgnore]
        public Cables UpToCablesByCableID
        {
            get
            {
                // The cable is loaded on first read only when CableID is set; if no cable matches,
                // the empty Cables object is still cached and returned.
                if (_UpToCablesByCableID == null && CableID != null)
                {
                    _UpToCablesByCableID = new Cables();
                    _UpToCablesByCableID.es.Connection.Name = this.es.Connection.Name;
                    // Registering for pre-save lets ApplyPreSaveKeys refresh CableID from this
                    // object at save time.
                    this.SetPreSave("UpToCablesByCableID", _UpToCablesByCableID);
                    _UpToCablesByCableID.Query.Where(_UpToCablesByCableID.Query.CableGUID == this.CableID);
                    _UpToCablesByCableID.Query.Load();
                }

                return _UpToCablesByCableID;
            }

            set
            {
                if (value == null) //remove relationship
                {
                    RemovePreSave("UpToCablesByCableID");
                    bool raiseOnPropertyChanged;
					// The event fires only if a cable was cached; clearing a link that was never
					// read still nulls CableID but raises nothing.
					raiseOnPropertyChanged = _UpToCablesByCableID != null;
					this.CableID = null;
                    this._UpToCablesByCableID = null;
                    if (raiseOnPropertyChanged)
                    {
                        OnPropertyChanged("UpToCablesByCableID");
                    }
                }
                else //make the relationship
                {
                    RemovePreSave("UpToCablesByCableID");
                    bool raiseOnPropertyChanged;
					// The values are compared by reference, so assigning the same object again
					// raises no event.
					raiseOnPropertyChanged = _UpToCablesByCableID != value;
                    this.CableID = value.CableGUID;
                    this._UpToCablesByCableID = value;
                    this.SetPreSave("UpToCablesByCableID", _UpToCablesByCableID);
                    if (raiseOnPropertyChanged)
                    {
                        OnPropertyChanged("UpToCablesByCableID");
                    }
                }
            }
        }
        #endregion

        #region Hierarchical properties handling
        /// <summary>
        /// No child collections are exposed, so the list stays empty.
        /// </summary>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

            return props;
        }
        #endregion

        #region Presave preloads
        protected override void ApplyPreSaveKeys()
        {

            // This is skipped for deleted rows; otherwise the key follows the cached cable even if
            // its CableGUID changed after it was assigned.
            if (!this.es.IsDeleted && _UpToCablesByCableID != null)
            {
                this.CableID = _UpToCablesByCableID.CableGUID;
            }

        }
        #endregion

        #region Postsave preloads
        protected override void ApplyPostSaveKeys()
        {

        }
        #endregion

        #region Postonesave preloads
        protected override void ApplyPostOneSaveKeys()
        {

        }
        #endregion

        public CableConductors()
        {
        }

        public CableConductors(DataRow row)
            : base(row)
        {
        }

        protected override IMetadata Meta
        {
            get { return CableConductorsMetadata.Meta(); }
        }

        protected override esCableConductorsQuery GetDynamicQuery()
        {
            // A fresh query is started on each call, so conditions from an earlier load do not
            // carry over.
            this.QueryReset();
            if (this.query == null)
            {
                this.query = new CableConductorsQuery();
                this.InitQuery(query);
            }
            return this.query;
        }

        [Browsable(false)]
        public CableConductorsQuery Query
        {
            get
            {
              if (this.query == null)
              {
                this.query = new CableConductorsQuery();
                InitQuery(this.query);
              }
              return this.query; 
            }
        }

        /// <summary>
        /// The next read of Query builds and initializes a new query.
        /// </summary>
        public void QueryReset()
        {
            this.query = null;
        }

        public bool Load(CableConductorsQuery query)
        {
            // The caller's query replaces the stored one and is bound to this entity before
            // loading; the result is true when rows were loaded.
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }
    }
}
