/*
 * Holds a strongly typed set of CableTypesTombstones rows on top of the EntitySpaces collection
 * base. A single CableTypesTombstonesQuery field is created on first use and shared by
 * GetDynamicQuery, Query and Load. InitQuery points that query's load callback and connection at
 * this collection, so loaded rows reach OnQueryLoaded in esCableTypesTombstonesCollection. The
 * base calls CreateEntityForCollection for each fetched DataRow and CreateEntity for new rows, and
 * both return CableTypesTombstones objects. Typed enumeration, the List conversion, AddNew and
 * FindByPrimaryKey only cast what the base returns.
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
	[XmlType("CableTypesTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class CableTypesTombstonesCollection : esCableTypesTombstonesCollection, System.Collections.Generic.IEnumerable<CableTypesTombstones> 
	{		
		private CableTypesTombstonesQuery query;

		public CableTypesTombstonesCollection()
		{

		}
		
		/// <summary>
		/// Builds a new List on every conversion and copies the entity references into it, so
		/// adding to or removing from the list does not change the collection. An empty collection
		/// gives an empty list.
		/// </summary>
		public static implicit operator List<CableTypesTombstones>(CableTypesTombstonesCollection coll)
		{
			List<CableTypesTombstones> list = new List<CableTypesTombstones>();
			
			foreach (CableTypesTombstones emp in coll)
				list.Add(emp);
				
			return list;
		}

		protected override IMetadata Meta
		{
			get
			{
				return CableTypesTombstonesMetadata.Meta();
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
				this.query = new CableTypesTombstonesQuery();
				InitQuery(this.query);
			}

			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new CableTypesTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new CableTypesTombstones();
		}

		#region IEnumerable<CableTypesTombstones> Members
		/// <summary>
		/// Walks the non-generic enumerator of the base and casts each item to
		/// CableTypesTombstones.
		/// </summary>
		IEnumerator<CableTypesTombstones> System.Collections.Generic.IEnumerable<CableTypesTombstones>.GetEnumerator()
		{		
			foreach (CableTypesTombstones emp in (System.Collections.IEnumerable)this)
				yield return emp;				
		}
		#endregion
		
		[BrowsableAttribute( false )]
		public CableTypesTombstonesQuery Query
		{
			get
			{
				if(query is null)
				{
					query = new CableTypesTombstonesQuery();
                    InitQuery(query);
				}

				return query as CableTypesTombstonesQuery;
			}
		}
		
		/// <summary>
		/// Resets the underlying CableTypesTombstonesQuery
		/// </summary>
		public void QueryReset()
		{
			// The next read of Query or GetDynamicQuery then builds and wires a new query, so any
			// Where clauses set on the old one are dropped.
			query = null;
		}
		
		/// <summary>
		/// Loads this collection with data using CableTypesTombstonesQuery
		/// </summary>
		public bool Load(CableTypesTombstonesQuery query)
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
        /// Adds a CableTypesTombstones instance to the collection initializing it with a DataRow instance.
        /// </summary>
		public CableTypesTombstones AddNew()
		{
			// AddNewEntity in the base creates the row through CreateEntity, so the cast always
			// gets a CableTypesTombstones.
			CableTypesTombstones entity = (CableTypesTombstones)this.AddNewEntity();
			
			return entity;
		}

		/// <summary>
		/// Finds an instance of type CableTypesTombstones in the underlying EntityCollection if it exists.
		/// </summary>
		public CableTypesTombstones FindByPrimaryKey(System.Guid id)
		{			
			// Boxes the Guid to call the base overload that takes an object key.
			return (CableTypesTombstones)this.FindByPrimaryKey((object)id);
		}
	}
}
