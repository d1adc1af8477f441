/*
 * Typed collection of cable pairs tombstone entities. The base collection builds members through
 * CreateEntity and CreateEntityForCollection, and loads them through a query cached in one field
 * shared by GetDynamicQuery, Query and Load. InitQuery wires that query's load callback to this
 * collection, so loading fills it, and QueryReset drops the cached query. The generic enumerator
 * and the implicit List conversion let callers iterate or copy members typed as
 * CablePairsTombstones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Xml.Serialization.XmlType("CablePairsTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class CablePairsTombstonesCollection : esCablePairsTombstonesCollection, IEnumerable<CablePairsTombstones>
	{
		public CablePairsTombstonesCollection()
		{
		
		}

		/// <summary>
		/// Copies each member reference into a new list, so an empty collection yields an empty
		/// list.
		/// </summary>
		public static implicit operator List<CablePairsTombstones>(CablePairsTombstonesCollection coll)
		{
			List<CablePairsTombstones> list = new List<CablePairsTombstones>();
			
			foreach (CablePairsTombstones emp in coll)
				list.Add(emp);
				
			return list;
		}

		protected override IMetadata Meta
		{
			get { return CablePairsTombstonesMetadata.Meta(); }
		}
		
		
		
		override protected esDynamicQuery GetDynamicQuery()	
		{
			if (this.query == null)
			{
				this.query = new CablePairsTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new CablePairsTombstones(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new CablePairsTombstones();
		}
			
		[BrowsableAttribute( false )]
		public CablePairsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CablePairsTombstonesQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		} 
		
		public void QueryReset()
		{
			this.query = null;
		}		
		

		public bool Load(CablePairsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);		
			return this.Query.Load();
		}



		public CablePairsTombstones AddNew()
		{
			CablePairsTombstones entity = base.AddNewEntity() as CablePairsTombstones;
			
			return entity;
		}

		/// <summary>
		/// Uses the base lookup and casts with as, so a key with no match gives null.
		/// </summary>
		public CablePairsTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as CablePairsTombstones;
		}

		#region IEnumerable< CablePairsTombstones> Members

		IEnumerator<CablePairsTombstones> IEnumerable<CablePairsTombstones>.GetEnumerator()
		{
			// Walks the base non-generic enumeration and casts each item to the entity type.
			foreach (CablePairsTombstones obj in (System.Collections.IEnumerable)this)
				yield return obj;
			
			yield break;
		}

		#endregion

		private CablePairsTombstonesQuery query;
	}
}
