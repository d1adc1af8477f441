using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Base collection for PermissionsTombstones rows; the concrete typed members are in
	/// PermissionsTombstonesCollection.
	/// </summary>
	[Serializable]
	abstract public class esPermissionsTombstonesCollection : EntitySpaces.Core.esEntityCollection
	{
		public esPermissionsTombstonesCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "PermissionsTombstonesCollection";
		}

		#region Query Logic

		/// <summary>
		/// Routes query results into this collection and makes the query use the collection's
		/// connection.
		/// </summary>
		protected void InitQuery(esPermissionsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((EntitySpaces.Core.IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			// Returns true only when the query yielded at least one row, so an empty result reads
			// as "not loaded".
			this.PopulateCollection(table);
			return this.RowCount > 0;
		}
		

		#endregion
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// If the query is not an esPermissionsTombstonesQuery, the cast yields null and
			// InitQuery throws NullReferenceException.
			this.InitQuery(query as esPermissionsTombstonesQuery);
		}
		
		#region IEnumerable<PermissionsTombstones> Members

        /// <summary>
        /// Detaches the <see cref="PermissionsTombstones"/>.
        /// </summary>
        /// <param name="entity">The instance of <see cref="PermissionsTombstones"/> to detach.</param>
        /// <returns>The instance of <see cref="PermissionsTombstones"/>.</returns>
        public virtual PermissionsTombstones DetachEntity(PermissionsTombstones entity)
        {
            return base.DetachEntity(entity) as PermissionsTombstones;
        }

        /// <summary>
        /// Attaches the <see cref="PermissionsTombstones"/> instance.
        /// </summary>
        /// <param name="entity">The instance of <see cref="PermissionsTombstones"/> to attach to this <see cref="PermissionsTombstonesCollection"/>.</param>
        /// <returns>The instance of <see cref="PermissionsTombstones"/> that was passed in for chaining operations.</returns>
        public virtual PermissionsTombstones AttachEntity(PermissionsTombstones entity)
        {
            return base.AttachEntity(entity) as PermissionsTombstones;
        }

        /// <summary>
        /// Combines the specified <see cref="PermissionsTombstonesCollection"/> with this collection.  Any items
        /// that are in both collections will not be duplicated in this collection, only items in the inner collection
        /// that aren't also in this collection will be added to this collection.
        /// </summary>
        /// <param name="collection">The collection to merge with.</param>
        public virtual void Combine(PermissionsTombstonesCollection collection)
        {
            base.Combine(collection);
        }
		
		/// <summary>
		/// Hides the base indexer so callers get the typed entity without casting.
		/// </summary>
		public new PermissionsTombstones this[int index]
		{
			get
			{
				return base[index] as PermissionsTombstones;
			}
		}
				
		override public Type GetEntityType() 
		{
			return typeof(PermissionsTombstones);
		}
		
		#endregion
	}
}
