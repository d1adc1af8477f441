using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType(TypeName = "RevisionNoTombstonesCollectionProxyStub")]
	public class RevisionNoTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Class Data Members

		[NonSerialized]
		private RevisionNoTombstonesCollection _coll;

		public List<RevisionNoTombstonesProxyStub> Collection = new List<RevisionNoTombstonesProxyStub>();

		#endregion

		#region Constructors

		protected RevisionNoTombstonesCollectionProxyStub() : base() { }

		public RevisionNoTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) { }

		public RevisionNoTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }

		public override Type GetEntityType()
		{
			return typeof(RevisionNoTombstones);
		}

		public RevisionNoTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach(RevisionNoTombstones entity in coll)
			{
				Collection.Add(new RevisionNoTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		#endregion

		#region Public Methods

		public RevisionNoTombstonesCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new RevisionNoTombstonesCollection();

				foreach(RevisionNoTombstonesProxyStub ps in Collection)
				{
					_coll.AttachEntity(ps.Entity);
				}
			}

			return _coll;
		}
		#endregion
	}
}
