/*
 * Turns a CableNoFormatDetailTombstones collection into a list of per-entity proxy stubs that the
 * XML serializer can write, and rebuilds a collection from that list. The constructor widens the
 * source collection's row-state filter so deleted rows are visible. With dirtyRowsOnly it also
 * takes unchanged rows out. It then wraps each visible entity and adjusts the filter again.
 * GetCollection builds the rebuilt collection once and caches it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("CableNoFormatDetailTombstonesCollectionProxyStub")]
	public class CableNoFormatDetailTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
	    public List<CableNoFormatDetailTombstonesProxyStub> Collection = new List<CableNoFormatDetailTombstonesProxyStub>();
	
		[NonSerialized]
		private CableNoFormatDetailTombstonesCollection _coll;

		protected CableNoFormatDetailTombstonesCollectionProxyStub()
		{
		}

		public CableNoFormatDetailTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll)
			: this(coll, false, false) {
		}
		
		public CableNoFormatDetailTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false) {
		}
											
		public override Type GetEntityType()
		{
			return typeof(CableNoFormatDetailTombstones);
		} 
		
		public CableNoFormatDetailTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, 
		bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{	
			// Adding Deleted to the filter lets the loop below stub deleted rows as well, so
			// deletions are carried along with the other rows.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
                // With dirtyRowsOnly, Unchanged is toggled in the filter so that only rows with
                // pending changes are stubbed.
                coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			foreach (CableNoFormatDetailTombstones obj in coll)
			{
	           this.Collection.Add(new CableNoFormatDetailTombstonesProxyStub(obj, dirtyColumnsOnly));
			}
			
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
                coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		public CableNoFormatDetailTombstonesCollection GetCollection()
		{
			// Built only on the first call. Later calls return the same collection even if
			// Collection has changed since then.
			if (this._coll == null)
			{
				this._coll = new CableNoFormatDetailTombstonesCollection();
				
				foreach (CableNoFormatDetailTombstonesProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
		
			return this._coll;
		}	
	}
}
