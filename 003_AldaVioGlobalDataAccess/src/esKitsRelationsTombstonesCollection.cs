/*
 * Base for the tombstone collection, built on esEntityCollection. Queries wired through InitQuery,
 * directly or through HookupQuery, share the collection's connection and pass their result table
 * to OnQueryLoaded. That callback fills the collection and reports whether any row arrived. Typed
 * wrappers cast base results to KitsRelationsTombstones.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsRelationsTombstonesCollection : esEntityCollection
	{
		public esKitsRelationsTombstonesCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "KitsRelationsTombstonesCollection";
		}

		#region Query Logic
		protected void InitQuery(esKitsRelationsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Returns true for one or more rows and false for an empty result.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			if (this.RowCount > 0) 
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Lets the base class wire any query it is given through the same InitQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esKitsRelationsTombstonesQuery);
		}
		#endregion
		
		virtual public KitsRelationsTombstones DetachEntity(KitsRelationsTombstones entity)
		{
			return base.DetachEntity(entity) as KitsRelationsTombstones;
		}
		
		virtual public KitsRelationsTombstones AttachEntity(KitsRelationsTombstones entity)
		{
			return base.AttachEntity(entity) as KitsRelationsTombstones;
		}
		
		virtual public void Combine(KitsRelationsTombstonesCollection collection)
		{
			base.Combine(collection);
		}

        /// <summary>
        /// Hides the base indexer; the as cast yields null for an item of another type.
        /// </summary>
        public new KitsRelationsTombstones this[int index]
        {
            get
            {
                return base[index] as KitsRelationsTombstones;
            }
        }
		
		public override Type GetEntityType()
		{
			return typeof(KitsRelationsTombstones);
		}
		 
	}
}
