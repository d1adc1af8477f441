/*
 * Serializable wrapper that turns an entity collection into a list of per-entity proxy stubs.
 * After deserialization, it rebuilds a ProjectInfoTombstonesCollection from those stubs.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;



namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName="ProjectInfoTombstonesCollectionProxyStub")]
	public class ProjectInfoTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
	    [NonSerialized]
		private ProjectInfoTombstonesCollection _coll;
		
		public List<ProjectInfoTombstonesProxyStub> Collection = new List<ProjectInfoTombstonesProxyStub>();
		
		protected ProjectInfoTombstonesCollectionProxyStub()
		{
			// Serialization use only
		}		

		public ProjectInfoTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		public ProjectInfoTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{	
		}
		
		public override Type GetEntityType() { return typeof(ProjectInfoTombstones); }				
		
		/// <summary>
		/// Widens the row filter for the duration of the loop so deleted rows are included, and
		/// with dirtyRowsOnly drops unchanged rows. For example, a CurrentRows filter becomes
		/// Added|ModifiedCurrent|Deleted. The ^= restores assume Deleted was off and Unchanged was
		/// on beforehand, since XOR toggles a flag rather than setting it.
		/// </summary>
		public ProjectInfoTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) 
		{
		    coll.RowStateFilter |= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach (ProjectInfoTombstones entity in coll)
				this.Collection.Add(new ProjectInfoTombstonesProxyStub(entity, dirtyColumnsOnly));

			coll.RowStateFilter ^= DataViewRowState.Deleted;
				
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		
		/// <summary>
		/// Built on the first call from the stubs and kept in a non-serialized field, so repeated
		/// calls return the same collection.
		/// </summary>
		public ProjectInfoTombstonesCollection GetCollection()
		{
			if(this._coll == null)
			{
				this._coll = new ProjectInfoTombstonesCollection();
				
				foreach(ProjectInfoTombstonesProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}

			return this._coll;		
		}
		

	}
}
