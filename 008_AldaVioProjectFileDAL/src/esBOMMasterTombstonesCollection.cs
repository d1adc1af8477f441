/*
 * Abstract base for the BOM master tombstone collection that wires queries to fill the collection.
 * HookupQuery and InitQuery give a query this collection's load callback and connection. When the
 * query loads, OnQueryLoaded copies the table into the collection. The typed members cast base
 * results with as.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
    abstract public class esBOMMasterTombstonesCollection : esEntityCollection
	{
		public esBOMMasterTombstonesCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "BOMMasterTombstonesCollection";
		}
 
		#region Query Logic 

        protected void InitQuery(esBOMMasterTombstonesQuery query)
		{
            // This callback routes the loaded table back into this collection.
            query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
 
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Returns true only when at least one row was loaded, so an empty result reports
			// false.
			return (this.RowCount > 0) ? true : false;
		}
        
		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query of any other type casts to null, and InitQuery then throws on its first
			// member access.
			this.InitQuery(query as esBOMMasterTombstonesQuery);
		} 
		#endregion

		#region Methods 
		#region DetachEntity

        virtual public BOMMasterTombstones DetachEntity(BOMMasterTombstones entity)
        {
            return base.DetachEntity(entity) as BOMMasterTombstones;
        }
        #endregion

        #region AttachEntity

        virtual public BOMMasterTombstones AttachEntity(BOMMasterTombstones entity)
        {
            return base.AttachEntity(entity) as BOMMasterTombstones;
        }
        #endregion
        
		#region Combine

		/// <summary>
		/// Combines data from the supplied collection into this collection.
		/// </summary> 
		/// <param name="collection">The collection whose data should be appended to the data in this collection.</param> 
		virtual public void Combine(BOMMasterTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		#endregion
		#endregion
  
		#region Indexers

		/// <summary>
		/// Read-only; yields null when the element is not a BOMMasterTombstones.
		/// </summary>
		public BOMMasterTombstones this[int index]
		{
			get
			{
				return base[index] as BOMMasterTombstones;
			}
		}
		#endregion

		public override System.Type GetEntityType()
        {
            return typeof(BOMMasterTombstones);
        }
	}
}
