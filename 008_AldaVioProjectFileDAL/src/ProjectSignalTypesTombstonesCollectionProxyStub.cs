/*
 * Serializable snapshot of a ProjectSignalTypesTombstones collection. The constructor wraps each
 * entity in a proxy stub, including deleted ones and optionally only changed rows. After transfer,
 * GetCollection rebuilds a live collection from those stubs.
 */
using System;
using System.Data;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "ProjectSignalTypesTombstonesCollectionProxyStub")]
	public class ProjectSignalTypesTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		protected ProjectSignalTypesTombstonesCollectionProxyStub()
		{
		}
		
		public ProjectSignalTypesTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}

		public ProjectSignalTypesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		public override Type GetEntityType()
		{
			return typeof(ProjectSignalTypesTombstones);
		}

		public ProjectSignalTypesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) 
		{
			// Adding the Deleted flag makes deleted rows appear in the loop below, so deletions
			// are carried by stubs too.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly) 
			{
				// XOR flips the Unchanged flag, so when the filter held it unchanged rows are
				// skipped, and the matching OR after the loop sets it again.
				coll.RowStateFilter ^= DataViewRowState.Unchanged;			
			}
			
			foreach (ProjectSignalTypesTombstones entity in coll)
			{	
				this.Collection.Add(new ProjectSignalTypesTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
			
			// Clears the Deleted flag so the source collection stops listing deleted rows.
			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if (dirtyRowsOnly) 
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		
		public List<ProjectSignalTypesTombstonesProxyStub> Collection = new List<ProjectSignalTypesTombstonesProxyStub>();
		
		[NonSerialized]
		private ProjectSignalTypesTombstonesCollection _coll;
		/// <summary>
		/// Built once and cached, and the field is not serialized, so after deserialization the
		/// first call attaches each stub's entity to a new collection; stubs added after that call
		/// are not picked up.
		/// </summary>
		public ProjectSignalTypesTombstonesCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new ProjectSignalTypesTombstonesCollection();
				foreach (ProjectSignalTypesTombstonesProxyStub entityStub in this.Collection)
				{
					_coll.AttachEntity(entityStub.Entity);
				}
			}
			
			return _coll;			
		}
	}
}
