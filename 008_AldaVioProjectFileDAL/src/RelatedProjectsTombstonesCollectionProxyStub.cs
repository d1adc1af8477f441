/*
 * Turns a RelatedProjectsTombstones collection into a serializable list of per-entity proxy stubs,
 * and rebuilds a collection from that list. The constructor widens the collection's row filter to
 * take in deleted rows and, when asked, to leave out unchanged rows; it copies each visible entity
 * and then puts the filter back. GetCollection rebuilds the collection once and caches it.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "RelatedProjectsTombstonesCollectionProxyStub")]
	public class RelatedProjectsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private RelatedProjectsTombstonesCollection _coll;
		public List<RelatedProjectsTombstonesProxyStub> Collection = new List<RelatedProjectsTombstonesProxyStub>();

		/// <summary>
		/// Parameterless constructor for serializers, which fill Collection themselves.
		/// </summary>
		protected RelatedProjectsTombstonesCollectionProxyStub()
			: base() { }

		public RelatedProjectsTombstonesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false) { }

		public RelatedProjectsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false) { }

		public override Type GetEntityType()
		{
			return typeof(RelatedProjectsTombstones);
		}

		public RelatedProjectsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted rows have to be visible so that the stubs also carry pending deletions.
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach (RelatedProjectsTombstones entity in coll)
			{
				Collection.Add(new RelatedProjectsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			// The toggles are undone in reverse, so the filter the caller set is back once the
			// constructor finishes.
			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		/// <summary>
		/// Built on the first call only, so stubs added to Collection after that are not in the
		/// returned collection.
		/// </summary>
		public RelatedProjectsTombstonesCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new RelatedProjectsTombstonesCollection();

				foreach (RelatedProjectsTombstonesProxyStub proxy in Collection)
				{
					_coll.AttachEntity(proxy.Entity);
				}
			}

			return _coll;
		}
	}
}
