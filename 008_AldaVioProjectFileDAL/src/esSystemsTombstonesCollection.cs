/*
 * Abstract base for a collection of SystemsTombstones entities. Queries given to it are wired by
 * InitQuery to its connection and to OnQueryLoaded, which fills the collection from the loaded
 * table. The typed members wrap base operations and cast their results with as.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esSystemsTombstonesCollection : esEntityCollection
	{
		public esSystemsTombstonesCollection()
		{
		}
		
		#region Housekeeping methods
		
		protected override string GetCollectionName()
		{
			return "SystemsTombstonesCollection";
		}
		
		#endregion
		
		#region Querying

		protected void InitQuery(esSystemsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Reports success only when at least one row was loaded; an empty result gives false.
			return (this.RowCount > 0) ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// Hooks up a query received as the general type by casting it to
			// esSystemsTombstonesQuery before wiring.
			this.InitQuery(query as esSystemsTombstonesQuery);
		}
		#endregion
		
		#region Find By
		
		public virtual SystemsTombstones DetachEntity(SystemsTombstones entity)
		{
			return base.DetachEntity(entity) as SystemsTombstones;
		}
		
		public virtual SystemsTombstones AttachEntity(SystemsTombstones entity)
		{
			return base.AttachEntity(entity) as SystemsTombstones;
		}
		
		public virtual void Combine(SystemsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		public SystemsTombstones this[int index]
		{
			get { return base[index] as SystemsTombstones; }
		}
		
		public override Type GetEntityType()
		{
			return typeof(SystemsTombstones);
		}
		#endregion
	}
}
