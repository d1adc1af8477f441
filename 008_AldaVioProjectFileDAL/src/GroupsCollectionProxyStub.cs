/*
 * Converts a Groups entity collection into a serializable list of per-row stubs, and converts the
 * stubs back into a collection when asked. The three-argument constructor changes the source
 * collection's row filter for the duration of the copy, then restores it. GetCollection reattaches
 * each stub's entity to a new collection.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;

	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="GroupsCollectionProxyStub")]
	public class GroupsCollectionProxyStub : EntitySpaces.Core.esEntityCollectionProxyStub
	{
		#region Constructors
		
		protected GroupsCollectionProxyStub()
		{
		}
		
		public GroupsCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll)
		: this(coll, false, false)
		{
		}
		
		public GroupsCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly)
		: this(coll, dirtyRowsOnly, false)
		{
		}

		public override System.Type GetEntityType()
		{
			return typeof(Groups);
		}		

		public GroupsCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adding Deleted to the filter lets the loop see deleted rows, so their stubs are
			// copied too. With dirtyRowsOnly set, the Unchanged flag is toggled off so only
			// changed rows are enumerated.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			foreach(Groups entity in coll)
			{
				this.Collection.Add(new GroupsProxyStub(entity, dirtyColumnsOnly));
			}
			// Reverses both filter changes, so the caller's collection enumerates as it did before
			// the copy.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		#endregion
		
		#region Methods

		public GroupsCollection GetCollection()
		{
			// The collection is built once and cached. Because _coll is not serialized, a
			// deserialized stub rebuilds it from Collection on the first call.
			if(this._coll == null)
			{
				this._coll = new GroupsCollection();
				foreach(GroupsProxyStub proxyStub in this.Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}
			return this._coll;
		}

		#endregion

		[System.NonSerialized]
		private GroupsCollection _coll;
		public List<GroupsProxyStub> Collection = new List<GroupsProxyStub>();
	}
}
