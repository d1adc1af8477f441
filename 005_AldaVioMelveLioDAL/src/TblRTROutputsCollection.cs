/*
 * Gives typed access to a collection of TblRTROutputs entities built on a base entity collection.
 * One query object lives in the query field. Query or GetDynamicQuery creates it lazily, or Load
 * supplies it, and InitQuery wires it to the collection before it runs. QueryReset drops it, so
 * the next access builds a fresh one. Typed enumeration, AddNew, FindByPrimaryKey and the List
 * conversion all cast the base collection's items to TblRTROutputs.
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
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblRTROutputsCollection")]
	public class TblRTROutputsCollection : esTblRTROutputsCollection, IEnumerable<TblRTROutputs>
	{
		public TblRTROutputsCollection()
		{

		}
		
		/// <summary>
		/// Copies the collection's item references into a new list in enumeration order; an empty
		/// collection gives an empty list.
		/// </summary>
		public static implicit operator List<TblRTROutputs>(TblRTROutputsCollection coll)
		{
			List<TblRTROutputs> list = new List<TblRTROutputs>();
			
			foreach (TblRTROutputs emp in (IEnumerable<TblRTROutputs>)coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
		
		#region Housekeeping methods
		override protected IMetadata Meta
		{
			get
			{
				return TblRTROutputsMetadata.Meta();
			}
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblRTROutputsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblRTROutputs(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new TblRTROutputs();
		}
		#endregion
		
		[BrowsableAttribute( false )]
		public TblRTROutputsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblRTROutputsQuery();
					base.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(TblRTROutputsQuery query)
		{
			// The supplied query replaces any earlier one, so the Query getter below finds it
			// non-null, returns it as is, and Load runs it.
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		
		public TblRTROutputs AddNew()
		{
			TblRTROutputs entity = base.AddNewEntity() as TblRTROutputs;
			
			return entity;
		}
		
		/// <summary>
		/// The as cast gives null whenever the base lookup returns nothing or an item of another
		/// type.
		/// </summary>
		public TblRTROutputs FindByPrimaryKey(int outputID)
		{
			return base.FindByPrimaryKey(outputID) as TblRTROutputs;
		}
		
		#region IEnumerable<TblRTROutputs> Members
		IEnumerator<TblRTROutputs> IEnumerable<TblRTROutputs>.GetEnumerator()
		{
			IEnumerator enumerator = ((IEnumerable)this).GetEnumerator();
			
			while (enumerator.MoveNext())
			{
				// The as cast yields null for any item that is not a TblRTROutputs instead of
				// throwing.
				yield return enumerator.Current as TblRTROutputs;
			}
		}
		#endregion
		
		private TblRTROutputsQuery query;
	}
}
