/*
 * Provides the typed base for a collection of Groups rows. It names the collection, ties each
 * query's load callback and connection to the collection, and casts the untyped results of the
 * base detach, attach and indexer to Groups. When a query finishes loading, OnQueryLoaded fills
 * the collection and reports whether any rows arrived.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esGroupsCollection : esEntityCollection
	{
		public esGroupsCollection()
		{}
		
		protected override string GetCollectionName()
		{
			return "GroupsCollection";
		}
		
		#region Query Logic
		protected void InitQuery(esGroupsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esGroupsQuery);
		}
		#endregion

        public virtual Groups DetachEntity(Groups entity)
		{
			return base.DetachEntity(entity) as Groups;
		}
		
		public virtual Groups AttachEntity(Groups entity)
		{
			return base.AttachEntity(entity) as Groups;
		}
		
		public virtual void Combine(GroupsCollection collection)
		{
			base.Combine(collection);
		}
		
		new public Groups this[int index]
		{
			get
			{
				return base[index] as Groups;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(Groups);
		}
	}
}
