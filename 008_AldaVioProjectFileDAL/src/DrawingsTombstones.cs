/*
 * Concrete single-row drawings tombstone entity that adds the typed query plumbing to
 * esDrawingsTombstones. A query is created lazily and hooked through InitQuery, so loading it
 * fills this entity's row through OnQueryLoaded. QueryReset drops the cached query, and the next
 * access starts with one that has no conditions.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("DrawingsTombstones ({Id})")]
    public class DrawingsTombstones : esDrawingsTombstones
    {
        #region Query Logic
        /// <summary>
        /// Shared by Query, Load and GetDynamicQuery; it is null until first use and again after
        /// QueryReset.
        /// </summary>
        DrawingsTombstonesQuery query;
        /// <summary>
        /// Starts a fresh query on each call and caches it as the entity's query, so no old
        /// conditions carry over.
        /// </summary>
        protected override esDrawingsTombstonesQuery GetDynamicQuery()
        {
            this.QueryReset();
            if(this.query == null)
            {
                query = new DrawingsTombstonesQuery();
                // Because the query was just cleared, a LoadByPrimaryKey call never combines its
                // key condition with conditions added earlier through Query.
                this.InitQuery(query);
            }
            return query;
        }
        #endregion        
    
        /// <summary>
        /// Returns an empty list, so this entity reports no hierarchical properties.
        /// </summary>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
      
            return props;
        }    

		protected override void ApplyPreSaveKeys() {  }		

		protected override void ApplyPostSaveKeys() {  }		

		protected override void ApplyPostOneSaveKeys() {  }		
	
        public DrawingsTombstones() : base() {  }
        public DrawingsTombstones(DataRow row) : base(row) {  }

        protected override IMetadata Meta
        {
            get 
            {
                return DrawingsTombstonesMetadata.Meta();
            }
        }


		#region Query Logic
		[BrowsableAttribute( false )]
		public DrawingsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DrawingsTombstonesQuery();
					this.InitQuery(query);
				}

				return query;	
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(DrawingsTombstonesQuery query)
		{
			// Adopts the caller's query as the cached one, so conditions built on it before the
			// call apply to this load.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
    }
}
