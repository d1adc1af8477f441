/*
 * Concrete collection of TblLocation entities. Each loaded row is wrapped in a new TblLocation,
 * and one TblLocationQuery is cached for loading. A query created by Query or passed to Load is
 * wired through InitQuery so its results populate this collection. The class also offers
 * conversion to List<TblLocation>, a typed AddNew, primary-key lookup and generic enumeration.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("TblLocationCollection")]
	public class TblLocationCollection : esTblLocationCollection, IEnumerable<TblLocation>
	{
		public TblLocationCollection()
		{	
		}

		/// <summary>
		/// Builds a new list holding the same entity references, in the collection's enumeration
		/// order; an empty collection gives an empty list.
		/// </summary>
		public static implicit operator List<TblLocation>(TblLocationCollection coll)
		{
			List<TblLocation> list = new List<TblLocation>();
			
			foreach (TblLocation emp in coll)
			{
				list.Add(emp);
			}
				
			return list;
		}
		
		override protected IMetadata Meta
		{
			get
			{
				return TblLocationMetadata.Meta();
			}
		}	
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblLocationQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
		
		/// <summary>
		/// Called while populating from a DataTable; each row becomes its own TblLocation.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblLocation(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblLocation();
		}

		private TblLocationQuery query;

		[System.ComponentModel.Browsable(false)]
		public TblLocationQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblLocationQuery();
					this.InitQuery(query);
				}
					
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			query = null;		
		}
		
		/// <summary>
		/// The caller's query replaces the cached one and is hooked to this collection before
		/// loading. The result is true only if at least one row arrived.
		/// </summary>
		public bool Load(TblLocationQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();	
		}
		
		public TblLocation AddNew()
		{
			TblLocation entity = base.AddNewEntity() as TblLocation;
			
			return entity;
		}

		/// <summary>
		/// The as cast yields null whenever the base lookup result is not a TblLocation.
		/// </summary>
		public TblLocation FindByPrimaryKey(System.Int32 roomID)
		{
			return base.FindByPrimaryKey(roomID) as TblLocation;
		}

		#region IEnumerable<TblLocation> Members

		/// <summary>
		/// Walks the non-generic enumerator and casts each item; an item that is not a TblLocation
		/// throws InvalidCastException.
		/// </summary>
		IEnumerator<TblLocation> IEnumerable<TblLocation>.GetEnumerator()
		{
		    foreach (TblLocation item in ((IEnumerable)this))
			{
		        yield return item;
		    }
		}

		#endregion
	}
}
