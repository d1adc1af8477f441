/*
 * Typed collection of tombstone entities built on esSalesRowDataTombstonesCollection. It caches
 * one typed query and wires it through InitQuery so that loading fills this collection. It turns
 * each DataRow into a SalesRowDataTombstones and offers typed enumeration, AddNew, primary-key
 * lookup and an implicit conversion to List.
 */
#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]	
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("SalesRowDataTombstonesCollection")]
	public class SalesRowDataTombstonesCollection : esSalesRowDataTombstonesCollection, IEnumerable<SalesRowDataTombstones>
	{
		public SalesRowDataTombstonesCollection()
		{
		}	
				
		/// <summary>
		/// Gets the <see cref="List"/> of <see cref="SalesRowDataTombstones"/> objects currently loaded in the collection.
		/// </summary>
		public static implicit operator List<SalesRowDataTombstones>(SalesRowDataTombstonesCollection coll)
		{
			// A new list is built on every conversion by walking the typed enumerator; an empty
			// collection gives an empty list, not null.
			List<SalesRowDataTombstones> list = new List<SalesRowDataTombstones>();
			
			foreach (SalesRowDataTombstones emp in coll)
			{
				list.Add(emp);
			}
		
			return list;
		}
					
		#region Housekeeping methods
		override protected IMetadata Meta
		{
			get
			{
                return SalesRowDataTombstonesMetadata.Meta();
			}
		}			
		#endregion
		
		#region Dynamic Queries
		override protected esDynamicQuery GetDynamicQuery()
		{
			// Unlike the entity class's version, this returns an existing cached query as is, with
			// whatever clauses it already carries, until QueryReset clears it.
			if(query == null)
			{
				query = new SalesRowDataTombstonesQuery();
				this.InitQuery(query);
			}
			
			return query;
		}

		public bool Load(SalesRowDataTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}			
		#endregion
		
		/// <summary>
		/// Wraps a loaded DataRow in the concrete entity type so the typed casts elsewhere in this
		/// class succeed.
		/// </summary>
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new SalesRowDataTombstones(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new SalesRowDataTombstones();
		}
		
			
		#region Query Logic
		[BrowsableAttribute( false )]
		public SalesRowDataTombstonesQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new SalesRowDataTombstonesQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		public void QueryReset()
		{
			query = null;
		}
		#endregion
				
		private SalesRowDataTombstonesQuery query;
		
		#region IEnumerable<SalesRowDataTombstones> Members

		IEnumerator<SalesRowDataTombstones> IEnumerable<SalesRowDataTombstones>.GetEnumerator()
		{
			// Enumeration goes through the non-generic interface, and the as cast turns any
			// element of another type into null rather than throwing.
			System.Collections.IEnumerable enumerable = this;
			foreach (var item in enumerable)
				yield return item as SalesRowDataTombstones;
		}
		#endregion
		
		public SalesRowDataTombstones AddNew()
		{
			SalesRowDataTombstones entity = base.AddNewEntity() as SalesRowDataTombstones;
			return entity;
		}
		
		public SalesRowDataTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as SalesRowDataTombstones;
		}
	}
}
