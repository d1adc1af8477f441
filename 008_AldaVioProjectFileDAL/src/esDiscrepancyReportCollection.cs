/*
 * Abstract base for the DiscrepancyReport collection. InitQuery points a query's load callback and
 * connection at this collection, so loading the query fills the collection through OnQueryLoaded,
 * and the other members give typed access to entities.
 */
using System;  
using System.Data;  
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;  

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esDiscrepancyReportCollection : esEntityCollection
	{
		public esDiscrepancyReportCollection()
		{
		}

		#region Protected functions

		protected override string GetCollectionName()
        {
            return "DiscrepancyReportCollection" ;
        }

		/// <summary>
		/// Wires the query to this collection: the table it loads is handed to OnQueryLoaded, and
		/// it uses this collection's connection.
		/// </summary>
		protected void InitQuery(esDiscrepancyReportQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
        }

		/// <summary>
		/// Fills the collection from the loaded table and returns true only when at least one row
		/// is present, so an empty result loads as false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
        {
            this.PopulateCollection(table);
            return this.RowCount > 0 ? true : false;
        }

		protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery(query as esDiscrepancyReportQuery);
        }

		#endregion
		
		#region Public functions

		public virtual DiscrepancyReport DetachEntity(DiscrepancyReport entity)
		{
			return base.DetachEntity(entity as esEntity) as DiscrepancyReport;
		}
		
		public virtual DiscrepancyReport AttachEntity(DiscrepancyReport entity)
		{
			return base.AttachEntity(entity as esEntity) as DiscrepancyReport;
		}
		
		public virtual void Combine(DiscrepancyReportCollection collection)
		{
			base.Combine(collection as esEntityCollection);
		}
		
		#endregion
		
		#region Subclass Overides

        /// <summary>
        /// Typed read-only indexer; an entry that is not a DiscrepancyReport comes back as null.
        /// </summary>
        public new DiscrepancyReport this[int index]
        {
            get
            {
                return base[index] as DiscrepancyReport;
            }
        }
		
		#endregion
		
        #region 3.x/1.x Backward Compatible Code

        override public System.Type GetEntityType()
        {
            return typeof(DiscrepancyReport);
        }

        #endregion

    }
}
