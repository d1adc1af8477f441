/*
 * Provides the abstract base for a collection of TblProjectSummary entities. It wires queries so
 * their results fill the collection and narrows the base members to that entity type.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblProjectSummaryCollection : esEntityCollection
	{		
		public esTblProjectSummaryCollection()
		{
		
		}
	
		#region Query Logic		
		protected override string GetCollectionName()
		{
			return "TblProjectSummaryCollection";
		}		
			
		protected void InitQuery(esTblProjectSummaryQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// The query runs on the collection's own connection.
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// True when at least one row was loaded, false for an empty result.
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			InitQuery(query as esTblProjectSummaryQuery);
		}
		#endregion		
			
		#region Entity Collection Core
		
		virtual public new TblProjectSummary DetachEntity(TblProjectSummary entity)
		{
			return base.DetachEntity(entity) as TblProjectSummary;
		}
		
		virtual public new TblProjectSummary AttachEntity(TblProjectSummary entity)
		{
			return base.AttachEntity(entity) as TblProjectSummary;
		}

		virtual public new void Combine(TblProjectSummaryCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Read-only typed indexer; the as cast yields null when the item is not a
		/// TblProjectSummary.
		/// </summary>
		public TblProjectSummary this[int index]
		{
			get
			{
				return base[index] as TblProjectSummary;
			}
		}	
		
		#endregion

		public override Type GetEntityType()
		{
			return typeof(TblProjectSummary);
		}		
	}
}
