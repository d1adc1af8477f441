/*
 * Typed collection of CircuitsTombstones entities built on the EntitySpaces collection base. The
 * collection keeps one lazily created CircuitsTombstonesQuery, wired up through InitQuery so that
 * loading the query fills this collection. Load swaps in a query the caller built before running
 * it. Rows from the base are wrapped as CircuitsTombstones by CreateEntityForCollection, and the
 * typed enumerator, AddNew and FindByPrimaryKey cast base results to that type.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using System.Collections.Generic;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("CircuitsTombstonesCollection")]
	public class CircuitsTombstonesCollection : esCircuitsTombstonesCollection, IEnumerable<CircuitsTombstones>
	{
		/// <summary>
		/// Copies the entities into a new List in enumeration order; the list is separate, so later
		/// adds or removes on the collection do not show up in it.
		/// </summary>
		public static implicit operator List<CircuitsTombstones>(CircuitsTombstonesCollection coll)
		{
			List<CircuitsTombstones> list = new List<CircuitsTombstones>();
			
			foreach (CircuitsTombstones emp in (IEnumerable<CircuitsTombstones>)coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
	
		#region Private Instance Variables
		private CircuitsTombstonesQuery query;				
		#endregion		

		override protected IMetadata Meta
		{
			get
			{
				return CircuitsTombstonesMetadata.Meta();
			}
		}	

		/// <summary>
		/// Unlike the entity's GetDynamicQuery, this keeps an existing query rather than resetting
		/// it, so conditions added earlier through Query are still present.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CircuitsTombstonesQuery();
				base.InitQuery(this.query);
			}

			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new CircuitsTombstones(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new CircuitsTombstones();
		}
		
		#region Query Logic		
		[System.ComponentModel.Browsable(false)]
		public CircuitsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CircuitsTombstonesQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}	
		}
		
		/// <summary>
		/// Discards the current query so that the next access to Query
		/// creates a new one.
		/// </summary> 
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Used to localize your query.
		/// </summary>
		public bool Load(CircuitsTombstonesQuery query)
		{
			// The caller's query replaces any cached one and gets this collection's load delegate
			// and connection before Load runs, so its results populate this collection.
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion	
				
		#region IEnumerable<CircuitsTombstones> Members

		IEnumerator<CircuitsTombstones> IEnumerable<CircuitsTombstones>.GetEnumerator()
		{
			foreach (object obj in (System.Collections.IEnumerable)this)
			{
				// The as cast yields null for any item that is not a CircuitsTombstones rather
				// than throwing.
				yield return obj as CircuitsTombstones;
			}
		}

		#endregion

		#region AddNew
		/// <summary>
		/// Adds a new entity to the CircuitsTombstonesCollection collection.
		/// </summary>
		/// <returns>CircuitsTombstones instance</returns>
		public CircuitsTombstones AddNew()
		{
			// Null only if the base hands back something other than a CircuitsTombstones.
			CircuitsTombstones entity = base.AddNewEntity() as CircuitsTombstones;
			
			return entity;
		}
		#endregion
		#region FindByPrimaryKey
		/// <summary>
		/// Finds an CircuitsTombstones by Primary Key(s).
		/// </summary>
		/// <param name="id"></param>
		/// <returns>CircuitsTombstones</returns>
		public CircuitsTombstones FindByPrimaryKey(System.Guid id)
		{
			// The as cast passes a null result from the base through as null, so callers must
			// check before use.
			return base.FindByPrimaryKey(id) as CircuitsTombstones;
		}
		#endregion
		
		
	}
}
