/*
 * Represents one row of the tblDiscrepancyReport table as a concrete entity. It gives the base
 * class the shared metadata instance. It also builds one query object on demand and wires it to
 * this entity's connection and load callback through InitQuery. GetDynamicQuery, Query and
 * Load(query) all share that one query until QueryReset clears it.
 */
#region Using directives

using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
#endregion

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("TblDiscrepancyReport ()")]
	public class TblDiscrepancyReport : esTblDiscrepancyReport
	{
		private TblDiscrepancyReportQuery query;
		
		/// <summary>
		/// Returns an empty list, so this entity exposes no child properties for hierarchical
		/// binding.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		
		/// <summary>
		/// These save hooks are empty, so saving copies no key values to or from other objects.
		/// </summary>
		protected override void ApplyPreSaveKeys() { }
		protected override void ApplyPostSaveKeys() { }
		protected override void ApplyPostOneSaveKeys() { }
		/// <summary>
		/// For loading an entity.
		/// </summary>
		public TblDiscrepancyReport()
		{
		}
		
		/// <summary>
		/// For loading an entity from a DataRow.
		/// </summary>
		public TblDiscrepancyReport(DataRow row)
			: base(row)
		{
		}

		protected override IMetadata Meta
		{
			get
			{
				return TblDiscrepancyReportMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Shares the query field with Query, so conditions set through Query are the ones the base
		/// class loads with.
		/// </summary>
		protected override esTblDiscrepancyReportQuery GetDynamicQuery()
		{
			if(this.query == null) 
			{
				this.query = new TblDiscrepancyReportQuery();
				base.InitQuery(query);
			}

			return this.query;
		}
		
		[BrowsableAttribute( false )]
		public TblDiscrepancyReportQuery Query
		{
			get
			{
				if(this.query == null) 
				{
					this.query = new TblDiscrepancyReportQuery();
					base.InitQuery(query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Clears the cached query, so the next access to Query or GetDynamicQuery builds a new
		/// query with no earlier conditions.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Used internally by EntitySpaces ESQL.
		/// </summary>
		public bool Load(TblDiscrepancyReportQuery query)
		{
			// Replaces the cached query and hooks it to this entity, so the Query getter below
			// returns this same object and its results fill this entity.
			this.query = query;
			base.InitQuery(this.query);
			return Query.Load();
		}
	}
}
