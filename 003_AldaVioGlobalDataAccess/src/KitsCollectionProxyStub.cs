/*
 * Packs a Kits entity collection into a list of per-entity Kits stubs that can be serialized, and
 * turns such a list back into a collection. Building the list widens the collection's row-state
 * filter so deleted rows are enumerated too, and with dirtyRowsOnly it flips the Unchanged bit,
 * before flipping those bits again afterwards. GetCollection attaches each stub's entity to a new
 * collection once and then returns that same cached collection.
 */
using System;
using System.Data;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;


namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType( TypeName = "KitsCollectionProxyStub" ) ]
	public class KitsCollectionProxyStub : esEntityCollectionProxyStub
	{
		// Not Serialized (used for rapid serialization) 
		[NonSerialized]
		private KitsCollection _coll;
		
		// Serialized
		public List<KitsProxyStub> Collection = new List<KitsProxyStub>();
		
		protected KitsCollectionProxyStub()
		{
		}
		
		public KitsCollectionProxyStub(esEntityCollection coll)
		: this(coll, false, false) {}
		
		public KitsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
		: this(coll, dirtyRowsOnly, false) {}
		
		public override Type GetEntityType()
		{
			return typeof(Kits);
		}
		
		public KitsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			
			// Include deleted rows
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			// Remove unchanged
			if(dirtyRowsOnly) {coll.RowStateFilter ^= DataViewRowState.Unchanged;}
			
			foreach(Kits entity in coll)
			{
				Collection.Add(new KitsProxyStub(entity, dirtyColumnsOnly));
			}
			
			// We're finished so set the grid back to what it was
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			// Add unchanged
			if(dirtyRowsOnly) {coll.RowStateFilter |= DataViewRowState.Unchanged;}
		}
	
		public KitsCollection GetCollection()
		{
			// _coll is not serialized, so after deserialization it is null and is rebuilt on the
			// first call; later changes to Collection are not reflected in the cached result.
			if ( this._coll == null )
			{
				this._coll = new KitsCollection();
				
				foreach (KitsProxyStub proxy in this.Collection)
				{
					_coll.AttachEntity(proxy.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
