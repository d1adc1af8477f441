/*
 * Serializable snapshot of a tombstone collection. The constructor wraps each entity in a per-row
 * stub, and GetCollection rebuilds a collection from those stubs after transfer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("TblProjectPrefsTombstonesCollectionProxyStub")]
	public class TblProjectPrefsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Constructors
		
		protected TblProjectPrefsTombstonesCollectionProxyStub()
		{}
		
		public TblProjectPrefsTombstonesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{}
		
		public TblProjectPrefsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(TblProjectPrefsTombstones);
		}
		
		public TblProjectPrefsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted rows are added to the filter for the loop so that deletions are included;
			// with dirtyRowsOnly, Unchanged is toggled off, so a filter of
			// Unchanged|Added|ModifiedCurrent becomes Added|ModifiedCurrent|Deleted.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			foreach (TblProjectPrefsTombstones entity in coll)
			{
				Collection.Add(new TblProjectPrefsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
	
			// Toggles Deleted off again and, if it was removed, puts Unchanged back, so the
			// caller's collection shows the same rows as before.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		#endregion
		
		#region Properties
		public List<TblProjectPrefsTombstonesProxyStub> Collection = new List<TblProjectPrefsTombstonesProxyStub>();	
		#endregion
		
		#region Collection Loader
		[NonSerialized]
		private TblProjectPrefsTombstonesCollection _coll;
		
		public TblProjectPrefsTombstonesCollection GetCollection()
		{
			// Built once and cached; the field is not serialized, so a deserialized stub attaches
			// its entities on the first call.
			if (_coll == null)
			{
				_coll = new TblProjectPrefsTombstonesCollection();
				
				foreach (TblProjectPrefsTombstonesProxyStub entity in this.Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}
			
			return _coll;
		}		
		#endregion	
	}
}
