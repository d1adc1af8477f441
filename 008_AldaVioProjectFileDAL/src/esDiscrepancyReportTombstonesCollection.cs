/*
 * Generated base for a collection of DiscrepancyReportTombstones entities. InitQuery hooks each
 * query's result back to OnQueryLoaded, which fills the collection. HookupQuery lets the base
 * collection wire its queries the same way. The remaining members narrow base results to the typed
 * entity.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDiscrepancyReportTombstonesCollection : esEntityCollection
	{
		public esDiscrepancyReportTombstonesCollection()
		{

		}
	
		#region Query Logic
	
		protected override string GetCollectionName()
		{
			return "DiscrepancyReportTombstonesCollection";
		}
		
		protected void InitQuery(esDiscrepancyReportTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;			
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Returns true when at least one row was loaded, so an empty result reports false.
			return (this.RowCount > 0);
		}
		
		#region QueryLogic
		
		protected override void HookupQuery(esDynamicQuery query)
		{			
			this.InitQuery(query as esDiscrepancyReportTombstonesQuery);
		}	
		#endregion
		
		#endregion
		
				
		#region Convenience Methods
		
		public virtual DiscrepancyReportTombstones DetachEntity(DiscrepancyReportTombstones entity)
		{
			return base.DetachEntity(entity) as DiscrepancyReportTombstones;
		}
		
		public virtual DiscrepancyReportTombstones AttachEntity(DiscrepancyReportTombstones entity)
		{
			return base.AttachEntity(entity) as DiscrepancyReportTombstones;
		}
		
		public virtual void Combine(DiscrepancyReportTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer; the as cast gives null for an item of another type.
		/// </summary>
		new public DiscrepancyReportTombstones this[int index]
		{
			get
			{
				return base[index] as DiscrepancyReportTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(DiscrepancyReportTombstones);
		}
		
		#endregion
	}
}
