/*
 * Turns the rows of a CableTypesTombstones collection into a serializable list of per-row proxy
 * stubs and rebuilds a collection from that list. The constructor briefly changes the source's
 * RowStateFilter so deleted rows are included and, if asked, unchanged rows are left out. It wraps
 * each visible entity in a stub and then reverses both filter changes. GetCollection attaches each
 * stub's entity to a new collection and caches the result.
 */
using System; 
using System.Data; 
using System.Data.Common; 
using System.Collections.Generic; 
using System.Xml.Serialization; 
using System.Security.Permissions; 

using EntitySpaces.Core; 
using EntitySpaces.Interfaces; 

namespace AldaVio.GlobalDataAccess 
{
	[XmlType("CableTypesTombstonesCollectionProxyStub")]
	[Serializable()]
	public class CableTypesTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{	
		/// <summary>
		/// Not serialized, so after deserialization GetCollection builds the collection again from
		/// the stubs.
		/// </summary>
		[NonSerialized]
		private CableTypesTombstonesCollection _coll;
		
		protected CableTypesTombstonesCollectionProxyStub() : base() 
		{
		}

		public CableTypesTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}

		public CableTypesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		public override Type GetEntityType() { return typeof(CableTypesTombstones); }
		
		public CableTypesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) : base()
		{
			// Example: starting from CurrentRows (Unchanged, Added, ModifiedCurrent), OR-ing in
			// Deleted and then XOR-ing out Unchanged leaves Added, ModifiedCurrent and Deleted.
			// That means only new, changed and deleted rows are visited.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			
			foreach(CableTypesTombstones obj in coll)
			{
				// Each stub wraps the same entity object rather than a copy and passes
				// dirtyColumnsOnly on to it.
				this.Collection.Add(new CableTypesTombstonesProxyStub(obj, dirtyColumnsOnly));
			}

			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
				coll.RowStateFilter |= DataViewRowState.Unchanged;
		}

		public CableTypesTombstonesCollection GetCollection()
		{
			// The collection is built only once, so stubs added to Collection after the first call
			// do not show up in it.
			if (this._coll is null)
			{	
				this._coll = new CableTypesTombstonesCollection();
				
				foreach (CableTypesTombstonesProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			return this._coll;
		}
			
		/// <summary>
		/// This public list is the part that serializers write and read.
		/// </summary>
		public List<CableTypesTombstonesProxyStub> Collection = new List<CableTypesTombstonesProxyStub>();
	}
}
