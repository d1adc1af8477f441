#region Using Statements
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;
using EntitySpaces.Core;
#endregion

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// This entity collection funnels it's querying and saving through
	/// all of the entity 'tombstones'. Custom code should never have to reference
	/// this class directly, it is used internally, but can be helpful to understand
	/// how it works for debugging purposes.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "EquipmentTombstonesCollectionProxyStub")]
	public class EquipmentTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// Public field so XML serialization can write and read the stubbed rows; it is never null,
		/// and an empty list hydrates an empty collection.
		/// </summary>
		public List<EquipmentTombstonesProxyStub> Collection = new List<EquipmentTombstonesProxyStub>();

		[NonSerialized]
		private AldaVio.GlobalDataAccess.EquipmentTombstonesCollection _coll;

		/// <summary>
		/// Intended for XML serialization
		/// </summary>
		protected EquipmentTombstonesCollectionProxyStub()
		{

		}

		/// <summary>
		/// Used to instantiate a collection with it's Tombstone
		/// </summary>
		/// <param name="coll"></param>
		public EquipmentTombstonesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}

		/// <summary>
		/// Used to instantiate a collection with it's Tombstone with options
		/// </summary>
		/// <param name="coll"></param>
		/// <param name="dirtyRowsOnly"></param>
		public EquipmentTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		public override Type GetEntityType()
		{
			return typeof(EquipmentTombstones);
		}

		/// <summary>
		/// Creates a tombstone for an entire collection, with options on what gets tombstoned
		/// </summary>
		/// <param name="coll"></param>
		/// <param name="dirtyRowsOnly">Sets if unchanged rows are left out</param>
		/// <param name="dirtyColumnsOnly">Sets if only changed columns are included</param>
		public EquipmentTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted rows are added to the filter so removals are captured in the stub too;
			// without this the other side never learns which rows were deleted.
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				// XOR drops Unchanged only when the filter holds it; if Unchanged was already off,
				// this would turn it back on.
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach (EquipmentTombstones entity in coll)
			{
				this.Collection.Add(new EquipmentTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			// Restores the caller's filter. XOR assumes Deleted was off on entry, so a collection
			// that already showed deleted rows leaves with them hidden.
			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				// Puts Unchanged back so the collection is left showing the rows it showed before
				// the stub was built.
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		/// <summary>
		/// Hydrate a new collection from this tombstone
		/// </summary>
		/// <returns></returns>
		public EquipmentTombstonesCollection GetCollection()
		{
			// The collection is built once and cached, so repeated calls return the same instance
			// and do not attach the entities twice.
			if (_coll == null)
			{
				_coll = new EquipmentTombstonesCollection();

				foreach (EquipmentTombstonesProxyStub stub in this.Collection)
				{
					_coll.AttachEntity(stub.Entity);
				}
			}

			return _coll;
		}
	}
}
