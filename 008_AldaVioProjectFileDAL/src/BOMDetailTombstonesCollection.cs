/*
 * Strongly typed collection of BOMDetailTombstones entities, loaded through one cached
 * BOMDetailTombstonesQuery. The Query property and GetDynamicQuery both create that query on first
 * use and wire it with InitQuery. Load swaps in a caller's query instead, and QueryReset drops it
 * so the next access starts empty. The base collection builds its items through CreateEntity and
 * CreateEntityForCollection, and the generic enumerator lets callers iterate with the concrete
 * type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("BOMDetailTombstonesCollection")]
	public class BOMDetailTombstonesCollection : esBOMDetailTombstonesCollection, IEnumerable<BOMDetailTombstones>
	{
		public BOMDetailTombstonesCollection()
		{
		}
		
		#region BOMDetailTombstonesCollection Casting Methods
		
		/// <summary>
		/// Copies each entity reference into a new list, so the list does not follow later
		/// additions to or removals from the collection.
		/// </summary>
		public static implicit operator List<BOMDetailTombstones>(BOMDetailTombstonesCollection coll)
		{
			List<BOMDetailTombstones> list = new List<BOMDetailTombstones>();
			
			foreach (BOMDetailTombstones emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}		
		#endregion
		
		#region Querying, Loading, Paging


		#region QueryReset

		private BOMDetailTombstonesQuery query;

		[Browsable(false)]
		public BOMDetailTombstonesQuery Query 
		{
			get
			{
				if(this.query == null)
				{
					this.query = new BOMDetailTombstonesQuery();
					this.InitQuery(query);
				}
				
                return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(BOMDetailTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}


		#endregion
		
		/// <summary>
		/// Unlike the entity, this does not reset first, so conditions already added through Query
		/// stay on the returned query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new BOMDetailTombstonesQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}		

		#endregion
		
		#region Housekeeping methods
		
		protected override IMetadata Meta
		{
			get
			{
				return BOMDetailTombstonesMetadata.Meta();
			}
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new BOMDetailTombstones (row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new BOMDetailTombstones ();
		}
		
		#endregion		

		public BOMDetailTombstones AddNew()
		{
			BOMDetailTombstones entity = base.AddNewEntity() as BOMDetailTombstones;
			
			return entity;
		}

		public BOMDetailTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as BOMDetailTombstones;
		}

		#region IEnumerable<BOMDetailTombstones> Members

		/// <summary>
		/// Walks the base non-generic enumeration and casts each item with as, so an item of
		/// another type comes out as null.
		/// </summary>
		IEnumerator<BOMDetailTombstones> IEnumerable<BOMDetailTombstones>.GetEnumerator()
		{
			foreach (object obj in (IEnumerable)this)
			{
				yield return obj as BOMDetailTombstones;
			}
		}
		
		#endregion
	}
}
