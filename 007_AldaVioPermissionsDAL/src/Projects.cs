/*
 * Concrete project entity with no child collections: its hierarchical property list is empty and
 * all three save-key hooks do nothing. Its single query object is built lazily and wired by
 * InitQuery to this entity's connection and load callback. The query is shared by Query,
 * GetDynamicQuery and Load, and cleared by QueryReset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Projects ()")]
	public class Projects : esProjects
	{
		private ProjectsQuery query;

		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			
			return props;
		}
		
		protected override void ApplyPreSaveKeys()
		{
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}

		#region Housekeeping methods

		public Projects()
		{
		}

		public Projects(DataRow row)
			: base(row)
		{
		}
		#endregion

#region Dynamic Query Engine Support
		
		protected override IMetadata Meta
		{
			get { return ProjectsMetadata.Meta(); }
		}
			
		protected override esProjectsQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ProjectsQuery();
				this.InitQuery(query);
			}
			
			return this.query;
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
			// Replaces the shared query with the caller's, wires it, then loads. The rows pass
			// through OnQueryLoaded, so more than one row makes the load throw.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

#endregion
	}
}
