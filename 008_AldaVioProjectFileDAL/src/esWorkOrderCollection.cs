/*
 * Base for the work order collection. It ties each esWorkOrderQuery to this collection so loaded
 * rows populate it over the collection's own connection. It also adds typed wrappers around the
 * untyped base operations. HookupQuery is the route by which the base class hands it a query, and
 * OnQueryLoaded receives the resulting table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esWorkOrderCollection : esEntityCollection
	{
		public esWorkOrderCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "WorkOrderCollection";
		}

		#region Query Logic

		/// <summary>
		/// The query shares this collection's connection, and its results come back through
		/// OnQueryLoaded.
		/// </summary>
		protected void InitQuery(esWorkOrderQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Fills the collection from the loaded table and reports true only when at least one row
		/// arrived; an empty table yields false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0);
		}

		/// <summary>
		/// A query of another type becomes null through the as cast, and InitQuery then throws a
		/// NullReferenceException on it.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esWorkOrderQuery);
		}

		#endregion
		
		#region Casting Helpers
		
		// Strong typed helpers for Intellsese
		public virtual WorkOrder DetachEntity(WorkOrder entity)
		{
			return base.DetachEntity(entity) as WorkOrder;
		}
		
		// Strong typed helpers for Intellsese
		public virtual WorkOrder AttachEntity(WorkOrder entity)
		{
			return base.AttachEntity(entity) as WorkOrder;
		}	
		
		// Strong typed helpers for Intellsese
		public virtual void Combine(WorkOrderCollection collection)
		{
			base.Combine(collection);
		}
		
		
		/// <summary>
		/// Read-only; returns null when the item at the index is not a WorkOrder.
		/// </summary>
		public WorkOrder this[int index]
		{
			get
			{
				// This style prevents infinite recursion
				return base[index] as WorkOrder;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(WorkOrder);
		}

		#endregion
		
	}
}
