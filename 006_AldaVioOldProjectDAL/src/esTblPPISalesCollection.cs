/*
 * Base collection of TblPPISales entities. Queries wired by InitQuery fill the whole collection
 * and report whether any row came back.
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
	abstract public class esTblPPISalesCollection : esEntityCollection
	{
		public esTblPPISalesCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "TblPPISalesCollection";
		}		
		
		#region Query Logic
		protected void InitQuery(esTblPPISalesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Returns false for zero rows, so an empty result reads as no data found rather than as an
		/// error.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
		    this.PopulateCollection(table);

            if (this.RowCount <= 0)
                return false;

            return true;
		}
			
		/// <summary>
		/// The as cast yields null for any other query type, and InitQuery would then fail on the
		/// null.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblPPISalesQuery);
		}
		#endregion
		
		virtual public TblPPISales DetachEntity(TblPPISales entity)
		{
			return base.DetachEntity(entity) as TblPPISales;
		}
		
		virtual public TblPPISales AttachEntity(TblPPISales entity)
		{
			return base.AttachEntity(entity) as TblPPISales;
		}
		
		virtual public void Combine(TblPPISalesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer to return the typed entity; an element of any other type comes
		/// back as null.
		/// </summary>
		new public TblPPISales this[int index]
		{
			get
			{
				return base[index] as TblPPISales;
			}
		}
				
		override public Type GetEntityType()
		{
			return typeof(TblPPISales);
		}
	}
}
