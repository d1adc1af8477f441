/*
 * A typed collection of ProjectRevisionsTombstones built on the EntitySpaces collection base. It
 * supplies the shared metadata, wraps each loaded row in a typed entity and keeps one lazily built
 * query, which Query, GetDynamicQuery and Load share. Load(query) swaps in the caller's query and
 * wires it to this collection before running it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using System.Xml.Serialization;

using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("ProjectRevisionsTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class ProjectRevisionsTombstonesCollection : esProjectRevisionsTombstonesCollection, IEnumerable<ProjectRevisionsTombstones>
	{
        public ProjectRevisionsTombstonesCollection()
		{
		}

		/// <summary>
		/// Builds a new List on every conversion, so adding to or removing from the list leaves the
		/// collection unchanged.
		/// </summary>
		public static implicit operator List<ProjectRevisionsTombstones>(ProjectRevisionsTombstonesCollection coll)
		{
			List<ProjectRevisionsTombstones> list = new List<ProjectRevisionsTombstones>();
			
			foreach (ProjectRevisionsTombstones emp in (IEnumerable<ProjectRevisionsTombstones>)coll)
				list.Add(emp);
				
			return list; 
		}
		
		protected override IMetadata Meta
		{
			get { return ProjectRevisionsTombstonesMetadata.Meta(); }
		}
		
		#region Query Logic
		/// <summary>
		/// Unlike the entity's version this does not reset, so conditions stay on the cached query
		/// until QueryReset is called.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ProjectRevisionsTombstonesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
        #endregion
		
		#region Convenience Methods

		/// <summary>
		/// Called for each row during a load and wraps that row as a typed entity.
		/// </summary>
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new ProjectRevisionsTombstones(row);
		}

		override protected esEntity CreateEntity()
		{
			return new ProjectRevisionsTombstones();
		}
			
		#endregion
		
		[BrowsableAttribute( false )]
		public ProjectRevisionsTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ProjectRevisionsTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// The passed query becomes the cached one, so later Query calls return it with its
		/// conditions.
		/// </summary>
		public bool Load(ProjectRevisionsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		public ProjectRevisionsTombstones AddNew()
		{
			// The as cast returns null if the base ever produces another type; CreateEntity here
			// always creates ProjectRevisionsTombstones.
			ProjectRevisionsTombstones entity = base.AddNewEntity() as ProjectRevisionsTombstones;
			
			return entity;
		}	

		public ProjectRevisionsTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as ProjectRevisionsTombstones;
		}
		 
		#region IEnumerable<ProjectRevisionsTombstones> Members

		IEnumerator<ProjectRevisionsTombstones> IEnumerable<ProjectRevisionsTombstones>.GetEnumerator()
		{
			// Goes through the non-generic enumerator; an item of any other type is yielded as
			// null.
			foreach (object emp in (IEnumerable)this)
				yield return emp as ProjectRevisionsTombstones;
		}

		#endregion
		
		private ProjectRevisionsTombstonesQuery query;
	}
}
