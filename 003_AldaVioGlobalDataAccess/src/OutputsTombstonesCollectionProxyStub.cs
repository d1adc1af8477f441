/*
 * Serializable wrapper that turns an outputs tombstone collection into a list of per-entity stubs
 * and back. The constructor widens the collection's row filter so deleted rows are wrapped, then
 * changes it again afterwards. GetCollection rebuilds a collection from the stubs and caches it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="OutputsTombstonesCollectionProxyStub")]	
	public class OutputsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		public List<OutputsTombstonesProxyStub> Collection = new List<OutputsTombstonesProxyStub>();

		protected OutputsTombstonesCollectionProxyStub() {}
		
		public OutputsTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}

		public OutputsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override Type GetEntityType()
		{
			return typeof(OutputsTombstones);
		}

		
		public OutputsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adds Deleted to the filter so deleted rows are enumerated and carried along. The XOR
			// after the loop takes the flag out again.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;
		
			if(dirtyRowsOnly)
			{
				// XOR flips Unchanged. When the filter held that flag, unchanged rows drop out and
				// only changed rows become stubs.
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}				
		
			foreach(OutputsTombstones entity in coll)
			{
				this.Collection.Add(new OutputsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
			
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}				
		}
		
		public OutputsTombstonesCollection GetCollection()
		{

			// Built once from the stubs. The field is not serialized, so after deserialization the
			// first call attaches each stub's entity to a new collection.
			if(this._coll == null)
			{
				this._coll = new OutputsTombstonesCollection();
			
				foreach(OutputsTombstonesProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}
			
			return this._coll;

		}		
		
		[NonSerialized]
		private OutputsTombstonesCollection _coll;
	}	
}
