/*
 * Wraps an entity collection in a serializable list of ColorCodesProxyStub objects so it can be
 * sent as XML and later turned back into a collection. The constructor widens the row filter so
 * deleted rows, and optionally only changed rows, are wrapped. GetCollection rebuilds the
 * collection on demand from the stubs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType("ColorCodesCollectionProxyStub")]
	public class ColorCodesCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private ColorCodesCollection _coll;
		public List<ColorCodesProxyStub> Collection = new List<ColorCodesProxyStub>();

		protected ColorCodesCollectionProxyStub() { }
		public ColorCodesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) { }
		public ColorCodesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }

		public override Type GetEntityType()
		{
			return typeof(ColorCodes);
		}

		public ColorCodesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted rows are hidden by the usual filter, so Deleted is added here; otherwise
			// removed rows would never be carried across.
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
				coll.RowStateFilter ^= DataViewRowState.Unchanged;

			foreach (ColorCodes entity in coll)
				this.Collection.Add(new ColorCodesProxyStub(entity, dirtyColumnsOnly));

			// Clears Deleted from the filter again and, when dirtyRowsOnly was set, turns
			// Unchanged back on after the loop.
			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
				coll.RowStateFilter |= DataViewRowState.Unchanged;
		}
		
		public ColorCodesCollection GetCollection()
		{
			// _coll is built once and cached; it is NonSerialized, so a deserialized stub rebuilds
			// it on first call.
			if(_coll == null)
			{
				_coll = new ColorCodesCollection();
				foreach (ColorCodesProxyStub entityStub in this.Collection)
					_coll.AttachEntity(entityStub.Entity);
			}

			return _coll;
		}
	}
}
