/*
 * Carries a BOMDetailTombstonesCollection across serialization as a list of per-entity stubs. The
 * constructors copy the entities into Collection. GetCollection rebuilds a collection from those
 * stubs on the receiving side.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Used internally by EntitySpaces to support web services.
	/// </summary>	
	[XmlType("BOMDetailTombstonesCollectionProxyStub")] 
	[Serializable]
	public class BOMDetailTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region TheCollection Property
		/// <summary>
		/// This field is not serialized; GetCollection builds it once and reuses it afterwards.
		/// </summary>
		[NonSerialized]
		private BOMDetailTombstonesCollection _coll;
		
		public List<BOMDetailTombstonesProxyStub> Collection = new List<BOMDetailTombstonesProxyStub>();
		
		#endregion		
		
		protected BOMDetailTombstonesCollectionProxyStub()
		{
		}
		
		public BOMDetailTombstonesCollectionProxyStub(esEntityCollection coll) 
					: this(coll, false, false)
		{
		}
		
		public BOMDetailTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) 
					: this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(BOMDetailTombstones);
		}
		
		public BOMDetailTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted rows are added to the filter so they are copied too. With dirtyRowsOnly, the
			// Unchanged flag is toggled off, leaving only changed rows.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if(dirtyRowsOnly) coll.RowStateFilter ^= DataViewRowState.Unchanged;
			
			foreach(BOMDetailTombstones entity in coll)
			{
				Collection.Add(new BOMDetailTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
			
			// Toggles the same flags back once copying is done.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if(dirtyRowsOnly) coll.RowStateFilter |= DataViewRowState.Unchanged;			
		}
		
		public BOMDetailTombstonesCollection GetCollection()
		{
			if(this._coll == null)
			{
				this._coll = new BOMDetailTombstonesCollection();

				// This runs only on the first call, so stubs added to Collection after that are
				// not attached.
				foreach(BOMDetailTombstonesProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
