/*
 * Represents one row of the Users_tombstones table as a loadable entity, building on
 * esUsersTombstones for the column properties and on UsersTombstonesMetadata for the column and
 * provider definitions. It keeps one cached UsersTombstonesQuery. GetDynamicQuery always discards
 * that query and builds a fresh one, while the Query property and Load reuse or replace it.
 * InitQuery hooks each query so that its results fill this entity.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.ComponentModel;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'Users_tombstones' table
	/// </summary>

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("UsersTombstones ({Id})")]
	public class UsersTombstones : esUsersTombstones
	{
        #region GetHierarchicalProperties

        /// <summary>
        /// No related entities are exposed, so the list stays empty.
        /// </summary>
        override protected List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

            return props;
        }
        #endregion

        #region PreSave

        /// <summary>
        /// No keys are copied before or after a save; this hook and the two post-save hooks below
        /// do nothing.
        /// </summary>
        override protected void ApplyPreSaveKeys()
        {

        }

        #endregion

        #region PostSave
        #region PostOneSave

        override protected void ApplyPostOneSaveKeys()
        {

        }

        #endregion

        #region PostThreeSave

        override protected void ApplyPostSaveKeys()
        {

        }
        #endregion
		#endregion

        #region Housekeeping methods

        public UsersTombstones()
        {
        }

        public UsersTombstones(DataRow row): base(row) { }

        override protected IMetadata Meta
        {
            get
            {
                return UsersTombstonesMetadata.Meta();
            }
         
        }
        #endregion

		#region Query Logic
        private UsersTombstonesQuery query;		
        
        /// <summary>
        /// Clearing first means each call starts from a new query, so conditions added by an
        /// earlier primary-key lookup never carry over.
        /// </summary>
        protected override esUsersTombstonesQuery GetDynamicQuery()
        {
            this.QueryReset();
            if (this.query == null)
            {
                this.query = new UsersTombstonesQuery();
                this.InitQuery(query);
            }

            return this.query;
        }

		[BrowsableAttribute( false )]
		public UsersTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new UsersTombstonesQuery();
					base.InitQuery(this.query);
				}
				return this.query;
			}
		}
		
        public void QueryReset()
        {
			this.query = null;			
        }

		/// <summary>
		/// The caller's query replaces the cached one and is hooked to this entity, so Query then
		/// returns it and the result is whatever its Load returns.
		/// </summary>
		public bool Load(UsersTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
    }
}
