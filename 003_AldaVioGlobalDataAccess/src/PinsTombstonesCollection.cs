using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;


	
namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'PinsTombstones' collection
	/// </summary>
	
	[Serializable]
	[XmlType("PinsTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]	
	public class PinsTombstonesCollection : esPinsTombstonesCollection, IEnumerable<PinsTombstones>
	{		
		/// <summary>
		/// Shared by Query, GetDynamicQuery and Load; it stays null until first asked for, and
		/// QueryReset sets it back to null.
		/// </summary>
		private PinsTombstonesQuery query;
	    	
	    /// <summary>
	    /// Copies the entities into a new list, so adding to or removing from the list does not
	    /// change this collection.
	    /// </summary>
	    public static implicit operator List<PinsTombstones>(PinsTombstonesCollection coll)
		{
			List<PinsTombstones> list = new List<PinsTombstones>();
			
			foreach (PinsTombstones emp in (IEnumerable<PinsTombstones>)coll)
				list.Add(emp);
				 
			return list;
		}
        protected override IMetadata Meta
        {
            get { return PinsTombstonesMetadata.Meta(); }
        }
		
		protected override esDynamicQuery GetDynamicQuery()
        {
            // Builds the query lazily and hooks it to this collection once, so later reads return
            // the same query with its criteria kept.
            if (this.query == null)
            {
				this.query = new PinsTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		/// <summary>
		/// The framework calls this for each row it loads, so every entity in this collection is a
		/// PinsTombstones.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new PinsTombstones(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new PinsTombstones();
		}
			
		#region Query Logic

		/// <summary>
		///  Gets the dynamic query object so as to setup the query that will be used 
		///	 to fill this PinsTombstonesCollection object.
		/// </summary>		
		[Browsable(false)]
		public PinsTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new PinsTombstonesQuery();
					this.InitQuery(this.query);
				}			
				
				return this.query;
			}
		}
		
		/// <summary>
		/// 	Resets any optionally specified query criteria
		/// </summary>
		/// <example>
		///	EntityCollection.QueryReset();
		/// </example>
		public void QueryReset()
		{
			this.query = null;
	    }
	    
	    /// <summary>
        /// 	Loads this collection using a query siganture
		/// </summary>
		/// <param name="query">Query to load this collection with</param>
		/// <example>
		///	EntityCollection.Load(query);
		/// </example>
        public bool Load(PinsTombstonesQuery query)
		{
			// The passed query replaces any earlier one, and InitQuery routes its results into
			// this collection before Load runs.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion



		/// <summary>
		/// 	Creates a new PinsTombstones object and adds it to this collection
		/// </summary>
		/// <returns>Reference to the newly created object.</returns>
		public PinsTombstones AddNew()
		{
			PinsTombstones entity = base.AddNewEntity() as PinsTombstones;
			
			return entity;
		}

	    /// <summary>
	    /// Returns null when no loaded entity has this Id, because the cast uses "as".
	    /// </summary>
	    public PinsTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as PinsTombstones;
		}


		IEnumerator<PinsTombstones> IEnumerable<PinsTombstones>.GetEnumerator()
        {
            // Items that are not PinsTombstones come back as null instead of throwing.
            foreach (object item in (IEnumerable)this)			    
                yield return item as PinsTombstones;		    
        }
		
		
	}
}
