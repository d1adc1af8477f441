using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType(TypeName = "KitsTombstonesCollectionProxyStub")]
	public class KitsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Class Data Members

		[NonSerialized]
		private KitsTombstonesCollection _coll;

		public List<KitsTombstonesProxyStub> Collection = new List<KitsTombstonesProxyStub>();

		#endregion

		#region Constructors

		protected KitsTombstonesCollectionProxyStub() : base() { }

		public KitsTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) { }

		public KitsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }

		public override Type GetEntityType()
		{
			return typeof(KitsTombstones);
		}

		public KitsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach(KitsTombstones entity in coll)
			{
				Collection.Add(new KitsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		#endregion

		#region Public Methods

		public KitsTombstonesCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new KitsTombstonesCollection();

				foreach(KitsTombstonesProxyStub ps in Collection)
				{
					_coll.AttachEntity(ps.Entity);
				}
			}

			return _coll;
		}
		#endregion
	}
}
