/*
 * An abstract base for the ProjectRevisions collection. It wires each query so that loaded rows
 * fill the collection, and it narrows attach, detach, indexing and the entity type to
 * ProjectRevisions.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esProjectRevisionsCollection : esEntityCollection
	{
		public esProjectRevisionsCollection()
		{

		}	
	
		protected override string GetCollectionName()
		{
			return "ProjectRevisionsCollection";
		}
		#region Query Logic
		protected void InitQuery(esProjectRevisionsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the table and returns true only when at least one row is
		/// present; an empty result returns false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}
		
		/// <summary>
		/// The 'as' cast yields null for a query of any other type, and InitQuery then dereferences
		/// it, so only esProjectRevisionsQuery instances belong here.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esProjectRevisionsQuery);
		}
		#endregion
		
		#region Methods
		virtual public ProjectRevisions DetachEntity(ProjectRevisions entity)
		{
			return base.DetachEntity(entity) as ProjectRevisions;
		}
		
		virtual public ProjectRevisions AttachEntity(ProjectRevisions entity)
		{
			return base.AttachEntity(entity) as ProjectRevisions;
		}
		
		virtual public void Combine(ProjectRevisionsCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer; an item that is not a ProjectRevisions reads as null.
		/// </summary>
		new public ProjectRevisions this[int index]
		{
			get
			{
				return base[index] as ProjectRevisions;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(ProjectRevisions);
		}
		#endregion
	}
}
