/*
 * Concrete GroupsTombstones entity that supplies its metadata and query type to the
 * esGroupsTombstones base. It exposes no child collections, and its save-time key hooks do
 * nothing. Query creates a query on first use and keeps it, while GetDynamicQuery, which
 * primary-key loading uses, drops the cached query first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("GroupsTombstones ({Id})")]
	public class GroupsTombstones : esGroupsTombstones
	{

		#region IHierarchicalEntity Override Members
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		
		protected override void ApplyPreSaveKeys() {}
		protected override void ApplyPostSaveKeys() {}
		protected override void ApplyPostOneSaveKeys() {}
		
		#endregion
	
		#region Dynamic Queries

		private GroupsTombstonesQuery query = null;

		protected override IMetadata Meta
		{
			get
			{
				return GroupsTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esGroupsTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new GroupsTombstonesQuery();
				base.InitQuery(this.query);
			}
			
			return this.query;
		}
		
		[BrowsableAttribute( false )]
		public GroupsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new GroupsTombstonesQuery();
					base.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Adopts the caller's query as the cached one and wires it to this entity through
		/// InitQuery, so loading fills this entity via OnQueryLoaded. OnQueryLoaded throws when
		/// more than one row comes back.
		/// </summary>
		public bool Load(GroupsTombstonesQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		
		#region Constructors
		public GroupsTombstones() {}

		public GroupsTombstones(DataRow row) : base(row) {}
		#endregion
	}
}
