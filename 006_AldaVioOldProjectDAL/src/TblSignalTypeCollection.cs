/*
 * Typed collection of TblSignalType entities built on EntitySpaces. It lazily creates one
 * TblSignalTypeQuery that GetDynamicQuery, Query and Load all share, and runs InitQuery whenever
 * that query is created or replaced. When a query loads, each DataRow becomes a TblSignalType
 * through CreateEntityForCollection. Callers can then enumerate typed items, convert the
 * collection to a List, add entities or look one up by its integer key.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblSignalTypeCollection")]
	public class TblSignalTypeCollection : esTblSignalTypeCollection, IEnumerable<TblSignalType>
	{
	    public TblSignalTypeCollection()
		{
		}
		
		/// <summary>
		/// Builds a new list by walking the collection through the typed enumerator, so the list
		/// holds the same items in the same order.
		/// </summary>
		static public implicit operator List<TblSignalType>(TblSignalTypeCollection coll)
		{
			List<TblSignalType> list = new List<TblSignalType>();
			
			foreach (TblSignalType emp in coll)
				list.Add(emp);
				
			return list;
		}

		override protected IMetadata Meta { get { return TblSignalTypeMetadata.Meta();	} }
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// The query is created and initialized only on first use and reused afterwards,
			// matching the Query property.
			if (this.query == null)
			{
				this.query = new TblSignalTypeQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			// Wraps a loaded row so the framework fills the collection with typed entities.
			return new TblSignalType(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblSignalType();
		}
		
		
		#region GetRowsAsCollection
		#endregion

	    #region Dynamic Query

		[BrowsableAttribute(false)]
	    public TblSignalTypeQuery Query
	    {
			get
			{
				if (this.query == null)
				{
					this.query = new TblSignalTypeQuery();
					InitQuery(query);
				}

				return this.query;
			}
	    }

		public void QueryReset()
		{
			// Dropping the query makes the next GetDynamicQuery or Query access build and
			// initialize a fresh one.
			this.query = null;
		}
			

		/// <summary>
		/// Loads the collection which automatically calls <see cref="esDynamicQuery.Load"/>
		/// on an instance of a <see cref="TblSignalTypeQuery"/>.
		/// To get at the query after the Load is called use Collection.Query.es.LastQuery.
		/// </summary> 
	    public bool Load(TblSignalTypeQuery query)
	    {
		    // The supplied query replaces the stored one and is initialized before loading, so
		    // Query then returns it without creating another.
		    this.query = query;
			this.InitQuery(this.query);
		    return this.Query.Load();
	    }

	    #endregion
		
	
	    #region IEnumerable<TblSignalType> Members
	    IEnumerator<TblSignalType> IEnumerable<TblSignalType>.GetEnumerator()
	    {
	        // Each item from the non-generic enumeration is cast to TblSignalType, so an item of
	        // any other type would throw here.
	        foreach (TblSignalType rec in ((IEnumerable)this))
	        {
	            yield return rec;
	        }
	    }
	    #endregion

		#region IEnumerable Members
		public TblSignalType AddNew()
		{
			// The "as" cast yields null if the base returns something other than a TblSignalType.
			TblSignalType entity = base.AddNewEntity() as TblSignalType;
			
			return entity;
		}
		
		public TblSignalType FindByPrimaryKey(Int32 key)
		{
			// Returns null when the base lookup finds nothing or returns a non-TblSignalType.
			return base.FindByPrimaryKey(key) as TblSignalType;
		}
		#endregion
		
	

		#region Sorters

		#endregion Sorters
		
		/// <summary>
		/// Backing field shared by GetDynamicQuery, Query, QueryReset and Load.
		/// </summary>
		private TblSignalTypeQuery query;
	}
}
