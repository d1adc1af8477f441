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
	[System.Xml.Serialization.XmlType(TypeName="SysnamesCablesSysnamesCollectionProxyStub")]
	public class SysnamesCablesSysnamesCollectionProxyStub : esEntityCollectionProxyStub
	{
		[System.NonSerialized()]
		private SysnamesCablesSysnamesCollection _coll;

		// create a public list to hold all of the entities
		public List<SysnamesCablesSysnamesProxyStub> Collection = new List<SysnamesCablesSysnamesProxyStub>();

		protected SysnamesCablesSysnamesCollectionProxyStub()
		{
		}

		public SysnamesCablesSysnamesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}
        
		public SysnamesCablesSysnamesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

        public override Type GetEntityType()
        {
            return typeof(SysnamesCablesSysnames);
        }
            
		/// <summary>
		/// The collection's RowStateFilter is changed for the duration of the loop and put back
		/// afterwards; an exception thrown during the loop leaves it changed.
		/// </summary>
		public SysnamesCablesSysnamesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Make sure we include the deleted rows
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				// only load the dirty rows. without this they would all load
				// we need to see the eactual row state filter so we can OR it w/the Deleted
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach(SysnamesCablesSysnames entity in coll)
			{
				this.Collection.Add(new SysnamesCablesSysnamesProxyStub(entity, dirtyColumnsOnly));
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
		public SysnamesCablesSysnamesCollection GetCollection()
		{
			// The collection is built once and cached; stubs added to Collection afterwards are
			// not attached to it.
			if(this._coll == null)
			{
			    this._coll = new SysnamesCablesSysnamesCollection();

				foreach(SysnamesCablesSysnamesProxyStub proxy in this.Collection)
				{
				    this._coll.AttachEntity(proxy.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
