/*
 * Concrete collection of PermissionsTombstones entities, built on
 * esPermissionsTombstonesCollection. It keeps one PermissionsTombstonesQuery until QueryReset
 * clears it, so conditions added through Query stay in place between calls; Load swaps in a query
 * from the caller. InitQuery hooks the query up so that loaded rows populate this collection.
 * CreateEntityForCollection wraps each DataRow in a PermissionsTombstones. The typed members
 * (AddNew, FindByPrimaryKey, the generic enumerator and the List conversion) cast the base's
 * esEntity results to PermissionsTombstones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("PermissionsTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class PermissionsTombstonesCollection : esPermissionsTombstonesCollection, IEnumerable<PermissionsTombstones>
	{
		private PermissionsTombstonesQuery query;

        [System.Diagnostics.DebuggerNonUserCode()]
        public static implicit operator List<PermissionsTombstones>(PermissionsTombstonesCollection coll)
        {
            List<PermissionsTombstones> list = new List<PermissionsTombstones>();

            foreach (PermissionsTombstones emp in coll)
                list.Add(emp);

            return list;
        }		
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return AldaVio.ProjectFile.DAL.PermissionsTombstonesMetadata.Meta();
			}
		}			

	
        #region esGetDynamicQuery

        /// <summary>
        /// Unlike the entity's version, this does not reset first; an existing query is returned as
        /// it is, with its conditions.
        /// </summary>
        override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
            if (this.query == null)
            {
                this.query = new PermissionsTombstonesQuery();
                this.InitQuery(query);
            }
			return this.query;
		}
		#endregion


        /// <summary>
        /// Wraps an existing DataRow in a typed entity; CreateEntity below makes an entity that has
        /// no row yet.
        /// </summary>
        override protected EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
        {
            return new PermissionsTombstones(row);
        }

        override protected EntitySpaces.Core.esEntity CreateEntity()
        {
            return new PermissionsTombstones();
        }	
        

		#region Query Logic
        [BrowsableAttribute(false)] 
        public PermissionsTombstonesQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new PermissionsTombstonesQuery();
                    this.InitQuery(query);
                }

                return this.query;
            }
        }
        
        public void QueryReset()
        {
            this.query = null;
        }

        /// <summary>
        /// Adopts the caller's query and points its load callback at this collection, whose
        /// OnQueryLoaded fills the collection and reports true when at least one row came back.
        /// </summary>
        public bool Load(PermissionsTombstonesQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }	

        #endregion

		#region IEnumerable<PermissionsTombstones> Members

        /// <summary>
        /// Added new <see cref="PermissionsTombstones"/> entity to the collection.
        /// </summary>
        /// <returns>The created <see cref="PermissionsTombstones"/> entity to the collection</returns>
        public new PermissionsTombstones AddNew()
        {
            PermissionsTombstones coEntity = base.AddNewEntity() as PermissionsTombstones;
            return coEntity;
        }

          /// <summary>
        /// Gets the <see cref="PermissionsTombstones"/> instance from this collection that has the given primary key.
        /// </summary>
        /// <param name="id">The value of the primary key to search for.</param>
        /// <returns>The <see cref="PermissionsTombstones"/> instance from this collection that has the given primary key.</returns>
        public PermissionsTombstones FindByPrimaryKey(System.Guid id)
        {
            return base.FindByPrimaryKey(id) as PermissionsTombstones;
        }

		/// <summary>
		/// Each base entity is cast with as, so an element of another type would be yielded as null
		/// rather than throwing.
		/// </summary>
		IEnumerator<PermissionsTombstones> IEnumerable<PermissionsTombstones>.GetEnumerator()
		{
			foreach (esEntity entity in (System.Collections.IEnumerable)this)
			{
				yield return entity as PermissionsTombstones;
			}
		}
		
		#endregion			
	}
}
