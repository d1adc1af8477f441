/*
 * Typed EntitySpaces collection of TblCablePairs. A query hooked to it loads its DataTable into
 * this collection, and the members cast base-class results to TblCablePairs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblCablePairsCollection : esEntityCollection
	{
		public esTblCablePairsCollection() {}
	
		protected override string GetCollectionName()
		{
			return "TblCablePairsCollection";
		}

		#region Query Logic
		/// <summary>
		/// Gives the query this collection's connection and routes its loaded table back to
		/// OnQueryLoaded.
		/// </summary>
		protected void InitQuery(esTblCablePairsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the table and returns true when at least one row arrived; an
		/// empty table returns false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);

			if (this.RowCount > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblCablePairsQuery);
		}		
		#endregion
		
		virtual public TblCablePairs DetachEntity(TblCablePairs entity)
		{
			return base.DetachEntity(entity) as TblCablePairs;
		}
		
		virtual public TblCablePairs AttachEntity(TblCablePairs entity)
		{
			return base.AttachEntity(entity) as TblCablePairs;
		}
		
		virtual public void Combine(TblCablePairsCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Read-only typed indexer; the as cast yields null if the stored item is not a
		/// TblCablePairs.
		/// </summary>
		new public TblCablePairs this[int index]
		{
			get
			{
				return base[index] as TblCablePairs;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblCablePairs);
		}
	}
}
