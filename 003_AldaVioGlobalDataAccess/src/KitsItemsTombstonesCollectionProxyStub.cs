using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType(TypeName = "KitsItemsTombstonesCollectionProxyStub")]
	public class KitsItemsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Class Data Members

		[NonSerialized]
		private KitsItemsTombstonesCollection _coll;

		public List<KitsItemsTombstonesProxyStub> Collection = new List<KitsItemsTombstonesProxyStub>();

		#endregion

		#region Constructors

		protected KitsItemsTombstonesCollectionProxyStub() : base() { }

		public KitsItemsTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) { }

		public KitsItemsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }

		public override Type GetEntityType()
		{
			return typeof(KitsItemsTombstones);
		}

		public KitsItemsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach(KitsItemsTombstones entity in coll)
			{
				Collection.Add(new KitsItemsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		#endregion

		#region Public Methods

		public KitsItemsTombstonesCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new KitsItemsTombstonesCollection();

				foreach(KitsItemsTombstonesProxyStub ps in Collection)
				{
					_coll.AttachEntity(ps.Entity);
				}
			}

			return _coll;
		}
		#endregion
	}
}
