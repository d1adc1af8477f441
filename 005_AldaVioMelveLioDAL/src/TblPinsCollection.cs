/*
 * Collection of TblPins entities, built the same way as the SignalDefault collection. Rows and new
 * items become TblPins objects, and enumeration and List conversion are typed. Query,
 * GetDynamicQuery and Load share one lazily created TblPinsQuery field until QueryReset clears it.
 * The primary key lookup takes the Int32 pinOutKey.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Encapsulates the 'TblPins' collection
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblPinsCollection")]
	public class TblPinsCollection : esTblPinsCollection, IEnumerable<TblPins>
	{
		public TblPinsCollection()
		{

		}

		public static implicit operator List<TblPins>(TblPinsCollection coll)
		{
			// Builds a new list holding the same entity references; a null collection throws
			// NullReferenceException in the foreach.
			List<TblPins> list = new List<TblPins>();
	        
			foreach (TblPins emp in coll)
				list.Add(emp);
	            	
			return list;
		}

	    protected override IMetadata Meta
	    {
	        get {return TblPinsMetadata.Meta();}
	    }
	    	
		#region IEnumerable<TblPins> Members
        IEnumerator<TblPins> IEnumerable<TblPins>.GetEnumerator()
        {
            foreach (object obj in (System.Collections.IEnumerable)this)
			{
				// Elements that are not TblPins come through as null because of the as cast.
				yield return obj as TblPins;
			}
        }	
	    #endregion

		#region Dynamic Query Get Factory ForceNew Option

		[Browsable(false)]
		public TblPinsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblPinsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(TblPinsQuery query)
		{
			// The passed query replaces the cached one and is initialised for this collection
			// before it runs.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		#region Protected Methods

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblPinsQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblPins(row);
		}

		protected override esEntity CreateEntity()
		{
			return new TblPins();
		}
		#endregion

		#region Public Methods - May include InnerJoin, etc.

		/// <summary>
		/// Adds a new entity. No properties are initially set.
		/// </summary>
		/// <returns>An TblPins object.</returns>
		public TblPins AddNew()
		{
			// Null if the base returns something other than a TblPins.
			TblPins entity = this.AddNewEntity() as TblPins;

			return entity;
		}
		#endregion

		#region Find By Primary Key
		///<summary>
		/// Gets a TblPins object by primary key. 
		/// </summary>
		public TblPins FindByPrimaryKey(System.Int32 pinOutKey)
		{
			// The as cast gives null whenever the base lookup result is null or not a TblPins.
			return base.FindByPrimaryKey(pinOutKey) as TblPins;
		}
		#endregion
    	
		private TblPinsQuery query;
	}
}
