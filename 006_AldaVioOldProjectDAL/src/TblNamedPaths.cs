/*
 * Concrete entity for one tblNamedPaths row. It overrides the base hooks so primary key loads and
 * Load(query) run through a TblNamedPathsQuery. That query is bound to this entity by InitQuery,
 * so loaded rows flow back in through OnQueryLoaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblNamedPaths ({NamedPathID})")]
	public class TblNamedPaths : esTblNamedPaths
	{		
		#region Convenience Methods

		/// <summary>
		/// Returns an empty list: this entity exposes no child collections.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			return props;
		}

		protected override void ApplyPreSaveKeys()
		{
			// No columns are marked as Always Save, skipping foreach loop
		}
		
		protected override void ApplyPostSaveKeys()
		{
			// No columns are marked as Recursive Always Save, skipping foreach loop
		}

		protected override void ApplyPostOneSaveKeys()
		{
			// No columns are marked as Recursive One Level Save, skipping foreach loop
		}
		#endregion
		
		public TblNamedPaths()
		{
		}
		
		public TblNamedPaths(DataRow row)
			: base(row)
		{
		}
		
		#region Dynamic Query Handling
		
		/// <summary>
		/// Both this entity and its query read the same singleton metadata.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return TblNamedPathsMetadata.Meta(); }
		}
		
		/// <summary>
		/// Creates and wires the query lazily and then reuses it. The base version returns null, so
		/// the dynamic-SQL LoadByPrimaryKey depends on this override.
		/// </summary>
		override protected esTblNamedPathsQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblNamedPathsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		[BrowsableAttribute( false )]
		public TblNamedPathsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblNamedPathsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Drops the cached query so the next access builds a fresh one without earlier Where
		/// clauses.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		

		/// <summary>
		/// Adopts the caller's query and rebinds it to this entity's loader and connection. Query
		/// then returns that same object, so the load fills this entity.
		/// </summary>
		public bool Load(TblNamedPathsQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		
		private TblNamedPathsQuery query;		
		#endregion
		
	}
}
