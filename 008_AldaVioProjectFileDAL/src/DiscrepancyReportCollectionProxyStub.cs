/*
 * Turns a DiscrepancyReport collection into a serializable list of stubs, one per entity, and
 * rebuilds a collection from that list on request. During construction the row filter is adjusted
 * so deleted rows are copied and, optionally, unchanged rows are not.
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
	[XmlType("DiscrepancyReportCollectionProxyStub")]
	public class DiscrepancyReportCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private DiscrepancyReportCollection _coll;
		public List<DiscrepancyReportProxyStub> Collection = new List<DiscrepancyReportProxyStub>();

		protected DiscrepancyReportCollectionProxyStub()
		{
	
		}
		
		public DiscrepancyReportCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}

		public DiscrepancyReportCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		public override Type GetEntityType()
		{
			return typeof(DiscrepancyReport);
		}

		public DiscrepancyReportCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted rows are added to the filter so deletions are sent too. When dirtyRowsOnly
			// is true, the XOR clears Unchanged if it was set.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			foreach(DiscrepancyReport e in coll)
			{
				Collection.Add(new DiscrepancyReportProxyStub(e, dirtyColumnsOnly));			
			}
			
			// Clears Deleted and sets Unchanged again. This matches the starting filter when it
			// had Unchanged set and Deleted clear.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}			
		}

		public DiscrepancyReportCollection GetCollection()
		{
			// Built only on the first call and then reused. Because _coll is not serialized, a
			// deserialized stub rebuilds it from Collection.
			if(_coll == null)
			{
				_coll = new DiscrepancyReportCollection();
			
				foreach(DiscrepancyReportProxyStub entity in Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}
			
			return _coll;
		}
	}

}
