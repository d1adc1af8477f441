/*
 * Turns a collection into a serializable list of per-entity proxy stubs and back. The constructor
 * widens the collection's row-state filter to include deleted rows, and with dirtyRowsOnly it also
 * drops unchanged rows. It then wraps each visible entity and reverses the filter changes.
 * GetCollection builds a collection from the stubs once and caches it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "ProjectRevisionsTombstonesCollectionProxyStub")]
	public class ProjectRevisionsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private ProjectRevisionsTombstonesCollection _coll;
		/// <summary>
		/// A public field, so the stub list is what gets serialized.
		/// </summary>
		public List<ProjectRevisionsTombstonesProxyStub> Collection = new List<ProjectRevisionsTombstonesProxyStub>();
					
		protected ProjectRevisionsTombstonesCollectionProxyStub() { }
		
		public ProjectRevisionsTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}

		public ProjectRevisionsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		public override Type GetEntityType()
		{
			return typeof(ProjectRevisionsTombstones);
		}

		public ProjectRevisionsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted rows are included so that deletions travel with the snapshot.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				// XOR toggles Unchanged, so this removes it when it is part of the filter.
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach (ProjectRevisionsTombstones entity in coll)
			{
				this.Collection.Add( new ProjectRevisionsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			// Toggles Deleted back off after the wrap loop.
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}		
		}

		public ProjectRevisionsTombstonesCollection GetCollection()
		{
			// Built only once, so stubs added to Collection later are not reflected in the cached
			// collection.
			if (this._coll == null)
			{
				this._coll = new ProjectRevisionsTombstonesCollection();

				foreach (ProjectRevisionsTombstonesProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}

			return this._coll;
		}
	}
}
