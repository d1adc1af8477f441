/*
 * Converts an entity collection into a serializable list of per-entity stubs and back again. The
 * constructor temporarily changes the collection's row filter so that deleted rows are included
 * and, when asked, unchanged rows are skipped. GetCollection rebuilds a collection from the stubs
 * once and caches it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("CableConductorsCollectionProxyStub")]
	public class CableConductorsCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private CableConductorsCollection _coll;
		public List<CableConductorsProxyStub> Collection = new List<CableConductorsProxyStub>();

		protected CableConductorsCollectionProxyStub()
		{
	
		}
		
		public CableConductorsCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}

		public CableConductorsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		public override Type GetEntityType()
		{
			return typeof(CableConductors);
		}

		public CableConductorsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Including Deleted rows lets deletions travel in the stub list. The XOR with
			// Unchanged clears that bit when it is set, leaving only changed rows.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			foreach(CableConductors e in coll)
			{
				Collection.Add(new CableConductorsProxyStub(e, dirtyColumnsOnly));			
			}
			
			// Toggles Deleted off and sets Unchanged again after the copy. This returns the filter
			// to its earlier state when it started with Unchanged set and Deleted clear.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}			
		}

		public CableConductorsCollection GetCollection()
		{
			// _coll is not serialized, so it is null after deserialization and is rebuilt from the
			// stubs. Stubs added to Collection after the first call are not attached.
			if(_coll == null)
			{
				_coll = new CableConductorsCollection();
			
				foreach(CableConductorsProxyStub entity in Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}
			
			return _coll;
		}
	}

}
