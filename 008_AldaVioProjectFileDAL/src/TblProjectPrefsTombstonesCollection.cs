/*
 * Typed collection of tombstone entities. It creates an entity for each loaded DataRow and exposes
 * the entities through a generic enumerator. It caches one query that Query, Load and
 * GetDynamicQuery share until QueryReset clears it. AddNew and FindByPrimaryKey cast the base
 * results to the entity type.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("TblProjectPrefsTombstonesCollection")]
	public class TblProjectPrefsTombstonesCollection : esTblProjectPrefsTombstonesCollection, IEnumerable<TblProjectPrefsTombstones>
	{
		public TblProjectPrefsTombstonesCollection()
		{
	
		}
        #region Housekeeping methods
		
		protected override IMetadata Meta
		{
			get { return TblProjectPrefsTombstonesMetadata.Meta(); }
		}

		/// <summary>
		/// Unlike the single entity, this keeps an existing query, so a query built earlier through
		/// Query is the one the base load runs.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblProjectPrefsTombstonesQuery();
				this.InitQuery(query);
			}

			return this.query;
		}        

		/// <summary>
		/// Adds each entity to a new list in enumeration order; the list is a separate object, so
		/// adding to it does not add rows to the collection.
		/// </summary>
		static public implicit operator List<TblProjectPrefsTombstones>(TblProjectPrefsTombstonesCollection coll)
		{
			List<TblProjectPrefsTombstones> list = new List<TblProjectPrefsTombstones>();
			
			foreach (TblProjectPrefsTombstones entity in (IEnumerable<TblProjectPrefsTombstones>)coll)
				list.Add(entity);

            return list;
		}
		
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblProjectPrefsTombstones(row);
		}

		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new TblProjectPrefsTombstones();
		}		
		
		
		[BrowsableAttribute(false)]
		public TblProjectPrefsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblProjectPrefsTombstonesQuery();
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		

		public bool Load(TblProjectPrefsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private TblProjectPrefsTombstonesQuery query;
		
        #endregion
		
        #region IEnumerable< TblProjectPrefsTombstones> Members
        
		/// <summary>
		/// Wraps the base non-generic enumeration; the as cast yields null for any item that is not
		/// this entity type.
		/// </summary>
		IEnumerator<TblProjectPrefsTombstones> IEnumerable<TblProjectPrefsTombstones>.GetEnumerator()
		{
			foreach (object obj in (IEnumerable)this)
			{
				yield return obj as TblProjectPrefsTombstones;
			}
		}
				
		#endregion

		new public TblProjectPrefsTombstones AddNew()
		{
			TblProjectPrefsTombstones entity =  base.AddNewEntity() as TblProjectPrefsTombstones;
			
			return entity;		
		}

		#region Find Methods

		/// <summary>
		/// Finds a TblProjectPrefsTombstones by its primary key.
		/// </summary>
		/// <param name="id">System.Guid</param>
		/// <returns>TblProjectPrefsTombstones</returns>
		public TblProjectPrefsTombstones FindByPrimaryKey(System.Guid id)
		{
			// Anything the base lookup returns that is not this entity type comes back as null
			// because of the as cast.
			return base.FindByPrimaryKey(id) as TblProjectPrefsTombstones;
		}
	

		#endregion
		
	}
}
