/*
 * Holds a set of Users_tombstones rows as UsersTombstones entities and loads them through a cached
 * UsersTombstonesQuery. The base collection calls CreateEntityForCollection for each loaded
 * DataRow and CreateEntity for AddNew, so both factories must return UsersTombstones. The typed
 * members then cast the base results back with as. Query, QueryReset and Load share the one query
 * field, and GetDynamicQuery reuses that field rather than clearing it.
 */
using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("UsersTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class UsersTombstonesCollection : esUsersTombstonesCollection, IEnumerable<UsersTombstones>
	{
		public UsersTombstonesCollection()
		{

		}

        /// <summary>
        /// Copies the current items into a new list; later changes to the collection are not
        /// reflected in it.
        /// </summary>
        public static implicit operator List<UsersTombstones>(UsersTombstonesCollection coll)
        {
            List<UsersTombstones> list = new List<UsersTombstones>();
            
            foreach (UsersTombstones emp in coll)
	            list.Add(emp);
		        
            return list; 
        }

		#region Housekeeping methods
        override protected IMetadata Meta
        {
            get
            {
                return UsersTombstonesMetadata.Meta();
            }
        }

        /// <summary>
        /// Unlike the entity's version this does not reset first, so a cached query and its
        /// conditions are handed back as they are.
        /// </summary>
        override protected esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new UsersTombstonesQuery();
                this.InitQuery(query);
            }
            return query;
        }

        override protected esEntity CreateEntityForCollection(DataRow row)
        {
            return new UsersTombstones(row);
        }

        override protected esEntity CreateEntity()
        {
            return new UsersTombstones();
        }
		#endregion

        #region Query Logic
        private UsersTombstonesQuery query;		
        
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

		public bool Load(UsersTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}		

		#endregion

        #region AddNew

        public UsersTombstones AddNew()
        {
            // The as cast yields null if the base returns anything other than a UsersTombstones.
            UsersTombstones entity = base.AddNewEntity() as UsersTombstones;

            return entity;
        }

        #endregion

        #region IEnumerable<UsersTombstones> Members

        IEnumerator<UsersTombstones> IEnumerable<UsersTombstones>.GetEnumerator()
        {
            // Walks the non-generic enumerator and casts each item, which throws
            // InvalidCastException if an item is not a UsersTombstones.
            foreach (UsersTombstones obj in (System.Collections.IEnumerable)this)
            {
                yield return obj;
            }
        }

        #endregion

        #region FindByPrimaryKey
        /// <summary>
        /// 	Finds an esUsersTombstones object by primary key
        /// </summary>
        public UsersTombstones FindByPrimaryKey(System.Guid id)
        {
            // The as cast gives null when the base returns null or a different type.
            return base.FindByPrimaryKey(id) as UsersTombstones;
        }
        #endregion

	}
}
