/*
 * Typed EntitySpaces collection base for AccountInfo. The indexer, attach and detach wrappers cast
 * base results to AccountInfo, and queries hooked up here load their rows straight into this
 * collection.
 */
using System;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esAccountInfoCollection : EntitySpaces.Core.esEntityCollection
	{
		public esAccountInfoCollection() 
		{

		}	
		
		protected override string GetCollectionName()
		{
			return "AccountInfoCollection";
		}
		
		#region ConnectionStringTitleQuery
		
		protected void InitQuery(esAccountInfoQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((EntitySpaces.Core.IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Load callback for the query: fills the collection from the table and reports whether any
		/// row arrived.
		/// </summary>
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			this.PopulateCollection(table);
			return this.RowCount > 0 ? true : false;
		}

		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The as cast yields null for a query of another type, and InitQuery then throws on
			// the null.
			this.InitQuery(query as esAccountInfoQuery);
		}
		
		#endregion
		
		virtual public AccountInfo DetachEntity(AccountInfo entity)
		{
			return base.DetachEntity(entity) as AccountInfo;
		}
		
		virtual public AccountInfo AttachEntity(AccountInfo entity)
		{
			return base.AttachEntity(entity) as AccountInfo;
		}
		
		virtual public void Combine(AccountInfoCollection collection)
		{
			base.Combine(collection);
		}
		
		new public AccountInfo this[int index]
		{
			get
			{
				return base[index] as AccountInfo;
			}
		}

		override public System.Type GetEntityType()
		{
			return typeof(AccountInfo);
		}
	}
}
