namespace AldaVio.GlobalDataAccess
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;

    /// <summary>
    /// 	Encapsulates a proxy collection of <see cref="AldaVio.GlobalDataAccess.CablePairs"/>.
    /// </summary>
    /// <remarks>
    /// When the à la carte language type feature is used it is advisable to use Proxy Collection Stubs
    /// when passing bulk business rules objects across the wire. A CablePairsCollectionProxyStub
    /// represents a collection of CablePairsProxyStub objects. Each CablePairsProxyStub exposes
    /// a stripped down surface to significantly reduce the overhead required for marshalling. This
    /// is the best way to move a large amount of data to or from a WebMethod call.
    /// </remarks>
    [Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "CablePairsCollectionProxyStub")]
    public class CablePairsCollectionProxyStub : esEntityCollectionProxyStub
    {
        #region CablePairsCollection Methods
		
        protected CablePairsCollectionProxyStub()
            : base()
        {
        }

        public CablePairsCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll) : this(coll, false, false) { }

		public CablePairsCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }

        public override System.Type GetEntityType()
        {
            return typeof(CablePairs);
        }

        public CablePairsCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            // Deleted rows are normally filtered out of enumeration; they are added for the
            // duration of the copy so that deletions travel with the stub.
            coll.RowStateFilter |= DataViewRowState.Deleted;
            if (dirtyRowsOnly)
            {
                // The XOR clears Unchanged only because the default filter includes it; with
                // dirtyRowsOnly, only added, modified and deleted rows are copied.
                coll.RowStateFilter ^= DataViewRowState.Unchanged;
            }

            foreach (CablePairs ent in coll)
            {
                this.Collection.Add(new CablePairsProxyStub(ent, dirtyColumnsOnly));
            }

            // Puts the caller's filter back after the copy; the XOR relies on Deleted having been
            // set just above.
            coll.RowStateFilter ^= DataViewRowState.Deleted;
            if (dirtyRowsOnly)
            {
                // Re-adds Unchanged, which restores the caller's view of the collection once the
                // copy is done.
                coll.RowStateFilter |= DataViewRowState.Unchanged;
            }
        }

        /// <summary>
        /// Converts this CablePairsProxyStub collection to normal entity collection
        /// </summary>
        public CablePairsCollection GetCollection()
        {
            // The collection is built once and cached, so changes made to Collection after the
            // first call are not reflected in it.
            if (this._coll == null)
            {
                this._coll = new CablePairsCollection();

                foreach (CablePairsProxyStub stub in this.Collection)
                {
                    this._coll.AttachEntity(stub.Entity);
                }
            }

            return this._coll;
        }
        #endregion
        
	    #region Private Methods / Type Safe Proxy Collection of CablePairsProxyStub

        /// <summary>
        /// The cache is left out of serialization, so it is rebuilt from the stubs after transport.
        /// </summary>
        [NonSerialized]
        private CablePairsCollection _coll;
        public List<CablePairsProxyStub> Collection = new List<CablePairsProxyStub>();

        #endregion
    }
}
