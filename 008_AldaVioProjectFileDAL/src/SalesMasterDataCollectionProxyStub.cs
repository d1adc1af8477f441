/*
 * Packs a SalesMasterDataCollection into a serializable list of per-row proxy stubs and rebuilds a
 * collection from that list on the receiving side. The constructor widens the source collection's
 * row-state filter to include deleted rows while copying, then restores it. GetCollection attaches
 * each stub's entity to a new collection once and caches the result.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "SalesMasterDataCollectionProxyStub")]
	public class SalesMasterDataCollectionProxyStub : EntitySpaces.Core.esEntityCollectionProxyStub
	{
		[NonSerialized]
		private SalesMasterDataCollection _coll;
		
		public List<SalesMasterDataProxyStub> Collection = new List<SalesMasterDataProxyStub>();
		
		protected SalesMasterDataCollectionProxyStub()
		{
		}

		public SalesMasterDataCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll) 
			: this(coll, false, false) {}
			
		public SalesMasterDataCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false) {}

		public override Type GetEntityType()
		{
			return typeof(SalesMasterData);
		}
		
		public SalesMasterDataCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted rows are visible only while this filter bit is set, so they are carried in
			// the stubs as well.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				// With dirtyRowsOnly, the XOR turns off Unchanged so only changed rows are copied;
				// the restore below turns it back on.
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			foreach (SalesMasterData entity in coll)
			{
				this.Collection.Add(new SalesMasterDataProxyStub(entity, dirtyColumnsOnly));
			}

			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		
		public SalesMasterDataCollection GetCollection()
		{
			// _coll is not serialized, so after deserialization the first call rebuilds it from
			// Collection.
			if (this._coll == null)
			{	
				this._coll = new SalesMasterDataCollection();
				
				foreach (SalesMasterDataProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
