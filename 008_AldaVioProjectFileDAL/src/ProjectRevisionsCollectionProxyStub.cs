/*
 * Packs a ProjectRevisionsCollection into a serializable list of ProjectRevisionsProxyStub items
 * and rebuilds a collection from them. The constructor widens the collection's row filter to
 * include deleted rows and, if asked, drops unchanged ones. It then wraps each entity and adjusts
 * the filter back. GetCollection attaches the stubs' entities to a new collection on first call
 * and caches it.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using System.Collections.Generic;

namespace AldaVio.ProjectFile.DAL
{
	///<summary>
	/// Custom Proxy stub for the ESLib service. No auto-generated code is supplied.
	///</summary>
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "ProjectRevisionsCollectionProxyStub")]
	public class ProjectRevisionsCollectionProxyStub : esEntityCollectionProxyStub 
	{
		[NonSerialized]
		private ProjectRevisionsCollection _coll;
		
		protected ProjectRevisionsCollectionProxyStub() { }
        public List<ProjectRevisionsProxyStub> Collection = new List<ProjectRevisionsProxyStub>();


        public ProjectRevisionsCollectionProxyStub(esEntityCollection coll)
            : this(coll, false, false)
        {
        }

        public ProjectRevisionsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
        {
        }

		public override Type GetEntityType() {
			return typeof(ProjectRevisions);
		}
		
		public ProjectRevisionsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) 
		{
			// Including Deleted lets deleted rows be wrapped too; with dirtyRowsOnly, XOR then
			// clears Unchanged so rows without changes are left out.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			foreach (ProjectRevisions entity in coll)
			{
				this.Collection.Add(new ProjectRevisionsProxyStub(entity, dirtyColumnsOnly));
			}
			
			// XOR clears Deleted and |= sets Unchanged again once wrapping is done.
			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		
		public ProjectRevisionsCollection GetCollection()
		{
			// _coll is not serialized, so after deserialization it is rebuilt from Collection on
			// the first call.
			if (this._coll == null)
			{
				this._coll = new ProjectRevisionsCollection();
				
				foreach (ProjectRevisionsProxyStub entityStub in this.Collection)
				{
					this._coll.AttachEntity(entityStub.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
