/*
 * Typed base collection for ProjectRevisionsTombstones entities: queries hooked up here share the
 * collection's connection and, once loaded, fill the collection through OnQueryLoaded, while typed
 * members cast base results.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esProjectRevisionsTombstonesCollection : esEntityCollection
	{
		public esProjectRevisionsTombstonesCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "ProjectRevisionsTombstonesCollection";
		}
	
		#region Querying
	
		/// <summary>
		/// Must run before the query executes so its results flow back into this collection and it
		/// uses the collection's connection.
		/// </summary>
		protected void InitQuery(esProjectRevisionsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Fills the collection from the loaded table and returns true only when at least one row
		/// was loaded.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0);	
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esProjectRevisionsTombstonesQuery);
		}
		
		#endregion
			
		public virtual ProjectRevisionsTombstones DetachEntity(ProjectRevisionsTombstones entity)
		{
			return base.DetachEntity(entity) as ProjectRevisionsTombstones;
		}
		
		public virtual ProjectRevisionsTombstones AttachEntity(ProjectRevisionsTombstones entity)
		{
			return base.AttachEntity(entity) as ProjectRevisionsTombstones;
		}
		
		public virtual void Combine(ProjectRevisionsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public ProjectRevisionsTombstones this[int index]
		{
			get
			{
				return base[index] as ProjectRevisionsTombstones;
			}
		}

		public override Type GetEntityType()
		{
			return typeof(ProjectRevisionsTombstones);
		}
	}
}
