/*
 * Captures a tombstone collection in serializable form, with one entity stub per member built from
 * the live collection's rows, and turns it back into a collection on the receiving side.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("BOMMasterTombstonesCollectionProxyStub")]
	public class BOMMasterTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// Not serialized, so after deserialization GetCollection rebuilds it from the stubs.
		/// </summary>
		[NonSerialized]
		private BOMMasterTombstonesCollection _coll;
		
		public List<BOMMasterTombstonesProxyStub> Collection = new List<BOMMasterTombstonesProxyStub>();

		#region Constructors
		protected BOMMasterTombstonesCollectionProxyStub() { }
		
		public BOMMasterTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll)
			: this(coll, false, false)
		{
		}
		
		public BOMMasterTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)	
		{
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(BOMMasterTombstones);
		}
		
		/// <summary>
		/// Deleted is added to the row-state filter for the loop so deleted rows are captured too.
		/// With dirtyRowsOnly, Unchanged is toggled by XOR so rows that were unchanged are skipped.
		/// Both flags are toggled back after the loop.
		/// </summary>
		public BOMMasterTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;
			
			if(dirtyRowsOnly)
			coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;

			foreach (BOMMasterTombstones emp in coll)
				this.Collection.Add(new BOMMasterTombstonesProxyStub(emp, dirtyColumnsOnly));
				
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;
			
			if(dirtyRowsOnly)
			coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;

		}
		#endregion

		/// <summary>
		/// Builds the collection once by attaching each stub's entity; later calls return the
		/// cached instance even if Collection has changed since.
		/// </summary>
		public BOMMasterTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new BOMMasterTombstonesCollection();

				foreach (BOMMasterTombstonesProxyStub proxy in this.Collection)
				{
					this._coll.AttachEntity(proxy.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
