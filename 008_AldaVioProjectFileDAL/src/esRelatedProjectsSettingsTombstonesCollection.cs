/*
 * Abstract base for the typed collection that wires dynamic queries to fill it and exposes typed
 * attach, detach, combine and indexer members over esEntityCollection.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esRelatedProjectsSettingsTombstonesCollection : esEntityCollection
	{
		public esRelatedProjectsSettingsTombstonesCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "RelatedProjectsSettingsTombstonesCollection";
		}

	    #region Query Logic
		/// <summary>
		/// Same wiring as the entity's InitQuery, but here the load delegate fills the whole
		/// collection.
		/// </summary>
		protected void InitQuery(esRelatedProjectsSettingsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Returns true only when the populated collection has at least one row, so an empty result
		/// reports false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}
		
		/// <summary>
		/// Lets the base collection hook the queries handed to it; a query of another type becomes
		/// null through the as cast.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esRelatedProjectsSettingsTombstonesQuery);
		}
		#endregion
		public virtual RelatedProjectsSettingsTombstones DetachEntity(RelatedProjectsSettingsTombstones entity)
		{
			return base.DetachEntity(entity) as RelatedProjectsSettingsTombstones;
		}
		
		public virtual RelatedProjectsSettingsTombstones AttachEntity(RelatedProjectsSettingsTombstones entity)
		{
			return base.AttachEntity(entity) as RelatedProjectsSettingsTombstones;
		}
		
		public virtual void Combine(RelatedProjectsSettingsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public RelatedProjectsSettingsTombstones this[int index]
		{
			get
			{
				return base[index] as RelatedProjectsSettingsTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(RelatedProjectsSettingsTombstones);
		}
	}
}
