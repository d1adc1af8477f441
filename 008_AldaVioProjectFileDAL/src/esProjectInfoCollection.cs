/*
 * Typed base for a collection of ProjectInfo entities. Queries handed to it are wired to fill this
 * collection from the loaded DataTable and to share its connection. The base members are rewrapped
 * to take and return ProjectInfo.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using WC = AldaVio.ProjectFile.DAL;
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esProjectInfoCollection : esEntityCollection
	{
		public esProjectInfoCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "ProjectInfoCollection";
		}
		

		#region Query Logic
		protected void InitQuery(esProjectInfoQuery query)
		{
			// Loaded rows flow back through OnQueryLoaded into this collection.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = base.Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// True when the load produced at least one row.
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esProjectInfoQuery);
		}
		#endregion
				
		virtual public ProjectInfo DetachEntity(ProjectInfo entity)
		{
			return base.DetachEntity(entity) as ProjectInfo;
		}
		
		virtual public ProjectInfo AttachEntity(ProjectInfo entity)
		{
			return base.AttachEntity(entity) as ProjectInfo;
		}
		
		virtual public void Combine(ProjectInfoCollection collection)
		{
			base.Combine(collection);
		}
		
		new public ProjectInfo this[int index]
		{
			get
			{
				// Yields null when the item at index is not a ProjectInfo.
				return base[index] as ProjectInfo;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(ProjectInfo);
		}		
	}
}
