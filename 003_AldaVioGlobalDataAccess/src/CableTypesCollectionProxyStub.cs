/*
 * Packs a cable type collection into a serializable list of per-row stubs and rebuilds a
 * collection from that list. The constructor widens the collection's row filter so deleted rows
 * are packed too, then toggles the flags back afterwards.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess 
{ 
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "CableTypesCollectionProxyStub")]
	public class CableTypesCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Private Fields
		/// <summary>
		/// Not serialized, so after deserialization GetCollection builds it again from Collection.
		/// </summary>
		[NonSerialized]
		private CableTypesCollection _coll;
		
		public List<CableTypesProxyStub> Collection = new List<CableTypesProxyStub>();
		#endregion		
		
		#region Constructors

		protected CableTypesCollectionProxyStub()
		{
		}
		
		public CableTypesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		public CableTypesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		#endregion
		
		public override Type GetEntityType() 
		{ 
			return typeof(CableTypes); 
		}
		
		public CableTypesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adding Deleted to the filter includes rows marked deleted. With dirtyRowsOnly,
			// toggling Unchanged drops untouched rows when that flag was set.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;
			
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			foreach(CableTypes entity in coll)
			{
				this.Collection.Add(new CableTypesProxyStub(entity, dirtyColumnsOnly));
			}
			
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;
			
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}
		}
		
		/// <summary>
		/// Returns a CableTypesCollection rebuilt from this CableTypesCollectionProxyStub
		/// instance.
		/// </summary>
		public CableTypesCollection GetCollection() 
		{
			// Built once and cached, so entries added to Collection after the first call are not
			// attached.
			if(_coll == null)
			{
				_coll = new CableTypesCollection();
				
				foreach(CableTypesProxyStub proxy in this.Collection)
				{
					_coll.AttachEntity(proxy.Entity);
				}
			}
			
			return _coll;
		}
	}
}
