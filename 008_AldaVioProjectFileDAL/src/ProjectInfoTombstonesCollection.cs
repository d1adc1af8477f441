/*
 * Collection of ProjectInfoTombstones entities. Unlike the single entity, it keeps one lazily
 * built query across calls until QueryReset clears it. The overrides at the end create entities,
 * either blank or wrapping a loaded DataRow. The typed enumerator and the implicit List conversion
 * both cast each item back to ProjectInfoTombstones.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("ProjectInfoTombstonesCollection")]
	public class ProjectInfoTombstonesCollection : esProjectInfoTombstonesCollection, IEnumerable<ProjectInfoTombstones>
	{
		#region Dynamic GetDynamicQuery()
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ProjectInfoTombstonesQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
			
		[System.ComponentModel.Browsable(false)]			
		public ProjectInfoTombstonesQuery	Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ProjectInfoTombstonesQuery();
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(ProjectInfoTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
		    return this.Query.Load();
		}
		
		#endregion

		#region Metadata

		protected override IMetadata Meta { get { return ProjectInfoTombstonesMetadata.Meta(); } }

		#endregion

		#region Collection Members
		/// <summary>
		/// AddNewEntity's result is cast with as, so it comes back null if the base creates a
		/// different type; CreateEntity below supplies ProjectInfoTombstones.
		/// </summary>
		new public ProjectInfoTombstones AddNew()
		{
			ProjectInfoTombstones entity = base.AddNewEntity() as ProjectInfoTombstones;
			
			return entity;	
		}
		
		new public ProjectInfoTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as ProjectInfoTombstones;
		}

		#endregion

		#region IEnumerable<ProjectInfoTombstones> Members

		/// <summary>
		/// Enumerates through the non-generic enumerator, so any element that is not a
		/// ProjectInfoTombstones yields null.
		/// </summary>
		IEnumerator<ProjectInfoTombstones> IEnumerable<ProjectInfoTombstones>.GetEnumerator()
		{
			foreach (object entity in (IEnumerable)this)
				yield return entity as ProjectInfoTombstones;
		}

		#endregion

		#region required data members		
		private ProjectInfoTombstonesQuery	query;		
		#endregion

		public ProjectInfoTombstonesCollection()
		{
			
		}

		/// <summary>
		/// Copies references into a new List. Adding to or removing from the list does not change
		/// the collection, but the entities themselves are shared.
		/// </summary>
		public static implicit operator List<ProjectInfoTombstones>(ProjectInfoTombstonesCollection coll)
		{
			List<ProjectInfoTombstones> list = new List<ProjectInfoTombstones>();
			
			foreach (ProjectInfoTombstones emp in (IEnumerable<ProjectInfoTombstones>)coll)
				list.Add(emp);
				
			return list;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new ProjectInfoTombstones(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new ProjectInfoTombstones();
		}
	}
}
