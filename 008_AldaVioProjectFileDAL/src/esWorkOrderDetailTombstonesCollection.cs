/*
 * Typed EntitySpaces base for the WorkOrderDetailTombstones collection. InitQuery points a query's
 * load callback and connection at this collection, and OnQueryLoaded fills the collection from the
 * returned table. The other members cast base results to WorkOrderDetailTombstones.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esWorkOrderDetailTombstonesCollection : esEntityCollection
	{
        public esWorkOrderDetailTombstonesCollection() {}
        
        #region Protected Methods
        
        protected override string GetCollectionName()
        {
            return "WorkOrderDetailTombstonesCollection";
        }

		protected void InitQuery(esWorkOrderDetailTombstonesQuery query)
		{
            query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// After the table is loaded, a result with zero rows yields false, so a load that finds
		/// nothing reports false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);

            return (this.RowCount > 0);
		}

		/// <summary>
		/// Expects an esWorkOrderDetailTombstonesQuery; the as cast turns any other query into null
		/// before InitQuery reads it.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query) 
		{ 
			this.InitQuery(query as esWorkOrderDetailTombstonesQuery); 
		}
		#endregion
		
        /// <summary>
        /// Detach and attach keep the base behaviour and only cast the result; a result of another
        /// type becomes null.
        /// </summary>
        virtual public WorkOrderDetailTombstones DetachEntity(WorkOrderDetailTombstones entity)
        {
            return base.DetachEntity(entity) as WorkOrderDetailTombstones;
        }
        
        virtual public WorkOrderDetailTombstones AttachEntity(WorkOrderDetailTombstones entity)
        {
            return base.AttachEntity(entity) as WorkOrderDetailTombstones;
        }
        
        virtual public void Combine(WorkOrderDetailTombstonesCollection collection)
        {
            base.Combine(collection);
        }
	
        new public WorkOrderDetailTombstones this[int index]
        {
            get
            {
                return base[index] as WorkOrderDetailTombstones;
            }
        }

        public override Type GetEntityType()
        {
            return typeof(WorkOrderDetailTombstones);
        }			
	}
}
