/*
 * Abstract base for ProjectSettings collections that ties a query to the collection. InitQuery
 * sets the query's load callback and copies the collection's connection, so loaded rows flow
 * through OnQueryLoaded into PopulateCollection. The typed members cast base results to
 * ProjectSettings.
 */
#region Using directives

using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esProjectSettingsCollection : EntitySpaces.Core.esEntityCollection
	{
		public esProjectSettingsCollection()
		{

		}	

		protected override string GetCollectionName()
		{
			return "ProjectSettingsCollection";
		}
		
		protected void InitQuery(esProjectSettingsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Reports success only when at least one row was loaded; an empty result returns
			// false.
			return (this.RowCount > 0) ? true : false;
		}
		
		override protected void HookupQuery(esDynamicQuery query) 
		{ 
			this.InitQuery(query as esProjectSettingsQuery); 
		}		
		
		#region Collection Functions
				
		public virtual ProjectSettings DetachEntity(ProjectSettings entity)
		{
			return base.DetachEntity(entity) as ProjectSettings;
		}
		
		public virtual ProjectSettings AttachEntity(ProjectSettings entity)
		{
			return base.AttachEntity(entity) as ProjectSettings;
		}
		
		public virtual void Combine(ProjectSettingsCollection collection)
		{
			base.Combine(collection);
		}
		
        /// <summary>
        /// Hides the base indexer; an item of another type gives null because of the as cast.
        /// </summary>
        public new ProjectSettings this[int index]
        {
            get { return base[index] as ProjectSettings; }
        }
		
		public override Type GetEntityType()
		{
			return typeof(ProjectSettings);
		}
			
		#endregion
	}
}
