/*
 * Serializable snapshot of a RelatedProjects collection. The constructor widens the collection's
 * RowStateFilter to include deleted rows, and with dirtyRowsOnly also toggles out unchanged rows.
 * It then wraps each visible row in a RelatedProjectsProxyStub and flips the filter bits back.
 * GetCollection rebuilds a collection from the stubs once by attaching their entities, and caches
 * it in a field that is not serialized.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
    [XmlType(TypeName = "RelatedProjectsCollectionProxyStub")]
	public class RelatedProjectsCollectionProxyStub : esEntityCollectionProxyStub
	{
        [NonSerialized]
	    private RelatedProjectsCollection _coll;
		public List<RelatedProjectsProxyStub> Collection = new List<RelatedProjectsProxyStub>();

		protected RelatedProjectsCollectionProxyStub()
		{
		}

		public RelatedProjectsCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}

		public RelatedProjectsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) 
			: this(coll, dirtyRowsOnly, false) 
		{	
		}

		public override Type GetEntityType() { return typeof(RelatedProjects); }

		public RelatedProjectsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				// XOR toggles the Unchanged bit, removing unchanged rows when the filter includes
				// them.
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			foreach (RelatedProjects entity in coll)
			{
                RelatedProjectsProxyStub proxy = new RelatedProjectsProxyStub(entity, dirtyColumnsOnly);
				Collection.Add(proxy);
			}
			
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		
		public RelatedProjectsCollection GetCollection()
		{	
            if (this._coll == null)
            {
                this._coll = new RelatedProjectsCollection();

                foreach (RelatedProjectsProxyStub proxy in this.Collection)
                {
                    this._coll.AttachEntity(proxy.Entity);

                }
            }

			return this._coll;
		}
	}
}
