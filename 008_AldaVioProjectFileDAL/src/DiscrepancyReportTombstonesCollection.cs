/*
 * A typed collection of tombstone entities built on esDiscrepancyReportTombstonesCollection. It
 * supplies the metadata singleton and builds entities either from a DataRow or blank. It keeps one
 * lazily built query object that Query, GetDynamicQuery and Load all share. Load puts a caller's
 * query in place and runs it, and QueryReset drops the cached query so the next access builds a
 * new one. Enumeration, the List conversion, AddNew and FindByPrimaryKey cast each item to the
 * entity type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("DiscrepancyReportTombstonesCollection")]
	public class DiscrepancyReportTombstonesCollection : esDiscrepancyReportTombstonesCollection, IEnumerable<DiscrepancyReportTombstones>
	{
		/// <summary>
		/// Holds the cached query shared by GetDynamicQuery, Query and Load. It is null until first
		/// needed, and null again after QueryReset.
		/// </summary>
		private DiscrepancyReportTombstonesQuery query;

		#region Statics
		/// <summary>
		/// Copies the entities, in enumeration order, into a new list. Adding to or removing from
		/// that list leaves the collection's own membership as it is.
		/// </summary>
		public static implicit operator List<DiscrepancyReportTombstones>(DiscrepancyReportTombstonesCollection coll)
		{
			List<DiscrepancyReportTombstones> list = new List<DiscrepancyReportTombstones>();

			foreach (DiscrepancyReportTombstones entity in (IEnumerable<DiscrepancyReportTombstones>)coll)
			{
				list.Add(entity);
			}

			return list;
		}
		#endregion

		protected override IMetadata Meta
		{
			get
			{
				return DiscrepancyReportTombstonesMetadata.Meta();
			}
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// Uses the same lazy creation as the Query getter, so both paths hand out the same
			// cached instance.
			if (this.query == null)
			{
				this.query = new DiscrepancyReportTombstonesQuery();
				// The new query goes through InitQuery before it is returned, so it is never used
				// unhooked.
				this.InitQuery(query);
			}

			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return  new DiscrepancyReportTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new DiscrepancyReportTombstones();
		}

		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public DiscrepancyReportTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new DiscrepancyReportTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(DiscrepancyReportTombstonesQuery query)
		{
			// Replaces any cached query, and the previous one is dropped. The caller's query must
			// be non-null for InitQuery and Load to work on it.
			this.query = query;
			this.InitQuery(this.query);
			// The field was just set, so the Query getter returns this same query and does not
			// build a new one.
			return this.Query.Load();
		}
		#endregion

		#region IEnumerable<DiscrepancyReportTombstones> Members

		IEnumerator<DiscrepancyReportTombstones> IEnumerable<DiscrepancyReportTombstones>.GetEnumerator()
		{
			// The "as" cast yields null, rather than throwing, for any item that is not a
			// DiscrepancyReportTombstones.
			foreach (object entity in (System.Collections.IEnumerable)this)
				yield return entity as DiscrepancyReportTombstones;
		}

		#endregion

		#region AddNew
		
		public DiscrepancyReportTombstones AddNew()
	    {
		    DiscrepancyReportTombstones entity = base.AddNewEntity() as DiscrepancyReportTombstones;
		    return entity;
	    }
		
		#endregion

		#region FindByPrimaryKey
		
		/// <summary>
		/// Returns null when the base lookup finds nothing or finds an object of another type.
		/// </summary>
		public DiscrepancyReportTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as DiscrepancyReportTombstones;
		}
		
		#endregion
	}
}
