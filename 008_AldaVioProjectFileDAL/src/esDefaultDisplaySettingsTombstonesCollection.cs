/*
 * Abstract EntitySpaces collection base for DefaultDisplaySettingsTombstones entities, with typed
 * wrappers over the base collection's attach, detach, combine and indexer. When a query is hooked
 * up, InitQuery points the query's load callback at this collection and gives it the collection's
 * connection, so OnQueryLoaded fills the collection from the returned table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDefaultDisplaySettingsTombstonesCollection : esEntityCollection
	{
		public esDefaultDisplaySettingsTombstonesCollection()
		{}

		#region Query Logic
		protected override string GetCollectionName()
		{
			return "DefaultDisplaySettingsTombstones" + "Collection";
		}
		
		protected void InitQuery(esDefaultDisplaySettingsTombstonesQuery query)
		{
			// Must be set before the query runs so its results populate this collection and it
			// uses the same connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
            // An empty result table makes this return false.
            return this.RowCount > 0;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The as cast yields null for any query of another type.
			this.InitQuery(query as esDefaultDisplaySettingsTombstonesQuery);
		}
		#endregion
			
		
		public virtual DefaultDisplaySettingsTombstones DetachEntity(DefaultDisplaySettingsTombstones entity)
		{
			return base.DetachEntity(entity) as DefaultDisplaySettingsTombstones;
		}

		public virtual DefaultDisplaySettingsTombstones AttachEntity(DefaultDisplaySettingsTombstones entity)
		{
			return base.AttachEntity(entity) as DefaultDisplaySettingsTombstones;
		}

		public virtual void Combine(DefaultDisplaySettingsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public DefaultDisplaySettingsTombstones this[int index]
		{
			get
			{
				// The as cast returns null when the stored item is not a
				// DefaultDisplaySettingsTombstones.
				return base[index] as DefaultDisplaySettingsTombstones;
			}
		}
		
		override public Type GetEntityType()
		{
			return typeof(DefaultDisplaySettingsTombstones);
		}
	}
}
