/*
 * Serializable wrapper that carries a tombstone collection as a list of per-entity stubs and
 * rebuilds an entity collection from them on the receiving side. The constructor copies from a
 * live collection, changing its row-state filter while it copies so that deleted rows are
 * included. GetCollection later turns the stubs back into a collection once and caches it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using System.Data.Common;
using System.Xml.Serialization;

namespace AldaVio.GlobalDataAccess
{
	[Serializable, XmlType("PinOutProfilesTombstonesCollectionProxyStub")]
	public class PinOutProfilesTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Constructors
		protected PinOutProfilesTombstonesCollectionProxyStub()
		{
		}
		
		public PinOutProfilesTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		public PinOutProfilesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		override public Type GetEntityType()
		{
			return typeof(PinOutProfilesTombstones);
		}
		

		public PinOutProfilesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// OR-ing in Deleted makes deleted rows visible to the foreach, so their deletions are
			// shipped. With dirtyRowsOnly, the Unchanged flag is toggled so that unmodified rows
			// are skipped. Both flags are toggled again after copying.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;				
			if(dirtyRowsOnly)coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			foreach (PinOutProfilesTombstones e in coll)
			{
				Collection.Add(new PinOutProfilesTombstonesProxyStub(e, dirtyColumnsOnly));
			}
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;
			if(dirtyRowsOnly)coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
		}
		#endregion
		
		#region Properties
		[NonSerialized]
		private PinOutProfilesTombstonesCollection _coll;
		
		public List<PinOutProfilesTombstonesProxyStub> Collection = new List<PinOutProfilesTombstonesProxyStub>();

		#endregion
		
		#region Methods
		public PinOutProfilesTombstonesCollection GetCollection()
		{
			// _coll is not serialized, so a deserialized stub rebuilds it from Collection on the
			// first call and returns the cached instance after that.
			if (_coll == null)
			{
				_coll = new PinOutProfilesTombstonesCollection();
				foreach (PinOutProfilesTombstonesProxyStub q in Collection)
				{
					_coll.AttachEntity(q.Entity);
				}
			}
			
			return _coll;
		}
		#endregion
	}
}
