/*
 * Concrete single-row entity for permissions tombstones, built on esPermissionsTombstones, which
 * holds the columns and the load logic. It plugs in the shared PermissionsTombstonesMetadata
 * instance and owns one cached PermissionsTombstonesQuery. The Query property creates and wires
 * that query on demand, QueryReset drops it, and Load adopts a query from the caller. Wiring
 * through InitQuery sends loaded rows back into this entity. It has no hierarchical properties and
 * copies no keys around a save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("PermissionsTombstones ({Id})")]
	public class PermissionsTombstones : esPermissionsTombstones
	{
		private PermissionsTombstonesQuery query;

		/// <summary>
		/// An empty list means the entity exposes no child or related-entity properties.
		/// </summary>
		override protected List<EntitySpaces.Core.esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<EntitySpaces.Core.esPropertyDescriptor> props = new List<EntitySpaces.Core.esPropertyDescriptor>();

			return props;
		}
		
		/// <summary>
		/// This hook and the two below are left empty, so no keys are copied to or from related
		/// entities before or after a save.
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{
		}
		
		override protected void ApplyPostSaveKeys()
		{
		}

		override protected void ApplyPostOneSaveKeys()
		{
		}
		
		public PermissionsTombstones()
		{
		}		
		public PermissionsTombstones(System.Data.DataRow row)
			: base(row)
		{
		}
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return AldaVio.ProjectFile.DAL.PermissionsTombstonesMetadata.Meta();
			}
		}
		
	
        /// <summary>
        /// Starts a fresh query on each call and caches it as the entity's query, so no old
        /// conditions carry over.
        /// </summary>
        override protected esPermissionsTombstonesQuery GetDynamicQuery()
		{
            this.QueryReset();
            if (this.query == null)
            {
                this.query = new PermissionsTombstonesQuery();
                this.InitQuery(query);
            }
			return this.query;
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
        /// Replaces any cached query with the caller's and wires its load callback and connection
        /// to this entity. The Query getter then returns that same object, because the field is no
        /// longer null.
        /// </summary>
        public bool Load(PermissionsTombstonesQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }
		#endregion

	}
}
