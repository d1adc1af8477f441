/*
 * Abstract base for the drawings tombstone collection, adding typed wrappers over the base
 * collection and wiring its queries to fill it. InitQuery hooks a query's load to OnQueryLoaded,
 * and HookupQuery applies the same wiring to queries the base class supplies.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDrawingsTombstonesCollection : esEntityCollection
	{
		public esDrawingsTombstonesCollection()
		{  }
		
		protected override string GetCollectionName()
		{
			return "DrawingsTombstonesCollection";
		}	
		
        protected void InitQuery(esDrawingsTombstonesQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
        }
        
        protected bool OnQueryLoaded(DataTable table)
        {
            this.PopulateCollection(table);
            // Reports whether the load produced at least one row; an empty result returns false.
            return this.RowCount > 0 ? true : false;
        }
        
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esDrawingsTombstonesQuery);
		}
		

		#region Casting (single entity)
		
		virtual public DrawingsTombstones DetachEntity(DrawingsTombstones entity)
		{
			return base.DetachEntity(entity) as DrawingsTombstones;
		}
		
		virtual public DrawingsTombstones AttachEntity(DrawingsTombstones entity)
		{
			return base.AttachEntity(entity) as DrawingsTombstones;
		}
		
		virtual public void Combine(DrawingsTombstonesCollection collection)
		{
			base.Combine(collection);
		}

		new public DrawingsTombstones this[int index]
		{
			// Returns null when the item at index is not a DrawingsTombstones.
			get { return base[index] as DrawingsTombstones; }
		}
		#endregion
		
		public override Type GetEntityType()
		{
			return typeof(DrawingsTombstones);
		}
	}
}
