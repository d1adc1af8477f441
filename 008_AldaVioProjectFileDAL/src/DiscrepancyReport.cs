/*
 * Concrete discrepancy report entity that links the generated base class to its metadata and query
 * objects, and adds a tombstone row when an instance held in a collection is deleted. Query, Load,
 * QueryReset and GetDynamicQuery all share one cached query field. MarkAsDeleted queues the
 * tombstone before handing off to the base deletion.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("DiscrepancyReport ({DiscrepGUID})")]
	public class DiscrepancyReport : esDiscrepancyReport
	{
		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			
			return props;
		}

		#region Foreign Keys

		 
		protected override void ApplyPreSaveKeys()
		{
	
		}

		protected override void ApplyPostSaveKeys()
		{
		}

		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion		
		
		#region Constructors
		
		public DiscrepancyReport() :
			base()
		{

		}
		
		
		public DiscrepancyReport(DataRow row) :
			base(row)
		{
		}
		#endregion
	
		#region Overridden EntitySpaces Methods
		override protected IMetadata Meta
		{
			get
			{
				return DiscrepancyReportMetadata.Meta();
			}		
		}
		#endregion

		#region Dynamic Query Partial Methods
		
		DiscrepancyReportQuery query;
		/// <summary>
		/// Clears the cached query first, so each dynamic primary key lookup starts from a new
		/// query rather than adding its Where clause to an earlier one.
		/// </summary>
		override protected esDiscrepancyReportQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new DiscrepancyReportQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		#endregion
		
		#region Query Logic
		
		[BrowsableAttribute( false )]
		public DiscrepancyReportQuery  Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DiscrepancyReportQuery();
					base.InitQuery(query);
				}

				return this.query;
			}
		}
		
		
		public void QueryReset()
		{
			this.query = null;
		}
		
	
		/// <summary>
		/// Adopts the caller's query as the cached one and wires it to this entity, so the Query
		/// getter returns that same object and its loaded row fills this entity.
		/// </summary>
		public bool Load(DiscrepancyReportQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion	
		
		#region Tombstone Methods

		override public void MarkAsDeleted()
		{
			DiscrepancyReportCollection collection = (DiscrepancyReportCollection)this.Collection;
			// Only an entity that belongs to a collection gets a tombstone; a standalone entity is
			// marked deleted without one.
			if (collection != null)
			{
				DiscrepancyReportTombstonesCollection tombstones = collection.GetTombstonesCollection();			

				// A separate collection on the tombstone connection checks the store for an
				// existing tombstone with this GUID, so deleting the same report twice does not
				// queue a second row.
				DiscrepancyReportTombstonesCollection tombstoneCollection = new DiscrepancyReportTombstonesCollection();
				tombstoneCollection.es.Connection = tombstones.es.Connection;
				DiscrepancyReportTombstonesQuery q = tombstoneCollection.Query;
				q.Where(tombstoneCollection.Query.DeletedPK.Equal(this.DiscrepGUID));
				if (!tombstoneCollection.Query.Load())
				{
					DiscrepancyReportTombstones t = tombstones.AddNew();
					t.DeletedDate = DateTime.Now;
					t.DeletedPK = this.DiscrepGUID;
System.Console.WriteLine("Added Tombstone");				
				}		
			}
			base.MarkAsDeleted();
		}
		#endregion		
	}
}
