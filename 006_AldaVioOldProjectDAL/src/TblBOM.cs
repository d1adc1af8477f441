using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections.Generic;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblBOM ({ItemKey})")]
	public class TblBOM : esTblBOM
	{
		#region Custom Properties
		
		/// <summary>
		/// Lets you specify the hierarchical properties of a TblBOM.
		/// A list of esProperyDescription objects are returned.
		/// </summary>
		/// <returns>List< esPropertyDescriptor >()</returns>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// No related child collections are exposed, so the list is empty.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		/// <summary>
		/// Lets you specify actions to happen before a TblBOM is  saved.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		
		/// <summary>
		/// Lets you specify actions to happen after a TblBOM is  saved.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
		}
		
		/// <summary>
		/// Lets you specify actions to happen after a "One" TblBOM is  saved.
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}

		#endregion

		public TblBOM() {}
		public TblBOM(DataRow row) : base(row) {}

		/// <summary>
		/// All entities share the metadata from TblBOMMetadata.Meta().
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return TblBOMMetadata.Meta();
			}
		}

		/// <summary>
		/// Lazily creates one query per entity and reuses it. The same field backs the Query
		/// property.
		/// </summary>
		protected override esTblBOMQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new TblBOMQuery();
				this.InitQuery(query);
			}
			
			return query;
		}
		
		[System.ComponentModel.Browsable(false)]
		public TblBOMQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new TblBOMQuery();
					this.InitQuery(query);
				}
		
				return query;
			}
		}

		/// <summary>
		/// Drops the cached query. Where clauses added earlier no longer apply, and the next access
		/// builds a fresh query.
		/// </summary>
		public void QueryReset()
		{
			query = null;
		}
		
		/// <summary>
		/// Replaces any cached query with the caller's and rewires it to load into this entity on
		/// its connection. More than one resulting row throws in OnQueryLoaded.
		/// </summary>
		public bool Load(TblBOMQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		private TblBOMQuery query;
	}
}
