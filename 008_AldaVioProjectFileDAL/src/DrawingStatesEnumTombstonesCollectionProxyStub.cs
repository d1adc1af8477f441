/*
 * Serializable snapshot of a DrawingStatesEnumTombstonesCollection as a list of per-entity proxy
 * stubs. The main constructor briefly widens the collection's row filter so deleted rows are
 * included, wraps each entity, then undoes the change. GetCollection goes the other way,
 * rebuilding and caching a live collection from the stubs.
 */
using System;
using System.Data;
using System.Data.Common; 
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces; 

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName="DrawingStatesEnumTombstonesCollectionProxyStub")]
	public class DrawingStatesEnumTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{				
		/// <summary>
		/// For internal use only.
		/// </summary>
		[NonSerialized]
		private DrawingStatesEnumTombstonesCollection _coll;

		/// <summary>
		/// Default constructor
		/// </summary>
		protected DrawingStatesEnumTombstonesCollectionProxyStub()
		{
		}

		/// <summary>
		/// Constructs a proxy stub based on the passed in esEntityCollection
		/// </summary>
		public DrawingStatesEnumTombstonesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{	
		}

		public DrawingStatesEnumTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		public override Type GetEntityType()
		{
			return typeof(DrawingStatesEnumTombstones);
		}

		public DrawingStatesEnumTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted rows are hidden by a normal filter; adding the flag lets their deletions
			// travel in the snapshot.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				// XOR flips the Unchanged bit, so a filter that showed unchanged rows now skips
				// them and only changed rows are copied.
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach (DrawingStatesEnumTombstones entity in coll)
			{
				this.Collection.Add(new DrawingStatesEnumTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			// These two steps reverse the earlier ones, so the caller's collection gets its prior
			// filter back.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		public DrawingStatesEnumTombstonesCollection GetCollection()
		{
			// Built only once, so stubs added to Collection afterwards are not included; _coll is
			// not serialized, so a deserialized stub rebuilds it here.
			if (this._coll == null)
			{
				this._coll = new DrawingStatesEnumTombstonesCollection();

				foreach (DrawingStatesEnumTombstonesProxyStub proxyStub in this.Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}

			return this._coll;
		}
		
		/// <summary>
		/// For internal use only.
		/// </summary>
		public List<DrawingStatesEnumTombstonesProxyStub> Collection = new List<DrawingStatesEnumTombstonesProxyStub>();
	}
}
