#region Using Directives

using System;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esDrawingRevisionsCollection : esEntityCollection
	{
		public esDrawingRevisionsCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "DrawingRevisionsCollection";
		}

		#region Query Logic
		protected void InitQuery(esDrawingRevisionsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the loaded table and reports whether any rows came back.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esDrawingRevisionsQuery);
		}
		#endregion
		
		#region Sync Code
		
    	/// <summary>
    	/// Detaches the specified entity from the collection. Only used by the framework.
    	/// </summary>
    	/// <param name="entity"></param>
		public virtual DrawingRevisions DetachEntity(DrawingRevisions entity)
		{
			return base.DetachEntity(entity) as DrawingRevisions;
		}
		
    	/// <summary>
    	/// Adds the specified entity to the collection. Only used by the framework.
    	/// </summary>
    	/// <param name="entity"></param>
		public virtual DrawingRevisions AttachEntity(DrawingRevisions entity)
		{
			return base.AttachEntity(entity) as DrawingRevisions;
		}

    	/// <summary>
    	/// Combines this collection with the specified collection. Only used by the framework.
    	/// </summary>
    	/// <param name="collection"></param>
		public virtual void Combine(DrawingRevisionsCollection collection)
		{
			base.Combine(collection);
		}

        /// <summary>
        /// Gets the DrawingRevisions object at the given index.
        /// </summary>
        public new DrawingRevisions this[int index]
        {
			get
			{
				return base[index] as DrawingRevisions;
			}
        }

		/// <summary>
		/// Gets the type of the entity for the collection
		/// </summary>		
		public override Type GetEntityType()
		{
			return typeof(DrawingRevisions);
		}
		
		#endregion 
	}
}
