/*
 * Takes a serializable snapshot of a tombstone collection as a list of per-entity proxy stubs, and
 * provides the way back to a live collection. The three-argument constructor fills Collection from
 * the source, optionally with only changed rows and only changed columns. GetCollection later
 * rebuilds a collection by attaching each stub's entity.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable, System.Xml.Serialization.XmlType("DefaultDisplaySettingsTombstonesCollectionProxyStub")]
    public class DefaultDisplaySettingsTombstonesCollectionProxyStub : EntitySpaces.Core.esEntityCollectionProxyStub
    {
		/// <summary>
		/// Not serialized, so after a round trip it is null and GetCollection rebuilds it from
		/// Collection.
		/// </summary>
		[NonSerialized]private DefaultDisplaySettingsTombstonesCollection _coll;
        public List<DefaultDisplaySettingsTombstonesProxyStub> Collection = new List<DefaultDisplaySettingsTombstonesProxyStub>();
        
        protected DefaultDisplaySettingsTombstonesCollectionProxyStub()
        {
        }
        
		public DefaultDisplaySettingsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		public DefaultDisplaySettingsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
	
		public override Type GetEntityType()
		{
			return typeof(DefaultDisplaySettingsTombstones);
		}
				
		public DefaultDisplaySettingsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            // Adds deleted rows to the filter so they are enumerated and copied into stubs along
            // with the others.
            coll.RowStateFilter |= DataViewRowState.Deleted;
            
            if(dirtyRowsOnly)
            {
                // XOR toggles the Unchanged bit; when the filter includes it, unchanged rows drop
                // out and only changed rows are copied.
                coll.RowStateFilter ^= DataViewRowState.Unchanged;
            }

			foreach(DefaultDisplaySettingsTombstones entity in coll)
			{
				this.Collection.Add(new DefaultDisplaySettingsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

            // This step and the one below toggle the same bits back, undoing the filter changes
            // made above.
            coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if(dirtyRowsOnly) {
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
        }
		
		public DefaultDisplaySettingsTombstonesCollection GetCollection()
		{
			// Built only on the first call; later calls return the cached collection even if
			// Collection has changed since.
			if(this._coll == null)
			{
				this._coll = new DefaultDisplaySettingsTombstonesCollection();
				
				foreach (DefaultDisplaySettingsTombstonesProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			
			return this._coll;
		}
    }

}
