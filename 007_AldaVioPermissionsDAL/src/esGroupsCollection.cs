/*
 * Base collection for Groups. InitQuery points a query's load callback at OnQueryLoaded and gives
 * it the collection's connection. OnQueryLoaded then fills the collection and reports whether any
 * rows arrived. The attach, detach, combine and indexer members cast the base results to Groups.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	public abstract class esGroupsCollection : esEntityCollection
	{
		public esGroupsCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "GroupsCollection";
		}

		#region Dynamic Query Engine
		
		protected void InitQuery(esGroupsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			// Gives true for one or more rows; an empty result gives false rather than an error.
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
			// Queries supplied through the base class are wired the same way as typed ones.
			this.InitQuery(query as esGroupsQuery);
		}
		
		#endregion
		
		#region Housekeeping methods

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
		
		
		
		public Groups this[int index]
		{
			get { return base[index] as Groups; }
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(Groups);
		}
		#endregion
		
	}
}
