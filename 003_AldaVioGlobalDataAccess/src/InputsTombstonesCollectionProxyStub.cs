using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType(TypeName = "InputsTombstonesCollectionProxyStub")]
	public class InputsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Class Data Members

		[NonSerialized]
		private InputsTombstonesCollection _coll;

		public List<InputsTombstonesProxyStub> Collection = new List<InputsTombstonesProxyStub>();

		#endregion

		#region Constructors

		protected InputsTombstonesCollectionProxyStub() : base() { }

		public InputsTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) { }

		public InputsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }

		public override Type GetEntityType()
		{
			return typeof(InputsTombstones);
		}

		public InputsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach(InputsTombstones entity in coll)
			{
				Collection.Add(new InputsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		#endregion

		#region Public Methods

		public InputsTombstonesCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new InputsTombstonesCollection();

				foreach(InputsTombstonesProxyStub ps in Collection)
				{
					_coll.AttachEntity(ps.Entity);
				}
			}

			return _coll;
		}
		#endregion
	}
}
