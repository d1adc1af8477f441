/*
 * Turns an entity collection into a serializable list of per-entity proxy stubs, and back again.
 * The constructor widens the collection's row-state filter so deleted rows are enumerated,
 * optionally drops unchanged rows, builds one stub per enumerated entity and then toggles the same
 * filter flags back. GetCollection later attaches the stubs' entities to a new collection.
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
	[XmlType(TypeName="UnassignedCablesTombstonesCollectionProxyStub")]
	public class UnassignedCablesTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private UnassignedCablesTombstonesCollection _coll;
		
		public List<UnassignedCablesTombstonesProxyStub> Collection = new List<UnassignedCablesTombstonesProxyStub>();

		protected UnassignedCablesTombstonesCollectionProxyStub()
		{

		}

		public UnassignedCablesTombstonesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}

		public UnassignedCablesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		override public System.Type GetEntityType()
		{
			return typeof(UnassignedCablesTombstones);
		}
		
		public UnassignedCablesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= DataViewRowState.Deleted;
			// XOR toggles the Unchanged flag, so when the filter included it, only added, modified
			// and deleted rows are enumerated.
			if (dirtyRowsOnly) coll.RowStateFilter ^= DataViewRowState.Unchanged;
			
			foreach(UnassignedCablesTombstones entity in coll)
			{
				UnassignedCablesTombstonesProxyStub stub = new UnassignedCablesTombstonesProxyStub(entity, dirtyColumnsOnly);
				this.Collection.Add(stub);
			}

			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if (dirtyRowsOnly) coll.RowStateFilter |= DataViewRowState.Unchanged;
		}
		
		public UnassignedCablesTombstonesCollection GetCollection()
		{
			// The collection is built on the first call only and then cached, so stubs added to
			// Collection afterwards do not appear in later results.
			if (this._coll == null)
			{
				this._coll = new UnassignedCablesTombstonesCollection();
				
				foreach (UnassignedCablesTombstonesProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
