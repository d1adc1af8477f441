/*
 * Base for the RelatedProjects collection. It wires every query so that loading fills this
 * collection through the collection's own connection, and it wraps the untyped entity members of
 * the base class with RelatedProjects-typed versions. The cast with as returns null when the
 * stored object is not a RelatedProjects.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esRelatedProjectsCollection : esEntityCollection
	{
		protected override string GetCollectionName()
		{
			return "RelatedProjectsCollection";
		}

		#region Query Logic
		protected void InitQuery(esRelatedProjectsQuery query)
		{
			// The load delegate sends the query's result table back into this collection.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Returns true only when at least one row was loaded.
			return (this.RowCount > 0) ? true : false;
		}

		/// <summary>
		/// Lets the framework pass in any dynamic query; it is cast and wired the same way as in
		/// InitQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esRelatedProjectsQuery);
		}
		#endregion
		
		virtual public RelatedProjects DetachEntity(RelatedProjects entity)
		{
			return base.DetachEntity(entity) as RelatedProjects;
		}
		
		virtual public RelatedProjects AttachEntity(RelatedProjects entity)
		{
			return base.AttachEntity(entity) as RelatedProjects;
		}
		
		virtual public void Combine(RelatedProjectsCollection collection)
		{
			base.Combine(collection);
		}
		
		new public RelatedProjects this[int index]
		{
			get
			{
				return base[index] as RelatedProjects;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(RelatedProjects);
		}
	}
}
