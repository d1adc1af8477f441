/*
 * Base for collections of Kits entities. It gives the framework the collection name and the entity
 * type, routes loaded query results into the collection, and offers typed access to its members.
 */
using System;
using System.Data;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsCollection : esEntityCollection
	{
		#region Protected QueryObject Factory Method
		
		override protected string GetCollectionName()
		{
			return "KitsCollection";
		}
		#endregion

		#region Protected Query Hookup Init Method

		/// <summary>
		/// Sends query results to OnQueryLoaded and makes the query use this collection's
		/// connection.
		/// </summary>
		protected void InitQuery(esKitsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			// Set the connection from the collection has one	
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		#endregion
		
		
		#region Protected Query Loaded Handler
		/// <summary>
		/// Returns true only if the population leaves at least one row, so an empty result reports
		/// false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			base.PopulateCollection(table);
						
			bool tableReturned = (this.RowCount > 0) ? true : false;
			
			return tableReturned;
		}
		#endregion
		
		#region Protected HookupQuery Method
		
		/// <summary>
		/// The query must be an esKitsQuery; any other type becomes null through 'as', and
		/// InitQuery then dereferences that null.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			InitQuery(query as esKitsQuery);
		}
		
		#endregion
				
		#region DetachEntity & AttachEntity Methods

		virtual public Kits DetachEntity(Kits entity)
		{
			return base.DetachEntity(entity) as Kits ;
		}
		
		virtual public Kits AttachEntity(Kits entity)
		{
			return base.AttachEntity(entity) as Kits;
		}

		#endregion
		
		#region Combine
		
		virtual public void Combine(KitsCollection collection)
		{
			base.Combine(collection);
		}

		#endregion	
		
		/// <summary>
		/// Tells the base collection which concrete entity type to create for each row.
		/// </summary>
		public override Type GetEntityType()	
		{
			return typeof(Kits);
		}	
		
		#region Indexers

		/// <summary>
		/// Returns null, rather than throwing, for an element that is not a Kits.
		/// </summary>
		public Kits this[int index]
		{
			get { return base[index] as Kits; }
		}
		
		#endregion

	}
}
