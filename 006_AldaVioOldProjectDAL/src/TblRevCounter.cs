/*
 * Single-row entity for the revision counter table. It builds its dynamic query lazily, caches it
 * in one field, and wires it through the inherited InitQuery so that loading the query fills this
 * entity. GetDynamicQuery, Query and Load all share that field, and QueryReset drops it so the
 * next access starts a fresh query.
 */
using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblRevCounter ({RevID})")]
	public class TblRevCounter : esTblRevCounter
	{
		/// <summary>
		/// Shared by GetDynamicQuery, Query and Load; null until first use or after QueryReset.
		/// </summary>
		TblRevCounterQuery query;
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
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

		#region Constructors
		public TblRevCounter() : base()
		{
		}
		
		public TblRevCounter(DataRow row) : base(row) 
		{
		}
		#endregion
		
		#region IMetadata
		protected override IMetadata Meta
		{
			get
			{
				return TblRevCounterMetadata.Meta();
			}
		}

		protected override esTblRevCounterQuery GetDynamicQuery()
		{
            if (this.query == null)
            {
                this.query = new TblRevCounterQuery();
                this.InitQuery(this.query);
            }
			return this.query;
		}

		
		#endregion

		[BrowsableAttribute(false)]
		public TblRevCounterQuery Query
		{
			get
			{
                if (this.query == null)
                {
                    this.query = new TblRevCounterQuery();
                    this.InitQuery(this.query);
                }

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces the cached query with the caller's one and wires it before loading, so the
		/// results land in this entity rather than in a query built earlier.
		/// </summary>
		public bool Load(TblRevCounterQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
	}
}
