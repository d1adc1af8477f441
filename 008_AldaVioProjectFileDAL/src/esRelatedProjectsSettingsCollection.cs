/*
 * Typed base collection of RelatedProjectsSettings entities: when the framework hooks up a query,
 * the collection supplies its connection and a callback, and that callback fills the collection
 * from the returned DataTable. The other members narrow base results to RelatedProjectsSettings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esRelatedProjectsSettingsCollection : esEntityCollection
	{
		public esRelatedProjectsSettingsCollection()
		{

		}

		#region Query Logic
		
		protected void InitQuery(esRelatedProjectsSettingsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Reports whether the load produced at least one row, judged by the collection's row count
		/// after population.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
		
			return (this.RowCount > 0) ? true : false;
		}
		
		/// <summary>
		/// The query must be an esRelatedProjectsSettingsQuery; the as cast yields null for any
		/// other type, which InitQuery then dereferences.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esRelatedProjectsSettingsQuery);
		}
		
		#endregion
		
		virtual public RelatedProjectsSettings DetachEntity(RelatedProjectsSettings entity)
		{
			return base.DetachEntity(entity) as RelatedProjectsSettings;
		}
		
		virtual public RelatedProjectsSettings AttachEntity(RelatedProjectsSettings entity)
		{
			return base.AttachEntity(entity) as RelatedProjectsSettings;
		}
		
		virtual public void Combine(RelatedProjectsSettingsCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer; an item that is not a RelatedProjectsSettings comes back as
		/// null.
		/// </summary>
		new public RelatedProjectsSettings this[int index]
		{
			get
			{
				return base[index] as RelatedProjectsSettings;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(RelatedProjectsSettings);
		}

		protected override string GetCollectionName()
		{
			return "RelatedProjectsSettingsCollection";
		}
	}
}
