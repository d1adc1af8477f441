/*
 * Typed base for the CableNoFormatDetail collection, so callers get CableNoFormatDetail items
 * instead of base entities. When the framework hands it a query, HookupQuery passes it to
 * InitQuery. InitQuery gives the query this collection's connection and sets OnQueryLoaded as its
 * load callback. That callback fills the collection from the returned DataTable and reports
 * whether any row arrived.
 */
using System;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCableNoFormatDetailCollection : esEntityCollection
	{
		public esCableNoFormatDetailCollection()
		{
		}

		#region Overrides

		protected override string GetCollectionName()
		{
			return "CableNoFormatDetailCollection";
		}

		#endregion
		
		#region Query Logic
		protected void InitQuery(esCableNoFormatDetailQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return this.RowCount > 0 ? true : false;            
		}

		/// <summary>
		/// The as cast yields null for a query of another type, and InitQuery then fails on the
		/// null.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esCableNoFormatDetailQuery);
		}
		#endregion		
		
		#region Junk for IEnumerable

		virtual public CableNoFormatDetail DetachEntity(CableNoFormatDetail entity)
		{
			return base.DetachEntity(entity as CableNoFormatDetail) as CableNoFormatDetail;
		}
		
		virtual public CableNoFormatDetail AttachEntity(CableNoFormatDetail entity)
		{
			return base.AttachEntity(entity as CableNoFormatDetail) as CableNoFormatDetail;			
		}
		
		virtual public void Combine(CableNoFormatDetailCollection collection)
		{
			base.Combine(collection);
		}

        new public CableNoFormatDetail this[int index]
		{
			get
			{ 
                return base[index] as CableNoFormatDetail; 
			}
		}
		
		override public Type GetEntityType()
		{
			return typeof(CableNoFormatDetail);
		}
		#endregion
    }
}
