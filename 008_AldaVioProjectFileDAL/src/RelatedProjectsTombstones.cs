/*
 * Makes a tombstone record usable as an entity: it ties the abstract base to the tombstone
 * metadata and supplies the query object that loads it. The entity keeps one query in
 * _dynamicQuery. Query creates it lazily, GetDynamicQuery rebuilds it for LoadByPrimaryKeyDynamic,
 * and Load swaps in a caller's query. Every route runs InitQuery, so the query's results fill this
 * entity.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL 
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("RelatedProjectsTombstones (" + "{Id}" + ")")]
	public class RelatedProjectsTombstones : esRelatedProjectsTombstones
	{
		/// <summary>
		/// No child collections or hierarchical properties are exposed, so the list is empty.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		
		/// <summary>
		/// These three key hooks do nothing, so no keys are copied before or after a save.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}

		protected override void ApplyPostSaveKeys()
		{
		}

		protected override void ApplyPostOneSaveKeys()
		{
		}
		public RelatedProjectsTombstones()
		{
		}

		public RelatedProjectsTombstones(DataRow row) : base(row)
		{
		}
		override protected IMetadata Meta
		{
			get
			{
				return RelatedProjectsTombstonesMetadata.Meta();
			}
		}
		#region Query Logic
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esRelatedProjectsTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this._dynamicQuery == null)
			{
				this._dynamicQuery = new RelatedProjectsTombstonesQuery();
				this.InitQuery(_dynamicQuery);
			}
			
			return _dynamicQuery;
		}
		
		[BrowsableAttribute(false)]
		public RelatedProjectsTombstonesQuery Query
		{
			get
			{
				if (this._dynamicQuery == null)
				{
					this._dynamicQuery = new RelatedProjectsTombstonesQuery();
					this.InitQuery(_dynamicQuery);
				}

				return _dynamicQuery;
			}
		}
		
		public void QueryReset()
		{
			this._dynamicQuery = null;
		}
		#endregion

		/// <summary>
		/// InitQuery points the query's load callback at OnQueryLoaded, so a query that returns
		/// more than one row throws after filling the entity.
		/// </summary>
		public bool Load(RelatedProjectsTombstonesQuery query)
		{	
			this._dynamicQuery = query;	
			this.InitQuery(this._dynamicQuery);
			return this.Query.Load();
		}
		
		private RelatedProjectsTombstonesQuery _dynamicQuery;
    }

}
