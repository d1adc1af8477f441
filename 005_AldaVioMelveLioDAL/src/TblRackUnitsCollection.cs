/*
 * Holds TblRackUnits entities and gives typed access to them. Query, GetDynamicQuery and Load each
 * build or take a TblRackUnitsQuery and wire it to this collection through InitQuery, so loading
 * that query fills the collection. The query is kept in one field and reused; QueryReset clears it
 * so the next access builds a fresh one.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[XmlType("TblRackUnitsCollection")]
	[DebuggerDisplay("Count = {Count}")]	
	public class TblRackUnitsCollection : esTblRackUnitsCollection, IEnumerable<TblRackUnits>, IEnumerable
	{
		public TblRackUnitsCollection()
		{

		}

		/// <summary>
		/// Copies the entity references into a new list in enumeration order, so adding to or
		/// removing from the list leaves the collection unchanged.
		/// </summary>
		public static implicit operator List<TblRackUnits>(TblRackUnitsCollection coll)
		{
			List<TblRackUnits> list = new List<TblRackUnits>();
			
			foreach (TblRackUnits emp in coll)
			{
				list.Add(emp);
			}
						
			return list;
		}
		
		#region Housekeeping methods
		override protected IMetadata Meta
		{
			get { return TblRackUnitsMetadata.Meta(); }
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblRackUnitsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblRackUnits(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new TblRackUnits();
		}
		#endregion

		[BrowsableAttribute(false)]
		public TblRackUnitsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblRackUnitsQuery();
					base.InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// The passed query replaces any stored one and is wired to this collection before Query
		/// hands it back and loads it.
		/// </summary>
		public bool Load(TblRackUnitsQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		
		public TblRackUnits AddNew()
		{
			TblRackUnits entity = base.AddNewEntity() as TblRackUnits;
			
			return entity;
		}
		
		public TblRackUnits FindByPrimaryKey(System.Int32 auto)
		{
			return base.FindByPrimaryKey(auto) as TblRackUnits;
		}
		
		#region IEnumerable<TblRackUnits> Members
		
		IEnumerator<TblRackUnits> IEnumerable<TblRackUnits>.GetEnumerator()
		{
			// Walks the non-generic enumerator and casts each item with as, so an item that is not
			// a TblRackUnits comes out as null.
			System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;
			
			foreach (object entity in enumer)
			{
				yield return entity as TblRackUnits;
			}
		}
		
		#endregion
		
		private TblRackUnitsQuery query;
	}
}
