/*
 * Serializable snapshot of a drawings tombstone collection that holds one entity stub per row,
 * deleted rows included, so deletions travel with it. The constructor temporarily widens the
 * source collection's RowStateFilter, copies the matching rows and then restores the filter.
 * GetCollection rebuilds a live collection on the receiving side.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "DrawingsTombstonesCollectionProxyStub")]
    public class DrawingsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// Not serialized; GetCollection rebuilds it from Collection and then caches it.
		/// </summary>
		[System.NonSerialized]
		private DrawingsTombstonesCollection _coll;

		public List<DrawingsTombstonesProxyStub> Collection = new List<DrawingsTombstonesProxyStub>();
          
        protected DrawingsTombstonesCollectionProxyStub() { }

        public DrawingsTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) { }

        public DrawingsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }

        public override Type GetEntityType()
        {
            return typeof(DrawingsTombstones);
        }

        public DrawingsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            // If the filter starts as CurrentRows, it becomes CurrentRows|Deleted here. With
            // dirtyRowsOnly the XOR removes Unchanged, leaving Added|ModifiedCurrent|Deleted. The
            // two toggles below undo these steps, which assumes Deleted was absent and Unchanged
            // present beforehand.
            coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

            if (dirtyRowsOnly)
            {
                coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
            }

            foreach (DrawingsTombstones obj in coll)
            {
                Collection.Add(new DrawingsTombstonesProxyStub(obj, dirtyColumnsOnly));
            }

            coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

            if (dirtyRowsOnly)
            {
                coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
            }
        }

        public DrawingsTombstonesCollection GetCollection()
        {
            // The cached result is built once, so stubs added to Collection after the first call
            // are not attached.
            if (this._coll == null)
            {
                this._coll = new DrawingsTombstonesCollection();
                foreach (DrawingsTombstonesProxyStub proxy in Collection)
                {
                    this._coll.AttachEntity(proxy.Entity);
                }
            }
					
			return this._coll;			
        }
    }
}
