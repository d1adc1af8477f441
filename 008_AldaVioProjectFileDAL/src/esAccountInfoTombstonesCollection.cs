/*
 * Base behaviour for a collection of AccountInfoTombstones entities. InitQuery points a query's
 * load callback and connection at this collection, so a loaded table fills it. The base collection
 * reaches InitQuery through HookupQuery, and the typed members cast the base results to
 * AccountInfoTombstones.
 */
#region Using directives

using System;

using System.Data;
using System.Data.SqlClient;
using System.Data.Common;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esAccountInfoTombstonesCollection : esEntityCollection
	{
		public esAccountInfoTombstonesCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "AccountInfoTombstonesCollection";
		}
	
		#region Query Logic
		protected void InitQuery(esAccountInfoTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
	  		this.PopulateCollection(table);
	  		// Returns true only when at least one row was loaded; an empty result returns false.
	  		return this.RowCount > 0 ? true : false;
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esAccountInfoTombstonesQuery);
		}
		#endregion
		
		virtual public AccountInfoTombstones DetachEntity(AccountInfoTombstones entity)
		{
			return base.DetachEntity(entity) as AccountInfoTombstones;
		}
		
		virtual public AccountInfoTombstones AttachEntity(AccountInfoTombstones entity)
		{
			return base.AttachEntity(entity) as AccountInfoTombstones;
		}
		
		virtual public void Combine(AccountInfoTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
	
		/// <summary>
		/// Hides the base indexer with a typed one; because of the as cast, an item of any other
		/// type comes back as null.
		/// </summary>
		public new AccountInfoTombstones this[int index]
		{
			get
			{
				return base[index] as AccountInfoTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(AccountInfoTombstones);
		}
	}
}
