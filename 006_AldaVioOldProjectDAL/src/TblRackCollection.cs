/*
 * Strongly typed collection of TblRack entities. It supplies the rack metadata, wraps each loaded
 * DataRow or new row in a TblRack, and keeps one lazily created TblRackQuery that GetDynamicQuery,
 * Query and Load all share. Enumeration and the List conversion walk the base collection and cast
 * each item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("TblRackCollection")]
	public class TblRackCollection : esTblRackCollection, IEnumerable<TblRack>
	{
		public TblRackCollection()
		{
		}	

		/// <summary>
		/// Copies the current items into a new List on every conversion, so later membership
		/// changes to the collection do not reach the list.
		/// </summary>
		public static implicit operator List<TblRack>(TblRackCollection coll)
		{
			List<TblRack> list = new List<TblRack>();
			
			foreach (TblRack emp in (IEnumerable<TblRack>)coll)		
				list.Add(emp);
				
			return list;
		}
		
								
		#region IEnumerable<TblRack> Members

		IEnumerator<TblRack> IEnumerable<TblRack>.GetEnumerator()
		{
			foreach (object emp in (System.Collections.IEnumerable)this)
				yield return emp as TblRack;
		}

		#endregion
		
		#region Housekeeping methods
		protected override IMetadata Meta
		{
			get { return TblRackMetadata.Meta(); }
		}
		
		/// <summary>
		/// Shares the query field with the Query property, so whichever runs first creates and
		/// hooks up the query the other returns.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblRackQuery();
				this.InitQuery(query);
			}
			return query;
		}
		

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblRack(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblRack();
		}
		#endregion
		
		
		#region Query Logic
		[BrowsableAttribute(false)]
		public TblRackQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblRackQuery();
					InitQuery(this.query);
				}			
				return this.query;
			}
		}

		/// <summary>
		/// The next Query or GetDynamicQuery access then builds and initialises a fresh query.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Adopts the caller's query, hooks it to this collection through InitQuery, then returns
		/// that query's Load result.
		/// </summary>
		public bool Load(TblRackQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
			TblRackQuery query;
			
		#region AddNew
		public new TblRack AddNew()
		{
			TblRack entity =  base.AddNewEntity() as TblRack;
			return entity;
		}
		#endregion
	
		#region FindByPrimaryKey
		/// <summary>
		/// 	Used to find or load an entity from the TblRackCollection collection by the primary key.
		/// </summary>
		/// <returns>TblRack</returns>
		public TblRack FindByPrimaryKey(System.Int32 rackID)
		{
			return base.FindByPrimaryKey(rackID) as TblRack;
		}
		#endregion
	}
}
