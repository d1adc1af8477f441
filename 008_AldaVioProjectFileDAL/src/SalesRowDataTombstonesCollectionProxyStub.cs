#region Using directives

using System;
using System.Data;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	// This class is only used by the Web Remoting version of EntitySpaces
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlType(TypeName="SalesRowDataTombstonesCollectionProxyStub")]
	public class SalesRowDataTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		[System.NonSerialized()]
		private SalesRowDataTombstonesCollection _coll;

		// create a public list to hold all of the entities
		public List<SalesRowDataTombstonesProxyStub> Collection = new List<SalesRowDataTombstonesProxyStub>();

		protected SalesRowDataTombstonesCollectionProxyStub()
		{
		}

		public SalesRowDataTombstonesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}
        
		public SalesRowDataTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

        public override Type GetEntityType()
        {
            return typeof(SalesRowDataTombstones);
        }
            
		/// <summary>
		/// RowStateFilter is changed temporarily so that deleted rows, and with dirtyRowsOnly only
		/// changed rows, are turned into stubs.
		/// </summary>
		public SalesRowDataTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Make sure we include the deleted rows
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				// only load the dirty rows. without this they would all load
				// we need to see the eactual row state filter so we can OR it w/the Deleted
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach(SalesRowDataTombstones entity in coll)
			{
				this.Collection.Add(new SalesRowDataTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			// make sure we turn the deleted filter back off
			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				// back to the way we were
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		
        /// <summary>
		/// Returns a the Typed collection for the proxy if it exists
		/// if not, it creates it
		/// </summary>
		/// <returns></returns>
		public SalesRowDataTombstonesCollection GetCollection()
		{
			// Built once from the stubs and cached; Collection changes made later are not
			// reflected.
			if(this._coll == null)
			{
			    this._coll = new SalesRowDataTombstonesCollection();

				foreach(SalesRowDataTombstonesProxyStub proxy in this.Collection)
				{
				    this._coll.AttachEntity(proxy.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
