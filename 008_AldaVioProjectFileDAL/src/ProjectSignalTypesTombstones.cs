/*
 * Concrete entity for one ProjectSignalTypesTombstones row that supplies the metadata and query
 * objects its base class uses to load the Id, DeletedPK and DeletedDate columns. Queries are
 * created lazily and cached in one field. InitQuery ties each one to this entity's connection and
 * to a callback that fills the entity from the result.
 */
using System;
using System.Data;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("ProjectSignalTypesTombstones ({Id})")]
	public class ProjectSignalTypesTombstones : esProjectSignalTypesTombstones
	{
		public ProjectSignalTypesTombstones()
		{
		}

		public ProjectSignalTypesTombstones(DataRow row) : base(row)
		{
		}

		#region GetHierarchicalPropeties
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		
		#endregion

		#region Source Peek

		override protected void ApplyPreSaveKeys()
		{
		}
		
		override protected void ApplyPostSaveKeys()
		{
		}
		
		override protected void ApplyPostOneSaveKeys()
		{
		}

		#endregion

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
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esProjectSignalTypesTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new ProjectSignalTypesTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		[System.ComponentModel.Browsable(false)]
		public ProjectSignalTypesTombstonesQuery Query
		{
			// Lazily creates and wires one query, and repeated reads return that same object, so
			// Where conditions added through it pile up until QueryReset or GetDynamicQuery drops
			// it.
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

		/// <summary>
		/// Replaces the cached query with the caller's, rewires it to this entity, then runs it,
		/// and afterwards Query returns this same object.
		/// </summary>
		public bool Load(ProjectSignalTypesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion
		
		#endregion		
	}
}
