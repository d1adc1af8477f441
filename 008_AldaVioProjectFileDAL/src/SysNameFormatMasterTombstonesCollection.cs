/*
 * A typed collection of SysNameFormatMasterTombstones entities, built on the EntitySpaces
 * collection base. One query object is created lazily and reused until QueryReset clears it.
 * InitQuery binds that query to this collection's connection and load callback, and Load swaps in
 * a caller's query the same way. Entity creation, typed enumeration, list conversion and key
 * lookup all narrow base objects with as-casts.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;
using System.ComponentModel;
using System.Transactions;
using System.Collections;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType("SysNameFormatMasterTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class SysNameFormatMasterTombstonesCollection : esSysNameFormatMasterTombstonesCollection, IEnumerable<SysNameFormatMasterTombstones>
	{
        public SysNameFormatMasterTombstonesCollection()
        {
        }

		/// <summary>
		/// Each conversion copies the entity references into a new List. The list is separate from
		/// the collection, so later adds or removals on either side do not show in the other.
		/// </summary>
		public static implicit operator List<SysNameFormatMasterTombstones>(SysNameFormatMasterTombstonesCollection coll)
		{
			List<SysNameFormatMasterTombstones> list = new List<SysNameFormatMasterTombstones>();
			
			foreach (SysNameFormatMasterTombstones emp in (IEnumerable<SysNameFormatMasterTombstones>)coll)
				list.Add(emp);
				
			return list; 
		}
		#region IEnumerable<SysNameFormatMasterTombstones> Members
																													
		/// <summary>
		/// Wraps the untyped enumerator. Because of the as-cast, an item of another type would come
		/// through as null instead of throwing.
		/// </summary>
		IEnumerator<SysNameFormatMasterTombstones> IEnumerable<SysNameFormatMasterTombstones>.GetEnumerator()
		{
			foreach (object emp in (IEnumerable)this)
				yield return emp as SysNameFormatMasterTombstones;
		}
		
		#endregion
		
        /// <summary>
        /// GetDynamicQuery and the Query property share this field, so both return the same
        /// instance until QueryReset or Load replaces it.
        /// </summary>
        private SysNameFormatMasterTombstonesQuery query;
        #region Query Logic

        protected override IMetadata Meta
        {
            get { return SysNameFormatMasterTombstonesMetadata.Meta(); }
        }

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SysNameFormatMasterTombstonesQuery();
				// InitQuery has to run before the query is used. It sends the results into this
				// collection through OnQueryLoaded and gives the query this collection's
				// connection.
				this.InitQuery(query);
			}
			return this.query;
		}
		#endregion

        protected override esEntity CreateEntityForCollection(DataRow row)
        {
            return new SysNameFormatMasterTombstones(row);
        }

        protected override esEntity CreateEntity()
        {
            return new SysNameFormatMasterTombstones();
        }

		#region Public Properties
		
		[BrowsableAttribute( false )]
		public SysNameFormatMasterTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SysNameFormatMasterTombstonesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		#endregion

		#region Public Methods
		
		/// <summary>
		/// Drops the stored query. The next access through Query or GetDynamicQuery builds a fresh
		/// one, so conditions from an earlier load are not reused.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		
		/// <summary>
		/// Loads this collection with is equal to the supplied SysNameFormatMasterTombstonesQuery
		/// </summary>
		/// <param name="query"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public bool Load(SysNameFormatMasterTombstonesQuery query)
		{
			// The caller's query replaces any stored one and is rebound to this collection before
			// loading. The Query property then just returns it, since it is no longer null.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Creates a new SysNameFormatMasterTombstones object and adds it to this collection.
		/// </summary>
		/// <returns>Returns a reference to the newly created SysNameFormatMasterTombstones object.</returns>
		public SysNameFormatMasterTombstones AddNew()
		{
			SysNameFormatMasterTombstones entity = base.AddNewEntity() as SysNameFormatMasterTombstones;
			
			return entity;
		}

		 
		#endregion
		
		#region Find By Primary Key
		
		/// <summary>
		/// Finds a SysNameFormatMasterTombstones by its primary key.
		/// </summary>
		/// <param name="id"></param>
		/// <returns>Returns either a SysNameFormatMasterTombstones object or null if not found.</returns>
		public SysNameFormatMasterTombstones FindByPrimaryKey(Guid id)
		{
			return base.FindByPrimaryKey(id) as SysNameFormatMasterTombstones;
		}
		
		#endregion
		
	}
}
