/*
 * An abstract typed base for BOMDetailTombstones collections. It wires each query so that loaded
 * rows fill this collection and report whether any arrived. It also wraps the untyped EntitySpaces
 * collection calls in versions that take and return BOMDetailTombstones.
 */
using System;
using System.Data;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esBOMDetailTombstonesCollection : esEntityCollection
	{
		public esBOMDetailTombstonesCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "BOMDetailTombstonesCollection";
		}
		
		/// <summary>
		/// Sets the load callback and gives the query this collection's connection, so its result
		/// lands here.
		/// </summary>
		protected void InitQuery(esBOMDetailTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Returns true when at least one row was loaded and false for an empty result.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		/// <summary>
		/// Routes a base-typed query through the typed InitQuery by casting it to the
		/// BOMDetailTombstones query type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
                InitQuery(query as esBOMDetailTombstonesQuery);
		}

		#region Casting for New ("TypeSafe") LLBLGen Pro Support

		public virtual BOMDetailTombstones DetachEntity(BOMDetailTombstones entity)
		{
			return base.DetachEntity(entity) as BOMDetailTombstones;
		}
		
		public virtual BOMDetailTombstones AttachEntity(BOMDetailTombstones entity)
		{
			return base.AttachEntity(entity) as BOMDetailTombstones;
		}
		
		public virtual void Combine(BOMDetailTombstonesCollection collection)
		{
			base.Combine(collection);
		}

        /// <summary>
        /// Hides the base indexer with a typed one. The cast gives null for an item of another
        /// type.
        /// </summary>
        new public BOMDetailTombstones this[int index]
        {
            get
            {
                return base[index] as BOMDetailTombstones;
            }
        }

        public override Type GetEntityType()
        {
            return typeof(BOMDetailTombstones);
        }

		#endregion
	}
}
