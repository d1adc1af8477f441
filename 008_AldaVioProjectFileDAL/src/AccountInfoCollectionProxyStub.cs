using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable list of entity stubs standing for a whole AccountInfoCollection.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "AccountInfoCollectionProxyStub")]
	public class AccountInfoCollectionProxyStub : esEntityCollectionProxyStub
	{		
		[NonSerialized]
		private AccountInfoCollection _coll;
		public List<AccountInfoProxyStub> Collection = new List<AccountInfoProxyStub>();

		/// <summary>
		/// Used to marshal ProxyStub
		/// </summary> 
		protected AccountInfoCollectionProxyStub() : base()
		{
		}

		/// <summary>
		/// Used to marshal over the wire
		/// </summary>
		public AccountInfoCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		/// <summary>
		/// Used to marshal over the wire
		/// </summary>
		public AccountInfoCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		/// <summary>
		/// Return the esEntity's type
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(AccountInfo);
		}

		/// <summary>
		/// Used to marshal over the wire
		/// Support two-deep hierarchies
		/// </summary>
		public AccountInfoCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// The filter is widened to include deleted rows so that deletions are sent too. With
			// dirtyRowsOnly, unchanged rows are filtered out.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted; 

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			foreach (AccountInfo entity in coll)
			{
				this.Collection.Add(new AccountInfoProxyStub(entity, dirtyColumnsOnly));
			}

			// The XOR toggles put the filter back to its earlier state. This only works if Deleted
			// was not in the filter and Unchanged was, before the call.
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted; 

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}

		}
		
		/// <summary>
		/// Gets the proxy stub collection
		/// </summary>
		public AccountInfoCollection GetCollection()
		{
			// The collection is built once from the stubs and cached, so later calls return that
			// same instance.
			if (this._coll == null)
			{
    			this._coll = new AccountInfoCollection();
				
			    foreach (AccountInfoProxyStub entity in Collection)
			    {
				    this._coll.AttachEntity(entity.Entity);
			    }
			}

			return this._coll;
		}

	}
}
