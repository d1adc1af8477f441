/*
 * Turns a LockSysTombstones collection into a serializable list of per-entity proxy stubs and
 * rebuilds a collection from that list. The constructor makes deleted rows visible through the
 * source collection's row-state filter. It optionally toggles unchanged rows out, stubs every
 * entity the filter then shows, and toggles the flags back. GetCollection attaches each stub's
 * entity to a new collection on its first call and caches the result.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// Used internally by EntitySpaces to support Add/Remove
    /// methods in the collection as well as UnitOfWork Total
    /// Persistence support.
    /// </summary>
	[Serializable]
	[XmlType("LockSysTombstonesCollectionProxyStub")]
	public class LockSysTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
	
	        public List<LockSysTombstonesProxyStub> Collection = 
	            new List<LockSysTombstonesProxyStub>();
	
		[NonSerialized]
		private LockSysTombstonesCollection _coll;

        /// <summary>
        ///  Called by XML Serializer, don't call. Required for XML Serialization 
	    ///  support.
        /// </summary>
		protected LockSysTombstonesCollectionProxyStub()
		{
		}

		public LockSysTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll)
			: this(coll, false, false) 
		{
		}
		
		public LockSysTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false) 
		{
		}
											
		public override Type GetEntityType()
		{
			return typeof(LockSysTombstones);
		} 
		
		public LockSysTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, 
		bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{	
			// Without the Deleted flag the loop would not see deleted rows, and their removal
			// would not be carried in the stubs.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
                // Toggling Unchanged with dirtyRowsOnly narrows the loop to rows that have pending
                // changes.
                coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			foreach (LockSysTombstones obj in coll)
			{
	           // dirtyColumnsOnly is passed to each stub, which decides per column whether that
	           // column's value is included.
	           this.Collection.Add(new LockSysTombstonesProxyStub(obj, dirtyColumnsOnly));
			}
			
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
                coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		public LockSysTombstonesCollection GetCollection()
		{
			// The cache is filled once. Stubs added to Collection after the first call do not show
			// up in the returned collection.
			if (this._coll == null)
			{
				this._coll = new LockSysTombstonesCollection();
				
				foreach (LockSysTombstonesProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
		
			return this._coll;
		}	
	}
}
