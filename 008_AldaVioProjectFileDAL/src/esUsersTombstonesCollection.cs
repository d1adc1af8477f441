/*
 * Abstract base for a collection of user tombstone records that ties its typed query to the
 * collection. InitQuery gives the query the collection's connection and routes loaded tables to
 * OnQueryLoaded, which fills the collection. The typed members cast base results with as, so they
 * return null for other types.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esUsersTombstonesCollection : esEntityCollection
	{
		public esUsersTombstonesCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "UsersTombstonesCollection";
		}

		#region FCCTool generated methods - DO NOT MODIFY THIS CODE - 5/16/2010 9:45:14 AM
		
	
		protected void InitQuery(esUsersTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		#endregion
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Returns true only when at least one row was loaded, so an empty table reads as a
			// failed load.
			return (this.RowCount > 0) ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// Expects an esUsersTombstonesQuery; any other query type becomes null through the as
			// cast, and InitQuery then throws NullReferenceException.
			this.InitQuery(query as esUsersTombstonesQuery);
		}
		
		#region ICollectionable Members

		public virtual UsersTombstones DetachEntity(UsersTombstones entity)
		{
			return base.DetachEntity(entity) as UsersTombstones;
		}
		
		public virtual UsersTombstones AttachEntity(UsersTombstones entity)
		{
			return base.AttachEntity(entity) as UsersTombstones;
		}
		
		public virtual void Combine(UsersTombstonesCollection collection)
		{
			base.Combine(collection);
		}

		new public UsersTombstones this[int index]
		{
			get
			{
				return base[index] as UsersTombstones;
			}
		}
		#endregion

		public override Type GetEntityType()
		{
			return typeof(UsersTombstones);
		}
	}
}
