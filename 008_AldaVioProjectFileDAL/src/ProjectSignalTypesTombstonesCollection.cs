/*
 * Collection of ProjectSignalTypesTombstones entities built on the typed base collection. When
 * rows are loaded, the base creates members through CreateEntityForCollection, and AddNew gets its
 * new members through CreateEntity. Every load goes through one cached query field that InitQuery
 * ties to the collection's connection and to the base OnQueryLoaded. Typed access comes from
 * casting the base's untyped members.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ProjectSignalTypesTombstonesCollection")]
	public class ProjectSignalTypesTombstonesCollection : esProjectSignalTypesTombstonesCollection, IEnumerable<ProjectSignalTypesTombstones>
	{
		public ProjectSignalTypesTombstonesCollection() 
		{
		}

		/// <summary>
		/// Copies the member references into a new list, so adding or removing items in either the
		/// list or the collection does not change the other.
		/// </summary>
		public static implicit operator List<ProjectSignalTypesTombstones>(ProjectSignalTypesTombstonesCollection coll)
		{
			List<ProjectSignalTypesTombstones> list = new List<ProjectSignalTypesTombstones>();
			
			foreach (ProjectSignalTypesTombstones emp in (IEnumerable<ProjectSignalTypesTombstones>)coll)
				list.Add(emp);
				
			return list;
		}
		
	    #region Query Logic

		protected override IMetadata Meta
		{
			get
			{
				return ProjectSignalTypesTombstonesMetadata.Meta();
			}
		}		
		
		#region Dynamic Query Related

		private ProjectSignalTypesTombstonesQuery query;
		
		/// <summary>
		/// Unlike the entity's version, this does not reset the cached query, so conditions set
		/// earlier through Query stay in force.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ProjectSignalTypesTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		#endregion

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new ProjectSignalTypesTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new ProjectSignalTypesTombstones();
		}

		[System.ComponentModel.Browsable(false)]
		public ProjectSignalTypesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectSignalTypesTombstonesQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(ProjectSignalTypesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		public ProjectSignalTypesTombstones AddNew()
		{
			// The as cast yields null if the base returns something other than this entity type.
			ProjectSignalTypesTombstones entity = base.AddNewEntity() as ProjectSignalTypesTombstones;
			return entity;
		}

		public ProjectSignalTypesTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as ProjectSignalTypesTombstones;
		}
		
		#endregion
		
		#region IEnumerable<ProjectSignalTypesTombstones> Members

		IEnumerator<ProjectSignalTypesTombstones> IEnumerable<ProjectSignalTypesTombstones>.GetEnumerator()
		{
			// Items that are not ProjectSignalTypesTombstones come out as null rather than
			// throwing.
			foreach (object entity in (IEnumerable)this)
			{
				yield return entity as ProjectSignalTypesTombstones;
			}
		}
		#endregion
	}
}
