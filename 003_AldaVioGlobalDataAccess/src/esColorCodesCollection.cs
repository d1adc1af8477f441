/*
 * Abstract base for ColorCodesCollection that ties query loading to the collection. InitQuery
 * gives a query this collection's connection and a load callback that fills the collection, and
 * HookupQuery lets the base class run that same wiring. The remaining members are typed wrappers
 * over the base collection's attach, detach, combine, indexer and entity-type methods.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{	
	[Serializable]
	abstract public class esColorCodesCollection : esEntityCollection
	{
		public esColorCodesCollection() {}
		
		override protected string GetCollectionName()
		{
			return "ColorCodesCollection";
		}

		#region Query Logic
		
		protected void InitQuery(esColorCodesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the loaded table and returns false when the collection has no
		/// rows afterward.
		/// </summary>
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			this.PopulateCollection(table);
			return this.RowCount > 0 ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esColorCodesQuery);
		}
		
		#endregion
		
		#region Entity Collection Detach
		
		virtual public ColorCodes DetachEntity(ColorCodes entity)
		{
			return base.DetachEntity(entity) as ColorCodes;
		}
		#endregion
		
		#region Entity Collection Attach

		virtual public ColorCodes AttachEntity(ColorCodes entity)
		{
			return base.AttachEntity(entity) as ColorCodes;
		}
		#endregion
		
		#region Entity Collection Combine
		
		virtual public void Combine(ColorCodesCollection collection)
		{
			base.Combine(collection);
		}
		
		#endregion
		
		#region Entity Collection Indexer
		public ColorCodes this[int index]
		{
			get
			{
				return base[index] as ColorCodes;
			}
		}
		#endregion
		
		#region Casting Logic
		
		override public System.Type GetEntityType()
		{
			return typeof(ColorCodes);
		}

		#endregion	
	}
}
