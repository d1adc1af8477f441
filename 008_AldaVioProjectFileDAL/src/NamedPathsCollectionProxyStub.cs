using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// Serializable wrapper that carries a NamedPaths collection as a list of entity stubs.
    /// </summary>
    [Serializable]
    [XmlType("NamedPathsCollectionProxyStub")]
    public class NamedPathsCollectionProxyStub : esEntityCollectionProxyStub
    {
        [NonSerialized]
        private NamedPathsCollection _coll;

        public List<NamedPathsProxyStub> Collection = new List<NamedPathsProxyStub>();

        protected NamedPathsCollectionProxyStub() { }

        public NamedPathsCollectionProxyStub(esEntityCollection coll)
            :this(coll, false, false)
        {
        }

        public NamedPathsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
        {
        }

        public override Type GetEntityType() 
		{ 
			return typeof(NamedPaths); 
		}

        public NamedPathsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
			// Grab any Deleted rows, these will always be serialzed
			coll.RowStateFilter = coll.RowStateFilter | DataViewRowState.Deleted;

			if ( dirtyRowsOnly ) 
			{
				// XOR removes unchanged rows, leaving only added, modified and deleted ones.
				coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Unchanged;			
			}

            // If they passed in a collection already attached or a where clause we'll respect it
            foreach (NamedPaths entity in coll)
            {
                this.Collection.Add(new NamedPathsProxyStub(entity, dirtyColumnsOnly));
            }

            // The filter is restored afterwards so the caller's collection sees its original rows
            // again.
            coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Deleted;			

			if ( dirtyRowsOnly ) 
			{
				coll.RowStateFilter = coll.RowStateFilter | DataViewRowState.Unchanged;			
			}
        }

        public NamedPathsCollection GetCollection()
        {
            // The rebuilt collection is cached, so later changes to Collection are not reflected
            // in it.
            if (this._coll == null)
            {
                this._coll = new NamedPathsCollection();

                // The proxy collection at this point only contains data if coll provided in the ctor
                // above was already attached to its data source or it an esQueryItem to load its collection.
                // But after this point it will have data if they attempt to step through.
                foreach (NamedPathsProxyStub entityProxy in this.Collection)
                {
                    this._coll.AttachEntity(entityProxy.Entity);
                }
            }

            return _coll;
        }
    }
}
