/*
 * Represents one row of the DefaultDisplaySettings tombstone table by tying the generated base
 * entity to its metadata and to a typed query object. The entity keeps a single query in its query
 * field. The Query property creates it on first use, QueryReset drops it, and Load swaps in a
 * query the caller built. Each new or swapped-in query passes through InitQuery, so its results
 * flow back into this entity when it loads. The save-key hooks and the hierarchy list are left
 * empty, so no keys are copied to or from related objects.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("DefaultDisplaySettingsTombstones ({Id})")]
	public class DefaultDisplaySettingsTombstones : esDefaultDisplaySettingsTombstones
	{
		#region esDefaultDisplaySettingsTombstonesQuery

		/// <summary>
		/// Shared by Query, GetDynamicQuery, QueryReset and Load; null means no query has been
		/// built since the last reset.
		/// </summary>
		private DefaultDisplaySettingsTombstonesQuery query;				
		#endregion

		#region Hierarchical Properties
		
        /// <summary>
        /// An empty list means this entity exposes no child collections as hierarchical properties.
        /// </summary>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            return props;
        }
	
		#endregion

        #region ApplyPreSaveKeys Method
 
        protected override void ApplyPreSaveKeys()
        {
        }
        #endregion

        #region ApplyPostSaveKeys Method
 
        protected override void ApplyPostSaveKeys()
        {
        }
        #endregion

        #region ApplyPostOneSaveKeys Method
 
        protected override void ApplyPostOneSaveKeys()
        {
        }
        #endregion

		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>		
		public DefaultDisplaySettingsTombstones()
		{
		}

		/// <summary>
		/// Used internally to fill in the _row data
		/// </summary>
		/// <param name="row">The DataRow for the internal data used by this Entity</param>
		public DefaultDisplaySettingsTombstones(DataRow row)
			: base(row)
		{
		}
		#endregion
		
		#region Properties	

		protected override IMetadata Meta
		{
			get
			{
				return DefaultDisplaySettingsTombstonesMetadata.Meta();
			}
		}
		#endregion		
		
		#region QueryReset Methods
		protected override esDefaultDisplaySettingsTombstonesQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			if(this.query == null)
			{
				this.query = new DefaultDisplaySettingsTombstonesQuery();
			    // InitQuery hooks up the load callback and the connection, so a query loaded
			    // through LoadByPrimaryKeyDynamic fills this entity.
			    this.InitQuery(query);
			}

			return this.query;
		}
		#endregion
				
		#region Query Logic

		[BrowsableAttribute(false)]
		public DefaultDisplaySettingsTombstonesQuery Query
		{
			get
			{				
				if(this.query == null)
				{
					this.query = new DefaultDisplaySettingsTombstonesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(DefaultDisplaySettingsTombstonesQuery query)
		{
			// The caller's query replaces any stored one and is wired to this entity before Query
			// returns it, so the Load call below runs that same query.
			this.query = query;
			this.InitQuery(this.query);			
			return this.Query.Load();
		}
	
		#endregion
	}
}
