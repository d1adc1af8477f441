/*
 * Serializable wrapper that turns a ProjectInfo collection into a list of per-entity stubs and
 * back again. The constructor widens the collection's row-state filter so deleted rows are wrapped
 * too, and can leave unchanged rows out. It puts the filter back after wrapping. GetCollection
 * rebuilds a collection from the stubs on first call and caches it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "ProjectInfoCollectionProxyStub")]
	public class ProjectInfoCollectionProxyStub : esEntityCollectionProxyStub 
	{

		[NonSerialized]
		private ProjectInfoCollection _coll;
		public List<ProjectInfoProxyStub> Collection = new List<ProjectInfoProxyStub>();

		protected ProjectInfoCollectionProxyStub()
		{
		}
		
		public ProjectInfoCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}

		public ProjectInfoCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

        public override Type GetEntityType()
        {
			return typeof(ProjectInfo);
        }

		public ProjectInfoCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) 
		{
			// Adding Deleted lets deleted rows be enumerated and wrapped with the others.
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				// XOR flips the Unchanged flag, which keeps unchanged rows out of the loop.
				coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Unchanged;
			}

			foreach(ProjectInfo entity in coll)
			{
				this.Collection.Add(new ProjectInfoProxyStub(entity, dirtyColumnsOnly));
			}

			coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		public ProjectInfoCollection GetCollection()
		{
			// The cache field is not serialized, so after deserialization the first call rebuilds
			// it from Collection by attaching each stub's entity.
			if(_coll == null)
			{
				_coll = new ProjectInfoCollection();
				foreach(ProjectInfoProxyStub entity in this.Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}

			return _coll;
		}
	} // ProjectInfoCollectionProxyStub
} // namespace AldaVio.ProjectFile.DAL
