/*
 * Base collection for Cables rows: each query is hooked so that the DataTable it loads fills this
 * collection, and the casting members return Cables instead of plain entities.
 */
#region Using directives

using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable]
	public abstract class esCablesCollection : esEntityCollection
	{
		public esCablesCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "CablesCollection";
		}
		#region Private Methods
		
		protected void InitQuery(esCablesQuery query)
		{
            // With the delegate and connection set here, each query loads into this collection
            // over the collection's own connection.
            query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

        protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Load reports success only when at least one row arrived, so an empty result returns
			// false.
			return this.RowCount > 0;
		}
		#endregion

		#region Overrides

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esCablesQuery);
		}
		
		#endregion
		
		#region Casting Methods
		
		public virtual Cables DetachEntity(Cables entity)
		{
			return base.DetachEntity(entity) as Cables;
		}

		public virtual Cables AttachEntity(Cables entity)
		{
			return base.AttachEntity(entity) as Cables;
		}
		
		public virtual void Combine(CablesCollection collection)
		{
			base.Combine(collection);
		}

		new public Cables this[int index]
		{
			get
			{
				return base[index] as Cables;
			}
		}

		public override Type GetEntityType()
		{
			return typeof(Cables);
		}
		#endregion
	}
}
