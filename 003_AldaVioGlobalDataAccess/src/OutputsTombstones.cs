/*
 * Binds the OutputsTombstones entity to its metadata and keeps one lazily built query in the
 * private query field. GetDynamicQuery, the Query property and Load all read or replace that
 * field, so conditions added through one path stay on the object the others return until
 * QueryReset clears it.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("OutputsTombstones ({Id})")]
    public class OutputsTombstones : esOutputsTombstones {

		/// <summary>
		/// Returns an empty list, so the entity exposes no hierarchical properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		#region ApplyPreSaveKeys
		protected override void ApplyPreSaveKeys()
		{
	
		}
		#endregion
	
		#region ApplyPostSaveKeys
		protected override void ApplyPostSaveKeys()
		{

		}
		#endregion
	
		#region ApplyPostOneSaveKeys
		protected override void ApplyPostOneSaveKeys()
		{
		
		}
		#endregion

		#region Constructors
		public OutputsTombstones() : base() { }

		public OutputsTombstones(System.Data.DataRow row) : base(row) { }
		#endregion

		#region Properties

		protected override EntitySpaces.Interfaces.IMetadata Meta
        {
            get { return OutputsTombstonesMetadata.Meta(); }
        }
	
		#endregion
	
		#region Query Logic
        /// <summary>
        /// Builds and wires the query on first use. InitQuery routes loaded rows back into this
        /// entity through OnQueryLoaded and gives the query the entity's connection.
        /// </summary>
        protected override esOutputsTombstonesQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new OutputsTombstonesQuery();
                this.InitQuery(query);
            }
            return this.query;
        }

        private OutputsTombstonesQuery query;
        #endregion
    
        #region Query Properties
        [System.ComponentModel.Browsable(false)]
        public OutputsTombstonesQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new OutputsTombstonesQuery();
                    InitQuery(this.query);
                }
                return this.query;
            }
        }

        /// <summary>
        /// Dropping the reference makes the next Query or GetDynamicQuery call build a fresh query,
        /// which discards any earlier Where clauses.
        /// </summary>
        public void QueryReset()
        {
            this.query = null;
        }

        /// <summary>
        /// The supplied query replaces the cached one and is rewired with InitQuery, so its results
        /// populate this entity. The return value is whatever the query's Load reports.
        /// </summary>
        public bool Load(OutputsTombstonesQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }
		#endregion	

    }
}
