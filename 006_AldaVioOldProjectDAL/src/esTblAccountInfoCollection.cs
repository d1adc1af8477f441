/*
 * Base for the account-info collection. It wires queries to the collection and fills the
 * collection from each loaded table. It also offers typed wrappers over the esEntityCollection
 * members for attach, detach, combine, indexing and entity type.
 */
using System;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblAccountInfoCollection : esEntityCollection
	{
		public esTblAccountInfoCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "TblAccountInfoCollection";
		}

		#region Query Logic
		protected void InitQuery(esTblAccountInfoQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// True when at least one row was loaded; an empty table gives false.
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// Casts with as, so a query handed in by the base is wired the same way as one passed
			// to InitQuery directly.
			this.InitQuery(query as esTblAccountInfoQuery);
		}
		#endregion
		
		virtual public TblAccountInfo DetachEntity(TblAccountInfo entity)
		{
			return base.DetachEntity(entity) as TblAccountInfo;
		}
		
		virtual public TblAccountInfo AttachEntity(TblAccountInfo entity)
		{
			return base.AttachEntity(entity) as TblAccountInfo;
		}
		
		virtual public void Combine(TblAccountInfoCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer and casts each item to TblAccountInfo.
		/// </summary>
		new public TblAccountInfo this[int index]
		{
			get
			{
				return base[index] as TblAccountInfo;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblAccountInfo);
		}
	}
}
