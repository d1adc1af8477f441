/*
 * Entity collection for Systems rows. When a query is hooked up, InitQuery points the query's load
 * callback at OnQueryLoaded and shares the collection's connection. A loaded table then fills the
 * collection through PopulateCollection. The overrides narrow the base results to the Systems
 * type.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSystemsCollection : esEntityCollection
	{
		override protected string GetCollectionName()
		{
			return "SystemsCollection";
		}
	
		protected void InitQuery(esSystemsQuery query)
		{

			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Returns true only if at least one row was populated; for example, an empty table leaves
		/// RowCount 0 and gives false.
		/// </summary>
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			this.PopulateCollection(table);
			
			return this.RowCount > 0 ? true : false;
		}
		
		/// <summary>
		/// The query must be an esSystemsQuery. Any other type becomes null through the as cast
		/// before InitQuery uses it.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery(query as esSystemsQuery);
		}
		
		#region Overrides
		
		public new virtual Systems DetachEntity(Systems entity)
		{
			return base.DetachEntity(entity) as Systems;
		}
		
		public new virtual Systems AttachEntity(Systems entity)
		{
			return base.AttachEntity(entity) as Systems;
		}
		
		public new virtual void Combine(SystemsCollection collection)
		{
			base.Combine(collection);
		}

		/// <summary>
		/// Returns null for an entry that is not a Systems entity, because of the as cast.
		/// </summary>
		new public Systems this[int index]
		{
			get
			{
				return base[index] as Systems;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(Systems);
		}

		#endregion
	}
}
