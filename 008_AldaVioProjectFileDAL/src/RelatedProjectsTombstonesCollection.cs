/*
 * Holds any number of tombstone entities with typed access over the base collection. Rows turn
 * into RelatedProjectsTombstones through the two factory methods. A single cached query in
 * _dynamicQuery drives loading. Query and GetDynamicQuery create it lazily, Load replaces it with
 * a caller's query, and QueryReset drops it so the next access starts empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL 
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("RelatedProjectsTombstonesCollection")]
	public class RelatedProjectsTombstonesCollection : esRelatedProjectsTombstonesCollection, IEnumerable<RelatedProjectsTombstones>
	{
		public RelatedProjectsTombstonesCollection()
		{
		}

		/// <summary>
		/// Copies the current items into a new list, so later changes to the collection do not show
		/// up in the list.
		/// </summary>
		public static implicit operator List<RelatedProjectsTombstones>(RelatedProjectsTombstonesCollection coll)
		{
			List<RelatedProjectsTombstones> list = new List<RelatedProjectsTombstones>();
			
			foreach (RelatedProjectsTombstones emp in coll)
				list.Add(emp);
				
			return list;
		}
		
		override protected IMetadata Meta
		{
			get
			{
				return RelatedProjectsTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Unlike the entity's override, this reuses the cached query, so conditions added earlier
		/// stay on it until QueryReset is called.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this._dynamicQuery == null)
			{
				this._dynamicQuery = new RelatedProjectsTombstonesQuery();
				this.InitQuery(_dynamicQuery);
			}
			
			return _dynamicQuery;
		}
		
		/// <summary>
		/// The base calls this factory to turn each loaded DataRow into an entity, and calls
		/// CreateEntity for new, empty items.
		/// </summary>
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new RelatedProjectsTombstones(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new RelatedProjectsTombstones();
		}
		
		
		#region Query Logic

		[BrowsableAttribute(false)]
		public RelatedProjectsTombstonesQuery Query
		{
			get
			{
				if (this._dynamicQuery == null)
				{
					this._dynamicQuery = new RelatedProjectsTombstonesQuery();
					this.InitQuery(_dynamicQuery);
				}

				return _dynamicQuery;
			}
		}
		
		public void QueryReset()
		{
			this._dynamicQuery = null;
		}

		/// <summary>
		/// InitQuery aims the callback at the collection's OnQueryLoaded, so every returned row
		/// becomes an item.
		/// </summary>
		public bool Load(RelatedProjectsTombstonesQuery query)
		{	
			this._dynamicQuery = query;	
			this.InitQuery(this._dynamicQuery);
			return this.Query.Load();
		}

		#endregion
		
		/// <summary>
		/// The base creates the item through CreateEntity, so the as cast gets this type back.
		/// </summary>
		public RelatedProjectsTombstones AddNew()
		{
			RelatedProjectsTombstones entity = base.AddNewEntity() as RelatedProjectsTombstones;
			
			return entity;
		}

		public RelatedProjectsTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as RelatedProjectsTombstones;
		}
		
		#region IEnumerable<RelatedProjectsTombstones> Members

		/// <summary>
		/// Walks the non-generic enumeration and casts each item with as, which lets foreach and
		/// LINQ see typed items; an item of another type comes out as null.
		/// </summary>
		IEnumerator<RelatedProjectsTombstones> IEnumerable<RelatedProjectsTombstones>.GetEnumerator() 
		{
			foreach (object obj in (IEnumerable)this)
			{
				yield return obj as RelatedProjectsTombstones;
			}
		}

		#endregion
		
		private RelatedProjectsTombstonesQuery 
		_dynamicQuery;
	}
}
