/*
 * Base for the collection of UnassignedCables rows. It ties dynamic queries to the collection and
 * gives typed versions of base collection operations. A query hooked up through HookupQuery or
 * InitQuery receives this collection's connection and a load callback. When the query loads, the
 * resulting table fills the collection, and the callback reports whether any rows arrived.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUnassignedCablesCollection : esEntityCollection
	{
		public esUnassignedCablesCollection()
		{

		}
		
		protected override string GetCollectionName()
		{
			return "UnassignedCablesCollection";
		}



        #region Query Logic

        protected void InitQuery(esUnassignedCablesQuery query)
        {
            // The callback is set on the query, so loading the query fills this collection and not
            // a separate one.
            query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
        }

        protected bool OnQueryLoaded(DataTable table)
        {
            this.PopulateCollection(table);
            // Returns true when the collection holds at least one row after populating; an empty
            // table gives false.
            return (this.RowCount > 0) ? true : false;
        }

        protected override void HookupQuery(esDynamicQuery query)
        {
            // A query of another type becomes null through the as cast before it reaches
            // InitQuery.
            this.InitQuery(query as esUnassignedCablesQuery);
        }
        #endregion
        
        public virtual UnassignedCables DetachEntity(UnassignedCables entity)
        {
            return base.DetachEntity(entity) as UnassignedCables;
        }
        
        public virtual UnassignedCables AttachEntity(UnassignedCables entity)
        {
            return base.AttachEntity(entity) as UnassignedCables;
        }
        
        public virtual void Combine(UnassignedCablesCollection collection)
        {
            base.Combine(collection);
        }

		
		#region Array Access
		public UnassignedCables this[int index] 
		{
			get 
			{ 
				// The as cast gives null for an element that is not an UnassignedCables.
				return base[index] as UnassignedCables;
			}
		}
		#endregion
		
		public override Type GetEntityType()
		{
			return typeof(UnassignedCables);
		}
	}
}
