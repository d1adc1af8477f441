/*
 * Base collection for BOMDetail entities: it hooks a dynamic query up to the collection so loaded
 * rows fill this collection over the same connection. It also wraps the base attach, detach and
 * indexer members so they return typed BOMDetail objects.
 */
using System;
using System.Data;

using AldaVio.ProjectFile.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esBOMDetailCollection : esEntityCollection
	{
		public esBOMDetailCollection()
		{
		}
		protected override string GetCollectionName()
		{
			return "BOMDetailCollection";
		}

		#region Query Logic
		protected void InitQuery(esBOMDetailQuery query)
		{
			// Query results go through OnQueryLoaded, which copies the returned rows into this
			// collection.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}	
			
		#region QueryIndexerName
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Reports success only when at least one row was loaded; an empty result returns
			// false.
			return (this.RowCount > 0);
		}
		#endregion
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The query must be an esBOMDetailQuery; any other type reaches InitQuery as null.
			InitQuery(query as esBOMDetailQuery);
		}
		

		#endregion
        		
        #region Casting Functions
    
		public virtual BOMDetail DetachEntity(BOMDetail entity)
		{
			return base.DetachEntity(entity) as BOMDetail;
		}
		
		public virtual BOMDetail AttachEntity(BOMDetail entity)
		{
			return base.AttachEntity(entity) as BOMDetail;
		}
		
		public virtual void Combine(BOMDetailCollection collection)
		{
			base.Combine(collection);
		}
		
		new public BOMDetail this[int index]
		{
			get
			{
				// Yields null if the element at that index is not a BOMDetail.
				return base[index] as BOMDetail;
			}
		}
		
		#endregion
		
		public override Type GetEntityType()
		{
			return typeof(BOMDetail);
		}
	}
}
