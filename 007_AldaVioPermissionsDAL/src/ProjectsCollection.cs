/*
 * Typed collection of Projects entities. CreateEntity and CreateEntityForCollection give the base
 * collection a Projects instance for each new or loaded row. A lazily built ProjectsQuery fills
 * the collection when loaded, and the class adds typed enumeration, list conversion and lookup.
 * Query, GetDynamicQuery and Load share one query field, which QueryReset clears.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType("ProjectsCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]	
	public class ProjectsCollection : esProjectsCollection, System.Collections.Generic.IEnumerable<Projects>
	{
		private ProjectsQuery query;
		
		
		
		#region Housekeeping methods
		
		public ProjectsCollection()
		{
		}
		
		/// <summary>
		///  Casting operator to a List
		/// </summary>
		public static implicit operator System.Collections.Generic.List<Projects>(ProjectsCollection coll)
		{
			// Copies the entity references into a new list in enumeration order. An empty
			// collection gives an empty list, and adding to or removing from the list leaves the
			// collection unchanged.
			System.Collections.Generic.List<Projects> list = new System.Collections.Generic.List<Projects>();
		
			foreach (Projects entity in (System.Collections.Generic.IEnumerable<Projects>)coll)
			{
				list.Add(entity);
			}

			return list;
		} 
		
		#endregion

#region Dynamic Query Engine Support
		
		protected override IMetadata Meta
		{
			get { return ProjectsMetadata.Meta(); }
		}
			
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ProjectsQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			// Each loaded DataRow becomes a Projects entity wrapping that row.
			return new Projects(row);
		}

		protected override esEntity CreateEntity()
		{
			return new Projects();
		}

		[System.ComponentModel.Browsable(false)]
		public ProjectsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectsQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(ProjectsQuery query)
		{
			// The caller's query becomes the shared one before InitQuery wires it, so Query
			// afterwards returns that same object.
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}		
		
		#endregion

		#region IEnumerable<Projects> Members

		System.Collections.Generic.IEnumerator<Projects> System.Collections.Generic.IEnumerable<Projects>.GetEnumerator()
		{
			// Walks the base non-generic enumeration and casts each item with 'as'. Any item that
			// is not a Projects comes out as null instead of throwing.
			foreach (object entity in (System.Collections.IEnumerable)this)
			{
				yield return entity as Projects;
			}
		}
		
		#endregion

		#region LINQ Helpers

		public Projects AddNew()
		{
			return this.AddNewEntity() as Projects;
		}

		public Projects FindByPrimaryKey()
		{
			return base.FindByPrimaryKey() as Projects;
		}

		#endregion
		
	}
}
