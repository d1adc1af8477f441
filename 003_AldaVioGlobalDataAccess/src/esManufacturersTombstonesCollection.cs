/*
 * Base collection for manufacturers tombstones. InitQuery and HookupQuery wire a query for this
 * entity to OnQueryLoaded, which fills the collection from the result table and reports whether
 * any rows came back. Typed wrappers over the base attach, detach, combine and index operations
 * cast their results to ManufacturersTombstones.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public abstract class esManufacturersTombstonesCollection : esEntityCollection
	{		
		public esManufacturersTombstonesCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "ManufacturersTombstonesCollection";
		}
			
		#region Query Logic
		protected void InitQuery(esManufacturersTombstonesQuery query)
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
			this.InitQuery(query as esManufacturersTombstonesQuery);
		}
		#endregion
			

		public virtual ManufacturersTombstones DetachEntity(ManufacturersTombstones entity)
		{
			return base.DetachEntity(entity) as ManufacturersTombstones;
		}
		
		public virtual ManufacturersTombstones AttachEntity(ManufacturersTombstones entity)
		{
			return base.AttachEntity(entity) as ManufacturersTombstones;
		}
		
		public virtual void Combine(ManufacturersTombstonesCollection collection)
		{
			base.Combine(collection);
		}

		new public ManufacturersTombstones this[int index]
		{
			get
			{
				// as gives null instead of throwing when the stored item is not this entity type.
				return base[index] as ManufacturersTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(ManufacturersTombstones);
		}
	}
}
