/*
 * Wraps a tombstone collection as a list of per-row proxy stubs for serialization and rebuilds a
 * collection from that list on the other side. The constructor walks the source collection with
 * its row filter widened to include deleted rows, and narrowed to changed rows when asked. It then
 * changes those filter flags back. GetCollection attaches each stub's entity to a new collection
 * once and caches the result.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Proxy wrapper class for transfer across a WCF/WebService boundary when
	/// you do not wish to transfer the entire dataset, which can be large. 
	/// </summary>
    [XmlType(TypeName = "CableNoFormatMasterTombstonesCollectionProxyStub")]
	[Serializable]
	public class CableNoFormatMasterTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// Not serialized, so it is rebuilt from Collection on the first GetCollection call.
		/// </summary>
		[NonSerialized]
		private CableNoFormatMasterTombstonesCollection _coll;

		public List<CableNoFormatMasterTombstonesProxyStub> Collection = new List<CableNoFormatMasterTombstonesProxyStub>();

		protected CableNoFormatMasterTombstonesCollectionProxyStub()
		{
		}

		public CableNoFormatMasterTombstonesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}

		public CableNoFormatMasterTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		#region GetEntityType

		public override Type GetEntityType()
		{
			return typeof(CableNoFormatMasterTombstones);
		}

		#endregion

		public CableNoFormatMasterTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
            // Adds deleted rows to the enumeration so that deletions travel with the stubs.
            coll.RowStateFilter |= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				// Toggling off Unchanged leaves only added, modified and deleted rows in the walk.
				coll.RowStateFilter ^= DataViewRowState.Unchanged;  
			}

			foreach (CableNoFormatMasterTombstones entity in coll)
			{
				Collection.Add(new CableNoFormatMasterTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
			
			// Turns off the Deleted flag added above and, when rows were narrowed, sets Unchanged
			// again.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		public CableNoFormatMasterTombstonesCollection GetCollection()
		{
			if (_coll == null)
			{
				// The collection is built once, so stubs added to Collection after the first call
				// are not reflected in the cached result.
				_coll = new CableNoFormatMasterTombstonesCollection();
				
				foreach (CableNoFormatMasterTombstonesProxyStub stub in Collection)
				{
					_coll.AttachEntity(stub.Entity);
				}
			}
			
			return _coll;
		}
	}
}
