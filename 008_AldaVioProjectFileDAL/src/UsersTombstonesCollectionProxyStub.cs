/*
 * Wraps a UsersTombstonesCollection for serialization as a list of per-entity
 * UsersTombstonesProxyStub objects, and turns that list back into a collection on demand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "UsersTombstonesCollectionProxyStub")] 
	public class UsersTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private UsersTombstonesCollection _coll;
		
		public List<UsersTombstonesProxyStub> Collection = new List<UsersTombstonesProxyStub>();
		
		protected UsersTombstonesCollectionProxyStub() {} // Default ctor is hidden :)
		
		public UsersTombstonesCollectionProxyStub(esEntityCollection coll)
            : this(coll, false, false)
		{}

        public UsersTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
		{}

        public override Type GetEntityType()
        {
            return typeof(UsersTombstones);
        }

        public UsersTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            // Deleted rows are added to the filter so they are serialized too; with dirtyRowsOnly
            // the Unchanged flag is flipped, which, when it was set, leaves only changed rows.
            coll.RowStateFilter |= DataViewRowState.Deleted;
            if (dirtyRowsOnly)
            {
                coll.RowStateFilter ^= DataViewRowState.Unchanged;
            }

            foreach (UsersTombstones entity in coll)
            {
                this.Collection.Add(new UsersTombstonesProxyStub(entity, dirtyColumnsOnly));
            }

            // The flags are toggled back after the copy so the collection's filter is not left
            // showing deleted rows.
            coll.RowStateFilter ^= DataViewRowState.Deleted;
            if (dirtyRowsOnly)
            {
                coll.RowStateFilter |= DataViewRowState.Unchanged;
            }
        }

		public UsersTombstonesCollection GetCollection()
		{
			// Built once from the stubs and cached in the non-serialized field, so a deserialized
			// stub rebuilds it on its first call.
			if (this._coll == null)
			{
				_coll = new UsersTombstonesCollection();

				foreach (UsersTombstonesProxyStub entity in this.Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}

			return this._coll;
		}
	}
}
