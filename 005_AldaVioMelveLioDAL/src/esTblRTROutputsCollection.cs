/*
 * Base for a collection of TblRTROutputs entities. InitQuery, which is also reached through
 * HookupQuery, routes loaded tables to OnQueryLoaded. That method fills the collection and reports
 * whether any rows came back. Typed wrappers cover detach, attach, combine and indexed access.
 */
using System;
using System.Data.SqlClient;

using System.Data;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;


namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblRTROutputsCollection : esEntityCollection
	{	
		public esTblRTROutputsCollection()
		{

		}
	
		protected override string GetCollectionName()
		{
			return "TblRTROutputsCollection";
		}
	
		protected void InitQuery(esTblRTROutputsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			// Reports success only when at least one row was loaded; an empty result still
			// repopulates the collection and returns false.
			if (this.RowCount > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}		
			
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblRTROutputsQuery);
		}
		
		#region Explicit esTblRTROutputsCollection.Detach/Attach Entity Methods
		public virtual TblRTROutputs DetachEntity(TblRTROutputs entity)
		{
			return base.DetachEntity(entity) as TblRTROutputs;
		}
		
		public virtual TblRTROutputs AttachEntity(TblRTROutputs entity)
		{
			return base.AttachEntity(entity) as TblRTROutputs;
		}
		
		public virtual void Combine(TblRTROutputsCollection collection)
		{
			base.Combine(collection);
		}
		
		#endregion
		
		/// <summary>
		/// Returns null through the as cast when the stored entry is not a TblRTROutputs.
		/// </summary>
		public TblRTROutputs this[int index]
		{
			get
			{
				return base[index] as TblRTROutputs;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblRTROutputs);
		}
	}
}
