/*
 * Holds many cable pair entities loaded by one TblCablePairsQuery, and supplies the factory
 * methods the base collection uses to build a TblCablePairs for each row or new item. The query is
 * created lazily and shared by Query, GetDynamicQuery and Load. Typed enumeration, the List
 * conversion and lookup by PairID all cast base items to TblCablePairs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;
using System.Xml.Serialization;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[XmlType("TblCablePairsCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class TblCablePairsCollection : esTblCablePairsCollection, System.Collections.Generic.IEnumerable<TblCablePairs>
	{
		
		#region Static Quick Access Methods
		/// <summary>
		/// Copies the item references into a new list in enumeration order, so adding to or
		/// removing from the list does not change the collection.
		/// </summary>
		public static implicit operator List<TblCablePairs>(TblCablePairsCollection coll)
		{
			List<TblCablePairs> list = new List<TblCablePairs>();

			foreach (TblCablePairs emp in (System.Collections.Generic.IEnumerable<TblCablePairs>)coll)
				list.Add(emp);
				
			return list;
		}
		#endregion


		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return TblCablePairsMetadata.Meta();
			}
		}
		
		
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblCablePairsQuery();
				base.InitQuery(this.query);
			}

			return this.query;
		}
		
		#region Custom Query Code

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			// Called by the base collection for a loaded row, so every loaded item is a
			// TblCablePairs built around that DataRow.
			return new TblCablePairs(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblCablePairs();
		}
		

		[BrowsableAttribute(false)]
		public TblCablePairsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblCablePairsQuery();
					base.InitQuery(this.query);
				}

				return this.query ;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(TblCablePairsQuery query)
		{
			this.query = query;
			
			base.InitQuery(this.query);

			return this.Query.Load();
		}
		
		private TblCablePairsQuery query;
		#endregion
		
		#region IEnumerable<TblCablePairs> Members

		System.Collections.Generic.IEnumerator<TblCablePairs> System.Collections.Generic.IEnumerable<TblCablePairs>.GetEnumerator()
		{
			// Each item is cast with as, so any item that is not a TblCablePairs comes out as null
			// instead of throwing.
			foreach (object entity in (System.Collections.IEnumerable)this)
				yield return entity as TblCablePairs;
		}
		#endregion
		
		#region Convenience Methods

		public TblCablePairs AddNew()
		{
			TblCablePairs entity = base.AddNewEntity() as TblCablePairs;
			
			return entity;
		}

		/// <summary>
		/// The as cast returns null whenever the base lookup gives no TblCablePairs.
		/// </summary>
		public TblCablePairs FindByPrimaryKey(System.Int32 pairID)
		{
			return base.FindByPrimaryKey(pairID) as TblCablePairs;
		}
		

		#endregion
		
	}
}
