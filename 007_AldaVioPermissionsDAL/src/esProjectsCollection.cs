/*
 * Base collection for Projects. InitQuery points a query's load callback at OnQueryLoaded and
 * gives it the collection's connection. OnQueryLoaded then fills the collection and reports
 * whether any rows arrived. The attach, detach, combine and indexer members cast the base results
 * to Projects.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	public abstract class esProjectsCollection : esEntityCollection
	{
		public esProjectsCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "ProjectsCollection";
		}

		#region Dynamic Query Engine
		
		protected void InitQuery(esProjectsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			// Gives true for one or more rows; an empty result gives false rather than an error.
			if (this.RowCount > 0)
			{
				return true;
			}
			else
			{			
				return false;
			}
		}				
				
		protected override void HookupQuery(esDynamicQuery query)
		{
			// Queries supplied through the base class are wired the same way as typed ones.
			this.InitQuery(query as esProjectsQuery);
		}
		
		#endregion
		
		#region Housekeeping methods

		public virtual Projects DetachEntity(Projects entity)
		{
			return base.DetachEntity(entity) as Projects;
		}
		
		public virtual Projects AttachEntity(Projects entity)
		{
			return base.AttachEntity(entity) as Projects;
		}
		
		public virtual void Combine(ProjectsCollection collection)
		{
			base.Combine(collection);
		}
		
		
		
		public Projects this[int index]
		{
			get { return base[index] as Projects; }
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(Projects);
		}
		#endregion
		
	}
}
