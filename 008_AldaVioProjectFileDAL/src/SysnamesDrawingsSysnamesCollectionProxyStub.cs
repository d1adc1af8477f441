/*
 * Converts a collection of these entities into a serializable list of per-row stubs, and back
 * again. The three-argument constructor does the work: it adds deleted rows to the collection's
 * row-state filter and, when only dirty rows are wanted, toggles unchanged rows out. It then wraps
 * each visible entity in a row stub and finally adjusts the filter flags again. GetCollection goes
 * the other way, attaching each stub's entity to a new collection that it builds once and caches.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [XmlType( TypeName = "SysnamesDrawingsSysnamesCollectionProxyStub" )]
    public class SysnamesDrawingsSysnamesCollectionProxyStub : esEntityCollectionProxyStub
    {
        /// <summary>
        /// Not serialized, so after deserialization it is null and GetCollection rebuilds it from
        /// the Collection list.
        /// </summary>
        [NonSerialized]
        private SysnamesDrawingsSysnamesCollection _coll;
        
        protected SysnamesDrawingsSysnamesCollectionProxyStub()
        {
        }
        
        public SysnamesDrawingsSysnamesCollectionProxyStub(esEntityCollection coll)
            : this( coll, false, false )
        {
        }
        
        public SysnamesDrawingsSysnamesCollectionProxyStub( esEntityCollection coll, bool dirtyRowsOnly )
            : this( coll, dirtyRowsOnly, false )
        {
        }

        public override Type GetEntityType()
        {
            return typeof( SysnamesDrawingsSysnames );
        }
        
        public SysnamesDrawingsSysnamesCollectionProxyStub( esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly  )
        {
            // Deleted rows are added to the filter so deletions are captured as stubs too.
            coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

            if ( dirtyRowsOnly )
            {
                // XOR toggles the Unchanged flag, which drops unchanged rows when the filter had
                // them.
                coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
            }

            foreach ( SysnamesDrawingsSysnames entity in coll )
            {
               this.Collection.Add( new SysnamesDrawingsSysnamesProxyStub( entity, dirtyColumnsOnly ) );
            }
            
            // XOR turns off the Deleted flag that was set above.
            coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

            if ( dirtyRowsOnly )
            {
                // Puts the Unchanged flag back in after the dirty-only pass.
                coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
            }
        }
        
        public SysnamesDrawingsSysnamesCollection GetCollection()
        {
            // The collection is built only on the first call; later calls return the same
            // instance, even if Collection has changed since.
            if ( _coll == null )
            {
                _coll = new SysnamesDrawingsSysnamesCollection();

                foreach ( SysnamesDrawingsSysnamesProxyStub entity in this.Collection )
                {
                    _coll.AttachEntity( entity.Entity );
                }
            }

            return _coll;
        }
        
        /// <summary>
        /// The serialized payload: one stub per row taken from the source collection.
        /// </summary>
        public List<SysnamesDrawingsSysnamesProxyStub> Collection = new List<SysnamesDrawingsSysnamesProxyStub>();
    }
}
