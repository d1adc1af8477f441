/*
 * Turns a tombstone collection into a serializable list of row stubs and rebuilds a collection
 * from that list. The full constructor adds deleted rows to the source's row-state filter so that
 * deletions travel too. When only dirty rows are wanted, it also toggles out unchanged rows. It
 * then wraps each entity in a stub, passing on the dirty-columns flag, and afterwards adjusts the
 * filter flags again. GetCollection attaches the stubs' entities to a new collection once and
 * caches the result.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [XmlType( TypeName = "SysnamesDrawingsSysnamesTombstonesCollectionProxyStub" )]
    public class SysnamesDrawingsSysnamesTombstonesCollectionProxyStub : esEntityCollectionProxyStub
    {
        /// <summary>
        /// Not serialized, so after deserialization GetCollection rebuilds it from Collection.
        /// </summary>
        [NonSerialized]
        private SysnamesDrawingsSysnamesTombstonesCollection _coll;
        
        protected SysnamesDrawingsSysnamesTombstonesCollectionProxyStub()
        {
        }
        
        public SysnamesDrawingsSysnamesTombstonesCollectionProxyStub(esEntityCollection coll)
            : this( coll, false, false )
        {
        }
        
        public SysnamesDrawingsSysnamesTombstonesCollectionProxyStub( esEntityCollection coll, bool dirtyRowsOnly )
            : this( coll, dirtyRowsOnly, false )
        {
        }

        public override Type GetEntityType()
        {
            return typeof( SysnamesDrawingsSysnamesTombstones );
        }
        
        public SysnamesDrawingsSysnamesTombstonesCollectionProxyStub( esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly  )
        {
            coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

            if ( dirtyRowsOnly )
            {
                // XOR on Unchanged removes unchanged rows from the filter when they were in it.
                coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
            }

            foreach ( SysnamesDrawingsSysnamesTombstones entity in coll )
            {
               this.Collection.Add( new SysnamesDrawingsSysnamesTombstonesProxyStub( entity, dirtyColumnsOnly ) );
            }
            
            // XOR clears the Deleted flag set at the start of the constructor.
            coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

            if ( dirtyRowsOnly )
            {
                coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
            }
        }
        
        public SysnamesDrawingsSysnamesTombstonesCollection GetCollection()
        {
            // Built on first call only; stubs added to Collection later do not show up in the
            // cached collection.
            if ( _coll == null )
            {
                _coll = new SysnamesDrawingsSysnamesTombstonesCollection();

                foreach ( SysnamesDrawingsSysnamesTombstonesProxyStub entity in this.Collection )
                {
                    _coll.AttachEntity( entity.Entity );
                }
            }

            return _coll;
        }
        
        /// <summary>
        /// The serialized content: one stub per captured row.
        /// </summary>
        public List<SysnamesDrawingsSysnamesTombstonesProxyStub> Collection = new List<SysnamesDrawingsSysnamesTombstonesProxyStub>();
    }
}
