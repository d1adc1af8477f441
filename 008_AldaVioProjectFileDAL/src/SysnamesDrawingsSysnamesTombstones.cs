/*
 * Concrete entity for the SysnamesDrawingsSysnamesTombstones table, built on the abstract base
 * that holds its column properties and load logic. It supplies the metadata and a single cached
 * query object, _queryView, which Query, GetDynamicQuery, Load and QueryReset all share. Every
 * query is hooked up through the base's InitQuery. When the query loads, its results therefore
 * fill this entity, and a result of more than one row throws an error. The hierarchical-property
 * and save-key hooks are overridden but do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// Encapsulates the 'SysnamesDrawingsSysnamesTombstones' table
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("SysnamesDrawingsSysnamesTombstones ({Id})")]
    public class SysnamesDrawingsSysnamesTombstones : esSysnamesDrawingsSysnamesTombstones
    {
        #region Static Quick Access Methods
        #endregion

        #region Object Hierarchical Properties
        #endregion

        #region Object Hierarchical Methods

        #endregion

        #region Object Hierarchical Events
        #endregion

        #region Collections
        #endregion

        #region DB Notifications

        /// <summary>
        /// Returns an empty list, so the entity exposes no hierarchical properties.
        /// </summary>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            #region HierarchicalProperties    
            #endregion
            return props;
        }

        #endregion

        #region Apply Extra DB Logic

        /// <summary>
        /// Empty hook; no keys are copied before a save. The two hooks below are empty as well.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            #region ApplyPreSaveKeys
                        
            #endregion
        }

        protected override void ApplyPostSaveKeys()
        {                
            #region ApplyPostSaveKeys
                        
            #endregion
        }
    
        protected override void ApplyPostOneSaveKeys()
        {
            #region ApplyPostOneSaveKeys
                        
            #endregion
        }
        #endregion

        #region Object Events
        #endregion

        #region Constructors

        public SysnamesDrawingsSysnamesTombstones()
        {			
        }

        /// <summary>
        /// Builds the entity over an existing row; the collection uses this when it materializes
        /// rows.
        /// </summary>
        public SysnamesDrawingsSysnamesTombstones(DataRow row) : base(row)
        {
        }

        #endregion

		#region Protected Internal Overrides: Metadata, DynamicQuery, HierarchicalProperties
        protected override IMetadata Meta
        {
            get { return SysnamesDrawingsSysnamesTombstonesMetadata.Meta(); }
        }

        /// <summary>
        /// Starts a fresh query on each call and caches it as the entity's query, so no old
        /// conditions carry over.
        /// </summary>
        protected override esSysnamesDrawingsSysnamesTombstonesQuery GetDynamicQuery()
        {
            // Because the reset nulls the field, the check below always creates a new query here;
            // the base class's LoadByPrimaryKeyDynamic adds its Id condition to this empty query.
            this.QueryReset();
            if (this._queryView == null)
            {
                this._queryView = new SysnamesDrawingsSysnamesTombstonesQuery();
                this.InitQuery(this._queryView);
            }

            return this._queryView;
        }

		#endregion
		#region Public "Query" Functionality
        /// <summary>
        /// Returns the same query on every access, so conditions added through it accumulate until
        /// QueryReset is called.
        /// </summary>
        [BrowsableAttribute( false )]
        public SysnamesDrawingsSysnamesTombstonesQuery Query
        {
            get
            {
                if (this._queryView == null)
                {
                    this._queryView = new SysnamesDrawingsSysnamesTombstonesQuery();
                    this.InitQuery(this._queryView);
                }

                return this._queryView;
            }
        }

        public void QueryReset()
        {
            this._queryView = null;            
        }

        /// <summary>
        /// Adopts the caller's query and wires it to this entity before loading it. Without
        /// InitQuery, the results would not reach OnQueryLoaded and the entity would stay empty.
        /// </summary>
        public bool Load(SysnamesDrawingsSysnamesTombstonesQuery query)
        {
            this._queryView = query;
            InitQuery(this._queryView);
            return this.Query.Load();
        }

        #endregion
        
        #region Private Methods

        #endregion

        #region Private Members
        /// <summary>
        /// Shared by Query, GetDynamicQuery, Load and QueryReset; null means the next access
        /// creates a fresh query.
        /// </summary>
        private SysnamesDrawingsSysnamesTombstonesQuery _queryView = null;
        #endregion
    }
}
