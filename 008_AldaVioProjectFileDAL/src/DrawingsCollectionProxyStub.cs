/*
 * Turns a drawings collection into a serializable list of per-row stubs and back again. The
 * constructor temporarily widens the collection's RowStateFilter so that deleted rows are
 * included, drops unchanged rows when dirtyRowsOnly is set, wraps each visible entity in a stub,
 * and then flips the filter flags back. GetCollection rebuilds a DrawingsCollection by attaching
 * each stub's entity, and it caches the result.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "DrawingsCollectionProxyStub")]
	public class DrawingsCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// Not serialized, so after deserialization GetCollection builds it again on the first
		/// call. Stubs added to Collection after that call are not attached.
		/// </summary>
		[NonSerialized]
		private DrawingsCollection _coll;

		public List<DrawingsProxyStub> Collection = new List<DrawingsProxyStub>();
		
		protected DrawingsCollectionProxyStub()
        {
        }

        public DrawingsCollectionProxyStub(esEntityCollection coll)
            : this(coll, false, false)
        {
        }

        public DrawingsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
        {
        }
        public override System.Type GetEntityType()
        {
            return typeof(Drawings);
        }

        public DrawingsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

            if (dirtyRowsOnly)
            {
                // XOR flips the Unchanged flag, and the OR after the loop turns it back on.
                coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
            }

            foreach (Drawings entity in coll)
            {
                this.Collection.Add(new DrawingsProxyStub(entity, dirtyColumnsOnly));
            }

            // Flips off the Deleted flag that was added before the loop.
            coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

            if (dirtyRowsOnly)
            {
                coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
            }
        }

        public DrawingsCollection GetCollection()
        {
            if (this._coll == null)
            {
                this._coll = new DrawingsCollection();

                foreach (DrawingsProxyStub entity in Collection)
                {
                    this._coll.AttachEntity(entity.Entity);
                }
            }

            return this._coll;
        }
	}
}
