/*
 * Entity for one project summary row on top of the esTblProjectSummary base. It keeps one lazily
 * created TblProjectSummaryQuery that GetDynamicQuery, Query and Load all share, so filters set
 * through Query are the ones that get loaded. Its metadata comes from the static
 * TblProjectSummaryMetadata instance, and the hierarchy and save-key hooks add nothing.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("TblProjectSummary ()")]
	public class TblProjectSummary : esTblProjectSummary
	{
        /// <summary>
        /// Query shared by GetDynamicQuery, Query and Load; null until first needed or after
        /// QueryReset.
        /// </summary>
        private AldaVio.OldProject.DAL.TblProjectSummaryQuery query;
		#region GetHierarchicalProperties ...

		/// <summary>
		/// Builds a new empty list on each call, so this entity exposes no hierarchical child
		/// properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		#endregion GetHierarchicalProperties ...

		#region ApplyPreSaveKeys/ApplyPostSaveKeys/ApplyPostOneSaveKeys

		/// <summary>
		/// Empty, as are the two hooks below: no key values are copied before or after a save.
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

		#endregion ApplyPreSaveKeys/ApplyPostSaveKeys/ApplyPostOneSaveKeys

        public TblProjectSummary()
        {
        }

        /// <summary>
        /// Wraps an existing DataRow; the collection uses this for each row of a loaded table.
        /// </summary>
        public TblProjectSummary(DataRow row) : base(row)
        {
        }

        protected override IMetadata Meta
        {
            get { return AldaVio.OldProject.DAL.TblProjectSummaryMetadata.Meta(); }
        }

        /// <summary>
        /// Creates and initialises the query on the first call and returns that same instance
        /// afterwards; Query makes the same check, so both paths share one query.
        /// </summary>
        protected override esTblProjectSummaryQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new AldaVio.OldProject.DAL.TblProjectSummaryQuery();
                InitQuery(this.query);
            }
            return this.query;
        }

        #region Query Logic

        [BrowsableAttribute(false)]
        public AldaVio.OldProject.DAL.TblProjectSummaryQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new AldaVio.OldProject.DAL.TblProjectSummaryQuery();
                    InitQuery(this.query);
                }
                return this.query;
            }
        }

        /// <summary>
        /// Once the reference is dropped, the next Query or GetDynamicQuery call builds a fresh
        /// query without the old conditions.
        /// </summary>
        public void QueryReset()
        {
            this.query = null;
        }
        /// <summary>
        /// Replaces the shared query with the caller's, binds it through InitQuery, then loads;
        /// Query returns that same instance because the field is no longer null.
        /// </summary>
        public bool Load(TblProjectSummaryQuery query)
        {
            this.query = query;
            InitQuery(this.query);
            return Query.Load();
        }
        #endregion Query Logic
    }
}
