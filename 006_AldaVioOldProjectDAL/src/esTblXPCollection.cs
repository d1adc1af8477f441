/*
 * Base collection for TblXP entities: InitQuery hooks a query so its result table fills this
 * collection through OnQueryLoaded, and typed wrappers over the esEntityCollection members cast
 * results to TblXP.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblXPCollection : esEntityCollection
	{
		public esTblXPCollection()
		{
		}

		#region Query Logic
		protected void InitQuery(esTblXPQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}	

		/// <summary>
		/// Fills the collection first, then reports whether any row came back, so an empty result
		/// returns false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);					

			if (this.RowCount > 0)
				return true;
			else
				return false;
		}
		#endregion
		
		protected override string GetCollectionName()
		{
			return "TblXPCollection";
		}	
		
		/// <summary>
		/// Casts with "as", so a query that isn't an esTblXPQuery reaches InitQuery as null.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
		  this.InitQuery(query as esTblXPQuery);
		}
		
		#region Overrides
		
		public override System.Type GetEntityType()
		{
			return typeof(TblXP);
		}
		
		#endregion
		#region Array Access
		public virtual TblXP DetachEntity(TblXP entity)
		{
		  return base.DetachEntity(entity) as TblXP;
		}

		public virtual TblXP AttachEntity(TblXP entity)
		{
		  return base.AttachEntity(entity) as TblXP;
		}

		public virtual void Combine(TblXPCollection collection)
		{
			base.Combine(collection);
		}
		#endregion
		
		#region Array Property
		/// <summary>
		/// Hides the base indexer; the "as" cast gives null for an element that isn't a TblXP.
		/// </summary>
		public new TblXP this[int index]
		{
			get
			{
				return base[index] as TblXP;
			}
		}
		#endregion
		
	}
}
