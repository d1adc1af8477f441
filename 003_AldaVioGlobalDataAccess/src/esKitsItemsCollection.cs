/*
 * Typed base for a collection of KitsItems rows. Queries are hooked to the collection so that
 * loaded tables populate it, and the base attach, detach, combine and indexer calls are narrowed
 * to KitsItems.
 */
using System;
using System.Data;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsItemsCollection : esEntityCollection
	{
		public esKitsItemsCollection() : base() {}
		
		#region Protected Overrides
		
		protected override string GetCollectionName()
		{
			return "KitsItemsCollection";
		}
		
		#endregion
		
		protected void InitQuery(esKitsItemsQuery query)
		{
			// Wires the query so that its load fills this collection and runs on the collection's
			// connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);			
			// Success means at least one row was loaded; an empty result returns false.
			if (this.RowCount > 0)
				return true;
			else
				return false;
		}
		
		#region Dynamic Query
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esKitsItemsQuery);
		}
		#endregion

		#region Strongly Typed Methods
		public virtual KitsItems DetachEntity(KitsItems entity)
		{
			return base.DetachEntity(entity) as KitsItems;
		}
		
		public virtual KitsItems AttachEntity(KitsItems entity)
		{
			return base.AttachEntity(entity) as KitsItems;
		}
		
		public virtual void Combine(KitsItemsCollection collection)
		{
			base.Combine(collection);
		}
		
		new public  KitsItems this[int index]
		{
			get
			{
				// The as-cast returns null instead of throwing if the stored entity is not a
				// KitsItems.
				return base[index] as KitsItems;
			}
		}
		#endregion
		
		public override Type GetEntityType()
		{
			return typeof(KitsItems);
		}
	}
}
