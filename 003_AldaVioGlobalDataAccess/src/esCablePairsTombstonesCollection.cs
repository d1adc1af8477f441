/*
 * Base collection for cable pairs tombstones. InitQuery and HookupQuery wire a query for this
 * entity to OnQueryLoaded, which fills the collection from the result table. Typed wrappers over
 * the base attach, detach, combine and index operations cast their results to
 * CablePairsTombstones.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public abstract class esCablePairsTombstonesCollection : esEntityCollection
	{		
		public esCablePairsTombstonesCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "CablePairsTombstonesCollection";
		}
			
		#region Query Logic
		protected void InitQuery(esCablePairsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = this.Connection;
		}
		
		#region OnQueryLoaded
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			// Load reports true for one or more rows and false for an empty result.
			if (this.RowCount > 0)
			{
				return true;
			}			
			else
			{
				return false;
			}
		}
		#endregion

		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esCablePairsTombstonesQuery);
		}
		#endregion
			

		public virtual CablePairsTombstones DetachEntity(CablePairsTombstones entity)
		{
			return base.DetachEntity(entity) as CablePairsTombstones;
		}
		
		public virtual CablePairsTombstones AttachEntity(CablePairsTombstones entity)
		{
			return base.AttachEntity(entity) as CablePairsTombstones;
		}
		
		public virtual void Combine(CablePairsTombstonesCollection collection)
		{
			base.Combine(collection);
		}

		new public CablePairsTombstones this[int index]
		{
			get
			{
				// as gives null instead of throwing when the stored item is not this entity type.
				return base[index] as CablePairsTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(CablePairsTombstones);
		}
	}
}
