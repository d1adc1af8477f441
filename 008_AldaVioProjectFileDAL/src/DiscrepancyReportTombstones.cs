/*
 * Concrete single-row entity for a tombstone table with ID, DeletedPK and DeletedDate columns,
 * built on the generated esDiscrepancyReportTombstones base. The base's LoadByPrimaryKey calls the
 * GetDynamicQuery override here. Load, the Query property and GetDynamicQuery all share one cached
 * query field. The base InitQuery ties each query's load callback and connection back to this
 * entity.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("DiscrepancyReportTombstones ({Id})")]
	public class DiscrepancyReportTombstones : esDiscrepancyReportTombstones
	{
		#region Protected Methods
		
		/// <summary>
		/// Returns an empty list, so this entity exposes no hierarchical child properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
					
			

			return props;
		}	
		
		#region ApplyPreSaveKeys
		/// <summary>
		/// These three save hooks are empty, so nothing happens at these points of a save for this
		/// entity.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			
		}
		#endregion
		
		#region ApplyPostSaveKeys
		protected override void ApplyPostSaveKeys()
		{
			
		}
		#endregion		
		#region ApplyPostOneSaveKeys
		protected override void ApplyPostOneSaveKeys()
		{
			
		}
		#endregion
		#endregion
		
		// Initialize
		public DiscrepancyReportTombstones()
		{
		}
		
		public DiscrepancyReportTombstones(DataRow row)
			: base(row)
		{
		}		
		
		#region ==== REGION Dynamic Query Facilities =====
		#region GetDynamicQuery
	
		/// <summary>
		/// Points the base machinery at DiscrepancyReportTombstonesMetadata for column and provider
		/// details.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return DiscrepancyReportTombstonesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		override protected esDiscrepancyReportTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new DiscrepancyReportTombstonesQuery();
				InitQuery(query);
			}
			
			return this.query;
		}
		#endregion
		#endregion
				
		///<Summary>
		///The Dynamic Query.
		///</Summary>
		[BrowsableAttribute(false)]
		public DiscrepancyReportTombstonesQuery Query
		{
			get
			{
				// Created lazily. InitQuery runs once for each new query, so the load callback and
				// connection are set before the query is used.
				if (this.query == null)
				{
					this.query = new DiscrepancyReportTombstonesQuery();
					InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Adopts the caller's query as the cached one and wires it to this entity before loading,
		/// so a query built elsewhere still fills this object. The result is whatever the query's
		/// Load returns.
		/// </summary>
		public bool Load(DiscrepancyReportTombstonesQuery query)
		{
			this.query = query;
			
			InitQuery(this.query);
			
			return this.Query.Load();
		}
		
		private DiscrepancyReportTombstonesQuery query;
	}
}
