/*
 * Gives typed access to a set of CableNoFormatDetailTombstones entities loaded through
 * EntitySpaces. One query object is created lazily and kept in a field. GetDynamicQuery, Query and
 * Load each pass it to the base class's InitQuery, which points its load callback at this
 * collection. CreateEntityForCollection wraps a DataRow in an entity, while CreateEntity makes an
 * empty one. QueryReset drops the stored query so the next access builds a new one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("CableNoFormatDetailTombstonesCollection")]
	public class CableNoFormatDetailTombstonesCollection : esCableNoFormatDetailTombstonesCollection, IEnumerable<CableNoFormatDetailTombstones>
	{
		/// <summary>
		/// GetDynamicQuery, Query and Load all share this field. GetDynamicQuery reuses it here
		/// instead of resetting it first, so conditions added to it stay until QueryReset is
		/// called.
		/// </summary>
		private CableNoFormatDetailTombstonesQuery query;
		
		public CableNoFormatDetailTombstonesCollection()
		{

		}
		
		/// <summary>
		/// Copies each entity reference into a new List, so adding to or removing from the list
		/// does not change the collection. A null collection throws in the foreach.
		/// </summary>
		public static implicit operator List<CableNoFormatDetailTombstones>(CableNoFormatDetailTombstonesCollection coll)
		{
			List<CableNoFormatDetailTombstones> list = new List<CableNoFormatDetailTombstones>();
			foreach (CableNoFormatDetailTombstones emp in coll)
			{
				list.Add(emp);
			}
			return list;
		}
	
		/// <summary>
		/// Gets the IMetadata object which is associated with the type
		/// of this instance (typed CableNoFormatDetailTombstones).
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return CableNoFormatDetailTombstonesMetadata.Meta();
			}
		}

		#region Query Logic
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new CableNoFormatDetailTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		#endregion

		#region Housekeeping methods

		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new CableNoFormatDetailTombstones(row);
		}

		override protected esEntity CreateEntity()
		{
			return new CableNoFormatDetailTombstones();
		}

		#endregion

		[System.ComponentModel.Browsable(false)]
		public CableNoFormatDetailTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CableNoFormatDetailTombstonesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		#region QueryReset Method
		public void QueryReset()
		{
			this.query = null;
		}
		#endregion
				
		#region Dynamic Query Methods
		/// <summary>
		/// Replaces the stored query with the caller's query and hooks it to this collection before
		/// loading, so the loaded rows fill this collection. It returns whatever the query's Load
		/// returns.
		/// </summary>
		public bool Load(CableNoFormatDetailTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		#endregion
			
		#region Iterator Pattern

		#region IEnumerable<CableNoFormatDetailTombstones> Members

		IEnumerator<CableNoFormatDetailTombstones> IEnumerable<CableNoFormatDetailTombstones>.GetEnumerator()
		{
			// Walks the non-generic enumerator and casts each item. Because of the as cast, an
			// item of another type comes back as null instead of throwing.
			IEnumerable items = this;
			IEnumerator iterator = items.GetEnumerator();
			while (iterator.MoveNext())
				yield return iterator.Current as CableNoFormatDetailTombstones;
		}

		#endregion
		
		#endregion
		
		/// <summary>
		/// Calls AddNew() on the collection returning a new CableNoFormatDetailTombstones instance.
		/// </summary>
		public CableNoFormatDetailTombstones AddNew()
		{
			CableNoFormatDetailTombstones entity = this.AddNewEntity() as CableNoFormatDetailTombstones;
			
			return entity;
		}
		
		/// <summary>
		/// Finds the CableNoFormatDetailTombstones object specified by the primary key(s) in the internal collection.
		/// This method does NOT try to fetch the data from the database.
		/// </summary>
		public CableNoFormatDetailTombstones FindByPrimaryKey(Guid id)
		{
			// The as cast turns any result that is not a CableNoFormatDetailTombstones into null.
			return base.FindByPrimaryKey(id) as CableNoFormatDetailTombstones;
		}
				
	}
}
