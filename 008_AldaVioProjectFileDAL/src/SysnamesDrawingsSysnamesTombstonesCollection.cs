/*
 * Concrete collection of tombstone rows that adds typed access on top of its abstract base. It
 * supplies the metadata and creates entities both from data rows and from scratch. It keeps one
 * lazily created query in _query, which GetDynamicQuery, Query and Load share. It also offers
 * typed enumeration and an implicit conversion to a List. AddNew and FindByPrimaryKey cast the
 * base results to the tombstone type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("SysnamesDrawingsSysnamesTombstonesCollection")]
    public class SysnamesDrawingsSysnamesTombstonesCollection : esSysnamesDrawingsSysnamesTombstonesCollection, IEnumerable<SysnamesDrawingsSysnamesTombstones>
    {
        public SysnamesDrawingsSysnamesTombstonesCollection()
        {

        }

        /// <summary>
        /// Copies the entity references into a new List. The entities themselves are shared with
        /// the collection, not duplicated.
        /// </summary>
        public static implicit operator List<SysnamesDrawingsSysnamesTombstones>(SysnamesDrawingsSysnamesTombstonesCollection coll)
        {
            List<SysnamesDrawingsSysnamesTombstones> list = new List<SysnamesDrawingsSysnamesTombstones>();
        
            foreach (SysnamesDrawingsSysnamesTombstones emp in (IEnumerable<SysnamesDrawingsSysnamesTombstones>)coll)
            {
                list.Add(emp);
            }
                    
            return list;
        }

	
        #region IEnumerable<SysnamesDrawingsSysnamesTombstones> Members

        /// <summary>
        /// Each item is converted with an as cast, so an item of another type comes out as null
        /// instead of throwing.
        /// </summary>
        IEnumerator<SysnamesDrawingsSysnamesTombstones> IEnumerable<SysnamesDrawingsSysnamesTombstones>.GetEnumerator()
        {
            foreach (object obj in (IEnumerable)this)
            {
                yield return obj as SysnamesDrawingsSysnamesTombstones;
            }
        }

        #endregion

        #region Protected Internal Overrides: GetInsertCommand, GetUpdateCommand, GetDeleteCommand, CreateEntity, Metadata, DynamicQuery

        protected override IMetadata Meta
        {
            get { return SysnamesDrawingsSysnamesTombstonesMetadata.Meta(); }
        }

        /// <summary>
        /// Unlike the single entity's override, this one does not reset first, so an existing query
        /// and its conditions are reused.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (_query == null)
            {
                _query = new SysnamesDrawingsSysnamesTombstonesQuery();
                InitQuery(_query);
            }
                return _query;
        }

        /// <summary>
        /// Wraps a row the base collection has already loaded; the row constructor passes it to the
        /// entity base.
        /// </summary>
        protected override esEntity CreateEntityForCollection(System.Data.DataRow row)
        {
            return new SysnamesDrawingsSysnamesTombstones(row);
        }

        protected override esEntity CreateEntity()
        {
            return new SysnamesDrawingsSysnamesTombstones();
        }	

        
        #endregion

        #region Public "Query" Functionality

        [BrowsableAttribute( false )]
        public SysnamesDrawingsSysnamesTombstonesQuery Query
        {
            get
            {
                if (_query == null)
                {
                    _query = new SysnamesDrawingsSysnamesTombstonesQuery();
                    InitQuery(_query);
                }

                return _query;
            }
        }

        public void QueryReset()
        {
            _query = null;
        }

        /// <summary>
        /// Replaces the cached query with the caller's one and hooks it to this collection, so the
        /// loaded table fills this collection.
        /// </summary>
        public bool Load(SysnamesDrawingsSysnamesTombstonesQuery query)
        {
            _query = query;
            this.InitQuery(_query);
            return Query.Load();
        }

        #endregion

        #region Casting Helper Methods

        public SysnamesDrawingsSysnamesTombstones AddNew()
        {
            // The as cast yields null if the base returns an entity of another type.
            SysnamesDrawingsSysnamesTombstones entity = this.AddNewEntity() as SysnamesDrawingsSysnamesTombstones;

            return entity;
        }

        public SysnamesDrawingsSysnamesTombstones FindByPrimaryKey(System.Guid id)
        		{
			// Yields null when the base finds nothing or finds an object of another type.
			return base.FindByPrimaryKey(id) as SysnamesDrawingsSysnamesTombstones;
		}
		#endregion
        
        /// <summary>
        /// Null until first use; QueryReset sets it back to null so the next access starts a clean
        /// query.
        /// </summary>
        private SysnamesDrawingsSysnamesTombstonesQuery _query = null;
    }
}
