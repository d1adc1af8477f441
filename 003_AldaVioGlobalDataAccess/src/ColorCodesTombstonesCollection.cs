/*
 * Holds a strongly typed set of ColorCodesTombstones rows on top of the EntitySpaces collection
 * base. A single ColorCodesTombstonesQuery field is created on first use and shared by
 * GetDynamicQuery, Query and Load. InitQuery ties that query's load callback and connection to
 * this collection, so loaded rows populate it. The base calls CreateEntityForCollection for each
 * fetched DataRow and CreateEntity for new rows, and both return ColorCodesTombstones objects.
 * Typed enumeration, the List conversion, AddNew and FindByPrimaryKey only cast what the base
 * returns.
 */
using System; 
using System.Data; 
using System.Data.Common; 
using System.Collections; 
using System.Collections.Generic; 
using System.Xml.Serialization; 
using System.ComponentModel; 
using System.Security.Permissions; 

using EntitySpaces.Core; 
using EntitySpaces.Interfaces; 

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType("ColorCodesTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class ColorCodesTombstonesCollection : esColorCodesTombstonesCollection, System.Collections.Generic.IEnumerable<ColorCodesTombstones> 
	{		
		private ColorCodesTombstonesQuery query;

		public ColorCodesTombstonesCollection()
		{

		}
		
		/// <summary>
		/// Builds a new List on every conversion and copies the entity references into it, so
		/// changing the list's membership does not change the collection. An empty collection gives
		/// an empty list.
		/// </summary>
		public static implicit operator List<ColorCodesTombstones>(ColorCodesTombstonesCollection coll)
		{
			List<ColorCodesTombstones> list = new List<ColorCodesTombstones>();
			
			foreach (ColorCodesTombstones emp in coll)
				list.Add(emp);
				
			return list;
		}

		protected override IMetadata Meta
		{
			get
			{
				return ColorCodesTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// The first call creates and initialises the query, and later calls return that same
		/// object. The Query property uses the same field, so filters set through either one apply
		/// to both.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query is null)
			{
				this.query = new ColorCodesTombstonesQuery();
				InitQuery(this.query);
			}

			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new ColorCodesTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new ColorCodesTombstones();
		}

		#region IEnumerable<ColorCodesTombstones> Members
		/// <summary>
		/// Walks the non-generic enumerator of the base and casts each item to
		/// ColorCodesTombstones.
		/// </summary>
		IEnumerator<ColorCodesTombstones> System.Collections.Generic.IEnumerable<ColorCodesTombstones>.GetEnumerator()
		{		
			foreach (ColorCodesTombstones emp in (System.Collections.IEnumerable)this)
				yield return emp;				
		}
		#endregion
		
		[BrowsableAttribute( false )]
		public ColorCodesTombstonesQuery Query
		{
			get
			{
				if(query is null)
				{
					query = new ColorCodesTombstonesQuery();
                    InitQuery(query);
				}

				return query as ColorCodesTombstonesQuery;
			}
		}
		
		/// <summary>
		/// Resets the underlying ColorCodesTombstonesQuery
		/// </summary>
		public void QueryReset()
		{
			// The next read of Query or GetDynamicQuery then builds and wires a new query, so any
			// Where clauses set on the old one are dropped.
			query = null;
		}
		
		/// <summary>
		/// Loads this collection with data using ColorCodesTombstonesQuery
		/// </summary>
		public bool Load(ColorCodesTombstonesQuery query)
		{
			// Stores the caller's query in place of the current one and rewires its callback and
			// connection to this collection, so the loaded rows fill this collection. Because the
			// field is now set, the Query getter returns this same query and does not create a new
			// one.
			this.query = query;
            InitQuery(this.query);
			return this.Query.Load();
		}
        
		/// <summary>
        /// Adds a ColorCodesTombstones instance to the collection initializing it with a DataRow instance.
        /// </summary>
		public ColorCodesTombstones AddNew()
		{
			// AddNewEntity in the base creates the row through CreateEntity, so the cast gets a
			// ColorCodesTombstones.
			ColorCodesTombstones entity = (ColorCodesTombstones)this.AddNewEntity();
			
			return entity;
		}

		/// <summary>
		/// Finds an instance of type ColorCodesTombstones in the underlying EntityCollection if it exists.
		/// </summary>
		public ColorCodesTombstones FindByPrimaryKey(System.Guid id)
		{			
			// Boxes the Guid to call the base overload that takes an object key.
			return (ColorCodesTombstones)this.FindByPrimaryKey((object)id);
		}
	}
}
