/*
 * Serializable form of a SysnamesCablesSysnamesTombstonesCollection. The constructor wraps each
 * entity in a proxy stub and keeps the stubs in the public Collection list. On the receiving side,
 * GetCollection rebuilds a live collection from those stubs.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "SysnamesCablesSysnamesTombstonesCollectionProxyStub")]
	public class SysnamesCablesSysnamesTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
        /// <summary>
        /// This field is not serialized, so after deserialization it stays null until GetCollection
        /// rebuilds it.
        /// </summary>
        [NonSerialized]
		private SysnamesCablesSysnamesTombstonesCollection _coll;
		
		public System.Collections.Generic.List<SysnamesCablesSysnamesTombstonesProxyStub> Collection = new System.Collections.Generic.List<SysnamesCablesSysnamesTombstonesProxyStub>();
		
		protected SysnamesCablesSysnamesTombstonesCollectionProxyStub() {}
		
		public SysnamesCablesSysnamesTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) { }
		public SysnamesCablesSysnamesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }

		public override Type GetEntityType()
		{
			return typeof(SysnamesCablesSysnamesTombstones);
		}
		
		public SysnamesCablesSysnamesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Widens the row filter so that deleted rows are wrapped as well; with dirtyRowsOnly,
			// toggling Unchanged off leaves only the changed rows.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			foreach (SysnamesCablesSysnamesTombstones entity in coll)
			{
				this.Collection.Add(new SysnamesCablesSysnamesTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
			
			// After the stubs are built, toggles Deleted back off and, for dirtyRowsOnly, sets
			// Unchanged again.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
			
		}
		
		public SysnamesCablesSysnamesTombstonesCollection GetCollection()
		{
			// Built once from the stubs and cached, so later calls return the same collection.
			if (this._coll == null)
			{
				this._coll = new SysnamesCablesSysnamesTombstonesCollection();

				foreach (SysnamesCablesSysnamesTombstonesProxyStub entityStub in this.Collection)
				{
					this._coll.AttachEntity(entityStub.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
