using System;
using System.Data;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable stand-in for a collection of SystemsTombstones entities.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "SystemsTombstonesCollectionProxyStub")]
	public class SystemsTombstonesCollectionProxyStub : esEntityCollectionProxyStub 
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		protected SystemsTombstonesCollectionProxyStub()
			: base()
		{
		}

		/// <summary>
		/// Given an entity collection, this will populate the proxy stub.
		/// </summary>
		/// <param name="coll">An entity collection of type SystemsTombstones.</param>
		public SystemsTombstonesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}

		/// <summary>
		/// Given an entity collection, this will populate the proxy stub.
		/// </summary>
		/// <param name="coll">An entity collection of type SystemsTombstones.</param>
		/// <param name="dirtyRowsOnly">Boolean - Only serialize modified rows.</param>
		public SystemsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		/// <summary>
		/// Returns the type of the the collection associated with this object
		/// </summary>
		public override Type GetEntityType() { return typeof(AldaVio.ProjectFile.DAL.SystemsTombstones); }

		/// <summary>
		/// Given an entity collection, this will populate the proxy stub.
		/// </summary>
		/// <param name="coll">An entity collection of type SystemsTombstones.</param>
		/// <param name="dirtyRowsOnly">Boolean - Only serialize modified rows.</param>
		/// <param name="dirtyColumnsOnly">Boolean - Only serialize modified columns.</param>
		public SystemsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
			: base()
		{
			// Deleted rows are hidden by default, so the filter is widened to include them while
			// copying.
			coll.RowStateFilter |= DataViewRowState.Deleted;

			// Dropping Unchanged leaves only added, modified and deleted rows.
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach (SystemsTombstones entity in coll)
			{
				this.Collection.Add(new SystemsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			// Restores the caller's filter; the toggles must mirror the ones above exactly, or the
			// collection is left showing a different row set.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		[System.NonSerialized]
		private SystemsTombstonesCollection _coll = null;

		/// <summary>
		/// The proxy stubs of the entities in this collection.
		/// </summary>
		public System.Collections.Generic.List<SystemsTombstonesProxyStub>
			Collection = new System.Collections.Generic.List<SystemsTombstonesProxyStub>();

		/// <summary>
		/// This method will convert this proxy stub back into a strongly-typed entity collection object. 
		/// </summary>
		/// <returns>An SystemsTombstonesCollection.</returns>
		public SystemsTombstonesCollection GetCollection()
		{
			// Built once and cached, so repeated calls return the same collection and later edits
			// to Collection are not reflected.
			if (_coll == null)
			{
				_coll = new SystemsTombstonesCollection();

				foreach (SystemsTombstonesProxyStub entityProxyStub in this.Collection)
				{
					_coll.AttachEntity(entityProxyStub.Entity);
				}
			}

			return _coll;
		}
	}
}
