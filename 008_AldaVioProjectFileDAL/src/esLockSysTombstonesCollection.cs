/*
 * Base collection for LockSysTombstones entities. InitQuery ties a query's loaded results back to
 * PopulateCollection and shares the collection's connection; HookupQuery applies the same wiring
 * to a dynamic query. The casting members wrap the base attach, detach, combine and index
 * operations so they return LockSysTombstones.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esLockSysTombstonesCollection : esEntityCollection
	{
		public esLockSysTombstonesCollection() 
		{  }

		#region Housekeeping methods
		protected override string GetCollectionName()
		{
			return "LockSysTombstonesCollection";
		}

		protected void InitQuery(esLockSysTombstonesQuery query)
		{ 
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Reports success when at least one row was loaded, so an empty result returns false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return this.RowCount > 0 ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The as-cast gives null for a query of another type, and that null is passed on to
			// InitQuery.
			this.InitQuery(query as esLockSysTombstonesQuery);
		}
		#endregion

		#region Casting methods
		public virtual LockSysTombstones DetachEntity(LockSysTombstones entity)
		{
			return base.DetachEntity(entity) as LockSysTombstones;
		}

		public virtual LockSysTombstones AttachEntity(LockSysTombstones entity)
		{
			return base.AttachEntity(entity) as LockSysTombstones;
		}

		public virtual void Combine(LockSysTombstonesCollection collection)
		{
			base.Combine(collection);
		}

		/// <summary>
		/// Declared with new, so it hides the base indexer only when accessed through this type;
		/// the as-cast yields null for an entry of another type.
		/// </summary>
		new public LockSysTombstones this[int index]
		{
			get
			{
				return base[index] as LockSysTombstones;
			}
		}
		#endregion

		public override Type GetEntityType()
		{
			return typeof(LockSysTombstones);
		}
	}
}
