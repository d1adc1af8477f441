/*
 * Wraps one row of Id, DeletedPK and DeletedDate as a concrete entity that the framework can load.
 * It keeps a single cached query in the query field. Query creates that query lazily, Load adopts
 * a query the caller built, and GetDynamicQuery discards the cached one first. Each query handed
 * out passes through InitQuery, which sets the load callback and connection, so any loaded row
 * lands in this entity.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;	
	using EntitySpaces.Interfaces;

	[System.Diagnostics.DebuggerDisplay("NamedPathsTombstones ({Id})")]		
	 
	[Serializable]
	public class NamedPathsTombstones : esNamedPathsTombstones
	{
		/// <summary>
		/// Returns an empty list, so the entity reports no hierarchical child properties.
		/// </summary>
		override protected System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			

			
			return props;
		}

		#region Apply Source Control Key Prefix

		/// <summary>
		/// All three key hooks are empty, so saving applies no key changes before a save, after a
		/// save, or after a single-entity save.
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{
		}
		
		override protected void ApplyPostSaveKeys()
		{		
		}
		
		override protected void ApplyPostOneSaveKeys()
		{
		}
		#endregion
		
		protected override IMetadata Meta
		{
			get
			{
				return NamedPathsTombstonesMetadata.Meta();
			}
		}	
		

		#region Dynamic Query Extenders
		
		public NamedPathsTombstones() {}

		public NamedPathsTombstones(System.Data.DataRow row) : base(row) {}

		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		override protected esNamedPathsTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (null == query)
			{
				query = new NamedPathsTombstonesQuery();
				this.InitQuery(query);
			}
			return query;
		}
		#endregion
		
		[System.ComponentModel.Browsable( false )]
		public NamedPathsTombstonesQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new NamedPathsTombstonesQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		public void QueryReset()
		{
			query = null;
		}
		
		
		/// <summary>
		/// Takes over the caller's query by replacing the cached one and wiring it through
		/// InitQuery. The Query getter then returns that same object, so loading it fills this
		/// entity and not a detached one.
		/// </summary>
		public bool Load(NamedPathsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		

		#region Private Members
		private NamedPathsTombstonesQuery query;
		#endregion
	}
}
