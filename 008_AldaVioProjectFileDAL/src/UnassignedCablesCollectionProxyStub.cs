using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;



namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable wrapper for a whole collection, holding one proxy stub per row.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("UnassignedCablesCollectionProxyStub")]
	public class UnassignedCablesCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private UnassignedCablesCollection _coll;

		protected UnassignedCablesCollectionProxyStub()
		{
		}

		public UnassignedCablesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}

        public UnassignedCablesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
        {
        }

        public override System.Type GetEntityType()
        {
            return typeof(UnassignedCables);
        }

        /// <summary>
        /// Works by changing the source collection's RowStateFilter, which is put back at the end.
        /// A throw during the copy leaves the filter changed.
        /// </summary>
        public UnassignedCablesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// There is a problem getting all the records when we are
			// bound to a control and the delete toolbar button is clicked
			// if Table Adapters are not used. The 'Unchanged' rows are not 
			// retrieved and hence a save save isn't handled correctly.
			// To prevent this we force forcollections to be transmitted
			// with deleted rows included.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				// With dirtyRowsOnly set, Unchanged is toggled off so only added, modified and
				// deleted rows are wrapped.
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			foreach (UnassignedCables obj in coll)
			{
				this.Collection.Add(new UnassignedCablesProxyStub(obj, dirtyColumnsOnly));
			}

			// Each XOR undoes the matching change above. It removes Deleted even if the filter
			// already included it before the call.
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
                coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}
		}

		/// <summary>
		/// Built once from the stubs' entities. Later changes to Collection are not seen by the
		/// cached collection.
		/// </summary>
		public UnassignedCablesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new UnassignedCablesCollection();

				foreach (UnassignedCablesProxyStub proxy in this.Collection)
				{
					this._coll.AttachEntity(proxy.Entity);
				}
			}

			return this._coll;
		}

		#region Nested esProxyStubCollectionBase
		public System.Collections.Generic.List<UnassignedCablesProxyStub> Collection = new System.Collections.Generic.List<UnassignedCablesProxyStub>();
		#endregion
	}
}
