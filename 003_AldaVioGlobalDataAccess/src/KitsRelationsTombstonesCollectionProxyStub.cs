using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'KitsRelations_tombstones' table
	/// </summary>

	[Serializable]
	[XmlType(TypeName = "KitsRelationsTombstonesCollectionProxyStub")]
	public class KitsRelationsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{		
		#region Class Data Members
		
		/// <summary>
		/// Not serialized, so after deserialization the collection is rebuilt from the stubs on the
		/// first GetCollection call.
		/// </summary>
		[NonSerialized]
		private KitsRelationsTombstonesCollection _coll;

		/// <summary>
		/// Public list of stubs, one per entity, that the serializer writes and reads.
		/// </summary>
		public List<KitsRelationsTombstonesProxyStub> Collection = new List<KitsRelationsTombstonesProxyStub>();

		#endregion
		
		#region Constructors
		
		/// <summary>
		/// To support serialization no args constructor needs to be Protected.
		/// </summary>
		protected KitsRelationsTombstonesCollectionProxyStub() : base() { }

		public KitsRelationsTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) { }

		/// <summary>
		/// Build a serializable ProxyStub using a esOrmCollection.
		/// </summary>
		/// <param name="coll"></param>
		/// <param name="dirtyRowsOnly">If true passes only Modified, Added, and Deleted records to the ProxyStub.</param>
		public KitsRelationsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }
	
		public override Type GetEntityType()
		{
			return typeof(KitsRelationsTombstones);
		}
		
		/// <summary>
		/// Build a serializable ProxyStub using a esOrmCollection.
		/// </summary>
		/// <param name="coll"></param>
		/// <param name="dirtyRowsOnly">If true passes only Modified, Added, and Deleted records to the ProxyStub.</param>
		/// <param name="dirtyColumnsOnly">If true passes only Modified columns as null.</param>
		public KitsRelationsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) 
		{
			// Deleted rows are hidden by default, so the filter is widened first so that deletions
			// travel with the stub.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			if(dirtyRowsOnly)
			{
				// XOR clears Unchanged only because the default filter holds it; with
				// dirtyRowsOnly just Added, Modified and Deleted rows stay.
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}	
				
			foreach(KitsRelationsTombstones entity in coll)
			{
				Collection.Add(new KitsRelationsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
			
			// Restores the caller's filter in reverse order. XOR assumes Deleted was set above, so
			// an exception in the loop leaves the filter widened.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}	
		}
		#endregion
		
		#region Public Methods
		
		/// <summary>
		/// Use this method to manually convert the ProxyStub back to a KitsRelationsTombstonesCollection
		/// </summary>
		public KitsRelationsTombstonesCollection GetCollection()
		{
			// Built once and cached, so later edits to Collection are not reflected in the
			// returned collection.
			if (_coll == null)
			{
				_coll = new KitsRelationsTombstonesCollection();
	
				foreach(KitsRelationsTombstonesProxyStub ps in Collection)
				{
					_coll.AttachEntity(ps.Entity);		
				}
			}
			
			return _coll;
		}
		#endregion
	}
}
