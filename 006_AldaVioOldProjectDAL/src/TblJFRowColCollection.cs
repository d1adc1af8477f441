/*
 * Typed collection of TblJFRowCol entities. It gives the base collection the shared metadata,
 * builds TblJFRowCol objects for new or loaded rows, and keeps one cached query that Query,
 * GetDynamicQuery and Load(query) all return once InitQuery has wired it. Typed access comes from
 * the IEnumerable<TblJFRowCol> enumerator, which the List conversion also uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data;
using System.Xml.Serialization;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("TblJFRowColCollection")]
	public class TblJFRowColCollection : esTblJFRowColCollection, IEnumerable<TblJFRowCol>
	{
		public TblJFRowColCollection()
		{
		}
		
		/// <summary>
		/// Copies the current items into a new List, so later adds or removes on the collection do
		/// not change it.
		/// </summary>
		static public implicit operator List<TblJFRowCol>(TblJFRowColCollection coll)
		{
			List<TblJFRowCol> list = new List<TblJFRowCol>();
			
			foreach (TblJFRowCol emp in (IEnumerable<TblJFRowCol>)coll)
				list.Add(emp);
				
			return list;
		}

		protected override IMetadata Meta
		{
			get
			{
				return TblJFRowColMetadata.Meta();
			}
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblJFRowColQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblJFRowCol(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblJFRowCol();
		}
		
		[BrowsableAttribute(false)]
		public TblJFRowColQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblJFRowColQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
    		
		public bool Load(TblJFRowColQuery query)
		{
			// Replaces any cached query, so conditions built through Query before this call are
			// dropped.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		new public TblJFRowCol AddNew()
		{
			TblJFRowCol entity = base.AddNewEntity() as TblJFRowCol;
			
			return entity;
		}

		public TblJFRowCol FindByPrimaryKey(System.Int32 rowColID)
		{
			// The key is boxed for the base lookup, and the as cast yields null for any result
			// that is not a TblJFRowCol.
			return base.FindByPrimaryKey((object)rowColID) as TblJFRowCol;
		}
		
		#region IEnumerable<TblJFRowCol> Members

		IEnumerator<TblJFRowCol> IEnumerable<TblJFRowCol>.GetEnumerator()
		{
			System.Collections.IEnumerable enumerable = this;
			// Enumerates through the non-generic interface and casts each item with as, so an item
			// of another type would come out as null.
			foreach (object obj in enumerable)
				yield return obj as TblJFRowCol;
		}

		#endregion

		private TblJFRowColQuery query;
	}
}
