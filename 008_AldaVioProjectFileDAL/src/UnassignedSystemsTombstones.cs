/*
 * Concrete tombstone entity that ties esUnassignedSystemsTombstones to its metadata and to
 * UnassignedSystemsTombstonesQuery. It reports no hierarchical children and copies no keys before
 * or after a save.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("UnassignedSystemsTombstones ({Id})")]
	public class UnassignedSystemsTombstones : esUnassignedSystemsTombstones
	{
		/// <summary>
		/// Returns an empty list, so no hierarchical child properties are exposed for this entity.
		/// </summary>
		protected override List< esPropertyDescriptor > GetHierarchicalProperties()
		{
			List< esPropertyDescriptor > props = new List< esPropertyDescriptor >();
			
												
			return props;
		}
		
		#region Foreign Keys

		protected override void ApplyPreSaveKeys()
		{
		}

		#endregion

    protected override void ApplyPostSaveKeys()
    {
    }

    protected override void ApplyPostOneSaveKeys()
    {
    }

		#region Constructors
        public UnassignedSystemsTombstones() {}
        public UnassignedSystemsTombstones(DataRow row) : base(row) {}
        #endregion

        #region IEntity Metadata
		protected override IMetadata Meta
		{
			get
			{
				return UnassignedSystemsTombstonesMetadata.Meta();
			}
		}
		#endregion

		protected override esUnassignedSystemsTombstonesQuery GetDynamicQuery()
		{
            // A fresh query is started on each call, so conditions from an earlier load do not
            // carry over.
            this.QueryReset();
            // After the reset above, this check always succeeds. The query the Query property
            // handed out earlier is dropped, and a new one is created and wired to this entity.
            if (this.query == null)
            {
                this.query = new UnassignedSystemsTombstonesQuery();
                this.InitQuery(query);
            }

            return this.query;
        }    
    
        #region Dynamic Query
        [BrowsableAttribute( false )]
        public UnassignedSystemsTombstonesQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new UnassignedSystemsTombstonesQuery();
                    base.InitQuery(query);            
                }

                return this.query;
            }
        }

        public void QueryReset()
        {
            this.query = null;
        }
        
        /// <summary>
        /// The passed query replaces any current one and is wired to this entity before loading, so
        /// its results populate this entity. Query then returns that same object, because it is no
        /// longer null.
        /// </summary>
        public bool Load(UnassignedSystemsTombstonesQuery query)
        {
			this.query = query;
            base.InitQuery(this.query);
            return this.Query.Load();
        }

        private UnassignedSystemsTombstonesQuery query;
		#endregion
	}
}
