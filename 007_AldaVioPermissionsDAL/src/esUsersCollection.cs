/*
 * Base collection for Users. InitQuery points a query's load callback at OnQueryLoaded and gives
 * it the collection's connection. OnQueryLoaded then fills the collection and reports whether any
 * rows arrived. The attach, detach, combine and indexer members cast the base results to Users.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	public abstract class esUsersCollection : esEntityCollection
	{
		public esUsersCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "UsersCollection";
		}

		#region Dynamic Query Engine
		
		protected void InitQuery(esUsersQuery query)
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
			this.InitQuery(query as esUsersQuery);
		}
		
		#endregion
		
		#region Housekeeping methods

		public virtual Users DetachEntity(Users entity)
		{
			return base.DetachEntity(entity) as Users;
		}
		
		public virtual Users AttachEntity(Users entity)
		{
			return base.AttachEntity(entity) as Users;
		}
		
		public virtual void Combine(UsersCollection collection)
		{
			base.Combine(collection);
		}
		
		
		
		public Users this[int index]
		{
			get { return base[index] as Users; }
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(Users);
		}
		#endregion
		
	}
}
