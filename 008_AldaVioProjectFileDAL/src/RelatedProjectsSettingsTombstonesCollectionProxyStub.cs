using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Proxy stub for RelatedProjectsSettingsTombstonesCollection collection. This is a class that is safe for serializing a collection of
	/// entity objects over web service calls, remoting, etc.
	/// </summary>
	[Serializable]
	[XmlType("RelatedProjectsSettingsTombstonesCollectionProxyStub")]
	public class RelatedProjectsSettingsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// Needed for object serialization use only.
		/// </summary>
		protected RelatedProjectsSettingsTombstonesCollectionProxyStub()
		{
		}

		[NonSerialized]
		private RelatedProjectsSettingsTombstonesCollection _coll;
		
		// List of individual entity stubs
		// We use a List because array of an interface causes the Serializer to fail.
		public List<RelatedProjectsSettingsTombstonesProxyStub> Collection = new List<RelatedProjectsSettingsTombstonesProxyStub>();

		/// <summary>
		/// Create an empty proxy stub collection over which I can serialize.
		/// </summary>
		/// <param name="coll"></param>
		public RelatedProjectsSettingsTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}
		public RelatedProjectsSettingsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		public override Type GetEntityType()
		{
			return typeof(RelatedProjectsSettingsTombstones);
		}
		
		/// <summary>
		/// Used internally to construct a proxy stub from an existing entity collection.
		/// </summary>
		/// <param name="coll"></param>
		public RelatedProjectsSettingsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted rows are normally hidden. This adds them so deletions are sent too. With
			// dirtyRowsOnly, the XOR also removes unchanged rows.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if (dirtyRowsOnly) coll.RowStateFilter ^= DataViewRowState.Unchanged;

			foreach (RelatedProjectsSettingsTombstones entity in coll)
				this.Collection.Add(new RelatedProjectsSettingsTombstonesProxyStub(entity, dirtyColumnsOnly));

			// Restores the caller's filter. The XORs undo the earlier changes only if Deleted was
			// not already set and Unchanged was set before this call.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if (dirtyRowsOnly) coll.RowStateFilter |= DataViewRowState.Unchanged;
		}

		/// <summary>
		/// Gets the actual entity collection from the proxy stub.
		/// </summary>
		/// <returns></returns>
		public RelatedProjectsSettingsTombstonesCollection GetCollection()
		{
			// Built once. Later calls return the same collection, with the stubs' entities
			// attached together with their row states.
			if (this._coll == null)
			{
				this._coll = new RelatedProjectsSettingsTombstonesCollection();

				foreach (RelatedProjectsSettingsTombstonesProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}

			return _coll;
		}
	}
}
