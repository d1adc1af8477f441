/*
 * Base behaviour for a collection of UnassignedSystems entities. InitQuery hooks a query's load
 * callback and connection to this collection, and HookupQuery calls it for queries the base
 * collection builds. Loaded tables then populate the collection, and the typed members cast the
 * base results to UnassignedSystems.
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
	abstract public class esUnassignedSystemsCollection : esEntityCollection
	{
		public esUnassignedSystemsCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "UnassignedSystemsCollection";
		}
	
		#region Query Logic
		protected void InitQuery(esUnassignedSystemsQuery query)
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
			this.InitQuery(query as esUnassignedSystemsQuery);
		}
		#endregion
		
		virtual public UnassignedSystems DetachEntity(UnassignedSystems entity)
		{
			return base.DetachEntity(entity) as UnassignedSystems;
		}
		
		virtual public UnassignedSystems AttachEntity(UnassignedSystems entity)
		{
			return base.AttachEntity(entity) as UnassignedSystems;
		}
		
		virtual public void Combine(UnassignedSystemsCollection collection)
		{
			base.Combine(collection);
		}
		
	
		/// <summary>
		/// Hides the base indexer with a typed one; because of the as cast, an item of any other
		/// type comes back as null.
		/// </summary>
		public new UnassignedSystems this[int index]
		{
			get
			{
				return base[index] as UnassignedSystems;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(UnassignedSystems);
		}
	}
}
