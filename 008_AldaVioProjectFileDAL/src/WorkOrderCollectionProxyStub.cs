/*
 * Wraps WorkOrder entities in serializable WorkOrderProxyStub objects and rebuilds a
 * WorkOrderCollection from them. The converting constructor widens the source collection's row
 * filter so deleted rows are copied too. With dirtyRowsOnly it also hides unchanged rows, and it
 * toggles both flags back afterwards. GetCollection builds the collection once, caches it and
 * attaches each stub's entity.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName="WorkOrderCollectionProxyStub")]
	public class WorkOrderCollectionProxyStub : EntitySpaces.Core.esEntityCollectionProxyStub
    {
		/// <summary>
		/// Cached result of GetCollection; it is not serialized, so after deserialization it is
		/// rebuilt from Collection.
		/// </summary>
		[NonSerialized]
		private WorkOrderCollection _coll;

		public List<WorkOrderProxyStub> Collection = new List<WorkOrderProxyStub>();
 
		///<summary>
		/// Protected do not use
		///</summary>
		protected WorkOrderCollectionProxyStub()
		{
		}
	   
		///<summary>
		/// Conversion constructer from esEntityCollection
		///</summary>
		public WorkOrderCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll) : this(coll, false, false)
		{
		}

		///<summary>
		/// Conversion constructer from esEntityCollection
		///</summary>
		public WorkOrderCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		public override System.Type GetEntityType()
		{
			return typeof(WorkOrder);
		}

		///<summary>
		/// Conversion constructer from esEntityCollection
		///</summary>
		public WorkOrderCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adds deleted rows to the enumeration so the stubs also carry deletions.
			coll.RowStateFilter = coll.RowStateFilter | DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				// XOR removes the Unchanged flag, leaving only added, modified and deleted rows.
				coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Unchanged;
			}
	   
			foreach (WorkOrder obj in coll)
			{
				Collection.Add(new WorkOrderProxyStub(obj, dirtyColumnsOnly));
			}
	   
			// The same flags are toggled back, so the source collection's filter is reset after
			// the copy.
			coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter = coll.RowStateFilter | DataViewRowState.Unchanged;
			}
		}
	   
		///<summary>
		/// Conversion Method for Getting a WorkOrderCollection
		///</summary>
		public WorkOrderCollection GetCollection()
		{
			// Built only on the first call; later calls return the same collection even if
			// Collection has changed since.
			if (this._coll == null)
			{
				this._coll = new WorkOrderCollection();

				foreach (WorkOrderProxyStub w in Collection)
				{
					this._coll.AttachEntity(w.Entity);
				}
			}

			return this._coll;
		}
	}
}
