/*
 * A serializable snapshot of a tombstone collection. The constructor wraps each entity, deleted
 * rows included, in a DiscrepancyReportTombstonesProxyStub and adds it to the public Collection
 * list. After transport, GetCollection rebuilds a live collection from those stubs. It builds that
 * collection once and caches it in a field that is not serialized.
 */
using System;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [System.Xml.Serialization.XmlType(TypeName="DiscrepancyReportTombstonesCollectionProxyStub")]
    public class DiscrepancyReportTombstonesCollectionProxyStub : esEntityCollectionProxyStub
    {
        #region Class Members
        /// <summary>
        /// This field is not serialized, so it is null after deserialization until GetCollection
        /// builds it.
        /// </summary>
        [NonSerialized] private DiscrepancyReportTombstonesCollection _coll;
        /// <summary>
        /// Public so that serializers write and read the stubs. Its order follows the source
        /// collection's enumeration under the adjusted row filter.
        /// </summary>
        public System.Collections.Generic.List<DiscrepancyReportTombstonesProxyStub> Collection = new System.Collections.Generic.List<DiscrepancyReportTombstonesProxyStub>();
        #endregion
        
        #region Constructors
        protected DiscrepancyReportTombstonesCollectionProxyStub() {}
        
        public DiscrepancyReportTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) {}
        
        public DiscrepancyReportTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) {}

        public override System.Type GetEntityType()
        {
            return typeof(DiscrepancyReportTombstones);
        }
        
        public DiscrepancyReportTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            // Adds Deleted to the row filter so deleted rows are enumerated as well and their
            // deletions travel in the snapshot.
            coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;
            if (dirtyRowsOnly)
            {
                // The XOR toggles Unchanged off, so unchanged rows are skipped and only changed
                // rows are copied.
                coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
            }
            
            foreach (DiscrepancyReportTombstones entity in coll)
            {
                // Each stub is given the dirtyColumnsOnly flag, which controls which of its column
                // values it exposes.
                this.Collection.Add(new DiscrepancyReportTombstonesProxyStub( entity, dirtyColumnsOnly )); 
            }
            // Toggles Deleted back after the copy, and below that toggles Unchanged back when it
            // was removed.
            coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;
            if (dirtyRowsOnly)
            {
                coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
            }
        }
        
        #endregion

        #region Public Properties

        public DiscrepancyReportTombstonesCollection GetCollection()
        {
            if (this._coll == null)
            {
                this._coll = new DiscrepancyReportTombstonesCollection();
                
                foreach (DiscrepancyReportTombstonesProxyStub entity in this.Collection)
                {
                    // Reattaches each stub's entity. Entity creates a blank entity if the stub
                    // holds none.
                    this._coll.AttachEntity(entity.Entity);
                }
            }
        
            return this._coll;
        }
        #endregion
    }
}
