/*
 * Holds one tombstone row on top of the abstract esSalesRowDataTombstones base. It builds one
 * typed query on demand, caches it, and wires it through InitQuery so loaded results fill this
 * entity over its connection. It also supplies the column metadata, and its save-key hooks do
 * nothing.
 */
#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("SalesRowDataTombstones ({Id})")]
	public class SalesRowDataTombstones : esSalesRowDataTombstones
	{		
		public SalesRowDataTombstones()
		{
		}

		public SalesRowDataTombstones(DataRow row) : base(row)
		{
		}

		#region Convenience Methods

		[BrowsableAttribute( false )]
		public SalesRowDataTombstonesQuery Query
		{
			get
			{
				// The query is built on first access and reused; InitQuery must run before any
				// load so results reach this entity and the query uses its connection.
				if (query == null)
				{
					query = new SalesRowDataTombstonesQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}
		
		public void QueryReset()
		{
			query = null;
		}
		
		override protected esSalesRowDataTombstonesQuery GetDynamicQuery()
		{
			// Clearing the cache first makes every call build and wire a new query, so the base
			// class's primary-key load never inherits Where clauses from an earlier call.
			this.QueryReset();
			if(query == null)
			{
				query = new SalesRowDataTombstonesQuery();
				this.InitQuery(query);
			}
			
			return query;
		}

		#region Dynamic Queries

		public bool Load(SalesRowDataTombstonesQuery query)
		{
			// The caller's query replaces any cached one; after InitQuery the Query getter returns
			// it unchanged, so Load runs exactly that query against this entity.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		
		#region Metadata

		override protected IMetadata Meta
		{
			get
			{
                return SalesRowDataTombstonesMetadata.Meta();
			}
		}
		#endregion
		
		#region esEntity Overrides
		
		protected override void ApplyPreSaveKeys()
		{
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion Overrides
				
		#region Housekeeping methods

		#endregion
		
		private SalesRowDataTombstonesQuery query;
		#endregion
	}
}
