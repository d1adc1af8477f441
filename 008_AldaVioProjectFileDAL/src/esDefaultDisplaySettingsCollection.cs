/*
 * Abstract base for a collection of DefaultDisplaySettings entities. It wires each query so that
 * the loaded table fills the collection, and it gives typed wrappers over the base collection's
 * members.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Collections;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	abstract public class esDefaultDisplaySettingsCollection : esEntityCollection
	{
        public esDefaultDisplaySettingsCollection() { }

		
        protected override string GetCollectionName()
        {
            return "DefaultDisplaySettingsCollection";
        }

        #region IDynamicQuery Members

        protected void InitQuery(esDefaultDisplaySettingsQuery query)
        {
            // The delegate routes the loaded table into PopulateCollection, and the query runs on
            // the collection's connection.
            query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
        }

        protected bool OnQueryLoaded(DataTable table)
        {
            this.PopulateCollection(table);
            // True only when at least one row was loaded, so an empty result makes Load report
            // false.
            return this.RowCount > 0;
        }

        protected override void HookupQuery(esDynamicQuery query)
        {
            // The as cast yields null for a query of any other type, so the query passed in is
            // expected to be an esDefaultDisplaySettingsQuery.
            this.InitQuery(query as esDefaultDisplaySettingsQuery);
        }
        #endregion

        #region IEnumerable<DefaultDisplaySettings> Members

        public virtual DefaultDisplaySettings DetachEntity(DefaultDisplaySettings entity)
        {
            return base.DetachEntity(entity) as DefaultDisplaySettings;
        }

        public virtual DefaultDisplaySettings AttachEntity(DefaultDisplaySettings entity)
        {
            return base.AttachEntity(entity) as DefaultDisplaySettings;
        }

        public virtual void Combine(DefaultDisplaySettingsCollection collection)
        {
            base.Combine(collection);
        }

        new public DefaultDisplaySettings this[int index]
        {
            get
            {
                // Hides the base indexer; an element that is not a DefaultDisplaySettings comes
                // back as null instead of throwing.
                return base[index] as DefaultDisplaySettings;
            }
        }
		
        #endregion

		public override Type GetEntityType()
		{
			return typeof(DefaultDisplaySettings); 
		}
		
	}
}
