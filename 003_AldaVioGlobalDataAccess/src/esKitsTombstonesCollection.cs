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
	abstract public class esKitsTombstonesCollection : esEntityCollection
	{
		public esKitsTombstonesCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "KitsTombstonesCollection";
		}

		#region Query Logic
		protected void InitQuery(esKitsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Fills the collection from the table and reports whether any row arrived; an empty result
		/// returns false.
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

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esKitsTombstonesQuery);
		}
		#endregion

		virtual public KitsTombstones DetachEntity(KitsTombstones entity)
		{
			return base.DetachEntity(entity) as KitsTombstones;
		}

		virtual public KitsTombstones AttachEntity(KitsTombstones entity)
		{
			return base.AttachEntity(entity) as KitsTombstones;
		}

		virtual public void Combine(KitsTombstonesCollection collection)
		{
			base.Combine(collection);
		}

        /// <summary>
        /// Hides the base indexer to return the typed entity; an element of another type comes back
        /// as null because of the as cast.
        /// </summary>
        public new KitsTombstones this[int index]
        {
            get
            {
                return base[index] as KitsTombstones;
            }
        }

		public override Type GetEntityType()
		{
			return typeof(KitsTombstones);
		}
	}
}
