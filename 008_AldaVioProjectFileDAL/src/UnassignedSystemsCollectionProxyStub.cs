/*
 * Turns an UnassignedSystems collection into a list of per-entity proxy stubs for serialization,
 * and rebuilds a collection from that list. The constructor widens the row filter to include
 * deleted rows, optionally drops unchanged rows, copies each entity into a stub, then flips the
 * flags back.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "UnassignedSystemsCollectionProxyStub")]
	public class UnassignedSystemsCollectionProxyStub : esEntityCollectionProxyStub
	{
		public List<UnassignedSystemsProxyStub> Collection = new List<UnassignedSystemsProxyStub>();
		
		protected UnassignedSystemsCollectionProxyStub()
		{
		}
		
		public UnassignedSystemsCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}
		public UnassignedSystemsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(UnassignedSystems);
		}

		public UnassignedSystemsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Including deleted rows lets their stubs carry deletions. XOR flips the Unchanged
			// flag, so when it was on, unchanged rows are left out.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			foreach (UnassignedSystems entity in coll)
			{
				this.Collection.Add(new UnassignedSystemsProxyStub(entity, dirtyColumnsOnly));
			}

			// These two flips restore the filter only when Deleted was off and Unchanged was on
			// before the call.
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}
		}

		[NonSerialized()]
		private UnassignedSystemsCollection _coll;
		
		/// <summary>
		/// Built once from the stubs' entities and then cached, so entries added to Collection
		/// afterwards are not picked up.
		/// </summary>
		public UnassignedSystemsCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new UnassignedSystemsCollection();	

				foreach (UnassignedSystemsProxyStub entityStub in this.Collection)
				{
					_coll.AttachEntity(entityStub.Entity);
				}
			}
			
			return _coll;
		}
	}
}
