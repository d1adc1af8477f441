/*
 * Provides the collection base for KitsItemsTombstones entities, with typed indexer, attach,
 * detach and combine wrappers over esEntityCollection. Queries are wired through InitQuery so that
 * loaded tables populate this collection on its own connection.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsItemsTombstonesCollection : esEntityCollection
	{
		public esKitsItemsTombstonesCollection()
		{
		}

		#region Convenience Methods

		#region Query Logic
		protected void InitQuery(esKitsItemsTombstonesQuery query)
		{
            query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;			
		}
		#endregion

		#region Load Overrides
		/// <summary>
		/// Returns true when the populated collection has at least one row, so an empty result
		/// reports a failed load.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
            if (this.RowCount > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
      	}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The query is cast with as, so a query of another type reaches InitQuery as null and
			// fails on the delegate assignment.
			this.InitQuery(query as esKitsItemsTombstonesQuery);
		}												
		#endregion
		
		#region Misc Overrides
		protected override string GetCollectionName()
		{
			return "KitsItemsTombstonesCollection";
		}		
		
		public virtual KitsItemsTombstones DetachEntity(KitsItemsTombstones entity)
		{
			return base.DetachEntity(entity) as KitsItemsTombstones;
		}
		
		public virtual KitsItemsTombstones AttachEntity(KitsItemsTombstones entity)
		{
			return base.AttachEntity(entity) as KitsItemsTombstones;
		}
		
		public virtual void Combine(KitsItemsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		#endregion
		
		#endregion

		#region esEntityCollection Members
		#region Implementation of abstract methods
		
		public KitsItemsTombstones this[int index]
		{
			get
			{
				// Entries that are not KitsItemsTombstones come back as null instead of throwing.
				return base[index] as KitsItemsTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(KitsItemsTombstones);
		}		
		#endregion
		#endregion
	}
}
