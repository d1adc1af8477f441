/*
 * Typed EntitySpaces base for the CableConductors collection. InitQuery points a query's load
 * callback and connection at this collection, OnQueryLoaded fills the collection from the returned
 * table and reports whether any rows came back, and the other members cast base results to
 * CableConductors.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCableConductorsCollection : esEntityCollection
	{
        public esCableConductorsCollection() {}
        
        #region Protected Methods
        
        protected override string GetCollectionName()
        {
            return "CableConductorsCollection";
        }

		protected void InitQuery(esCableConductorsQuery query)
		{
            query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);

            return (this.RowCount > 0);
		}

		/// <summary>
		/// Expects an esCableConductorsQuery; the as cast turns any other query into null before
		/// InitQuery reads it.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query) 
		{ 
			this.InitQuery(query as esCableConductorsQuery); 
		}
		#endregion
		
        virtual public CableConductors DetachEntity(CableConductors entity)
        {
            return base.DetachEntity(entity) as CableConductors;
        }
        
        virtual public CableConductors AttachEntity(CableConductors entity)
        {
            return base.AttachEntity(entity) as CableConductors;
        }
        
        virtual public void Combine(CableConductorsCollection collection)
        {
            base.Combine(collection);
        }
	
        /// <summary>
        /// Hides the base indexer; an item of another type reads as null.
        /// </summary>
        new public CableConductors this[int index]
        {
            get
            {
                return base[index] as CableConductors;
            }
        }

        public override Type GetEntityType()
        {
            return typeof(CableConductors);
        }			
	}
}
