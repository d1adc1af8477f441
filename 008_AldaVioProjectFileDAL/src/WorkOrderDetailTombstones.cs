/*
 * Maps one row of the WorkOrderDetail_tombstones table and loads it through a
 * WorkOrderDetailTombstonesQuery that InitQuery binds to this entity, so query results fill this
 * object. GetDynamicQuery, the Query property and Load(query) all share one stored query.
 * GetDynamicQuery clears it first. Query builds one only when none exists. Load swaps in the
 * caller's query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'WorkOrderDetail_tombstones' table
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("WorkOrderDetailTombstones ({Id})")]
	public class WorkOrderDetailTombstones : esWorkOrderDetailTombstones
	{
		/// <summary>
		/// Null means the next call to GetDynamicQuery or Query builds and initializes a new query.
		/// </summary>
		private WorkOrderDetailTombstonesQuery query;
		
		/// <summary>
		/// No hierarchical child properties are exposed for this table, so the list is always
		/// empty.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		
		protected override void ApplyPreSaveKeys()
		{
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}


		
		public WorkOrderDetailTombstones()
		{
		}	
		public WorkOrderDetailTombstones(DataRow row)
			: base(row)
		{
		}

		protected override IMetadata Meta
		{
			get { return WorkOrderDetailTombstonesMetadata.Meta(); }
		}	
		
		protected override esWorkOrderDetailTombstonesQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new WorkOrderDetailTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		[Browsable(false)]
		public WorkOrderDetailTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WorkOrderDetailTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// The caller's query replaces the stored one and is hooked to this entity first, so its
		/// load fills this object rather than a detached result.
		/// </summary>
		public bool Load(WorkOrderDetailTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
	}
}
