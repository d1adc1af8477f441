/*
 * Turns a Connectors collection into a serializable list of ConnectorsProxyStub wrappers and can
 * rebuild a collection from that list. The main constructor widens the collection's row-state
 * filter so that deleted rows are included, and can narrow it to dirty rows only; it wraps each
 * entity it finds and then sets the filter back. GetCollection attaches every wrapped entity to a
 * new ConnectorsCollection once and returns that same instance on later calls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using EntitySpaces.Core;
 
namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="ConnectorsCollectionProxyStub")]
	public class ConnectorsCollectionProxyStub : esEntityCollectionProxyStub
	{       
		[NonSerialized]
        private ConnectorsCollection _coll;
        public List<ConnectorsProxyStub> Collection = new List<ConnectorsProxyStub>();
		
		#region Constructors
        protected ConnectorsCollectionProxyStub()
		{	
		}

		public ConnectorsCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		public ConnectorsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		#endregion
        
		public override Type GetEntityType()
		{
			return typeof(Connectors);
		}
		
		public ConnectorsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adding Deleted lets deleted rows be wrapped and sent; XOR with Unchanged removes
			// unchanged rows when only dirty rows are wanted.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if(dirtyRowsOnly) coll.RowStateFilter ^= DataViewRowState.Unchanged;
			
			foreach(Connectors e in coll)
			{
				this.Collection.Add(new ConnectorsProxyStub(e, dirtyColumnsOnly));
			}
			
			coll.RowStateFilter ^= DataViewRowState.Deleted;	
			if(dirtyRowsOnly) coll.RowStateFilter |= DataViewRowState.Unchanged;
		}
		     
		public ConnectorsCollection GetCollection()
		{
			if(this._coll == null)
			{
				this._coll = new ConnectorsCollection();
				
				foreach(ConnectorsProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
