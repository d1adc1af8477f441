/*
 * Abstract base for the ProjectSignalTypesTombstones collection. It wires dynamic queries to the
 * collection and wraps the base collection operations in typed versions. A query hooked up through
 * InitQuery reports back via OnQueryLoaded, which fills the collection from the result table. The
 * query also uses the collection's connection. The derived collection class supplies the metadata
 * and creates the entities.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// Encapsulates the 'ProjectSignalTypesTombstones' collection
    /// </summary>
    [Serializable]
    public abstract class esProjectSignalTypesTombstonesCollection : esEntityCollection
    {
        public esProjectSignalTypesTombstonesCollection()
        {
        }

        /// <summary>
        /// The fixed name the base collection uses for this collection.
        /// </summary>
        protected override string GetCollectionName()
        {
            return "ProjectSignalTypesTombstonesCollection";
        }
        #region Dynamic Query Related Functionality

        protected void InitQuery(esProjectSignalTypesTombstonesQuery query)
        {
            // The delegate routes the loaded table to OnQueryLoaded, and the connection is shared
            // so the query runs where the collection does.
            query.OnLoadDelegate = OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
        }

        protected bool OnQueryLoaded(DataTable table)
        {
            this.PopulateCollection(table);
            // Reports success only when the table yielded at least one row; an empty result
            // returns false.
            return this.RowCount > 0;
        }

        protected override void HookupQuery(esDynamicQuery query)
        {
            // The as cast expects an esProjectSignalTypesTombstonesQuery; anything else reaches
            // InitQuery as null.
            this.InitQuery(query as esProjectSignalTypesTombstonesQuery);
        }

        #endregion

        #region Casting Helper Methods

        public virtual ProjectSignalTypesTombstones DetachEntity(ProjectSignalTypesTombstones entity)
        {
            return base.DetachEntity(entity) as ProjectSignalTypesTombstones;
        }

        public virtual ProjectSignalTypesTombstones AttachEntity(ProjectSignalTypesTombstones entity)
        {
            return base.AttachEntity(entity) as ProjectSignalTypesTombstones;
        }

        public virtual void Combine(ProjectSignalTypesTombstonesCollection collection)
        {
            base.Combine(collection);
        }

        /// <summary>
        /// Hides the base indexer with a typed version; an item of another type comes back as null.
        /// </summary>
        new public ProjectSignalTypesTombstones this[int index]
        {
            get
            {
                return base[index] as ProjectSignalTypesTombstones;
            }
        }

        #endregion

        public override Type GetEntityType()
        {
            return typeof(ProjectSignalTypesTombstones);
        }
    }
}
