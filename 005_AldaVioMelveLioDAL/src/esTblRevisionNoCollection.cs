/*
 * Base collection for TblRevisionNo. It names the collection, hooks each query so that its loaded
 * table fills this collection, and adds typed wrappers over the untyped attach, detach, combine
 * and indexer members.
 */
using System;
using System.Data;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public abstract class esTblRevisionNoCollection : esEntityCollection
	{
		public esTblRevisionNoCollection()
		{
		}

		override protected string GetCollectionName()
		{
			return "TblRevisionNoCollection";
		}
		
		#region Query Logic
		protected void InitQuery(esTblRevisionNoQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Returns true when at least one row came back and false for an empty result.
			return (this.RowCount > 0) ? true : false;
		}

		override protected void HookupQuery(esDynamicQuery query)
		{
			// The as cast turns any query that is not an esTblRevisionNoQuery into null, which
			// InitQuery then dereferences.
			this.InitQuery(query as esTblRevisionNoQuery);
		}
		#endregion

        virtual public TblRevisionNo DetachEntity(TblRevisionNo entity)
		{
			return base.DetachEntity(entity) as TblRevisionNo;
		}
		
		virtual public TblRevisionNo AttachEntity(TblRevisionNo entity)
		{
			return base.AttachEntity(entity) as TblRevisionNo;
		}

		virtual public void Combine(TblRevisionNoCollection collection)
		{
			base.Combine(collection);
		}

		new public TblRevisionNo this[int index]
		{
			get
			{
				return base[index] as TblRevisionNo;
			}
		}
		

		public override Type GetEntityType()
		{
			return typeof(TblRevisionNo);
		}
	}
}
