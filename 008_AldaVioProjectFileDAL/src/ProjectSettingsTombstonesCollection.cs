/*
 * A strongly typed collection of ProjectSettingsTombstones entities. It keeps one cached query,
 * wired through the base InitQuery, and creates ProjectSettingsTombstones objects both for loaded
 * rows and for AddNew. Typed enumeration and conversion to List hand out the items as that entity
 * type.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("ProjectSettingsTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class ProjectSettingsTombstonesCollection : esProjectSettingsTombstonesCollection, IEnumerable<ProjectSettingsTombstones>
	{
		#region Explicit IEnumerable<ProjectSettingsTombstones> Members
		/// <summary>
		/// Uses an 'as' cast, so an item that is not a ProjectSettingsTombstones is yielded as null
		/// instead of throwing.
		/// </summary>
		IEnumerator<ProjectSettingsTombstones> IEnumerable<ProjectSettingsTombstones>.GetEnumerator()
		{
			foreach (object result in (IEnumerable)this)
				yield return result as ProjectSettingsTombstones;
		}
		#endregion
		
		/// <summary>
		/// Copies the items into a new list, so adding or removing list items leaves the collection
		/// unchanged, while the entity objects themselves are shared.
		/// </summary>
		public static implicit operator List<ProjectSettingsTombstones>(ProjectSettingsTombstonesCollection coll)
		{
			List<ProjectSettingsTombstones> list = new List<ProjectSettingsTombstones>();
			
			foreach (ProjectSettingsTombstones rec in coll)
			{
				list.Add(rec);
			}
			
			return list;
		}
	
		#region Housekeeping methods
		override protected IMetadata Meta
		{
			get
			{
				return ProjectSettingsTombstonesMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Unlike the entity's version, this does not reset the query, so earlier conditions on the
		/// cached query stay until QueryReset is called.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ProjectSettingsTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new ProjectSettingsTombstones(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new ProjectSettingsTombstones();
		}
		
		
		#endregion
		
		#region Query Logic
		[BrowsableAttribute( false )]
		public ProjectSettingsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectSettingsTombstonesQuery();
					InitQuery(query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces the cached query with the caller's and wires it to this collection before
		/// loading.
		/// </summary>
		public bool Load(ProjectSettingsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		#endregion
		
		private ProjectSettingsTombstonesQuery query;
		
		public ProjectSettingsTombstones AddNew()
		{
			// The 'as' cast gives null if the base creates an entity of another type; CreateEntity
			// here makes ProjectSettingsTombstones.
			ProjectSettingsTombstones entity = base.AddNewEntity() as ProjectSettingsTombstones;
			
			return entity;
		}

		public ProjectSettingsTombstones FindByPrimaryKey(System.Guid id)
		{
			// A result that is not a ProjectSettingsTombstones becomes null through the 'as' cast.
			return base.FindByPrimaryKey(id) as ProjectSettingsTombstones;
		}

	}
}
