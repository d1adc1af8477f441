/*
 * Typed collection base for ProjectInfoTombstones rows. A query passed to HookupQuery is wired so
 * that its loaded DataTable fills this collection through the collection's own connection. The
 * untyped base members are wrapped with casts to ProjectInfoTombstones.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    public abstract class esProjectInfoTombstonesCollection : esEntityCollection
    {
        public esProjectInfoTombstonesCollection()
        {

        }

        protected override string GetCollectionName()
        {
            return "ProjectInfoTombstonesCollection";
        }

        #region Query Logic		
        protected void InitQuery(esProjectInfoTombstonesQuery query)
        {
            // The query calls OnQueryLoaded with its result table, so loading the query fills this
            // collection rather than the query itself.
            query.OnLoadDelegate = OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
        }

        protected bool OnQueryLoaded(DataTable table)
        {
            this.PopulateCollection(table);
            // Reports success only when at least one row arrived; an empty result gives false.
            return (this.RowCount > 0) ? true : false;
        }

        protected override void HookupQuery(esDynamicQuery query)
        {
            // The as cast turns any other query type into null.
            this.InitQuery(query as esProjectInfoTombstonesQuery);
        }
        #endregion


        virtual public ProjectInfoTombstones DetachEntity(ProjectInfoTombstones entity)
        {
            return base.DetachEntity(entity) as ProjectInfoTombstones;
        }

        virtual public ProjectInfoTombstones AttachEntity(ProjectInfoTombstones entity)
        {
            return base.AttachEntity(entity) as ProjectInfoTombstones;
        }

        virtual public void Combine(ProjectInfoTombstonesCollection collection)
        {
            base.Combine(collection);
        }

        new public ProjectInfoTombstones this[int index]
        {
            get
            {
                return base[index] as ProjectInfoTombstones;
            }
        }

        override public Type GetEntityType()
        {
            return typeof(ProjectInfoTombstones);
        }

    }
}
