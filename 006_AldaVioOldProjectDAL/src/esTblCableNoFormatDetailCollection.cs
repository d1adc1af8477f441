/*
 * Abstract typed base collection for TblCableNoFormatDetail entities. It narrows
 * esEntityCollection's untyped members to that entity type. When a query is hooked up, InitQuery
 * gives it this collection's connection and a load callback, so the rows a query loads flow into
 * this collection through PopulateCollection.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblCableNoFormatDetailCollection : esEntityCollection
	{
		public esTblCableNoFormatDetailCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "TblCableNoFormatDetailCollection";
		}

		#region Query Logic
		protected void InitQuery(esTblCableNoFormatDetailQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Reports whether RowCount is above zero once the table has been populated.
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
			this.InitQuery(query as esTblCableNoFormatDetailQuery);
		}
		#endregion

		#region IEnumerable<TblCableNoFormatDetail> Members

		public virtual new TblCableNoFormatDetail DetachEntity(TblCableNoFormatDetail entity)
		{
			return base.DetachEntity(entity) as TblCableNoFormatDetail;
		}
		
		public virtual new TblCableNoFormatDetail AttachEntity(TblCableNoFormatDetail entity)
		{
			return base.AttachEntity(entity) as TblCableNoFormatDetail;
		}
		
		public virtual void Combine(TblCableNoFormatDetailCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// The "as" cast yields null instead of throwing when the stored item is not a
		/// TblCableNoFormatDetail.
		/// </summary>
		new public TblCableNoFormatDetail this[int index]
		{
			get
			{
				return base[index] as TblCableNoFormatDetail;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblCableNoFormatDetail);
		}

		#endregion
	}
}
