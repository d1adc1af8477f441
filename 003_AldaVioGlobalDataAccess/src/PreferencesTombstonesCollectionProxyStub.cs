/*
 * Packs a PreferencesTombstonesCollection into a serializable list of per-row
 * PreferencesTombstonesProxyStub objects, and rebuilds a collection from that list. The
 * constructor widens the collection's row filter so that deleted rows are wrapped as well. It can
 * also drop unchanged rows, then reverses both filter changes. GetCollection later attaches each
 * stub's entity to a new collection.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{	
	[Serializable]
	[XmlType("PreferencesTombstonesCollectionProxyStub")]
	public class PreferencesTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		public List<PreferencesTombstonesProxyStub> Collection = new List<PreferencesTombstonesProxyStub>();

		protected PreferencesTombstonesCollectionProxyStub()
		{
		}

		public PreferencesTombstonesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}

		public PreferencesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(PreferencesTombstones);
		}
		
		public PreferencesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adding Deleted to the filter lets the loop below wrap deleted rows as well.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;
		
			// XOR toggles the Unchanged flag. For a filter of CurrentRows (Added, Unchanged,
			// ModifiedCurrent) plus Deleted, this leaves Added, ModifiedCurrent and Deleted, so
			// only changed rows are wrapped.
			if (dirtyRowsOnly)
				coll.RowStateFilter = coll.RowStateFilter ^ System.Data.DataViewRowState.Unchanged;

			foreach (PreferencesTombstones obj in coll)
			{
				this.Collection.Add(new PreferencesTombstonesProxyStub(obj, dirtyColumnsOnly));
			}
			
			// XOR takes away the Deleted flag added above, and the OR below puts Unchanged back
			// for the dirtyRowsOnly case.
			coll.RowStateFilter = coll.RowStateFilter ^ System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
		}

		/// <summary>
		/// Built once and cached in _coll. That field is not serialized, so after deserialization
		/// the first call rebuilds the collection from Collection.
		/// </summary>
		public PreferencesTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new PreferencesTombstonesCollection();
				
				foreach (PreferencesTombstonesProxyStub obj in this.Collection)
				{
					this._coll.AttachEntity(obj.Entity);
				}
			}
			
			return this._coll;
		}
		
		[NonSerializedAttribute]
		private PreferencesTombstonesCollection _coll;
	}
}
