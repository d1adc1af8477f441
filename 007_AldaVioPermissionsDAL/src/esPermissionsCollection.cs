/*
 * Typed base collection for Permissions entities that narrows the inherited methods and indexer to
 * the Permissions type. A query hooked to it loads its rows into this collection and uses the
 * collection's connection.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.Permissions.DAL;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	abstract public class esPermissionsCollection : esEntityCollection
	{
		public esPermissionsCollection()
		{

		}
	
		protected override string GetCollectionName()
		{
			return "PermissionsCollection";
		}
	
		#region ES_Query
		protected void InitQuery(esPermissionsQuery query)
		{
			// Routes the query's loaded table back into this collection. HookupQuery passes null
			// if the query is not an esPermissionsQuery, and this line then throws.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// True when the load produced at least one row.
			return (this.RowCount > 0) ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esPermissionsQuery);
		}
		#endregion
		
		#region Explicit Hiding of Inherited Methods

		public virtual Permissions DetachEntity(Permissions entity)
		{
			return base.DetachEntity(entity) as Permissions;
		}

		public virtual Permissions AttachEntity(Permissions entity)
		{
			return base.AttachEntity(entity) as Permissions;
		}

		public virtual void Combine(PermissionsCollection collection)
		{
			base.Combine(collection);
		}

		public new Permissions this[int index]
		{
			get
			{
				// The as cast yields null for an item that is not a Permissions.
				return base[index] as Permissions;
			}
		}

		#endregion
		
		public override Type GetEntityType()
		{
			return typeof(Permissions);
		}
	}
}
