/*
 * Packs a collection's entities into a serializable list of entity stubs and can rebuild a
 * collection from them. The constructor widens the source collection's row filter to take in
 * deleted rows, and with dirtyRowsOnly it also toggles unchanged rows out; after copying, it
 * toggles both back. GetCollection attaches the stubs' entities to a new collection once and
 * caches it.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;
using System.Data;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName="CablesDrawingsCablesCollectionProxyStub")]
	public class CablesDrawingsCablesCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private CablesDrawingsCablesCollection _coll;
		public List<CablesDrawingsCablesProxyStub> Collection = new List<CablesDrawingsCablesProxyStub>(); 

 		protected CablesDrawingsCablesCollectionProxyStub() { }	
		
		public CablesDrawingsCablesCollectionProxyStub(esEntityCollection coll)
			: this (coll, false, false)
		{	
		}
		
		public CablesDrawingsCablesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this (coll, dirtyRowsOnly, false)
		{	
		}
		
		public override Type GetEntityType()
		{
			return typeof(CablesDrawingsCables);
		}
		
		public CablesDrawingsCablesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				// Example: a CurrentRows filter plus Deleted, with Unchanged toggled off, leaves
				// Added, ModifiedCurrent and Deleted, so only changed rows get stubs.
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			foreach (CablesDrawingsCables entity in coll)
			{
				this.Collection.Add(new CablesDrawingsCablesProxyStub(entity, dirtyColumnsOnly));
			}
			
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		public CablesDrawingsCablesCollection GetCollection()
		{
			// Built once, so stubs added to Collection afterwards do not reach the cached
			// collection.
			if (this._coll == null)
			{
				this._coll = new CablesDrawingsCablesCollection();
				
				foreach (CablesDrawingsCablesProxyStub stub in Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			
			return this._coll;
		}	
	}
}
