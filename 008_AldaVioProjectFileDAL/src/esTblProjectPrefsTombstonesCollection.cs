/*
 * Abstract base for a collection of TblProjectPrefsTombstones entities. It names the collection,
 * wires any query so that loading it fills this collection over the collection's connection, and
 * wraps the untyped base members with typed ones.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esTblProjectPrefsTombstonesCollection : esEntityCollection
	{
        public esTblProjectPrefsTombstonesCollection()
		{
			
		}
		
        protected override string GetCollectionName()
        {
            return "TblProjectPrefsTombstonesCollection";
        }

        #region Query Logic
        protected void InitQuery(esTblProjectPrefsTombstonesQuery query)
        {
            // The load callback fills this collection, and the query shares the collection's
            // connection.
            query.OnLoadDelegate = OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
        }
        
        protected bool OnQueryLoaded(DataTable table)
        {
            this.PopulateCollection(table);
            // True only when the load produced at least one row.
            return (this.RowCount > 0) ? true : false;
        }

        protected override void HookupQuery(esDynamicQuery query)
        {
            // A query of another type becomes null through the as cast, and InitQuery then throws
            // NullReferenceException.
            this.InitQuery(query as esTblProjectPrefsTombstonesQuery);
        }
		#endregion
		
        virtual public TblProjectPrefsTombstones DetachEntity(TblProjectPrefsTombstones entity)
        {
            return base.DetachEntity(entity) as TblProjectPrefsTombstones;
        }
        
        virtual public TblProjectPrefsTombstones AttachEntity(TblProjectPrefsTombstones entity)
        {
            return base.AttachEntity(entity) as TblProjectPrefsTombstones;
        }
        
        virtual public void Combine(TblProjectPrefsTombstonesCollection collection)
        {
            base.Combine(collection);
        }

        new public TblProjectPrefsTombstones this[int index]
        {
            get
            {
                // new hides the base indexer; the as cast gives null for an item that is not a
                // TblProjectPrefsTombstones.
                return base[index] as TblProjectPrefsTombstones;
            }
        }
		
		override public Type GetEntityType()
		{
			return typeof(TblProjectPrefsTombstones);
		}
	}
}
