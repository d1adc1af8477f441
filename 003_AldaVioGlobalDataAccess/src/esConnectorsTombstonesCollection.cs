/*
 * Base collection for ConnectorsTombstones. It wires any query handed to it so that loaded tables
 * fill this collection, and it gives typed wrappers over the base attach, detach, combine and
 * index operations.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esConnectorsTombstonesCollection : esEntityCollection
	{
		public esConnectorsTombstonesCollection()
		{
	
		}

		protected override string GetCollectionName()
		{
			return "ConnectorsTombstonesCollection";
		}

		#region Query Logic
		protected void InitQuery(esConnectorsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{	
			this.PopulateCollection(table);
			// True when at least one row was loaded, so an empty result returns false rather than
			// failing.
			return this.RowCount > 0 ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The as cast yields null for a query of any other type, and InitQuery then throws on
			// that null.
			this.InitQuery(query as esConnectorsTombstonesQuery);
		}
		#endregion
				
		virtual public ConnectorsTombstones DetachEntity(ConnectorsTombstones entity)
		{
			return base.DetachEntity(entity) as ConnectorsTombstones;
		}
		
		virtual public ConnectorsTombstones AttachEntity(ConnectorsTombstones entity)
		{
			return base.AttachEntity(entity) as ConnectorsTombstones;
		}
		
		virtual public void Combine(ConnectorsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public ConnectorsTombstones this[int index]
		{
			get
			{
				// Returns null rather than throwing when the stored item is not a
				// ConnectorsTombstones.
				return base[index] as ConnectorsTombstones;
			}
		}
		
		override public Type GetEntityType()
		{
			return typeof(ConnectorsTombstones);
		}
	}
}
