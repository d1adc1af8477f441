/*
 * Wraps EntitySpaces so that a set of TblRTR rows can be loaded, searched and enumerated as typed
 * TblRTR entities. The collection keeps one TblRTRQuery in the query field. Query and
 * GetDynamicQuery create it on first use and then return that same object. Load swaps in a query
 * supplied by the caller, and QueryReset drops it. The two factory overrides decide which entity
 * type the base collection builds for each row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[XmlType("TblRTRCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class TblRTRCollection : esTblRTRCollection, IEnumerable<TblRTR>
	{
		private TblRTRQuery query;

		public TblRTRCollection()
		{

		}
		
		/// <summary>
		/// Builds a new List and adds each entity to it, so adding or removing items in the
		/// returned list does not change this collection.
		/// </summary>
		public static implicit operator List<TblRTR>(TblRTRCollection coll)
		{
			List<TblRTR> list = new List<TblRTR>();
			
			foreach (TblRTR emp in (IEnumerable<TblRTR>)coll)
				list.Add(emp);
				
			return list;
		}

		#region IEnumerable<TblRTR> Members

		/// <summary>
		/// Goes through the non-generic enumerator and casts with `as`, so any item that is not a
		/// TblRTR comes out as null instead of throwing.
		/// </summary>
		IEnumerator<TblRTR> IEnumerable<TblRTR>.GetEnumerator()
		{
			IEnumerable enumer = this;
			foreach (object obj in enumer)
				yield return obj as TblRTR;
		}

		#endregion
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Lazy creation here and in Query both fill the same field, so conditions set through
			// Query are the ones the base class later runs.
			if (this.query == null)
			{
				this.query = new TblRTRQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblRTR(row);
		}

		protected override esEntity CreateEntity()
		{
			return new TblRTR();
		}
		
		#region Query Logic
		
		[BrowsableAttribute(false)]
		public TblRTRQuery Query
		{
			get
			{ 
				if (this.query == null)
				{
					this.query = new TblRTRQuery();
					this.InitQuery(query);
				}

				return this.query; 
			}
		}		
			
		
		
		/// <summary>
		/// The next read of Query builds a fresh TblRTRQuery, which discards any conditions set on
		/// the old one.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(TblRTRQuery query)
		{
		    // Stores the caller's query before running it, so afterwards Query returns this same
		    // object rather than a new one.
		    this.query = query;
			this.InitQuery(this.query);
			return (this.Query.Load());
		}
		#endregion
		
		protected override IMetadata Meta
		{
			get { return TblRTRMetadata.Meta(); }
		}
		
		public TblRTR AddNew()
		{
			TblRTR entity = base.AddNewEntity() as TblRTR;
			
			return entity;
		}
		
		public TblRTR FindByPrimaryKey(System.Int32 equipmentID)
		{
			// The `as` cast returns null whenever the base result is not a TblRTR.
			return base.FindByPrimaryKey(equipmentID) as TblRTR;
		}
		

		
	}
}
