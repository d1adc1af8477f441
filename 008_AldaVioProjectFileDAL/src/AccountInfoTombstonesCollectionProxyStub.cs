#region Using directives

using System;
using System.Data.SqlClient;

using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// A proxy class used for serialization of AccountInfoTombstonesCollection. 
	/// </summary>
	[Serializable]
	[XmlType("AccountInfoTombstonesCollectionProxyStub")]
	public class AccountInfoTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private AccountInfoTombstonesCollection _coll;
		
		protected AccountInfoTombstonesCollectionProxyStub()
		{
		}

		/// <summary>
		/// Constructs an AccountInfoTombstonesCollectionProxyStub object, wrapping a collection surrogate.
		/// </summary>
		public AccountInfoTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{	
		}
		/// <summary>
		/// Constructs an AccountInfoTombstonesCollectionProxyStub object, wrapping a collection surrogate.
		/// </summary>
		/// <param name="coll">the underlying entity collection</param>
		/// <param name="dirtyRowsOnly">if true, only include rows that have been marked as dirty</param>
		public AccountInfoTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{	
		}
		public override Type GetEntityType()
		{
			return typeof(AccountInfoTombstones);
		}
		/// <summary>
		/// Constructs an AccountInfoTombstonesCollectionProxyStub object, wrapping a collection surrogate.
		/// </summary>
		/// <param name="coll">the underlying entity collection</param>
		/// <param name="dirtyRowsOnly">if true, only include rows that have been marked as dirty</param>
		/// <param name="dirtyColumnsOnly">if true, only include columns that have been marked as dirty (each EntityProxy)</param>
		public AccountInfoTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// include deleted entities
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			// per the parameters, filter off unchanged rows
			if (dirtyRowsOnly)
			{
				// XOR clears Unchanged here, leaving only added, modified and deleted rows.
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			// Every proxy gets the same dirtyColumnsOnly setting.
			foreach(AccountInfoTombstones entity in coll)
			{
				this.Collection.Add(new AccountInfoTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			// restore the RowStateFilter
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				// Puts Unchanged back after it was cleared for the dirty-rows pass.
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}
		}
		
		/// <summary>
		/// Returns the underlying collection from the proxy. 
		/// </summary> 
		/// <returns>A AccountInfoTombstonesCollection</returns>
		public AccountInfoTombstonesCollection GetCollection()
		{
			// Built once and cached; proxies added to Collection afterwards are not reflected.
			if (this._coll == null)
			{
				this._coll = new AccountInfoTombstonesCollection();
				foreach(AccountInfoTombstonesProxyStub entity in this.Collection)
				{
					// Attaching reuses each proxy's entity object, so changes made through the
					// collection show in the proxies.
					this._coll.AttachEntity(entity.Entity);
				}
			}
			return this._coll;
		}
		
		/// <summary>
		/// Used internally, for XML Serialization.
		/// </summary>
		public List<AccountInfoTombstonesProxyStub> Collection = new List<AccountInfoTombstonesProxyStub>();
	}
}
