/*
 * Base collection for TblDiscrepancyReport entities that wraps the base attach, detach, combine
 * and indexer members with typed versions. It hooks each query so that its loaded table populates
 * the collection.
 */
using System;
using System.Data;
using AldaVio.OldProject.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblDiscrepancyReportCollection : esEntityCollection
	{		
		#region " Constructors "
		public esTblDiscrepancyReportCollection()
		{
		}
		#endregion
		
		#region " Helper Properties "

		/// <summary>
		/// Used internally.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "TblDiscrepancyReportCollection";
		}
		
		#endregion
		
		
		#region " Query Logic "
		
		protected void InitQuery(esTblDiscrepancyReportQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}	
		
		/// <summary>
		/// Returns true only when at least one row was loaded, so an empty result reports false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			if(this.RowCount > 0)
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
			// A query of another type becomes null through the as cast, and InitQuery then throws
			// NullReferenceException.
			InitQuery(query as esTblDiscrepancyReportQuery);
		}
		
		public virtual TblDiscrepancyReport DetachEntity(TblDiscrepancyReport entity)
		{
			return base.DetachEntity(entity) as TblDiscrepancyReport;
		}
		
		public virtual TblDiscrepancyReport AttachEntity(TblDiscrepancyReport entity)
		{
			return base.AttachEntity(entity) as TblDiscrepancyReport;
		}
		
		public virtual void Combine(TblDiscrepancyReportCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer with a typed one; an item of another type comes back as null.
		/// </summary>
		public new TblDiscrepancyReport this[int index]
		{
			get
			{
				return base[index] as TblDiscrepancyReport;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblDiscrepancyReport);
		}

		#endregion
	}
}
