/*
 * Holds a serializable snapshot of a ProjectSettingsTombstones collection as a list of per-entity
 * stubs. The constructor walks the source collection, taking in deleted rows and, if asked, only
 * changed rows, and then restores the collection's filter. GetCollection rebuilds a collection
 * from the stubs on its first call and caches it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("ProjectSettingsTombstonesCollectionProxyStub")]
	public class ProjectSettingsTombstonesCollectionProxyStub : 	esEntityCollectionProxyStub
	{
		/// <summary>
		/// Not serialized; after deserialization GetCollection rebuilds it from Collection.
		/// </summary>
		[NonSerialized]
		private ProjectSettingsTombstonesCollection _coll;
		
		public List<ProjectSettingsTombstonesProxyStub> Collection = new List<ProjectSettingsTombstonesProxyStub>();
		/// <summary>
		/// This parameterless constructor is for serializers.
		/// </summary>
		protected ProjectSettingsTombstonesCollectionProxyStub()
		{
		}
		
		public ProjectSettingsTombstonesCollectionProxyStub(esEntityCollection coll)	: this(coll, false, false)
		{
		}

		public ProjectSettingsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override Type GetEntityType()
		{
			return typeof(ProjectSettingsTombstones);
		}	

		public ProjectSettingsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted rows are added to the filter so that deletions are captured as stubs too.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			// XOR toggles the Unchanged flag, so when it is set, unchanged rows drop out and only
			// changed rows are visited.
			if (dirtyRowsOnly) 
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
				
			foreach (ProjectSettingsTombstones entity in coll)
			{
				Collection.Add(new ProjectSettingsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
			
			// After the loop, the flags changed above are flipped back so that other users of the
			// collection see their original filter.
			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if (dirtyRowsOnly) 
				coll.RowStateFilter |= DataViewRowState.Unchanged;
		}
		
		public ProjectSettingsTombstonesCollection GetCollection()
		{
			// Built once; stubs added to Collection after the first call do not reach the cached
			// collection.
			if (this._coll == null)
			{
				this._coll = new ProjectSettingsTombstonesCollection();
				
				foreach (ProjectSettingsTombstonesProxyStub stub in Collection)
				{
					_coll.AttachEntity(stub.Entity);
				}
			}
			
			return this._coll; 
		}
	}
}
