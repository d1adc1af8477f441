/*
 * Concrete single-row entity for the elevation table, built on the abstract esTblElevation base.
 * It keeps one lazily created TblElevationQuery in a private field. GetDynamicQuery, Query and
 * Load all hand out that same instance after wiring it through InitQuery, so every load on it
 * reports back through the base class's OnQueryLoaded. QueryReset drops the cached query so the
 * next access builds a fresh one.
 */
using System;
using System.Data;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;


using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblElevation ({ElID})")]
	public class TblElevation : esTblElevation
	{
		#region HierarchicalPropertyList
		 
		/// <summary>
		/// Returns an empty list, so no child collections are exposed as hierarchical properties.
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> work = new System.Collections.Generic.List<esPropertyDescriptor>();
			 
			return work;
		}
		
		#endregion
		
		/// <summary>
		/// The three save-key hooks do nothing for this entity.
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

		public TblElevation()
		{
		}
		
		public TblElevation(DataRow row)
			: base(row)
		{
		}
	
		#region IMetadata

		protected override IMetadata Meta
		{
			get { return TblElevationMetadata.Meta(); }
		}
		
		#endregion
		
		#region Dynamic Query Get Factory
		override protected esTblElevationQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new TblElevationQuery();
				this.InitQuery(query);			
			}			
			return query;
		}
		#endregion
		
		[BrowsableAttribute( false )]
		public TblElevationQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new TblElevationQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		public void QueryReset()
		{
			query = null;
		}
		
		
		/// <summary>
		/// Replaces any cached query with the caller's and attaches this entity's load callback and
		/// connection to it. It then returns the result of loading it; Query hands back this same
		/// instance because the field is no longer null.
		/// </summary>
		public bool Load(TblElevationQuery query)
		{	
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		

		#region Private Methods
						
		private TblElevationQuery query = null;
		
		#endregion
	}
}
