/*
 * Single-row entity for ProjectInfoTombstones records, adding query handling on top of the
 * generated esProjectInfoTombstones base. Its query is created lazily and wired to this entity's
 * load callback and connection by InitQuery. The query is discarded before each dynamic
 * primary-key load.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("ProjectInfoTombstones ({Id})")]
	public class ProjectInfoTombstones : esProjectInfoTombstones
	{	
			
		#region Dynamic GetDynamicQuery()
		
		protected override esProjectInfoTombstonesQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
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

		/// <summary>
		/// Replaces the held query with the caller's query and wires it to this entity, so the
		/// results populate this object. Query then returns that same instance.
		/// </summary>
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


		#region required data members		
		private ProjectInfoTombstonesQuery	query;		
		#endregion
		
		
		#region Custom
		/// <summary>
		/// Returns an empty list, so the entity reports no hierarchical child properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();


			return props;
		}

		/// <summary>
		/// The three key hooks are empty, so saving copies no keys between related entities.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{

		}

		protected override void ApplyPostSaveKeys()
		{

		}

		protected override void ApplyPostOneSaveKeys()
		{

		}		
		#endregion

        public ProjectInfoTombstones()
        {
        }

        public ProjectInfoTombstones(DataRow row)
            : base(row)
        {
        }
	}
}
